// Stand-in for Mono.Android's Java.Net: URL and its connection, fetched with HttpClient.
using System.IO;
using System.Net.Http;

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        private readonly System.Uri _uri;

        public URL(string spec)
        {
            if (!System.Uri.TryCreate(spec, System.UriKind.Absolute, out _uri))
                throw new MalformedURLException(spec);
        }

        public URLConnection OpenConnection() => new URLConnection(_uri);

        public override string ToString() => _uri.ToString();
    }

    public class URLConnection : Java.Lang.Object
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly System.Uri _uri;

        internal URLConnection(System.Uri uri) { _uri = uri; }

        /// <summary>Reads the whole response body; a failed request throws as Java's does.</summary>
        public Stream InputStream
        {
            // Each read sends a new GET and buffers the whole body, where Java's stream reads the
            // open connection; a 404 gives plain IOException here, not Java's
            // FileNotFoundException.
            get
            {
                try
                {
                    using var response = Client.GetAsync(_uri).GetAwaiter().GetResult();
                    response.EnsureSuccessStatusCode();
                    return new MemoryStream(response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult());
                }
                catch (HttpRequestException e)
                {
                    throw new Java.IO.IOException(e.Message);
                }
            }
        }
    }

    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }
}
