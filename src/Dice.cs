using System;

namespace Yahtzee7
{
    /// <summary>
    /// The five dice of a turn. A value of 0 is a die not yet rolled this turn.
    /// </summary>
    public class Dice
    {
        public const int RollsPerTurn = 3;

        private readonly Random _random = new Random();

        public Dice()
        {
            NewTurn();
        }

        public int[] Values { get; private set; }
        public bool[] Held { get; private set; }
        public int RollsLeft { get; private set; }

        /// <summary>
        /// Releases and blanks every die, and gives the turn its three rolls again.
        /// </summary>
        public void NewTurn()
        {
            Values = new int[5];
            Held = new bool[5];
            RollsLeft = RollsPerTurn;
        }

        /// <summary>
        /// Gives new values to the dice that are not held; false when the turn has no rolls left.
        /// </summary>
        public bool Roll()
        {
            if (RollsLeft == 0)
                return false;

            for (int i = 0; i < Values.Length; i++)
            {
                if (!Held[i])
                    Values[i] = _random.Next(1, 7);
            }
            RollsLeft--;
            return true;
        }

        /// <summary>
        /// Holds or releases a die; false before the turn's first roll, when there is nothing to hold.
        /// </summary>
        public bool Toggle(int die)
        {
            if (RollsLeft == RollsPerTurn)
                return false;

            Held[die] = !Held[die];
            return true;
        }
    }
}
