/*
 * Mutable class recording where a player sits: session, table and seat. It uses int.MinValue as
 * the marker for an unset value.
 */
using System;

namespace Mahjong_Tournament_Organizer
{
    public class SessionAndTable
    {
        private int _Session;
        private int _Table;
        private int _Seat;

        public int Seat
        {
            get { return _Seat; }
            set { _Seat = value; }
        }

        public int Session
        {
            get { return _Session; }
            set { _Session = value; }
        }

        public int Table
        {
            get { return _Table; }
            set { _Table = value; }
        }

        /// <summary>
        /// The parameterless constructor marks only Session and Table as unset; Seat keeps the int
        /// default of 0.
        /// </summary>
        public SessionAndTable()
        {
            Session = int.MinValue;
            Table = int.MinValue;
        }

        public SessionAndTable(int p_Session, int p_Table, int p_Seat)
        {
            Session = p_Session;
            Table = p_Table;
            Seat = p_Seat;
        }

        /// <summary>
        /// Compares the three numbers field by field; null equals only null. Equals and GetHashCode
        /// keep the inherited reference behaviour, so == and Equals can disagree for two separate
        /// instances holding the same values.
        /// </summary>
        public static bool operator ==(SessionAndTable sat1, SessionAndTable sat2)
        {
            if (ReferenceEquals(sat1, null) || ReferenceEquals(sat2, null))
                return ReferenceEquals(sat1, sat2);
            return (sat1.Session == sat2.Session && sat1.Table == sat2.Table && sat1.Seat == sat2.Seat);
        }

        public static bool operator !=(SessionAndTable sat1, SessionAndTable sat2)
        {
            return !(sat1 == sat2);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// True only when all three fields hold int.MinValue.
        /// </summary>
        public bool IsEmpty()
        {
            return (Seat == int.MinValue && Session == int.MinValue && Table == int.MinValue);
        }

        /// <summary>
        /// Returns a new instance with all three fields at int.MinValue and leaves this one
        /// unchanged.
        /// </summary>
        public SessionAndTable SetEmpty()
        {
            return new SessionAndTable(int.MinValue, int.MinValue, int.MinValue);
        }
    }
}
