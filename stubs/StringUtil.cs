// Stand-in of the generator's runtime library: text and number helpers that src/ calls.
using System;
using System.Globalization;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string Trim( string s )
		{
			return ( s ?? "" ).Trim( ' ');
		}

		public static string RTrim( string s )
		{
			return ( s ?? "" ).TrimEnd( ' ');
		}

		public static string LTrim( string s )
		{
			return ( s ?? "" ).TrimStart( ' ');
		}

		/// <summary>
		/// Compares as the generated code expects: trailing blanks do not count.
		/// </summary>
		public static int StrCmp( string a ,
		                          string b )
		{
			return Math.Sign( string.CompareOrdinal( RTrim( a), RTrim( b)));
		}

		public static string Left( string s ,
		                           int n )
		{
			s = s ?? "";
			return s.Substring( 0, Math.Max( 0, Math.Min( n, s.Length)));
		}

		public static string Right( string s ,
		                            int n )
		{
			s = s ?? "";
			return s.Substring( s.Length - Math.Max( 0, Math.Min( n, s.Length)));
		}

		public static int Len( string s )
		{
			return ( s ?? "" ).Length;
		}

		/// <summary>
		/// The number right-aligned in a field of the given length, with that many decimals.
		/// </summary>
		public static string Str( decimal value ,
		                          int length ,
		                          int decimals )
		{
			return Math.Round( value, decimals).ToString( "F" + decimals, CultureInfo.InvariantCulture).PadLeft( length);
		}

		public static string LTrimStr( decimal value ,
		                               int length ,
		                               int decimals )
		{
			return LTrim( Str( value, length, decimals));
		}

		public static string NToC( decimal value ,
		                           int length ,
		                           int decimals ,
		                           string decimalSeparator ,
		                           string thousandSeparator )
		{
			return Str( value, length, decimals).Replace( ".", decimalSeparator);
		}
	}

	public static class NumberUtil
	{
		/// <summary>
		/// The number in the text, or 0 when the text holds none.
		/// </summary>
		public static decimal Val( string text ,
		                           string decimalSeparator )
		{
			decimal value;
			string s = StringUtil.Trim( text).Replace( decimalSeparator, ".");
			return decimal.TryParse( s, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}
}
