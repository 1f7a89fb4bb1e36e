using System;
using System.Threading;
using System.Windows.Forms;
using UctoDSWin.Helpers;

namespace UctoDSWin
{
    /// <summary>
    /// Hlavni okno: spusti odeslani zpravy a zobrazuje jeho stavove radky
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            this.Text = Configuration.AppTitle;
        }

        /// <summary>
        /// Odeslani bezi mimo vlakno okna, aby okno reagovalo i behem cekani na portal.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            DatovaSchranka ds = new DatovaSchranka();
            ds.ZmenaStavu += ds_ZmenaStavu;

            Thread thread = new Thread(ds.RunDS);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Kazdy novy stav se pripise do okna ve vlakne okna.
        /// </summary>
        private void ds_ZmenaStavu(object sender, EventArgs e)
        {
            string status = ((DatovaSchranka)sender).MessageStatus;
            if (!IsDisposed)
            {
                BeginInvoke(new Action(() => txtStatus.AppendText(status + Environment.NewLine)));
            }
        }

        private void btnKonec_Click(object sender, EventArgs e)
        {
            // ukonci pripadne cekani na potvrzeni mobilnim klicem
            MobileKeyHelper.Canceled = true;
            Close();
        }
    }
}
