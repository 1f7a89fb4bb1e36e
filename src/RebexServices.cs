using System;
using System.Net;
using System.Windows.Forms;
using Rebex;
using Rebex.Net;
using UctoDSWin.Helpers;

namespace UctoDSWin
{
    public class RebexServices
    {
        public static WebRequest request;
        private HttpRequestCreator _creator;
       
        public RebexServices()
        {
            // _creator is a fresh instance field, so each new RebexServices builds and registers
            // its own creator. Debug logs go to uctods.txt in the startup folder.
            if (_creator == null) {
                _creator = new HttpRequestCreator();
                _creator.Settings.SslAllowedVersions = TlsVersion.TLS12;
                _creator.LogWriter = new FileLogWriter(Application.StartupPath + "\\uctods.txt", LogLevel.Debug);
                _creator.Register();
            }            
        }

        /// <summary>
        /// This registers a new creator on each call, then sends one request to check the
        /// credentials.
        /// </summary>
        public static void SetUseRebex(string url, string username, string password)
        {
            HttpRequestCreator creator = new HttpRequestCreator();
            creator.Settings.SslAllowedVersions = TlsVersion.TLS12;
            creator.LogWriter = new FileLogWriter(Application.StartupPath + "\\uctods.txt", LogLevel.Debug);
            
            try {
                creator.Register();
                WebRequest request = creator.Create(url);
                request.Credentials = new NetworkCredential(username, password);
                request.GetResponse().Close();
            } catch (WebException ex) {
                // Wrong credentials are detected only by the text "401" in the exception message.
                if (ex.Message.Contains("401")) {
                    throw new Exception(String.Format("{0} ({1})", ex.Message, "Chybné jméno nebo heslo, případně platnost hesla vypršela."));
                }
                // Another HTTP status is left to the SOAP calls that follow, its response closed;
                // a failure with no answer at all (server unreachable, timeout) is passed on.
                if (ex.Response == null) {
                    throw;
                }
                ex.Response.Close();
            } catch (Exception) {
                throw;
            }
        }

        public void UseRebex(string url, string username, string password)
        { 
            try {                
                WebRequest request = _creator.Create(url);
                request.Credentials = new NetworkCredential(username, password);                
                request.GetResponse().Close();
            } catch (WebException ex) {
                // Wrong credentials are detected only by the text "401" in the exception message.
                if (ex.Message.Contains("401")) {
                    throw new Exception(String.Format("{0} ({1})", ex.Message, "Chybné jméno nebo heslo, případně platnost hesla vypršela."));
                }
                // Another HTTP status is left to the SOAP calls that follow, its response closed;
                // a failure with no answer at all (server unreachable, timeout) is passed on.
                if (ex.Response == null) {
                    throw;
                }
                ex.Response.Close();
            } catch (Exception) {
                throw;
            }
        }

      

    }
}
