using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace TcpComms
{
    /// <summary>
    /// TCP client of the realtime data server. A message is one frame: the MessageMode byte, the
    /// request type (Int32), the length of the text (Int32) and the request text in UTF-8; in a
    /// session the server answers with a frame of the same layout whose text becomes the
    /// TestResponse.
    /// </summary>
    public class NetworkClient
    {
        private readonly string hostName;
        private readonly int port;
        private readonly int sendTimeout;
        private readonly int receiveTimeout;
        private readonly int bufferSize;
        private TcpClient tcpClient;

        public NetworkClient(string hostName, bool session, int port, int sendTimeout, int receiveTimeout, int bufferSize,
            int keepAliveTime, bool oneWay, object arg1, object arg2, object arg3)
        {
            this.hostName = hostName;
            this.port = port;
            this.sendTimeout = sendTimeout;
            this.receiveTimeout = receiveTimeout;
            this.bufferSize = bufferSize;
        }

        public bool Connected
        {
            get { return tcpClient != null && tcpClient.Connected; }
        }

        public bool Connect()
        {
            Close();
            try
            {
                tcpClient = new TcpClient();
                tcpClient.SendTimeout = sendTimeout;
                tcpClient.ReceiveTimeout = receiveTimeout;
                tcpClient.ReceiveBufferSize = bufferSize;
                tcpClient.SendBufferSize = bufferSize;
                tcpClient.Connect(hostName, port);
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        public void Close()
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }
        }

        /// <summary>
        /// Sends request (a TestShared.TestRequest, or any object by its text) and returns the
        /// server's TestShared.TestResponse, or null when oneWay is set.
        /// </summary>
        public object Send(int requestType, object request, out int? bytesSent, bool oneWay)
        {
            TestShared.TestRequest testRequest = request as TestShared.TestRequest;
            byte[] text = Encoding.UTF8.GetBytes(testRequest != null ? testRequest.RequestString : Convert.ToString(request));
            MemoryStream frame = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(frame);
            writer.Write((byte)(oneWay ? MessageMode.OneWay : MessageMode.Session));
            writer.Write(requestType);
            writer.Write(text.Length);
            writer.Write(text);
            NetworkStream stream = tcpClient.GetStream();
            stream.Write(frame.ToArray(), 0, (int)frame.Length);
            bytesSent = (int)frame.Length;
            if (oneWay)
            {
                return null;
            }
            BinaryReader reader = new BinaryReader(stream);
            reader.ReadByte();
            reader.ReadInt32();
            int length = reader.ReadInt32();
            byte[] answer = reader.ReadBytes(length);
            if (answer.Length < length)
            {
                throw new EndOfStreamException("The server closed the connection.");
            }
            TestShared.TestResponse response = new TestShared.TestResponse();
            response.ResponseString = Encoding.UTF8.GetString(answer);
            return response;
        }
    }
}
