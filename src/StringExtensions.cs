/*
 * String helpers the code calls as extension methods.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
	public static class StringExtensions
	{
		/// <summary>The text between the first start and the next end; empty where either is missing.</summary>
		public static string GetBetween(this string text, string start, string end)
		{
			int from = text.IndexOf(start, StringComparison.Ordinal);
			if (from < 0) return "";
			from += start.Length;
			int to = text.IndexOf(end, from, StringComparison.Ordinal);
			return to < 0 ? "" : text.Substring(from, to - from);
		}

		/// <summary>Splits the text at each separator, as .NET Framework's Split takes only a string array.</summary>
		public static string[] Split(this string text, string separator, StringSplitOptions options)
		{
			return text.Split(new[] { separator }, options);
		}

		/// <summary>Decrypts a Base64 RSA cipher text (OAEP) with the key pair in the key container named key.</summary>
		public static string DecryptRSA(this string text, string key)
		{
			using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
			{
				return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
			}
		}
	}
}
