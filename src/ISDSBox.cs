using System;
using System.IO;
using System.Net;
using System.Text;
using UctoDSWin.Helpers;

namespace UctoDSWin
{
    /// <summary>
    /// Datova schranka odesilatele: prihlaseni k portalu ISDS a odeslani zpravy s dodejkou
    /// </summary>
    public class ISDSBox
    {
        private PortalType m_portalType;
        private string m_login;
        private string m_password;

        private Settings m_settings;
        private ISDSService m_infoService;
        private ISDSService m_operationService;
        private string m_senderID;

        /// <summary>
        /// konstruktor tridy; prihlaseni mobilnim klicem misto hesla voli klic SenderDSMobKey
        /// </summary>
        public ISDSBox(LoginType loginType, PortalType portalType, string login, string password)
        {
            m_portalType = portalType;
            m_login = login;
            m_password = password;
        }

        /// <summary>
        /// Prihlaseni k portalu; GetOwnerInfoFromLogin overi prihlaseni a vrati ID schranky odesilatele.
        /// </summary>
        public void Connect()
        {
            m_settings = new Settings();

            Constants.TestEnvironment = m_portalType == PortalType.CZebox;
            Constants.SetDestURI();

            // obe sluzby sdileji cookie z prihlaseni mobilnim klicem
            CookieContainer cookies = new CookieContainer();
            m_infoService = new ISDSService() { Url = Constants.DestURI + Constants.InfoServiceUriSuffix, CookieContainer = cookies };
            m_operationService = new ISDSService() { Url = Constants.DestURI + Constants.OperationServiceUriSuffix, CookieContainer = cookies };

            if (m_settings.AuthByMobileKey == "A")
            {
                string authStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(m_login + ":" + m_password));
                m_infoService.ObtainAuthCookie(authStr, Constants.LoginUriBase + m_infoService.Url, m_portalType);
            }
            else
            {
                if (Configuration.UseRebex)
                {
                    RebexServices.SetUseRebex(m_infoService.Url, m_login, m_password);
                }

                m_infoService.Credentials = m_infoService.GetCredential(m_infoService.Url);
                m_operationService.Credentials = m_operationService.GetCredential(m_operationService.Url);
            }

            m_senderID = m_infoService.GetOwnerInfoFromLogin(new tDummyInput()).dbOwnerInfo.dbID;
        }

        /// <summary>
        /// Odeslani souboru z nastaveni do schranky prijemce a ulozeni dodejky.
        /// </summary>
        /// <param name="recipient">ID schranky prijemce</param>
        public void createMessage(string recipient)
        {
            tMessageCreateInput message = new tMessageCreateInput();
            message.dmEnvelope = new tMessageEnvelopeSub() { dbIDRecipient = recipient, dmAnnotation = m_settings.Subject };
            message.dmFiles = new tFilesArrayDmFile[]
            {
                new tFilesArrayDmFile()
                {
                    dmMimeType = m_settings.MimeType,
                    dmFileMetaType = "main",
                    dmFileDescr = m_settings.FileDescription,
                    dmEncodedContent = File.ReadAllBytes(m_settings.Filename)
                }
            };

            tMessageCreateOutput result = m_operationService.CreateMessage(message);
            if (result.dmStatus.dmStatusCode != "0000")
            {
                throw new Exception(result.dmStatus.dmStatusMessage);
            }

            Confirmation confirmation = new Confirmation()
            {
                SentDate = DateTime.Now,
                IdSenderDS = m_senderID,
                IdReceiverDS = recipient,
                IdMessage = result.dmID,
                Subject = m_settings.Subject,
                FileName = m_settings.Filename,
                SenderName = m_settings.SenderName,
                RecipientName = m_settings.RecipientName
            };
            ExportFormats format = m_settings.OutputFormat == "xml" ? ExportFormats.xml : ExportFormats.csv;
            new ConfirmationServices().SaveToFile(m_settings.OutputFileName, confirmation, format);

            if (m_settings.AuthByMobileKey == "A")
            {
                m_infoService.Logout(Constants.LogoutUriBase + m_infoService.Url);
            }
        }
    }
}
