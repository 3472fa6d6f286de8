using System;

namespace Yahtzee7
{
    /// <summary>
    /// One entry of the high-score list, kept with XmlSerializer under Constants.ScoresFile.
    /// </summary>
    public class Score
    {
        public int Position { get; set; }
        public int TheScore { get; set; }
        public DateTime DateScored { get; set; }
    }
}
