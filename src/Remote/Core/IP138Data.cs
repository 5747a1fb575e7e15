namespace Remote.Core
{
    /// <summary>
    /// IP138接口数据模型
    /// </summary>
    public class IP138Data
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public string ret;

        /// <summary>
        /// 消息
        /// </summary>
        public string msg;
    }
}
