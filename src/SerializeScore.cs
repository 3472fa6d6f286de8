/*
 * Holds one score box's name, text value and whether it is locked.
 */
namespace Yahtzee7
{
    public class SerializeScore
    {
        public string Score { get; set; }
        public string ScoreName { get; set; }
        public bool IsLocked { get; set; }
    }
}
