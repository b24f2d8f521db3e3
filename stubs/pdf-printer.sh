#!/usr/bin/env bash
# Printer stand-in: Mono previews and prints only when a printer is installed. This starts CUPS
# when it is not running and adds a default PDF queue (cups-pdf), whose jobs land as PDF files in
# ~/PDF (or /var/spool/cups-pdf/ANONYMOUS for anonymous jobs).
set -e
running() { lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
if ! running; then
    /usr/sbin/cupsd
    for i in $(seq 1 20); do running && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
lpstat -d
