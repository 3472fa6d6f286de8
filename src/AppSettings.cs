/*
 * Exposes two boolean preferences, each read and written through ISettings under its own constant
 * key, plus helpers that remove both keys and test the key store.
 */
using MelriVo.IsolatedStorage;

namespace Yahtzee7
{
    public class AppSettings
    {
        const string _shakeToRoll = "ShakeToRoll";
        const string _useSounds = "UseSounds";

        public AppSettings()
        {
        }

        public bool UseSounds
        {
            get { return ISettings.GetBoolean(_useSounds, true); }
            set { ISettings.Set(_useSounds, value); }
        }

        public bool ShakeToRoll
        {
            get { return ISettings.GetBoolean(_shakeToRoll, false); }
            set { ISettings.Set(_shakeToRoll, value); }
        }

        public void ClearSettings()
        {
            ISettings.Remove(_shakeToRoll);
            ISettings.Remove(_useSounds);
        }

        public static bool CheckForSettings()
        {
            // True only when ISettings.Keys is empty, counting any key, not just these two.
            return ISettings.Keys.Count == 0;
        }
    }
}
