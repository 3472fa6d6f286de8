/*
 * The game page: the constructor pairs each score box with the hand it scores, subscribes to each
 * box's locking, and restores the score card saved on leaving the page. A roll fills every
 * unlocked box with what the dice would score there. Locking a box checks the five-of-a-kind
 * bonus, redraws the totals, ends the game once every box is locked, and starts the next turn. The
 * shared state is _dice and _boxes, read by every handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Audio;

namespace Yahtzee7
{
    public partial class MainPage : PhoneApplicationPage
    {
        private readonly Dice _dice = new Dice();
        private readonly AppSettings _settings = new AppSettings();
        private readonly Button[] _dieButtons;
        private readonly Dictionary<ScoreItem, Hands> _boxes;

        // Constructor
        public MainPage()
        {
            InitializeComponent();

            _dieButtons = new[] { die0, die1, die2, die3, die4 };
            _boxes = new Dictionary<ScoreItem, Hands>
            {
                { boxOnes, Hands.Ones }, { boxTwos, Hands.Twos }, { boxThrees, Hands.Threes },
                { boxFours, Hands.Fours }, { boxFives, Hands.Fives }, { boxSixes, Hands.Sixes },
                { boxThreeOfAKind, Hands.ThreeOfAKind }, { boxFourOfAKind, Hands.FourOfAKind },
                { boxFullHouse, Hands.FullHouse }, { boxSmallStraight, Hands.SmallStraight },
                { boxLargeStraight, Hands.LargeStraight }, { boxYahtzee, Hands.Yahtzee }, { boxChance, Hands.Chance }
            };

            foreach (ScoreItem item in _boxes.Keys)
            {
                // The copy gives each delegate its own box to pass, rather than relying on how the
                // loop variable is captured.
                ScoreItem box = item;
                box.HasBeenLocked += delegate { Box_HasBeenLocked(box); };
            }

            // The score card saved when the page was last left, so that a game goes on.
            foreach (SerializeScore saved in XmlStore.Load<SerializeScore>(Constants.ScoreCardFile))
            {
                // Saved entries are matched to boxes by ScoreName, so a saved entry whose name
                // matches no box is ignored.
                foreach (ScoreItem box in _boxes.Keys.Where(b => b.ScoreName == saved.ScoreName))
                    box.Restore(saved);
            }

            // The totals reflect the restored locked boxes, and the dice show blank, since a new
            // Dice holds only zeros.
            ShowTotals();
            ShowDice();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Saves score, name and lock state for every box, which the constructor reads back by
            // name.
            XmlStore.Save(Constants.ScoreCardFile, _boxes.Keys.Select(b => new SerializeScore { Score = b.Score, ScoreName = b.ScoreName, IsLocked = b.IsLocked }).ToList());

            base.OnNavigatedFrom(e);
        }

        private void btnRoll_Click(object sender, RoutedEventArgs e)
        {
            // Roll returns false once the turn's three rolls are used, and the page then does
            // nothing.
            if (!_dice.Roll())
                return;

            Play(Constants.DiceRollSound);
            ShowDice();

            // Only unlocked boxes get the new previews; locked boxes keep the scores they were
            // locked with.
            foreach (KeyValuePair<ScoreItem, Hands> box in _boxes.Where(b => !b.Key.IsLocked))
            {
                box.Key.Score = Scoring.Score(box.Value, _dice.Values).ToString();
                box.Key.TempLocked = false;
            }
        }

        private void Die_Click(object sender, RoutedEventArgs e)
        {
            // Array.IndexOf turns the pressed button into its die index; Toggle refuses before the
            // first roll, so no sound or redraw happens then.
            if (_dice.Toggle(Array.IndexOf(_dieButtons, sender)))
            {
                Play(Constants.DiceLockedSound);
                ShowDice();
            }
        }

        private void Box_HasBeenLocked(ScoreItem box)
        {
            // A bonus needs a different box being locked, the five-of-a-kind box already locked,
            // and the dice showing five of a kind while that box holds 50 or more: a box holding
            // 50 and dice 4,4,4,4,4 locked into Fours qualifies, but a box locked at 0 never does.
            if (box != boxYahtzee && boxYahtzee.IsLocked && Scoring.EarnsBonus(_dice.Values, int.Parse(boxYahtzee.Score)))
                boxYahtzee.CheckAndAddBonus();

            // Runs after the bonus check, so the totals read the five-of-a-kind box as it now
            // stands.
            int total = ShowTotals();

            // When the last box locks, the total is recorded and all boxes reset, so the redrawn
            // totals drop to zero before the next turn.
            if (_boxes.Keys.All(b => b.IsLocked))
            {
                HighScores.Add(total);
                MessageBox.Show("You scored " + total + ".", "Game over", MessageBoxButton.OK);

                foreach (ScoreItem item in _boxes.Keys)
                    item.Reset();
                ShowTotals();
            }

            NewTurn();
        }

        private void NewTurn()
        {
            _dice.NewTurn();
            ShowDice();

            // Clearing the unlocked boxes removes the previous turn's preview scores.
            foreach (ScoreItem box in _boxes.Keys.Where(b => !b.IsLocked))
                box.Reset();
        }

        private void ShowDice()
        {
            for (int i = 0; i < _dieButtons.Length; i++)
            {
                _dieButtons[i].Content = _dice.Values[i] == 0 ? "" : _dice.Values[i].ToString();

                if (_dice.Held[i])
                    _dieButtons[i].Background = (Brush)Application.Current.Resources["PhoneAccentBrush"];
                else
                    _dieButtons[i].ClearValue(Control.BackgroundProperty);
            }

            // The roll button turns off once the turn's rolls run out, and NewTurn turns it back
            // on.
            btnRoll.IsEnabled = _dice.RollsLeft > 0;
        }

        /// <summary>
        /// Shows the totals of the locked boxes and returns the game's total, bonuses included.
        /// </summary>
        private int ShowTotals()
        {
            // The bonus depends on the locked top total alone: a top of 65 gives 35, so the total
            // is 100 plus the bottom.
            int top = LockedTotal(Half.Top);
            int topBonus = Scoring.TopBonus(top);
            int bottom = LockedTotal(Half.Bottom);

            txtTop.Text = "top: " + top;
            txtTopBonus.Text = "top bonus: " + topBonus;
            txtBottom.Text = "bottom: " + bottom;
            txtTotal.Text = "total: " + (top + topBonus + bottom);

            return top + topBonus + bottom;
        }

        private int LockedTotal(Half half)
        {
            // Counting only locked boxes keeps preview scores out of every total; each Score
            // string must parse as an integer.
            return _boxes.Keys.Where(b => b.IsLocked && b.Half == half).Sum(b => int.Parse(b.Score));
        }

        private void Play(string sound)
        {
            if (!_settings.UseSounds)
                return;

            // The sound is loaded from the application's resources on every call.
            using (Stream stream = Application.GetResourceStream(new Uri(sound, UriKind.Relative)).Stream)
            {
                SoundEffect effect = SoundEffect.FromStream(stream);
                // XNA audio used from a Silverlight page needs FrameworkDispatcher.Update before a
                // sound plays.
                Microsoft.Xna.Framework.FrameworkDispatcher.Update();
                effect.Play();
            }
        }

        private void menuRules_Click(object sender, EventArgs e)
        {
            Open("/Rules.xaml");
        }

        private void menuSettings_Click(object sender, EventArgs e)
        {
            Open("/Settings.xaml");
        }

        private void menuScores_Click(object sender, EventArgs e)
        {
            Open("/ViewScores.xaml");
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            Open("/About.xaml");
        }

        private void Open(string page)
        {
            NavigationService.Navigate(new Uri(page, UriKind.Relative));
        }
    }
}
