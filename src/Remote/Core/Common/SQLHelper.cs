using System;
using System.Text.RegularExpressions;
using System.Web;

namespace Remote.Core.Common
{
	public class SQLHelper
    {
        
        public static bool isSQL(string str)
        {
            // Keywords match as whole words in any case; symbols and "0x" match anywhere.
            string sqlchr = "'|and|exec|insert|select|delete|update|count|*|%|chr|mid|master|truncate|char|declare|;|or|-|0x";
            string[] tokens = sqlchr.Split('|');
            for (int i = 0; i < tokens.Length; i++)
            {
                // A null str throws here instead of returning false.
                string pattern = char.IsLetter(tokens[i][0]) ? @"\b" + tokens[i] + @"\b" : Regex.Escape(tokens[i]);
                if (Regex.IsMatch(str, pattern, RegexOptions.IgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
