namespace LuaFramework
{
    /// <summary>
    /// 通讯协议
    /// </summary>
    public class Protocal
    {
        /// <summary>
        /// 连接
        /// </summary>
        public const int
        ConnectFail = 100,
        Connect = 101,
        Exception = 102,
        Disconnect = 103,
        Message = 104,
        MessagePreByte = 105; //传入或传出的字节数组的第一位用来表示是否是压缩过的
    }
}
