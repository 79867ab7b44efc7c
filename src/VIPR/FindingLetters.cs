/*
 * Keeps one static, process-wide dictionary of FindingLetter entries, each pairing a letter string
 * with its text.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public static class FindingLetters
    {
        /// <summary>
        /// Keys are ordinary case-sensitive strings, and adding a key that is already present
        /// throws ArgumentException.
        /// </summary>
        public static Dictionary<string, FindingLetter> Letters = new Dictionary<string, FindingLetter>();
    }

    public class FindingLetter
    {
        #region Constructor
        public FindingLetter(string letter, string text)
        {
            Letter = letter;
            Text = text;
        }
        #endregion Constructor

        #region Properties
        public string Letter { get; set; }

        public string Text { get; set; }
        #endregion Properties
    }
}
