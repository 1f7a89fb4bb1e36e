/*
 * Adds login and logout to the SOAP client using plain HTTP requests. ObtainAuthCookie first sends
 * a POST with Basic authentication. It then polls a state endpoint every two seconds, passing the
 * first cookie from that answer. On state 2 it repeats the POST with that cookie and stores the
 * cookie it gets back in the client's CookieContainer. GetCredential builds a Basic credential
 * from the configured login, and Logout sends a GET to the given address.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services;

namespace UctoDSWin {
    public partial class ISDSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public void ObtainAuthCookie(string authStr, string url, PortalType portalType)
        {
            var request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.ContentType = "text/xml;charset=\"utf-8\"";
            request.Method = "POST";
            request.Headers.Add("Authorization", "Basic " + authStr);
            request.ContentLength = 0;
            // Redirects are not followed, so the Set-Cookie header of the portal's first answer
            // stays readable on this response.
            request.AllowAutoRedirect = false;

            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                CookieContainer cookieContainer = new CookieContainer();

                // The loop ends only on state 2 (go on to login), state 3 (expired) or when
                // MobileKeyHelper.Canceled is set; any other number, for example 1, polls again.
                bool sentPollRequest = true;
                int result = 0;

                //we reached portal - send polling requests to base url
                do
                {
                    string pollUrl = "";

                    if (portalType == PortalType.Test)
                    {
                        pollUrl = Constants.DestURI + "/as/mepWsStateUpdate";
                    }

                    if (portalType == PortalType.Prod)
                    {
                        pollUrl = Constants.DestURI + "/as/mepWsStateUpdate";
                    }

                    cookieContainer.SetCookies(new Uri(pollUrl), response.Headers.GetValues("Set-Cookie").FirstOrDefault());

                    var pollRequest = (HttpWebRequest)HttpWebRequest.Create(pollUrl);
                    // Only the first Set-Cookie value is passed on; with no such header GetValues
                    // returns null, and FirstOrDefault throws an ArgumentNullException for
                    // "source", which the catch below turns into the login error.
                    pollRequest.Headers.Add(HttpRequestHeader.Cookie, response.Headers.GetValues("Set-Cookie").FirstOrDefault());
                    var pollResponse = (HttpWebResponse)pollRequest.GetResponse();

                    System.IO.StreamReader sr = new System.IO.StreamReader(pollResponse.GetResponseStream(), System.Text.Encoding.GetEncoding("ISO-8859-1"));
                    // The body must be a bare integer; anything else throws a FormatException,
                    // which the general catch rethrows unchanged.
                    result = Int32.Parse(sr.ReadToEnd());
                    pollResponse.Close();
                    sr.Close();

                    if (result == 2 || result == 3 || MobileKeyHelper.Canceled)
                    {
                        sentPollRequest = false;
                    }

                    // The pause also runs after the last poll, so every call waits at least two
                    // seconds after its final poll.
                    Thread.Sleep(2000);
                } while (sentPollRequest);

                // On cancel, or any stop that is neither 2 nor 3, the method returns with no
                // cookie stored and no error raised.
                if (result == 2)
                {
                    //send login request and retrieve auth cookie from that request
                    var finalRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                    finalRequest.ContentType = "text/xml;charset=\"utf-8\"";
                    finalRequest.Method = "POST";
                    finalRequest.Headers.Add("Authorization", "Basic " + authStr);
                    finalRequest.Headers.Add(HttpRequestHeader.Cookie, response.Headers.GetValues("Set-Cookie").FirstOrDefault());
                    finalRequest.ContentLength = 0;
                    finalRequest.AllowAutoRedirect = false;

                    HttpWebResponse finalResponse = (HttpWebResponse)finalRequest.GetResponse();

                    // The cookie goes into the client's inherited CookieContainer property, not
                    // into the local container filled while polling.
                    CookieContainer.SetCookies(new Uri(url), finalResponse.Headers.GetValues("Set-Cookie").FirstOrDefault());
                    finalResponse.Close();
                }

                response.Close();

                if (result == 3)
                {
                    // State 3 is reported only after the first response is closed; the message
                    // tells the user the request expired and to log in again.
                    throw new Exception("Požadavku vypršela platnost, zkuste se přihlásit znovu.");                    
                }
            }
            catch (WebException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The text matches the argument name of the ArgumentNullException from
                // FirstOrDefault, meaning a Set-Cookie header was missing; it is reported as a
                // failed cookie, probably from a wrong login or mobile key.
                if (ex.Message.Contains("Parameter name: source"))
                {
                    throw new Exception("Nepodařilo se získat autentizační cookie.\r\nPravděpodobně jste zadali chybné přihlašovací jméno nebo mobilní klíč.");
                }
                else
                {
                    throw;
                }
            }
        }

        internal CredentialCache GetCredential(string urlAddress)
        {
            var settings = new Settings();
            CredentialCache credentials = new CredentialCache();

            // A malformed address throws UriFormatException; each call reads the config again
            // through Settings, and the credential covers only Basic authentication for URIs under
            // this address.
            var url1 = new Uri(urlAddress);

            credentials.Add(
              url1, "Basic",
              new NetworkCredential(settings.SenderDSLogin, settings.SenderDSPassword));

            return credentials;
        }

        public void Logout(string url)
        {         
            // The request comes from the protocol base class's GetWebRequest, so it carries this
            // client's settings, such as its cookies.
            var request = GetWebRequest(new Uri(url));
            request.Method = "GET";
            // The 100 ms timeout keeps logout short; a slower server makes GetResponse throw a
            // WebException, which reaches the caller.
            request.Timeout = 100;
            var response = request.GetResponse();
            response.Close();
        }
    }
}
