/*
 * Three methods forward to DateTime's culture-dependent formatting, and the rest compute calendar
 * boundaries from date parts.
 */
namespace System
{
	public static class DateTimeExtentions
	{
		public const int WeekDays = 7;

		public static string ToShortDateString(this DateTime _this)
		{
			return _this.ToShortDateString();
		}

		public static string ToLongTimeString(this DateTime _this)
		{
			return _this.ToLongTimeString();
		}

		public static string ToShortTimeString(this DateTime _this)
		{
			return _this.ToShortTimeString();
		}

		/// <summary>
		/// Seven days per week: AddWeeks(2) moves 14 days, and negative counts move back.
		/// </summary>
		public static DateTime AddWeeks(this DateTime _this, int weeks)
		{
			return _this.AddDays(WeekDays * weeks);
		}

		public static DateTime StartOfDay(this DateTime _this)
		{
			return _this.Date;
		}

		/// <summary>
		/// Midnight on day 1 with Kind Unspecified, whereas StartOfDay keeps the original Kind.
		/// </summary>
		public static DateTime StartOfMonth(this DateTime _this)
		{
			return new DateTime(_this.Year, _this.Month, 1);
		}

		/// <summary>
		/// Gives 23:59:59 with zero milliseconds and Kind Unspecified.
		/// </summary>
		public static DateTime EndOfDay(this DateTime _this)
		{
			return new DateTime(_this.Year, _this.Month, _this.Day, 23, 59, 59);
		}
	}
}
