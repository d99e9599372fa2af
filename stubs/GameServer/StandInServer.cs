// Stand-in for the game's servers (login server, logic server, HTTP update/notice server).
// It is not a game server: it prints every request and answers only what its rules file says.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZalveFen;

namespace GameServer
{
    /// <summary>
    /// Listens on loopback on the login port and on every 'listen' port of the rules, speaks the
    /// game's packet framing (GTNetPacket), prints each request (name, header, fields when the rules
    /// name its class) and answers it with the rules' replies, in order, on the same connection.
    /// Send puts a message to every connected client at once. StartHttp serves a folder's files.
    /// </summary>
    public class StandInServer
    {
        private class Connection
        {
            public int Number;
            public int Port;
            public TcpClient Tcp;
            public NetworkStream Stream;
            public readonly object SendLock = new object();
        }

        private TextWriter m_log = TextWriter.Synchronized(Console.Out);
        private Rules m_rules;
        private readonly List<TcpListener> m_listeners = new List<TcpListener>();
        private readonly List<Connection> m_connections = new List<Connection>();
        private HttpListener m_http;
        private string m_httpRoot;
        private int m_nextNumber;
        private volatile bool m_stopped;

        /// <summary>
        /// Where the server prints; standard output by default.
        /// </summary>
        public TextWriter Log
        {
            get { return m_log; }
            set { m_log = TextWriter.Synchronized(value); }
        }

        /// <summary>
        /// The ports listened on, the login port first (a login port of 0 is given one by the system).
        /// </summary>
        public readonly List<int> Ports = new List<int>();

        public int LoginPort
        {
            get { return Ports.Count > 0 ? Ports[0] : 0; }
        }

        /// <summary>
        /// Parses the rules (throws FormatException naming the line) and listens on 127.0.0.1 on the
        /// login port and every 'listen' port of the rules.
        /// </summary>
        public void Start(string rulesText, int loginPort)
        {
            m_rules = Rules.Parse(rulesText);
            m_stopped = false;
            Listen(loginPort);
            foreach (int port in m_rules.ListenPorts)
            {
                Listen(port);
            }
        }

        private void Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            int actual = ((IPEndPoint)listener.LocalEndpoint).Port;
            lock (m_listeners)
            {
                m_listeners.Add(listener);
                Ports.Add(actual);
            }
            m_log.WriteLine("[server] listening on 127.0.0.1:" + actual);
            Thread thread = new Thread(() => Accept(listener, actual));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Accept(TcpListener listener, int port)
        {
            while (!m_stopped)
            {
                TcpClient tcp;
                try
                {
                    tcp = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                Connection connection = new Connection();
                connection.Port = port;
                connection.Tcp = tcp;
                connection.Tcp.NoDelay = true;
                connection.Stream = tcp.GetStream();
                lock (m_connections)
                {
                    connection.Number = ++m_nextNumber;
                    m_connections.Add(connection);
                }
                m_log.WriteLine(Tag(connection) + " connected");
                Thread thread = new Thread(() => Receive(connection));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static string Tag(Connection connection)
        {
            return "[" + connection.Port + " #" + connection.Number + "]";
        }

        private void Receive(Connection connection)
        {
            try
            {
                while (true)
                {
                    GTNetPacket packet = GTNetPacket.Read(connection.Stream);
                    if (packet == null)
                    {
                        break;
                    }
                    Type type = m_rules.RequestClass(packet.command);
                    m_log.WriteLine(Tag(connection) + " <- " + Messages.Name(packet.command) + " (" + packet.command + ")"
                        + " player " + packet.playerId + " server " + packet.serverId + " " + Messages.Describe(type, packet.getBody()));
                    List<Reply> replies = m_rules.RepliesTo(packet.command);
                    if (replies.Count == 0)
                    {
                        m_log.WriteLine(Tag(connection) + "    (no rule)");
                    }
                    foreach (Reply reply in replies)
                    {
                        Write(connection, reply);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
            {
            }
            lock (m_connections)
            {
                m_connections.Remove(connection);
            }
            connection.Tcp.Close();
            if (!m_stopped)
            {
                m_log.WriteLine(Tag(connection) + " disconnected");
            }
        }

        private void Write(Connection connection, Reply reply)
        {
            try
            {
                lock (connection.SendLock)
                {
                    GTNetPacket.Write(connection.Stream, reply.Id, 0, 0, reply.Body);
                }
                m_log.WriteLine(Tag(connection) + " -> " + Messages.Name(reply.Id) + " (" + reply.Id + ") " + Messages.Describe(reply.Class, reply.Body));
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                m_log.WriteLine(Tag(connection) + " send failed: " + e.Message);
            }
        }

        /// <summary>
        /// Sends "&lt;message&gt; [&lt;class&gt; | -] [&lt;JSON fields&gt;]" (a leading "send" is allowed) to
        /// every connected client; returns how many it went to. Throws FormatException on a bad line.
        /// </summary>
        public int Send(string line)
        {
            line = line.Trim();
            if (line.StartsWith("send ", StringComparison.Ordinal))
            {
                line = line.Substring(5);
            }
            Reply reply = Reply.Parse(line);
            List<Connection> connections;
            lock (m_connections)
            {
                connections = new List<Connection>(m_connections);
            }
            foreach (Connection connection in connections)
            {
                Write(connection, reply);
            }
            return connections.Count;
        }

        /// <summary>
        /// Serves the files under root at http://127.0.0.1:port/ (GET; 404 when missing).
        /// </summary>
        public void StartHttp(string root, int port)
        {
            m_httpRoot = Path.GetFullPath(root);
            m_http = new HttpListener();
            m_http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_http.Start();
            m_log.WriteLine("[http] serving " + m_httpRoot + " on http://127.0.0.1:" + port + "/");
            HttpListener http = m_http;
            Thread thread = new Thread(() => ServeHttp(http));
            thread.IsBackground = true;
            thread.Start();
        }

        private void ServeHttp(HttpListener http)
        {
            while (!m_stopped)
            {
                HttpListenerContext context;
                try
                {
                    context = http.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                string path = Path.GetFullPath(Path.Combine(m_httpRoot, relative));
                int status = 404;
                long length = 0;
                if (path.StartsWith(m_httpRoot, StringComparison.Ordinal) && File.Exists(path))
                {
                    byte[] content = File.ReadAllBytes(path);
                    status = 200;
                    length = content.Length;
                    context.Response.StatusCode = status;
                    context.Response.ContentLength64 = content.Length;
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                else
                {
                    context.Response.StatusCode = status;
                }
                context.Response.Close();
                m_log.WriteLine("[http] " + context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + status + (status == 200 ? " (" + length + " bytes)" : ""));
            }
        }

        /// <summary>
        /// Closes the listeners, the connections and the HTTP server.
        /// </summary>
        public void Stop()
        {
            m_stopped = true;
            lock (m_listeners)
            {
                foreach (TcpListener listener in m_listeners)
                {
                    listener.Stop();
                }
                m_listeners.Clear();
            }
            lock (m_connections)
            {
                foreach (Connection connection in m_connections)
                {
                    connection.Tcp.Close();
                }
                m_connections.Clear();
            }
            if (m_http != null)
            {
                m_http.Close();
                m_http = null;
            }
            Ports.Clear();
        }
    }
}
