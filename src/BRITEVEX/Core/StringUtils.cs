/*
 * String helpers that build random strings from a character set, label an object with its identity
 * hash, frame a stack trace, and check that text uses only permitted characters.
 */
namespace BRITEVEX.Core
{
    using System;
    using System.Runtime.CompilerServices;

    public static class StringUtils
    {
        public const string NumberChars = "0123456789";
        public const string EnglishChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        public const string RussianChars = "АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдеёжзийклмнопрстуфхцчшщъыьэюя";
        public const string Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// Picks each character independently and uniformly from chars; maxChars + 1 equals
        /// chars.Length, the exclusive upper bound. A size of 0 returns an empty string.
        /// </summary>
        public static string RandomString(int size, string chars = Chars)
        {
            int maxChars = chars.Length - 1;
            char[] buffer = new char[size];

            for (int i = 0; i < size; i++)
            {
                buffer[i] = chars[RandomUtils.GetRandomNumber(0, maxChars + 1)];
            }

            return new string(buffer);
        }

        public static string ObjectToString(object obj)
        {
            // RuntimeHelpers.GetHashCode gives the identity hash and ignores any GetHashCode
            // override, so the hex tag can tell apart two instances that compare equal.
            return string.Format("{0} ({1:X})", obj, RuntimeHelpers.GetHashCode(obj));
        }

        public static string WrapStackTrace(string stackTrace)
        {
            return Environment.NewLine + "------------------StackTrace------------------" + Environment.NewLine +
                stackTrace + Environment.NewLine + "----------------End StackTrace----------------" + Environment.NewLine;
        }

        /// <summary>
        /// Every character must appear in chars or allowedSymbols. A space inside the text counts
        /// like any other character, but at the start or end it is rejected unless the matching
        /// flag allows it. Example: " ab" with the defaults returns false, and "a b" returns true
        /// only if allowedSymbols contains a space. Null or empty text throws ArgumentException.
        /// </summary>
        public static bool IsAllowedAllSymbols(string text, string allowedSymbols, string chars = Chars, bool allowSpaceLeft = false, bool allowSpaceRight = false)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("text is null or empty");
            }

            if ((!allowSpaceLeft && text[0] == ' ') || (!allowSpaceRight && text[text.Length - 1] == ' '))
            {
                return false;
            }

            for (int i = 0; i < text.Length; i++)
            {
                string s = text[i].ToString();
                if (!chars.Contains(s) && !allowedSymbols.Contains(s))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
