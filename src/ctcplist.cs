/*
 * Three parallel 100-slot arrays holding a socket, IP text and port for each client index.
 */
using System.Net.Sockets;

namespace ReaderDemo
{
    /// <summary>
    /// 实时模式服务端的客户端列表，100个位置
    /// </summary>
    public class ctcplist
    {
        public Socket[] tempSocket = new Socket[100];
        public string[] ip = new string[100];
        public int[] port = new int[100];
    }
}
