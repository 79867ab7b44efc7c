/*
 * Holds a single href string that starts null.
 */
namespace TelteFen.Tools.DevOps
{
    public class Web
    {
        public string href { get; set; }
    }
}
