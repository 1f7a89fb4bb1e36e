using System;

namespace UctoDSWin
{
    /// <summary>
    /// Dodejka odeslane datove zpravy
    /// </summary>
    public class Confirmation
    {
        public DateTime SentDate { get; set; }
        public string IdSenderDS { get; set; }
        public string IdReceiverDS { get; set; }
        public string IdMessage { get; set; }
        public string Subject { get; set; }
        public string FileName { get; set; }
        public string Note { get; set; }
        public string SenderName { get; set; }
        public string RecipientName { get; set; }
    }
}
