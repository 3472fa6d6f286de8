/*
 * Holds shared constants: the isolated-storage file names, the sound asset paths, the rules text
 * shown on the Rules page, and enums naming the thirteen scoring boxes and the two halves of the
 * card.
 */
namespace Yahtzee7
{
    public static class Constants
    {
        /// <summary>
        /// The Scores page reads an XML-serialized List&lt;Score&gt; from this isolated-storage
        /// file and deletes the file on reset.
        /// </summary>
        public const string ScoresFile = "MelriVo.Yahtzee.Scores.xml";
        public const string ScoreCardFile = "MelriVo.Yahtzee.ScoreCard.xml";
        public const string DiceRollSound = "audio/diceroll.wav";
        public const string DiceLockedSound = "audio/buttonclick.wav";

        /// <summary>
        /// Verbatim strings keep their line breaks, so the blank lines here become paragraph gaps
        /// in the displayed text.
        /// </summary>
        public const string GeneralRules = @"Rollr7 is a dice based game where the object is to get the highest score from all five dice within three throws. After each throw of the dice, a die can be held by tapping it to try and help get the best hand possible.

There are various combinations of die values that will give other awards. All of which are explained in the relevant rules sections";

        public const string TopHalfRules = @"The top half consists of getting totals for each number 1-6.

Each score pane will have the sum total of all dice for each number that appears in the current hand,you want to get the most for each one.

If you get a total score of 63 or more in the top half, you will receive a 35 point bonus.";

        public const string BottomHalfRules = @"The bottom half of this game will be familiar to poker players. However, they're easy enough to pick up.

· Three of a kind: 3 (or more) dice of the same number (total of all 5 dice)

· Four of a kind: 4 (or more) dice of the same number (total of all 5 dice)

· Small straight: 4 consecutive numbers, eg, 1-4, 2-5 or 3-6 (30 points)

· Large straight: 5 consecutive numbers, eg, 1-5 or 2-6 (40 points)

· Full house: 2 dice with one number, 3 dice with another (25 points)

· Rollr7: All 5 dice being the same number (50 points + extra 100 for every subsequent occurance)

· Chance: Any combination of dice (total of all 5 dice)";
    }

    /// <summary>
    /// Ones through Sixes carry the die face they count, 1 to 6, and the seven bottom-half hands
    /// follow as 7 to 13.
    /// </summary>
    public enum Hands
    {
        Ones = 1,
        Twos = 2,
        Threes = 3,
        Fours = 4,
        Fives = 5,
        Sixes = 6,
        ThreeOfAKind = 7,
        FourOfAKind = 8,
        FullHouse = 9,
        SmallStraight = 10,
        LargeStraight = 11,
        Yahtzee = 12,
        Chance = 13
    }

    /// <summary>
    /// Splits the card into the upper number boxes and the lower combination boxes that the two
    /// rule texts describe.
    /// </summary>
    public enum Half
    {
        Top = 0,
        Bottom = 1
    }
}
