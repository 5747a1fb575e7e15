using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Remote.Core.AutoUpdate;
using Remote.Core.ClientWeb;
using Remote.Core.Common;
using Remote.Core.Helper;
using WindowsFormsApplication1.Sniffer.Filters;
using Xunit;

namespace Remote.Tests
{
    public class CoreTests
    {
        static readonly byte[] NotDeflate = { 0xFF, 0xFF, 0xFF, 0xFF };

        [Fact]
        public void DataSetRoundTripsAndBadBytesGiveNull()
        {
            DataSet ds = new DataSet("Set");
            DataTable table = ds.Tables.Add("Row");
            table.Columns.Add("Id", typeof(int));
            table.Rows.Add(7);

            DataSet back = DSHelper.DeCompress(DSHelper.Compress(ds));

            Assert.Equal(7, back.Tables["Row"].Rows[0]["Id"]);
            // Rows added before compressing come back Unchanged, so the restored set carries no
            // pending changes.
            Assert.Equal(DataRowState.Unchanged, back.Tables["Row"].Rows[0].RowState);
            // Input that cannot be inflated must give null instead of throwing.
            Assert.Null(DSHelper.DeCompress(NotDeflate));
        }

        [Fact]
        public void TextRoundTripsAndBadBytesGiveNull()
        {
            Assert.Equal("远程 remote", DSHelper.DeCompressString(DSHelper.Compress("远程 remote")));
            Assert.Null(DSHelper.DeCompressString(NotDeflate));
        }

        [Fact]
        public void IsSqlFlagsInjection()
        {
            Assert.True(SQLHelper.isSQL("1' or 1=1"));
            Assert.False(SQLHelper.isSQL("hello"));
            Assert.True(SQLHelper.isSQL("SELECT name FROM users"));
            // Keywords must match as whole words; a word that only contains one is not flagged.
            Assert.False(SQLHelper.isSQL("information"));
        }

        enum Mode
        {
            [EnumDescript("开")] On = 1,
            [EnumDescript("关")] Off = 2,
            Unknown = 3
        }

        [Fact]
        public void EnumDescriptionsAreRead()
        {
            Assert.Equal("关", EnumHelper.GetDescript(Mode.Off));
            // A member without the attribute and an undefined value both give an empty string, and
            // they are left out of the dictionary and the list.
            Assert.Equal("", EnumHelper.GetDescript(Mode.Unknown));
            Assert.Equal("", EnumHelper.GetDescript((Mode)9));
            // Keys are the underlying integer values; the list keeps declaration order.
            Assert.Equal(new Dictionary<int, string> { { 1, "开" }, { 2, "关" } }, EnumHelper.GetDescriptDictionary(typeof(Mode)));
            Assert.Equal(new[] { "开", "关" }, EnumHelper.GetDescriptList(typeof(Mode)));
        }

        [Fact]
        public void Md5OfFileAndMissingFileThrows()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5.GetMD5HashFromFile(path));
            // The file stays open here with FileShare.Read, so the hash must be read with
            // read-only access; asking for write access would fail.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5.GetMD5HashFromFile(path));
            File.Delete(path);

            // Errors are rethrown as a plain Exception with a fixed message prefix; Assert.Throws
            // needs that exact type, not a subclass.
            Exception ex = Assert.Throws<Exception>(() => MD5.GetMD5HashFromFile(path));
            Assert.StartsWith("GetMD5HashFromFile() fail,error:", ex.Message);
        }

        [Fact]
        public void UrlFilterDropsResourcesAndKeepsPages()
        {
            // The extension check ignores case, and unknown extensions such as .do are kept like
            // extensionless paths.
            Assert.False(UrlFilter.CheckURL("http://host/a/Logo.PNG"));
            Assert.False(UrlFilter.CheckURL("http://host/app.js"));
            Assert.False(UrlFilter.CheckURL("http://host/setup.exe"));
            Assert.True(UrlFilter.CheckURL("http://host/index.html"));
            Assert.True(UrlFilter.CheckURL("http://host/path"));
            Assert.True(UrlFilter.CheckURL("http://host/login.do"));
        }

        [Fact]
        public async Task GetStreamReadsResponseBody()
        {
            // Port 0 lets the system choose a free port, read back below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream net = client.GetStream();
                    StreamReader reader = new StreamReader(net);
                    // The server reads the request headers up to the blank line before it replies.
                    while (reader.ReadLine().Length > 0) { }
                    // Content-Length and Connection: close together mark where the body ends.
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 5\r\nConnection: close\r\n\r\nhello");
                    net.Write(reply, 0, reply.Length);
                }
            });

            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            using (StreamReader body = new StreamReader(WebRequestHelper.GetStream(url)))
            {
                Assert.Equal("hello", body.ReadToEnd());
            }
            // Awaiting the server brings its exceptions into the test.
            await server;
            listener.Stop();
        }

        [Fact]
        public void UpdateConfigurationSavesXml()
        {
            UpdateConfiguration config = new UpdateConfiguration();
            config.ClientVersion = 5;
            config.FileList.Add(new FileUnit("a.dll", 1.5f));
            config.FileList.Add(new FileUnit("sub/b.exe", 2f));
            config.ConfigurationPath = Path.GetTempFileName();

            config.Save();

            XElement root = XDocument.Load(config.ConfigurationPath).Root;
            File.Delete(config.ConfigurationPath);
            // The serializer may put a namespace on the root, so elements are looked up in it.
            XNamespace ns = root.Name.Namespace;
            Assert.Equal("5", root.Element(ns + "ClientVersion").Value);
            var files = root.Descendants(ns + "FileUnit")
                .Select(f => f.Element(ns + "FileRelativePath").Value + "@" + f.Element(ns + "Version").Value);
            // File order is kept; 2f is written as "2".
            Assert.Equal(new[] { "a.dll@1.5", "sub/b.exe@2" }, files);
        }

        [Fact]
        public void FileUnitsMatchAndSortByPath()
        {
            FileUnit a = new FileUnit("a.dll", 1);
            FileUnit newerA = new FileUnit("a.dll", 2);
            FileUnit b = new FileUnit("b.dll", 1);

            // Equality and hash use the path only, so a different version still matches.
            Assert.True(a.Equals(newerA));
            Assert.Equal(a.GetHashCode(), newerA.GetHashCode());
            Assert.False(a.Equals(b));
            // Comparing with any other type, even a string holding the same path, is false.
            Assert.False(a.Equals("a.dll"));
            List<FileUnit> list = new List<FileUnit> { b, a };
            list.Sort();
            Assert.Same(a, list[0]);
        }
    }
}
