// Stand-in of the generator's runtime library: keys, encryption and signatures, done with
// System.Security.Cryptography. The server key lives as long as the process.
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		static readonly string serverKey = GetEncryptionKey( );

		public static string GetServerKey( )
		{
			return serverKey;
		}

		/// <summary>
		/// A new random key, as 32 hexadecimal digits.
		/// </summary>
		public static string GetEncryptionKey( )
		{
			return Convert.ToHexString( RandomNumberGenerator.GetBytes( 16));
		}

		/// <summary>
		/// AES with a fresh IV in front of the cipher text, in base 64.
		/// </summary>
		public static string Encrypt64( string value ,
		                                string key )
		{
			using ( Aes aes = Aes.Create( ) )
			{
				aes.Key = SHA256.HashData( Encoding.UTF8.GetBytes( key ?? ""));
				byte[] cipher = aes.EncryptCbc( Encoding.UTF8.GetBytes( value ?? ""), aes.IV);
				return Convert.ToBase64String( aes.IV) + Convert.ToBase64String( cipher);
			}
		}

		/// <summary>
		/// The text that Encrypt64 encrypted with the same key, or "" when it is not such a text.
		/// </summary>
		public static string Decrypt64( string value ,
		                                string key )
		{
			try
			{
				using ( Aes aes = Aes.Create( ) )
				{
					aes.Key = SHA256.HashData( Encoding.UTF8.GetBytes( key ?? ""));
					byte[] iv = Convert.FromBase64String( value.Substring( 0, 24));
					return Encoding.UTF8.GetString( aes.DecryptCbc( Convert.FromBase64String( value.Substring( 24)), iv));
				}
			}
			catch ( Exception )
			{
				return "";
			}
		}

		/// <summary>
		/// HMAC-SHA256 of the value under the key, in base 64.
		/// </summary>
		public static string Sign( string value ,
		                           string key )
		{
			return Convert.ToBase64String( HMACSHA256.HashData( Encoding.UTF8.GetBytes( key ?? ""), Encoding.UTF8.GetBytes( value ?? "")));
		}
	}
}
