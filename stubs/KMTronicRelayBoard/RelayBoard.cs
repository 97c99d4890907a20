// Stand-in of a KMTronic LAN relay board, not the device: it serves relays.cgi on 127.0.0.1
// with Basic authentication and holds two relays, all off at start.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace KMTronicRelayBoard
{
    /// <summary>
    /// Two relays driven over HTTP: relays.cgi?relay=N toggles relay N, and every answer holds "Status: a b"
    /// </summary>
    public class RelayBoard
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _authorization;

        /// <summary>
        /// Relay N is at index N - 1; true when on
        /// </summary>
        public readonly bool[] Relays = new bool[2];

        public RelayBoard(int port, string login, string password)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));
        }

        /// <summary>
        /// Start answering requests on a background thread
        /// </summary>
        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Stop answering requests
        /// </summary>
        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    Answer(_listener.GetContext());
                }
            }
            catch (Exception)
            {
                // the listener was closed
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            if (context.Request.Headers["Authorization"] != _authorization)
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"KMTronic\"");
            }
            else if (context.Request.Url.AbsolutePath != "/relays.cgi")
            {
                response.StatusCode = 404;
            }
            else
            {
                int relay;
                if (int.TryParse(context.Request.QueryString["relay"], out relay) && relay >= 1 && relay <= Relays.Length)
                {
                    Relays[relay - 1] = !Relays[relay - 1];
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " relay " + relay + (Relays[relay - 1] ? " ON" : " OFF"));
                }
                byte[] page = Encoding.UTF8.GetBytes("<html><body>Status: " + (Relays[0] ? 1 : 0) + " " + (Relays[1] ? 1 : 0) + "</body></html>");
                response.ContentType = "text/html";
                response.OutputStream.Write(page, 0, page.Length);
            }
            response.Close();
        }

        /// <summary>
        /// KMTronicRelayBoard PORT LOGIN PASSWORD: serve until the process is ended
        /// </summary>
        public static void Main(string[] args)
        {
            RelayBoard board = new RelayBoard(int.Parse(args[0]), args[1], args[2]);
            board.Start();
            Console.WriteLine("KMTronic relay board stand-in on http://127.0.0.1:" + args[0] + "/relays.cgi, relays 1 OFF, 2 OFF");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
