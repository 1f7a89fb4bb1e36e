/*
 * Connects to a data box with credentials from Settings and then creates a message for the
 * configured recipient. Every step and error is reported by assigning MessageStatus, which raises
 * ZmenaStavu. An invalid box type or a failed connection ends the run early with the exit prompt.
 */
using System;

namespace UctoDSWin
{
    public class DatovaSchranka
    {
        private string LoginName = "";
        private string Password = "";
        /// <summary>
        /// Assigned only after the DSType check passes; used by the second try block, which runs
        /// only when the connection succeeded.
        /// </summary>
        private ISDSBox DataBox;

        private Settings setup;

        private string _messageStatus;

        /// <summary>
        /// Each status set raises ZmenaStavu, so the window shows every line in order.
        /// </summary>
        public string MessageStatus
        {
            get { return _messageStatus; }
            // ZmenStav raises ZmenaStavu with empty EventArgs, so a subscriber reads the new text
            // from MessageStatus inside its handler.
            set { _messageStatus = value; ZmenStav(value); }
        }

        private void Exit()
        {
            MessageStatus = "Pro ukončení programu stiskněte tlačítku Konec";
        }

        private void Separator()
        {
            MessageStatus = "--------------------------------------------------------------------------";
        }

        public void RunDS()
        {
            // A fresh Settings is read on every run, so changed values take effect on the next
            // call.
            setup = new Settings();

            LoginType LT = LoginType.Password;
            LoginName = setup.SenderDSLogin;
            Password = setup.SenderDSPassword;

            try
            {
                MessageStatus = "Probíhá připojování k datové schránce...";
                PortalType PT;

                // DSType "0" selects the test portal and "1" production; any other value,
                // including empty, reports the allowed values and stops before any connection
                // attempt.
                if (setup.DSType == "0") { PT = PortalType.CZebox; }
                else if (setup.DSType == "1") { PT = PortalType.Prod; }
                else
                {
                    MessageStatus = "Chybně vyplněný typ datové schránky\nPovolené hodnoty: (0 - testovací, 1 - produkční)";
                    Separator();
                    Exit();
                    return;
                }

                DataBox = new ISDSBox(LT, PT, LoginName, Password);
                DataBox.Connect();
                MessageStatus = "Připojování proběhlo v pořádku ...\n";

            }
            catch (Exception e)
            {
                MessageStatus = "Během připojování došlo k vyjímce: " + e.Message;
                Exit();
                // Returning here keeps createMessage from being called on a box that failed to
                // connect.
                return;
            }

            try
            {
                // Errors from creating the message are reported by their message text alone,
                // followed by the exit prompt.
                DataBox.createMessage(setup.RecipientDSID);

                Separator();
                Exit();
            }
            catch (Exception e)
            {
                MessageStatus = e.Message;
                Exit();
            }
        }
    
        #region Událost

        // deklarace události
        public event EventHandler ZmenaStavu;

        // metoda pro vyvolání události
        protected void PriZmeneStavu(EventArgs e)
        {
            // bez přihlášeného odběratele se událost nevyvolá
            if (ZmenaStavu != null)
            {
                ZmenaStavu(this, e);
            }
        }

        // metoda spouštějící událost
        public void ZmenStav(string zprava)
        {
            // vyvolání události
            PriZmeneStavu(System.EventArgs.Empty);
        }

        #endregion
    }
}
