namespace CalmeLio.HardwareInterface.RENBELIX.Communication
{
    /// <summary>
    /// The byte transport under the link layer. Read blocks and returns the number of bytes
    /// received into the buffer.
    /// </summary>
    public interface IPhysicalLayerHandler
    {
        void Dispose();


        /// <summary>
        /// 指示端口状态,.NET Socket类有Connected属性自动指示连接状态.
        /// </summary>
        bool IsConnected
        {
            get;
        }

        /// <summary>
        /// IP Address:Port
        /// </summary>
        string Name
        {
            get;
        }
       
        /// <summary>
        /// Read block bytes.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        int Read(byte[] buffer);

        /// <summary>
        /// Send a single byte.
        /// </summary>
        /// <param name="data"></param>
        void SendByte(byte data);

        /// <summary>
        /// Send bytes.
        /// </summary>
        /// <param name="data"></param>
        void SendBytes(byte[] data);

        /// <summary>
        /// Start the service.
        /// </summary>
        void StartService();  
    }
}
