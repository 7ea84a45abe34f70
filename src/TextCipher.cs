/*
 * Recovers text by XORing each character with the key's low 16 bits, for callers inside this
 * assembly only.
 */
using System.Reflection;
using System.Text;

namespace Obsalin
{
    internal static class TextCipher
    {
        public static string Decode(string text, int key)
        {
            // A caller from another assembly gets null instead of text.
            if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
            {
                return null;
            }

            StringBuilder builder = new StringBuilder();
            foreach (char c in text)
            {
                builder.Append((char)(c ^ key));
            }

            return builder.ToString();
        }
    }
}
