/*
 * Carries a status string, an optional list of State entries and an optional message.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.ISN
{
    public class StateHeader
    {
        
            public string status { get; set; }
       
            public List<State>? states { get; set; }
            public string? message { get; set; }
        
    }
}
