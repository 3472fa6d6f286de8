using System;
using System.Linq;

namespace Yahtzee7
{
    /// <summary>
    /// The best five totals, highest first, in the file that the high-scores page reads.
    /// </summary>
    public static class HighScores
    {
        public static void Add(int total)
        {
            var scores = XmlStore.Load<Score>(Constants.ScoresFile);
            scores.Add(new Score { TheScore = total, DateScored = DateTime.Today });
            scores = scores.OrderByDescending(s => s.TheScore).Take(5).ToList();

            for (int i = 0; i < scores.Count; i++)
                scores[i].Position = i + 1;

            XmlStore.Save(Constants.ScoresFile, scores);
        }
    }
}
