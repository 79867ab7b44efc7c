/*
 * Keeps one static name-to-number map shared by the whole process; instances hold no state of
 * their own.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public class FavoriteFindings
    {
        public FavoriteFindings()
        {

        }
        public static Dictionary<string,int> FavFindingList = new Dictionary<string, int>();
    }
}
