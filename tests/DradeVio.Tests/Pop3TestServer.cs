/*
 * Serves the constructor's messages over POP3 to one client at a time. The listener binds port 0
 * so the system picks a free port, which Port reports, and a background thread accepts each
 * connection and answers its commands in Talk until QUIT. Any exception ends the serving thread,
 * including the one raised when Dispose or the one-minute timer stops the listener.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DradeVio.Tests
{
    /// <summary>
    /// A minimal POP3 server on a free loopback port serving the given messages; it stops when disposed or after a minute.
    /// </summary>
    public sealed class Pop3TestServer : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly string[] messages;
        private readonly Timer stop;

        public Pop3TestServer(params string[] messages)
        {
            // Collapsing CRLF to LF before expanding LF keeps mixed endings from becoming CR CR
            // LF: "a\r\nb\nc" becomes "a\r\nb\r\nc".
            this.messages = messages.Select(m => m.Replace("\r\n", "\n").Replace("\n", "\r\n")).ToArray();
            listener.Start();
            stop = new Timer(_ => listener.Stop(), null, 60000, Timeout.Infinite);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                        Talk(client.GetStream());
            }
            catch (Exception) { }
        }

        private void Talk(NetworkStream stream)
        {
            // A client idle for ten seconds makes ReadLine throw, and since the catch sits outside
            // the accept loop, that stops the whole server.
            stream.ReadTimeout = 10000;
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("+OK ready");
            for (string line; (line = reader.ReadLine()) != null; )
            {
                string[] w = line.Split(' ');
                int n;
                // n stays 0 without a numeric argument, so list sends the whole dot-terminated
                // listing numbered from 1; "LIST 2" instead gives "+OK 2" and the second message's
                // length.
                int.TryParse(w.Length > 1 ? w[1] : "", out n);
                Func<Func<int, string>, string> list = f => n > 0 ? "+OK " + f(n) : "+OK\r\n" + string.Concat(messages.Select((m, i) => f(i + 1) + "\r\n")) + ".";
                switch (w[0].ToUpperInvariant())
                {
                    case "CAPA": writer.WriteLine("+OK\r\nUSER\r\nUIDL\r\n."); break;
                    case "USER": case "PASS": case "NOOP": writer.WriteLine("+OK"); break;
                    case "STAT": writer.WriteLine("+OK " + messages.Length + " " + messages.Sum(m => m.Length)); break;
                    case "LIST": writer.WriteLine(list(i => i + " " + messages[i - 1].Length)); break;
                    case "UIDL": writer.WriteLine(list(i => i + " uid" + i)); break;
                    case "RETR": writer.WriteLine("+OK\r\n" + messages[n - 1] + "\r\n."); break;
                    case "QUIT": writer.WriteLine("+OK"); return;
                    default: writer.WriteLine("-ERR"); break;
                }
            }
        }

        public void Dispose()
        {
            stop.Dispose();
            listener.Stop();
        }
    }
}
