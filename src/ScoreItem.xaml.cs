/*
 * A single scoring box on the score sheet that the player fills in and that then locks. Writes to
 * Score are ignored once it is locked. The box locks when the pointer leaves it while it is
 * neither locked nor temporarily locked; it then writes "0" if empty, recolours itself and raises
 * HasBeenLocked. Reset returns it to the accent background, unlocked, temporarily locked and
 * empty, Restore re-applies a saved locked score, and CheckAndAddBonus adds 100 to a locked score.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Windows.Threading;
using System.Windows.Resources;   
using System.Linq.Expressions;
using System.Xml.Linq;
using System.IO.IsolatedStorage;

using Microsoft.Phone.Controls;

using Microsoft.Devices;
using Microsoft.Xna.Framework.Audio;


namespace Yahtzee7
{
    [DataContract(Name = "ScoreItem", Namespace = "http://dev.samexample.example")]
    public partial class ScoreItem : UserControl
    {
        private bool _isLocked;
        private PhoneApplicationPage _themePage;
        /// <summary>
        /// Starts true, so a new or reset box ignores MouseLeave until a caller sets TempLocked to
        /// false.
        /// </summary>
        private bool _tempLocked = true;
        private AppSettings _settings;

        public ScoreItem()
        {
            InitializeComponent();
            // This page is created only so the theme's PhoneAccentBrush can be read from its
            // Resources, here and in SetColour and Reset.
            _themePage = new PhoneApplicationPage();
            mainCanvas.Background = (Brush)_themePage.Resources["PhoneAccentBrush"];
            _settings = new AppSettings();
        } 

        [DataMember(Name = "TheScore")]
        public string Score
        {
            get { return txbxScore.Text; }
            set 
            { 
                // Writes are dropped once locked. That is why Restore sets the score before
                // setting _isLocked, and Reset clears _isLocked before blanking the text.
                if (!this.IsLocked)
                    txbxScore.Text = value;
            }
        }

        [DataMember(Name = "ScoreName")]
        public string ScoreName
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }

        [DataMember(Name = "IsLocked")]
        public bool IsLocked
        {
            get { return _isLocked; }
        }

        public bool TempLocked
        {
            set { _tempLocked = value; }
        }

        public Half Half { get; set; }

        public delegate void HasBeenLockedHandler(bool IsLocked);
        public event HasBeenLockedHandler HasBeenLocked;

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!this.IsLocked && !_tempLocked)
            {
                // An empty box locks with the text "0" rather than staying blank.
                if (string.IsNullOrEmpty(this.Score))
                    this.Score = "0";
                

                _isLocked = true;

                SetColour();

                if (HasBeenLocked != null)
                    HasBeenLocked(_isLocked);

                
            }
        }

        private void SetColour()
        {
            var theme = (SolidColorBrush)_themePage.Resources["PhoneAccentBrush"];
            // Locked boxes turn orange unless the accent colour equals ARGB (255, 240, 150, 9),
            // which gets purple instead.
            if (theme.Color != Color.FromArgb(255, 240, 150, 9))
                mainCanvas.SetValue(Canvas.BackgroundProperty, new SolidColorBrush(Colors.Orange));
            else
                mainCanvas.SetValue(Canvas.BackgroundProperty, new SolidColorBrush(Colors.Purple));
        }

        public void CheckAndAddBonus()
        {
            if (this.IsLocked)
            {
                // The text is parsed as an Int16, so "25" becomes 125. Text that is not numeric,
                // or is outside the Int16 range, makes Convert throw.
                int result = Convert.ToInt16(txbxScore.Text) + 100;

                txbxScore.Text = result.ToString();
            }
        }

        public void Reset()
        {
            var theme = (SolidColorBrush)_themePage.Resources["PhoneAccentBrush"];
            // Puts back the plain accent brush the constructor applied, removing the locked
            // colour.
            mainCanvas.SetValue(Canvas.BackgroundProperty, theme);
            
            _isLocked = false;

            _tempLocked = true;

            this.Score = "";
        }

        internal void Restore(SerializeScore score)
        {
            // Saved entries that were not locked are skipped, leaving this box as it stands.
            if (score.IsLocked)
            {
                this.Score = score.Score;
                _isLocked = score.IsLocked;
                SetColour();
            }
        }
    }
}
