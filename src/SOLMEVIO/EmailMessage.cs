/*
 * Holds one email's sender, subject, plain-text and HTML bodies and a list of recipients. The two
 * single-address properties are marked obsolete with the error flag set, so any code that still
 * uses them fails to compile.
 */
namespace TelteFen.Tools.SOLMEVIO
{
    public class EmailMessage
    {
        public string Name { get; set; } = String.Empty;
        [Obsolete("Use FromEMailAddress instead", true)]
        public string EMailAddress { get; set; } = String.Empty;
        public string FromEMailAddress { get; set; } = "DoNotReply@mailer.example";
        public string Subject { get; set; } = String.Empty;
        public string Message { get; set; } = String.Empty;
        public string MessageHTML { get; set; } = String.Empty;
        [Obsolete("Use ToEmailAddresses instead", true)]
        public string EMail { get; set; } = String.Empty;
        public List<string> ToEmailAddresses { get; set; } = new List<string>();
    }
}
