// Stand-in for the Rebex.Http assembly (Rebex, a paid library): a web request creator that serves
// the http and https requests of the process once registered, hands each on to System.Net's own
// HttpWebRequest with the allowed TLS version and writes it to its log.
using System;
using System.Net;

namespace Rebex.Net
{
    public class HttpSettings
    {
        public TlsVersion SslAllowedVersions { get; set; }
    }

    public class HttpRequestCreator : IWebRequestCreate
    {
        public HttpSettings Settings { get; } = new HttpSettings();

        public FileLogWriter LogWriter { get; set; }

        /// <summary>
        /// Serves every http and https request made through WebRequest.Create. A prefix taken by
        /// an earlier creator stays with it.
        /// </summary>
        public void Register()
        {
            WebRequest.RegisterPrefix("http://", this);
            WebRequest.RegisterPrefix("https://", this);
        }

        public WebRequest Create(string url)
        {
            return Create(new Uri(url));
        }

        public WebRequest Create(Uri uri)
        {
            if (Settings.SslAllowedVersions == TlsVersion.TLS12)
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }

            if (LogWriter != null)
            {
                LogWriter.Write(LogLevel.Info, "HttpRequestCreator", "Request: " + uri);
                LogWriter.Write(LogLevel.Debug, "HttpRequestCreator", string.Format("Allowed TLS: {0}; security protocol: {1}", Settings.SslAllowedVersions, ServicePointManager.SecurityProtocol));
            }

            // CreateDefault looks the scheme up alone, so it reaches System.Net's own creator
            // and not this one again.
            return WebRequest.CreateDefault(uri);
        }
    }
}
