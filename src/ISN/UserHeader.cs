/*
 * Carries a status string with an optional User and an optional message.
 */
namespace TelteFen.Tools.ISN
{
    public class UserHeader
    {
        public string status { get; set; }
        public User? user { get; set; }
        public string? message { get; set; }
    }
}
