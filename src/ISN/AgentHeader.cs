/*
 * Carries a status string with an optional Agent and an optional message.
 */
namespace TelteFen.Tools.ISN
{
    public class AgentHeader
    {
        public string status { get; set; }
        public Agent? agent { get; set; }
        public string? message { get; set; }
    }
}
