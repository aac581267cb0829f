// Stand-in of the generator's runtime library: hash check, logging and JavaScript text escaping.
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GeneXus.Encryption;

namespace GeneXus.Utils
{
	public static class GXUtil
	{
		public static bool CheckEncryptedHash( string value ,
		                                       string hash ,
		                                       string key )
		{
			return CryptographicOperations.FixedTimeEquals( Encoding.UTF8.GetBytes( Crypto.Sign( value, key)), Encoding.UTF8.GetBytes( hash ?? ""));
		}

		public static void WriteLog( string message )
		{
			Trace.WriteLine( message);
		}

		public static void SaveToEventLog( string source ,
		                                   Exception e )
		{
			Trace.TraceError( source + ": " + e);
		}

		/// <summary>
		/// The text escaped for a JavaScript or JSON string literal, without the quotes.
		/// </summary>
		public static string EncodeJSConstant( string value )
		{
			return HttpUtility.JavaScriptStringEncode( value ?? "");
		}
	}
}
