/*
 * Pairs a status string with an optional single Order and an optional message.
 */
namespace TelteFen.Tools.ISN
{
    public class FullOrderHeader
    {
        
            public string status { get; set; }
            public Order? order { get; set; }
            public string? message { get; set; }
        
    }
}
