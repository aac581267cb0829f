// Stand-in of the generator's runtime library: dates and pictures. The page reads and writes
// date-times as dd/mm/yyyy hh:mm[:ss]; a blank text stands for DateTime.MinValue. URL parameters
// carry date-times as yyyy-MM-ddTHH:mm:ss.
using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
	public static class DateTimeUtil
	{
		const string ParmFormat = "yyyy-MM-ddTHH:mm:ss";

		public static DateTime ServerNow( IGxContext context ,
		                                  IDataStoreProvider dataStore )
		{
			return DateTime.Now;
		}

		public static string FormatDateTimeParm( DateTime value )
		{
			return ( value == DateTime.MinValue ) ? "" : value.ToString( ParmFormat, CultureInfo.InvariantCulture);
		}

		public static DateTime ParseDTimeParm( string text )
		{
			DateTime value;
			return DateTime.TryParseExact( StringUtil.Trim( text), ParmFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
		}

		public static int Day( DateTime d ) { return d.Day; }
		public static int Month( DateTime d ) { return d.Month; }
		public static int Year( DateTime d ) { return d.Year; }
		public static int Hour( DateTime d ) { return d.Hour; }
		public static int Minute( DateTime d ) { return d.Minute; }
		public static int Second( DateTime d ) { return d.Second; }
	}

	/// <summary>
	/// context.localUtil: conversions between values and the texts of the page.
	/// </summary>
	public class LocalUtil
	{
		static readonly string[] DateTimeFormats = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy" };

		public string TToC( DateTime value ,
		                    int dateLength ,
		                    int timeLength ,
		                    int ampm ,
		                    int dateFormat ,
		                    string dateSeparator ,
		                    string timeSeparator ,
		                    string separator )
		{
			if ( value == DateTime.MinValue )
			{
				return "";
			}
			string format = "dd/MM/yyyy" + ( timeLength >= 8 ? " HH:mm:ss" : ( timeLength >= 5 ? " HH:mm" : ""));
			return value.ToString( format, CultureInfo.InvariantCulture);
		}

		public DateTime CToT( string text ,
		                      int dateFormat )
		{
			return CToT( text);
		}

		public DateTime CToT( string text )
		{
			DateTime value;
			return TryCToT( text, out value) ? value : DateTime.MinValue;
		}

		/// <summary>
		/// 1 when the text is a valid date-time or blank, 0 otherwise.
		/// </summary>
		public int VCDateTime( string text ,
		                       int dateFormat ,
		                       int ampm )
		{
			DateTime value;
			return TryCToT( text, out value) ? 1 : 0;
		}

		static bool TryCToT( string text ,
		                     out DateTime value )
		{
			value = DateTime.MinValue;
			text = StringUtil.Trim( text);
			return ( text.Length == 0 ) || DateTime.TryParseExact( text, DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
		}

		public DateTime ParseDTimeParm( string text )
		{
			return DateTimeUtil.ParseDTimeParm( text);
		}

		public DateTime YMDHMSToT( short year ,
		                           short month ,
		                           short day ,
		                           int hour ,
		                           int minute ,
		                           int second )
		{
			return new DateTime( year, month, day, hour, minute, second);
		}

		public decimal CToN( string text ,
		                     string decimalSeparator ,
		                     string thousandSeparator )
		{
			return NumberUtil.Val( StringUtil.Trim( text).Replace( thousandSeparator, ""), decimalSeparator);
		}

		/// <summary>
		/// "@!" gives upper case; any other picture leaves the text as it is.
		/// </summary>
		public string Format( string value ,
		                      string picture )
		{
			return ( picture == "@!" ) ? ( value ?? "").ToUpperInvariant( ) : ( value ?? "");
		}

		/// <summary>
		/// Z and 9 pictures: no leading zeros, no padding, the picture's decimals (90 gives "90",
		/// 1.5 with "ZZZZZZZZZZ9.99" gives "1.50").
		/// </summary>
		public string Format( decimal value ,
		                      string picture )
		{
			int point = picture.IndexOf( '.');
			return StringUtil.LTrimStr( value, 0, ( point < 0 ) ? 0 : picture.Length - point - 1);
		}

		/// <summary>
		/// "99/99/9999 99:99:99" gives dd/mm/yyyy hh:mm:ss, "99/99/9999 99:99" gives dd/mm/yyyy hh:mm.
		/// </summary>
		public string Format( DateTime value ,
		                      string picture )
		{
			return TToC( value, 10, Math.Max( 0, picture.Length - 11), 0, 3, "/", ":", " ");
		}
	}
}
