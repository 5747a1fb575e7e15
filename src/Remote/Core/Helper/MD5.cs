using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Remote.Core.Helper
{
    public class MD5
    {
        /// <summary>
        /// 计算出文件的MD5串
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                // FileMode.Open throws when the file is missing; any failure, including that one,
                // is rethrown as a plain Exception carrying only the original message.
                // Read access only, sharing reads, so read-only files and files open elsewhere hash too.
                byte[] retVal;
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider())
                    retVal = md5.ComputeHash(file);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, so a 16-byte MD5 digest yields a
                    // 32-character string.
                    sb.Append(retVal[i].ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {

                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        }

    }//end clas
}//end ns
