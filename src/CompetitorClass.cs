/*
 * Holds one tournament competitor's identity, running totals and disqualified flag, and defines
 * how two competitors rank and when they count as the same person. The ordering operators rank by
 * disqualification first, then by total table points, then by total score. Equality looks only at
 * name, team and number, so the totals and the flag do not affect it.
 */
using System;
using System.Windows.Forms;

namespace Mahjong_Tournament_Organizer
{
	/// <summary>
	/// Summary description for CompetitorsClass.
	/// </summary>
	public class CompetitorClass
	{
		private string _FirstName;
		private string _LastName;
		private string _Team;
		private string _Number;
		private double _Total_TablePoints;
		private int _Total_Score;
		private bool _Disqualified;

		public bool Disqualified { get { return _Disqualified; } set { _Disqualified = value; } }
		public double Total_TablePoints { get { return _Total_TablePoints; } set { _Total_TablePoints = value; } }
		public int Total_Score { get { return _Total_Score; } set { _Total_Score = value; } }
		public string Number { get { return _Number; } set { _Number = value; } }
		public string Team { get { return _Team; } set { _Team = value; } }
		public string LastName { get { return _LastName; } set { _LastName = value; } }
		public string FirstName { get { return _FirstName; } set { _FirstName = value; } }
		/// <summary>
		/// Built on each read by joining the two names with one space, so a null part adds nothing;
		/// "Li" and null give "Li ".
		/// </summary>
		public string FullName { get { return _FirstName + " " + _LastName; } }
		
		public CompetitorClass()
		{}

		public CompetitorClass(string p_FirstName, string p_LastName, string p_Team, string p_Number)
		{
			this.FirstName = p_FirstName;
			this.LastName = p_LastName;
			this.Team = p_Team;
			this.Number = p_Number;
		}

		#region Comparison Operators
		/// <summary>
		/// A disqualified competitor is below every non-disqualified one, and two disqualified
		/// competitors are neither less nor greater than each other. Otherwise table points decide
		/// and score breaks a tie: 4.5 points with score 100 against 4.5 points with score 120
		/// gives true. Both operands must be non-null, because their fields are read directly.
		/// </summary>
		public static bool operator <(CompetitorClass cc1, CompetitorClass cc2)
		{
			if (cc1._Disqualified)
				return !cc2._Disqualified;
			else if (cc2._Disqualified)
				return false;
			else if (cc1._Total_TablePoints < cc2._Total_TablePoints)
				return true;
			else if ((cc1._Total_TablePoints == cc2._Total_TablePoints) && (cc1._Total_Score < cc2._Total_Score))
				return true;
			return false;
		}
		/// <summary>
		/// Mirrors the &lt; operator, so for non-disqualified competitors with equal points and
		/// equal scores both operators return false.
		/// </summary>
		public static bool operator >(CompetitorClass cc1, CompetitorClass cc2)
		{
			if (cc1._Disqualified)
				return false;
			else if (cc2._Disqualified)
				return true;
			else if (cc1._Total_TablePoints > cc2._Total_TablePoints)
				return true;
			else if ((cc1._Total_TablePoints == cc2._Total_TablePoints) && (cc1._Total_Score > cc2._Total_Score)) 
				return true;
			return false;
		}
		/// <summary>
		/// Two nulls are equal and one null is unequal. Otherwise only FullName, Team and Number
		/// are compared.
		/// </summary>
		public static bool operator ==(CompetitorClass cc1, CompetitorClass cc2)
		{
			if (ReferenceEquals(cc1, null) || ReferenceEquals(cc2, null))
				return ReferenceEquals(cc1, cc2);
			return (cc1.FullName == cc2.FullName && cc1.Team == cc2.Team && cc1.Number == cc2.Number);
		}
		public static bool operator !=(CompetitorClass cc1, CompetitorClass cc2)
		{
			return !(cc1 == cc2);
		}
		#endregion

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
