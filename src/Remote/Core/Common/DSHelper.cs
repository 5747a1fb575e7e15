using System.IO;

using System.IO.Compression;
using System.Data;

namespace Remote.Core.Common
{
    public class DSHelper
    {

        #region 压缩和解压类
        /// <summary>
        /// Writes the schema along with the data so that DeCompress can rebuild the table types;
        /// any failure returns null instead of throwing.
        /// </summary>
        public static byte[] Compress(DataSet dt)
        {
            try
            {
                //内存流
                MemoryStream sm1 = new MemoryStream();
                //把Dataset的内容写到内存流中
                dt.WriteXml(sm1, XmlWriteMode.WriteSchema);
                //把内存流转为字节数组
                byte[] bytes = sm1.ToArray();
                sm1.Close(); sm1.Dispose();
                // Compressed output goes to a fresh stream, because the first one is already
                // closed.
                sm1 = new MemoryStream();
                //压缩流
                sm1.Position = 0;
                DeflateStream ds1 = new DeflateStream(sm1, CompressionMode.Compress);
                //把字节数组引入压缩流，进行压缩
                ds1.Write(bytes, 0, bytes.Length);
                // The DeflateStream has to be closed before ToArray so its final block is flushed;
                // closing it also closes sm1, and ToArray still works on a closed MemoryStream.
                ds1.Close(); ds1.Dispose();
                //返回压缩后结果 
                return sm1.ToArray();
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The default StreamWriter encoding is UTF-8 without a BOM, so DeCompressString reads it
        /// back with its default decoding; null on failure.
        /// </summary>
        public static byte[] Compress(string str)
        {
            try
            {
                //内存流
                MemoryStream sm1 = new MemoryStream();
                //把字符串写到StreamWriter中，再写到内存流中
                StreamWriter  sw = new StreamWriter(sm1);
                sw.Write(str);
                // Closing the writer flushes the text into sm1 before it is copied out.
                sw.Close();
                //把内存流转为字节数组
                byte[] bytes = sm1.ToArray();
                sm1.Close(); sm1.Dispose();
                sm1 = new MemoryStream();
                //压缩流
                sm1.Position = 0;
                DeflateStream ds1 = new DeflateStream(sm1, CompressionMode.Compress);
                //把字节数组引入压缩流，进行压缩
                ds1.Write(bytes, 0, bytes.Length);
                ds1.Close(); ds1.Dispose();
                //返回压缩后结果 
                return sm1.ToArray();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 压缩流解压，返回DataSet
        /// </summary>
        /// <param name="arrbts"></param>
        /// <returns></returns>
        public static DataSet DeCompress(byte[] arrbts)
        {
            try
            {
                // A null arrbts throws here, and the catch turns that into a null return.
                MemoryStream sm = new MemoryStream();
                sm.Write(arrbts, 0, arrbts.Length);
                // Rewinds the stream so the decompressor reads from the first byte.
                sm.Position = 0;
                //把流内容引入解压类中
                DeflateStream ds1 = new DeflateStream(sm, CompressionMode.Decompress);
                MemoryStream sm2 = new MemoryStream();
                byte[] buffer = new byte[128];
                // Read returns 0 only at the end of the data; each pass copies at most 128 bytes.
                while (true)
                {
                    //把压缩类中的原始内容读入sm2中
                    int count = ds1.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                        break;
                    sm2.Write(buffer, 0, count);
                }
                ds1.Close(); sm.Close();
                // Rewinds so ReadXml starts at the beginning of the inflated XML.
                sm2.Position = 0;
                DataSet ds = new DataSet();
                ds.ReadXml(sm2);
                // Marks the loaded rows as Unchanged, so the result shows no pending edits.
                ds.AcceptChanges();
                return ds;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 压缩流解压，返回字符串
        /// </summary>
        /// <param name="arrbts"></param>
        /// <returns></returns>
        public static string DeCompressString(byte[] arrbts)
        {
            // Like DeCompress, failure returns null, so callers can tell bad data from empty text.
            try
            {
                MemoryStream sm = new MemoryStream();
                sm.Write(arrbts, 0, arrbts.Length);
                sm.Position = 0;
                //把流内容引入解压类中
                DeflateStream ds1 = new DeflateStream(sm, CompressionMode.Decompress);
                MemoryStream sm2 = new MemoryStream();
                byte[] buffer = new byte[128];
                while (true)
                {
                    //把压缩类中的原始内容读入sm2中
                    int count = ds1.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                        break;
                    sm2.Write(buffer, 0, count);
                }
                ds1.Close(); sm.Close();
                sm2.Position = 0;
                StreamReader  sr = new StreamReader(sm2);
                return sr.ReadToEnd();
            }
            catch
            {
                return null;
            }
        }
        #endregion 
    }
}
