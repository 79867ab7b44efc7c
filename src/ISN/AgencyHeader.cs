/*
 * Carries a status string with an optional Agency and an optional message.
 */
namespace TelteFen.Tools.ISN
{
    public class AgencyHeader
    {
        public string status { get; set; }
        public Agency? agency { get; set; }
        public string? message { get; set; }
    }
}
