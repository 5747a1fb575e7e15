namespace Remote.Core.AutoUpdate.Contract
{
    /// <summary>
    /// 客户端向下载更新服务器请求下载一个文件时的输入参数
    /// </summary>
    public class DownloadFileContract
    {
        /// <summary>
        /// Names the file the client asks the update server to send.
        /// </summary>
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
