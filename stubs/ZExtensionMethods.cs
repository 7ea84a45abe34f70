/*
 * Stand-in for the Z.ExtensionMethods library: the string extensions the plug-in calls, in the
 * global namespace. The RSA pair is kept in a named key container so that text encrypted in one
 * run decrypts in a later one.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Z.ExtensionMethods;

public static class StringExtensions
{
    public static string Right(this string s, int length) => s.Length <= length ? s : s.Substring(s.Length - length);

    public static string Left(this string s, int length) => s.Substring(0, length);

    public static string GetBetween(this string s, string before, string after)
    {
        int start = s.IndexOf(before);
        if (start < 0) return "";
        start += before.Length;
        int end = s.IndexOf(after, start);
        return end < 0 ? "" : s.Substring(start, end - start);
    }

    public static string[] Split(this string s, string separator, StringSplitOptions options) => s.Split(new[] { separator }, options);

    public static string EncryptRSA(this string s, string key)
    {
        using (var rsa = RsaKeys.Open(key))
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), false));
    }

    public static string DecryptRSA(this string s, string key)
    {
        using (var rsa = RsaKeys.Open(key))
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
    }
}

namespace Z.ExtensionMethods
{
    public static class RsaKeys
    {
        public static RSACryptoServiceProvider Open(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Z.ExtensionMethods" : key }) { PersistKeyInCsp = true };
    }
}
