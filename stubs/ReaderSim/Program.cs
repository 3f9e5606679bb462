// Stand-in for the UHF RFID reader, a device these machines lack. It speaks the reader's frames
// ([len][adr][cmd][data][crc], CRC-16 preset 0xFFFF, polynomial 0x8408, low byte first):
//   mono ReaderSim.exe MODEL PORT EPC...            serve on 127.0.0.1:PORT as a reader of MODEL
//                                                   (322, 302, 5 or 8) holding the tags EPC...
//   mono ReaderSim.exe push HOST PORT ROUNDS EPC... connect to the program's real-time server and
//                                                   push every tag ROUNDS times, then close
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ReaderSim
{
    public class Reader
    {
        public readonly string Model;
        public readonly List<string> Tags;
        public int Power = 30;
        /// <summary>Every EPC written to the tag, in order.</summary>
        public readonly List<string> Written = new List<string>();

        public Reader(string model, IEnumerable<string> epcs)
        {
            Model = model;
            Tags = epcs.ToList();
        }

        public static void Main(string[] args)
        {
            if (args[0] == "push")
            {
                Push(args[1], int.Parse(args[2]), int.Parse(args[3]), args.Skip(4).ToArray());
                return;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("reader " + args[0] + " on " + listener.LocalEndpoint);
            new Reader(args[0], args.Skip(2)).Serve(listener);
        }

        /// <summary>The TID of the tag at index i.</summary>
        public static string Tid(int i)
        {
            return "E2801160200020" + (i + 1).ToString("X10");
        }

        public static string Crc(string hex)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < hex.Length; i += 2)
            {
                crc ^= Convert.ToByte(hex.Substring(i, 2), 16);
                for (int b = 0; b < 8; b++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
                }
            }
            return (crc & 0xFF).ToString("X2") + (crc >> 8).ToString("X2");
        }

        /// <summary>Adds the length byte in front of adr, cmd and data, and the CRC behind.</summary>
        public static string Frame(string body)
        {
            string frame = (body.Length / 2 + 2).ToString("X2") + body;
            return frame + Crc(frame);
        }

        public static byte[] Bytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>Serves one client after another, until the listener is stopped.</summary>
        public void Serve(TcpListener listener)
        {
            while (true)
            {
                Socket client;
                try { client = listener.AcceptSocket(); }
                catch (Exception) { return; }
                using (client)
                {
                    string buffer = "";
                    byte[] data = new byte[4096];
                    int len;
                    try
                    {
                        while ((len = client.Receive(data)) > 0)
                        {
                            buffer += BitConverter.ToString(data, 0, len).Replace("-", "");
                            while (buffer.Length >= 2 && buffer.Length >= Convert.ToInt32(buffer.Substring(0, 2), 16) * 2 + 2)
                            {
                                int frameLen = Convert.ToInt32(buffer.Substring(0, 2), 16) * 2 + 2;
                                string reply = Answer(buffer.Substring(0, frameLen));
                                buffer = buffer.Substring(frameLen);
                                if (reply != null)
                                {
                                    client.Send(Bytes(reply));
                                }
                            }
                        }
                    }
                    catch (SocketException) { }
                }
            }
        }

        /// <summary>The reply to one command frame, or null for a frame that is not answered.</summary>
        public string Answer(string frame)
        {
            if (Crc(frame.Substring(0, frame.Length - 4)) != frame.Substring(frame.Length - 4))
            {
                return null;
            }
            string cmd = frame.Substring(4, 2);
            lock (Tags)
            {
                switch (cmd)
                {
                    case "21":
                        // adr, cmd, status, version, type, protocols, max/min frequency, power, scan time
                        return Frame("00" + "21" + "00" + "0203" + "0F" + "02" + "4E" + "00" + Power.ToString("X2") + "0A" + "0000");
                    case "01":
                        return Inventory(frame.Length / 2 == (Model == "322" ? 7 : 9));
                    case "04":
                        // [len][adr][04][words][pwd 4 bytes][epc]
                        int words = Convert.ToInt32(frame.Substring(6, 2), 16);
                        if (frame.Length != 20 + words * 4)
                        {
                            // 命令长度错误: the word count does not match the EPC sent.
                            return Frame("00" + "04" + "FD");
                        }
                        Tags[0] = frame.Substring(16, words * 4);
                        Written.Add(Tags[0]);
                        Console.WriteLine("write " + Tags[0]);
                        return Frame("00" + "04" + "00");
                    case "2F":
                        Power = Convert.ToInt32(frame.Substring(6, 2), 16);
                        return Frame("00" + "2F" + "00");
                    default:
                        return Frame("00" + cmd + "FE");
                }
            }
        }

        string Inventory(bool tid)
        {
            string entries = "";
            for (int i = 0; i < Tags.Count; i++)
            {
                string data = tid ? Tid(i) : Tags[i];
                entries += (data.Length / 2).ToString("X2") + data;
                if (Model != "322")
                {
                    entries += (0x40 + i).ToString("X2");
                }
            }
            string count = Tags.Count.ToString("X2");
            // 302 and 8 report the antenna before the count; 322 and 5 do not.
            string head = Model == "302" || Model == "8" ? "01" + count : count;
            return Frame("00" + "01" + "01" + head + entries);
        }

        /// <summary>Connects to the real-time server and pushes every tag rounds times.</summary>
        public static void Push(string host, int port, int rounds, string[] epcs)
        {
            using (TcpClient client = new TcpClient(host, port))
            {
                Push(client.GetStream(), rounds, epcs);
                Thread.Sleep(200);
            }
        }

        /// <summary>Pushes every tag rounds times on a connection to the real-time server.</summary>
        public static void Push(NetworkStream stream, int rounds, string[] epcs)
        {
            for (int r = 0; r < rounds; r++)
            {
                for (int i = 0; i < epcs.Length; i++)
                {
                    string epc = epcs[i];
                    // adr, EE00, antenna, data length, data, rssi
                    byte[] frame = Bytes(Frame("00" + "EE00" + "01" + (epc.Length / 2).ToString("X2") + epc + (0x50 + i).ToString("X2")));
                    stream.Write(frame, 0, frame.Length);
                    Thread.Sleep(20);
                }
            }
        }
    }
}
