/*
 * Walks one turn of Dice: holding refused before the first roll, a held die keeping its value over
 * the remaining rolls, a fourth roll refused, and NewTurn blanking and releasing every die.
 */
using Xunit;

namespace Yahtzee7.Tests
{
    public class DiceTests
    {
        [Fact]
        public void HeldDieKeepsItsValueAndTheFourthRollIsRefused()
        {
            var dice = new Dice();
            Assert.False(dice.Toggle(0));

            Assert.True(dice.Roll());
            Assert.True(dice.Toggle(2));
            int held = dice.Values[2];
            Assert.True(dice.Roll());
            Assert.True(dice.Roll());
            Assert.Equal(held, dice.Values[2]);
            // Random.Next(1, 7) excludes 7, so every face is 1 to 6.
            Assert.All(dice.Values, value => Assert.InRange(value, 1, 6));
            Assert.False(dice.Roll());

            dice.NewTurn();
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, dice.Values);
            Assert.DoesNotContain(true, dice.Held);
            Assert.True(dice.Roll());
        }
    }
}
