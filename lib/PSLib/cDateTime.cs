using System;
using System.Globalization;

namespace PSLib
{
	public static class cDateTime
	{
		/// <summary>
		/// A set of week days, one bit per day, Monday first as both GetSQLDOWSet overrides list
		/// them (PostgreSQL writes Monday..Saturday as 1..6 and Sunday as 0, ElevateDB Monday..Sunday
		/// as 1..7). The DAYOFWEEK_xx and the MONDAY..SUNDAY names are the same bits.
		/// </summary>
		[Flags]
		public enum eDaysOfWeek
		{
			DAYOFWEEK_MO = 1,
			DAYOFWEEK_TU = 2,
			DAYOFWEEK_WE = 4,
			DAYOFWEEK_TH = 8,
			DAYOFWEEK_FR = 16,
			DAYOFWEEK_SA = 32,
			DAYOFWEEK_SU = 64,

			MONDAY = DAYOFWEEK_MO,
			TUESDAY = DAYOFWEEK_TU,
			WEDNESDAY = DAYOFWEEK_WE,
			THURSDAY = DAYOFWEEK_TH,
			FRIDAY = DAYOFWEEK_FR,
			SATURDAY = DAYOFWEEK_SA,
			SUNDAY = DAYOFWEEK_SU
		}

		// the text ToUniDateString writes and FromUniDateString reads, whatever the culture
		private const string STR_UNI_FORMAT = "yyyy-MM-dd HH:mm:ss";

		// the Monday (weeks start on Monday, as in eDaysOfWeek) on or before the date, at midnight
		public static DateTime DTGetWeekStart( DateTime Date )
		{
			int DaysSinceMonday = ( (int)Date.DayOfWeek + 6 ) % 7;
			return Date.Date.AddDays( -DaysSinceMonday );
		}

		public static DateTime DTGetMonthStart( DateTime Date )
		{
			return new DateTime( Date.Year, Date.Month, 1 );
		}

		public static DateTime DTGetYearStart( DateTime Date )
		{
			return new DateTime( Date.Year, 1, 1 );
		}

		public static string ToUniDateString( DateTime Date )
		{
			return Date.ToString( STR_UNI_FORMAT, CultureInfo.InvariantCulture );
		}

		public static DateTime FromUniDateString( string Text )
		{
			return DateTime.ParseExact( Text, STR_UNI_FORMAT, CultureInfo.InvariantCulture );
		}
	}
}
