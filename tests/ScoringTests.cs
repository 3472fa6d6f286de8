/*
 * Checks Scoring.Score on a scoring and a non-scoring hand for most boxes, then both bonus
 * thresholds at their edges.
 */
using Xunit;

namespace Yahtzee7.Tests
{
    public class ScoringTests
    {
        [Theory]
        [InlineData(Hands.Sixes, new[] { 6, 2, 6, 3, 1 }, 12)]
        [InlineData(Hands.Fives, new[] { 6, 2, 6, 3, 1 }, 0)]
        [InlineData(Hands.ThreeOfAKind, new[] { 4, 4, 2, 4, 6 }, 20)]
        [InlineData(Hands.ThreeOfAKind, new[] { 4, 4, 2, 3, 6 }, 0)]
        [InlineData(Hands.FourOfAKind, new[] { 5, 5, 5, 1, 5 }, 21)]
        [InlineData(Hands.FourOfAKind, new[] { 5, 5, 5, 1, 1 }, 0)]
        [InlineData(Hands.FullHouse, new[] { 2, 3, 2, 3, 2 }, 25)]
        [InlineData(Hands.FullHouse, new[] { 2, 2, 2, 2, 2 }, 0)]
        [InlineData(Hands.SmallStraight, new[] { 3, 4, 4, 5, 6 }, 30)]
        [InlineData(Hands.SmallStraight, new[] { 1, 2, 3, 5, 6 }, 0)]
        [InlineData(Hands.LargeStraight, new[] { 5, 2, 3, 4, 1 }, 40)]
        [InlineData(Hands.LargeStraight, new[] { 1, 2, 3, 4, 6 }, 0)]
        [InlineData(Hands.Yahtzee, new[] { 3, 3, 3, 3, 3 }, 50)]
        [InlineData(Hands.Yahtzee, new[] { 3, 3, 3, 3, 2 }, 0)]
        [InlineData(Hands.Chance, new[] { 1, 2, 3, 4, 6 }, 16)]
        public void HandScores(Hands hand, int[] dice, int expected)
        {
            Assert.Equal(expected, Scoring.Score(hand, dice));
        }

        [Fact]
        public void BonusesNeedTheirThresholds()
        {
            // 62 and 63 straddle the top bonus threshold.
            Assert.Equal(0, Scoring.TopBonus(62));
            Assert.Equal(35, Scoring.TopBonus(63));

            int[] fiveOfAKind = { 6, 6, 6, 6, 6 };
            Assert.True(Scoring.EarnsBonus(fiveOfAKind, 50));
            Assert.False(Scoring.EarnsBonus(fiveOfAKind, 0));
            // Without five of a kind there is no bonus, however much the box already holds.
            Assert.False(Scoring.EarnsBonus(new[] { 6, 6, 6, 6, 5 }, 150));
        }
    }
}
