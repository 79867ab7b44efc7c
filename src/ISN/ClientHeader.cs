/*
 * Carries a status string with an optional Client and an optional message.
 */
namespace TelteFen.Tools.ISN
{
    public class ClientHeader
    {
        public string status { get; set; }
        public Client? client { get; set; }
        public string? message { get; set; }
    }
}
