/*
 * A minimal HTTP server for the download and image tests. Port 0 lets the system choose a free
 * port, and Url reads that port back from the listener. A background loop accepts connections one
 * at a time and reads a single chunk of each request without parsing it. It answers with 200, the
 * fixed body and Connection: close. Dispose stops the listener, which makes the pending accept
 * throw, and that ends the loop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Droid.Tests
{
    /// <summary>Answers every GET on 127.0.0.1 with the same body, until disposed.</summary>
    sealed class LocalServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly byte[] _body;

        public LocalServer(byte[] body)
        {
            _body = body;
            _listener.Start();
            // The task is discarded; the loop runs in the background until it returns.
            _ = Task.Run(ServeAsync);
        }

        public string Url(string path) => $"http://127.0.0.1:{((IPEndPoint)_listener.LocalEndpoint).Port}/{path}";

        private async Task ServeAsync()
        {
            // At most 20 connections are served; any later ones get no answer.
            for (int i = 0; i < 20; i++)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                using (client)
                {
                    var stream = client.GetStream();
                    var request = new byte[4096];
                    // A single read. The request is never looked at, so every path gets the same
                    // body.
                    await stream.ReadAsync(request, 0, request.Length);
                    var head = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: {_body.Length}\r\nConnection: close\r\n\r\n");
                    await stream.WriteAsync(head, 0, head.Length);
                    await stream.WriteAsync(_body, 0, _body.Length);
                }
            }
        }

        public void Dispose() => _listener.Stop();
    }
}
