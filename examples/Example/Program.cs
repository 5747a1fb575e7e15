using System;
using System.Data;
using System.IO;
using Remote.Core.AutoUpdate;
using Remote.Core.Common;
using WindowsFormsApplication1.Sniffer.Filters;

namespace Example
{
    class Program
    {
        static void Main()
        {
            DataSet ds = new DataSet("Clients");
            DataTable table = ds.Tables.Add("Client");
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add("alpha");
            // Save needs ConfigurationPath set first, since the file is written there; the temp
            // location is overwritten on every run.
            byte[] packed = DSHelper.Compress(ds);
            DataSet restored = DSHelper.DeCompress(packed);
            Console.WriteLine("DataSet: " + packed.Length + " bytes, restored row: " + restored.Tables["Client"].Rows[0]["Name"]);

            // A statement separator followed by a keyword is expected to be flagged.
            Console.WriteLine("isSQL(\"1; drop table x\"): " + SQLHelper.isSQL("1; drop table x"));
            Console.WriteLine("CheckURL(\"http://example.com/logo.png\"): " + UrlFilter.CheckURL("http://example.com/logo.png"));

            // ConfigurationPath is set before Save, which writes the file there; the temp path
            // means each run overwrites the last one.
            UpdateConfiguration config = new UpdateConfiguration();
            config.ClientVersion = 3;
            config.FileList.Add(new FileUnit("Remote.Core.dll", 1.2f));
            config.ConfigurationPath = Path.Combine(Path.GetTempPath(), "UpdateConfiguration.xml");
            config.Save();
            Console.WriteLine("Saved " + config.ConfigurationPath + ":");
            Console.WriteLine(File.ReadAllText(config.ConfigurationPath));
        }
    }
}
