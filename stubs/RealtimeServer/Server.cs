// Stand-in for the realtime data server of the rig site, which the program polls through
// TcpComms.NetworkClient (src/TcpComms/NetworkClient.cs); the real server can't be had here.
// It listens on a TCP port and answers each request frame of the client (a mode byte, the request
// type as Int32, the text length as Int32, the UTF-8 text) with a frame of the same layout.
// The request text is "<project>\<run>|NNNNNNNN"; NNNNNNNN counts blocks of ten record ids (block 1
// holds ids 1-10), and the answer holds the records from the first id of that block on, read from
// the data file at each request (lines appended to the file are served at the next poll).
// Request type 1 asks for realtime records, answered "V;<record>;<record>..." from the file's
// "V;" lines; type 0 asks for survey records, answered "S;..." from its "S;" lines. With no record
// to send the answer is the bare "V" or "S". A "V;" line holds the 9 '|' fields
// id|datatype|timestamp|depth|value|valid|visible|drillingmode|status, an "S;" line the 20 fields
// id|timestamp|depth|tvdepth|AZ|INC|TF|DIP|GT|BT|GX|GY|GZ|BX|BY|BZ|valid|visible|drillingmode|status
// (as SaveBytesToDB and SaveBytesToSurveyDB of the program parse them); lines are passed on as they
// stand, other lines ('#' comments, blank) are skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RealtimeServer
{
    public class Server
    {
        private const byte Session = 0x01;
        private readonly string dataFile;
        private readonly TextWriter log;
        private readonly TcpListener listener;
        private volatile bool running;

        public Server(int port, string dataFile, TextWriter log)
        {
            this.dataFile = dataFile;
            this.log = TextWriter.Synchronized(log);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The port listened on (the one the system chose when 0 was given).</summary>
        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            running = true;
            Thread accept = new Thread(() =>
            {
                while (running)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    Thread serve = new Thread(() => Serve(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    BinaryReader reader = new BinaryReader(stream);
                    BinaryWriter writer = new BinaryWriter(stream);
                    while (running)
                    {
                        byte mode = reader.ReadByte();
                        int type = reader.ReadInt32();
                        int length = reader.ReadInt32();
                        string request = Encoding.UTF8.GetString(reader.ReadBytes(length));
                        string answer = Answer(type, request);
                        log.WriteLine("type " + type + " \"" + request + "\": " + Count(answer) + " records");
                        if ((mode & Session) != 0)
                        {
                            byte[] text = Encoding.UTF8.GetBytes(answer);
                            writer.Write(Session);
                            writer.Write(type);
                            writer.Write(text.Length);
                            writer.Write(text);
                            writer.Flush();
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                }
                catch (IOException)
                {
                }
            }
        }

        private static int Count(string answer)
        {
            return answer.Split(';').Length - 1;
        }

        /// <summary>The records of the requested kind from the requested block on.</summary>
        public string Answer(int type, string request)
        {
            string prefix = type == 0 ? "S" : "V";
            int block = int.Parse(request.Substring(request.LastIndexOf('|') + 1));
            int firstId = (block - 1) * 10 + 1;
            StringBuilder answer = new StringBuilder(prefix);
            foreach (string line in File.ReadAllLines(dataFile))
            {
                if (!line.StartsWith(prefix + ";"))
                {
                    continue;
                }
                string record = line.Substring(2).Trim();
                int id;
                int.TryParse(record.Split('|')[0], out id);
                if (id >= firstId)
                {
                    answer.Append(';').Append(record);
                }
            }
            return answer.ToString();
        }
    }
}
