/*
 * String helpers: translation lookups through the TextManager singleton, prefix and suffix
 * trimming, first-line extraction, positional placeholder filling and removal of surrogate
 * characters.
 */
using BRITEVEX.Core.Unity;
using System;
using System.Text;

namespace BRITEVEX.Core.Unity
{
	public static class StringExt
	{
        /// <summary>
        /// Needs a live TextManager instance; the lookup itself is done there.
        /// </summary>
        public static string Translate(this string id)
        {
            return SingletonGameObject<TextManager>.Instance.Translate(id);
        }

        public static bool HasTranslate(this string id)
        {
            return SingletonGameObject<TextManager>.Instance.HasTranslate(id);
        }

        /// <summary>
        /// "btn_ok".DeletePrefix("btn_") gives "ok"; without the prefix the same string is
        /// returned.
        /// </summary>
        public static string DeletePrefix(this string text, string prefix)                                              
        {
                if (text.StartsWith(prefix))
                    return text.Substring(prefix.Length, text.Length - prefix.Length);
                else
                    return text;
        }

        public static string DeleteSuffix(this string text, string suffix)
        {
            if (text.EndsWith(suffix))
                return text.Substring(0, text.Length - suffix.Length);
            else
                return text;
        }


        public static string GetFirstLine(this string _this)
        {
            // Only '\n' ends the line, so "a\r\nb" yields "a\r".
            int index = _this.IndexOf('\n');
            return _this.Substring(0, index != -1 ? index : _this.Length);
        }


        /// <summary>
        /// "{0} of {1}" with 3 and 5 gives "3 of 5". Placeholders are replaced in index order, so a
        /// value containing "{1}" inserted for {0} is itself replaced in the next pass;
        /// placeholders with no matching argument stay as they are.
        /// </summary>
        public static string SetMessageArgs(this string text, params object[] args)
        {
            if (args != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string stringPatern = "{" + i + "}";
                    if (text.Contains(stringPatern))
                        text = text.Replace(stringPatern, args[i].ToString());
                }
            }

            return text;
        }

		/// <summary>
		/// Drops both halves of every surrogate pair, so characters outside the Basic Multilingual
		/// Plane vanish entirely, and lone surrogates go as well.
		/// </summary>
		public static string RemoveSurrogatePairs(this string text)
		{
            var containsAnySurrogates = false;

            // don't need String.Concat()/StringBuilder until this is found out:
            foreach (var c in text)
            {
                if (Char.IsSurrogate(c))
                {
                    containsAnySurrogates = true;
                    break;
                }
            }
            if (containsAnySurrogates)
            {
                var builder = new StringBuilder();
                foreach (var c in text)
                {
                    if (Char.IsSurrogate(c))
                    {
                        continue;
                    }
                    builder.Append(c);
                }
                return builder.ToString();
            }
            return text; // return the original so we don't accidentally return a reference to a different string with the same value
        } 
	}
 
}
