/*
 * Feeds six totals to HighScores.Add from an empty scores file, then reads the file directly with
 * XmlSerializer. The lowest total, 90, should be dropped and the other five kept highest first,
 * numbered 1 to 5 and dated today.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace Yahtzee7.Tests
{
    public class HighScoresTests
    {
        [Fact]
        public void KeepsTheBestFiveHighestFirst()
        {
            using (var userStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Removing any existing file keeps earlier scores out of the top five.
                if (userStore.FileExists(Constants.ScoresFile))
                    userStore.DeleteFile(Constants.ScoresFile);

                foreach (int total in new[] { 120, 250, 90, 310, 180, 200 })
                    HighScores.Add(total);

                List<Score> scores;
                using (var reader = new StreamReader(userStore.OpenFile(Constants.ScoresFile, FileMode.Open)))
                    scores = (List<Score>)new XmlSerializer(typeof(List<Score>)).Deserialize(reader);
                // Deleted right after reading, so later runs again start from an empty list.
                userStore.DeleteFile(Constants.ScoresFile);

                Assert.Equal(new[] { 310, 250, 200, 180, 120 }, scores.Select(s => s.TheScore));
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, scores.Select(s => s.Position));
                Assert.All(scores, s => Assert.Equal(DateTime.Today, s.DateScored));
            }
        }
    }
}
