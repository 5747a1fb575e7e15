using System;
using System.Web;

namespace Remote.Core.Common
{
	public class SQLHelper
    {
        
        public static bool isSQL(string str)
        {
            // Matches are case-sensitive substrings, so "-" or "or" inside ordinary words also
            // return true.
            string sqlchr = "'|and|exec|insert|select|delete|update|count|*|%|chr|mid|master|truncate|char|declare|;|or|-|0x";
            string[] a = sqlchr.Split('|');
            for (int i = 0; i < a.Length; i++)
            {
                // A null str throws here instead of returning false.
                if (str.IndexOf(a[i]) >= 0)
                    return true;
            }
            return false;
        }
    }
}
