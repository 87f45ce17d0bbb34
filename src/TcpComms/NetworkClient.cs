namespace TcpComms
{
    /// <summary>
    /// TCP client of the realtime data server. Only the constructor that FormTormeNex.initialClient
    /// calls is here so far; Connect, Send, Close and Connected come with the realtime job
    /// (issue 6).
    /// </summary>
    public class NetworkClient
    {
        private readonly string hostName;
        private readonly int port;

        public NetworkClient(string hostName, bool session, int port, int sendTimeout, int receiveTimeout, int bufferSize,
            int keepAliveTime, bool oneWay, object arg1, object arg2, object arg3)
        {
            this.hostName = hostName;
            this.port = port;
        }
    }
}
