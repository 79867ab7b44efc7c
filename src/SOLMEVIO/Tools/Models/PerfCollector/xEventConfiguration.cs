/*
 * The outer class only nests XEventConfiguration, which carries a name and three flags: Create,
 * Start and Collect, all false by default.
 */
using System;

namespace SOLMEVIO.Tools.Models.PerfCollector
{
    public class xEventConfiguration
    {
        public class XEventConfiguration
        {
            public string Name { get; set; } = String.Empty;
            public bool Create { get; set; } = false;
            public bool Start { get; set; } = false;
            public bool Collect { get; set; } = false;
        }
    }
}
