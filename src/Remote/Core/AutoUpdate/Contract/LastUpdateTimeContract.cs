namespace Remote.Core.AutoUpdate.Contract
{
    /// <summary>
    /// 客户端向下载更新服务器查询文件最新修改时间的输入参数
    /// </summary>
    public class LastUpdateTimeContract
    {
        public LastUpdateTimeContract() { }
        /// <summary>
        /// Sends the client's current version so the server can compare against it.
        /// </summary>
        public LastUpdateTimeContract(int version) { this.clientVersion = version; }
        
        public int ClientVersion
        {
            get { return clientVersion; }
            set { clientVersion = value; }
        }

        private int clientVersion = 0;
    }  
}
