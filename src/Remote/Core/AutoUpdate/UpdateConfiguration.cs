using System.Collections.Generic;
using ESBasic.Serialization;

namespace Remote.Core.AutoUpdate
{
    /// <summary>
    ///  客户端自动更新的配置工具类，最终序列化为XML格式。
    ///  这个类是可移步到客户端或更新服务器的。
    /// </summary>
    public class UpdateConfiguration : AgileConfiguration
    {
        /// <summary>
        /// 本地配置文件的路径
        /// </summary>
        public string ConfigurationPath { get; set; }

        /// <summary>
        /// 要更新的文件列表
        /// </summary>
        public IList<FileUnit> FileList
        {
            get { return fileList; }
            set { fileList = value; }
        }

        /// <summary>
        /// 客户端的当前版本
        /// </summary>
        public int ClientVersion
        {
            get { return clientVersion; }
            set { clientVersion = value; }
        }

        /// <summary>
        /// Hides the base Save with a call that goes straight to it, so calls through either type
        /// behave the same.
        /// </summary>
        public new void Save(string configurationPath)
        {
            base.Save(configurationPath);
        }

        /// <summary>
        /// ConfigurationPath must be set before this call, since it is passed through unchanged.
        /// </summary>
        public void Save()
        {
            this.Save(this.ConfigurationPath);
        }

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add to it at once.
        /// </summary>
        private IList<FileUnit> fileList = new List<FileUnit>();
        private int clientVersion = 0;
    }
}
