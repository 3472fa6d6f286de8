using System;
using System.Linq;

namespace Yahtzee7
{
    /// <summary>
    /// What five dice score in each box, as Constants' rule texts give it.
    /// </summary>
    public static class Scoring
    {
        public static int Score(Hands hand, int[] dice)
        {
            int[] counts = new int[7];
            foreach (int die in dice)
                counts[die]++;
            int sum = dice.Sum();
            int most = counts.Max();

            switch (hand)
            {
                case Hands.ThreeOfAKind:
                    return most >= 3 ? sum : 0;
                case Hands.FourOfAKind:
                    return most >= 4 ? sum : 0;
                case Hands.FullHouse:
                    return counts.Contains(3) && counts.Contains(2) ? 25 : 0;
                case Hands.SmallStraight:
                    return LongestRun(counts) >= 4 ? 30 : 0;
                case Hands.LargeStraight:
                    return LongestRun(counts) == 5 ? 40 : 0;
                case Hands.Yahtzee:
                    return most == 5 ? 50 : 0;
                case Hands.Chance:
                    return sum;
                default:
                    return counts[(int)hand] * (int)hand;
            }
        }

        /// <summary>
        /// 35 once the top half reaches 63.
        /// </summary>
        public static int TopBonus(int topTotal)
        {
            return topTotal >= 63 ? 35 : 0;
        }

        /// <summary>
        /// A further five of a kind earns 100 more when the five-of-a-kind box already holds 50 or more.
        /// </summary>
        public static bool EarnsBonus(int[] dice, int fiveOfAKindBox)
        {
            return Score(Hands.Yahtzee, dice) == 50 && fiveOfAKindBox >= 50;
        }

        private static int LongestRun(int[] counts)
        {
            int run = 0, longest = 0;
            for (int face = 1; face <= 6; face++)
            {
                run = counts[face] > 0 ? run + 1 : 0;
                longest = Math.Max(longest, run);
            }
            return longest;
        }
    }
}
