using System.Collections.Generic;

namespace Remote.Core.AutoUpdate.Contract
{
    /// <summary>
    /// 下载更新服务器返回的服务器上所有可用的文件信息
    /// </summary>
    public class FilesInfoContract
    {      
        /// <summary>
        /// 服务器上所有的文件信息
        /// </summary>
        public IList<FileUnit> AllFileInfoList
        {
            get { return allFileInfoList; }
            set { allFileInfoList = value; }
        }

        /// <summary>
        /// Starts empty, so a response that lists no files still gives an enumerable list.
        /// </summary>
        IList<FileUnit> allFileInfoList = new List<FileUnit>();
    }
}
