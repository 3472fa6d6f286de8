/*
 * Shows up to five saved high scores on the Scores page. On load it deserializes a List<Score>
 * from the isolated-storage XML file named by Constants.ScoresFile and writes each entry into the
 * text block that matches its Position. A missing or unreadable file leaves the text blocks
 * unchanged. After confirmation, the reset button deletes that file and restores the numbered
 * labels, so a later load finds nothing to show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Controls;
using System.Xml.Serialization;

namespace Yahtzee7
{
    public partial class Scores : PhoneApplicationPage
    {
        /// <summary>
        /// Starts empty so it is not null before loading, and is replaced wholesale by the
        /// deserialized list.
        /// </summary>
        List<Score> allScores = new List<Score>();
        private const string xmlFile = Constants.ScoresFile;

        // Constructor
        public Scores()
        {
            InitializeComponent();
        }

        private void btnResetScores_Click(object sender, RoutedEventArgs e)
        {
            var result = MessageBox.Show("Are you sure you want to reset the scores?\n\nok to reset", "Really...?", MessageBoxButton.OKCancel);

            if (result == MessageBoxResult.OK)
            {
                using (var userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // When the file is absent nothing is reset, so the boxes keep whatever they
                    // show.
                    if (userStore.FileExists(xmlFile))
                    {
                        userStore.DeleteFile(xmlFile);
                        ResetScoreBoxes();
                    }
                }
            }
        }

        private void ResetScoreBoxes()
        {
            txtFirst.Text = "1.";
            txtSecond.Text = "2.";
            txtThird.Text = "3.";
            txtFourth.Text = "4.";
            txtFifth.Text = "5.";
        }

        private void Scores_Loaded(object sender, RoutedEventArgs e)
        {
            TextReader reader = null;

            using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (userStore.FileExists(xmlFile))
                {
                    // Any exception from opening or deserializing is swallowed, so corrupt XML
                    // simply shows no scores, and the finally still disposes the reader.
                    try
                    {
                        using (IsolatedStorageFileStream fileStream = userStore.OpenFile(xmlFile, FileMode.Open))
                        {
                            reader = new StreamReader(fileStream);

                            var xml = new XmlSerializer(typeof (List<Score>));

                            allScores = (List<Score>)xml.Deserialize(reader);

                            // The finally block disposes the reader again, which matters when
                            // Deserialize throws before reaching this line.
                            reader.Close();

                            if (allScores.Count > 0)
                            {
                                SortAndShowScores();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Dispose();
                        }
                    }
                }
            }
        }

        private void SortAndShowScores()
        {
            // {2:dd MMM yyyy} formats DateScored as a two-digit day, abbreviated month and
            // four-digit year, so Position 2 with TheScore 180 gives text starting "2. 180 (scored
            // on ".
            string contentString = "{0}. {1} (scored on {2:dd MMM yyyy})";

            // List order does not matter: each entry goes to the box for its Position, a later
            // entry with the same Position overwrites an earlier one, and positions outside 1 to 5
            // are ignored.
            foreach (Score score in allScores)
            {
                switch (score.Position)
                {
                    case 1:
                        txtFirst.Text = string.Format(contentString, score.Position.ToString(), score.TheScore, score.DateScored);
                        break;
                    case 2:
                        txtSecond.Text = string.Format(contentString, score.Position.ToString(), score.TheScore, score.DateScored);
                        break;
                    case 3:
                        txtThird.Text = string.Format(contentString, score.Position.ToString(), score.TheScore, score.DateScored);
                        break;
                    case 4:
                        txtFourth.Text = string.Format(contentString, score.Position.ToString(), score.TheScore, score.DateScored);
                        break;
                    case 5:
                        txtFifth.Text = string.Format(contentString, score.Position.ToString(), score.TheScore, score.DateScored);
                        break;
                }
            }
        }
    }
}
