/*
 * Checks that AppSettings returns its defaults after ClearSettings, that values set through one
 * instance are read by fresh ones, and that CheckForSettings is true after clearing but false once
 * values are set.
 */
using Xunit;

namespace Yahtzee7.Tests
{
    public class AppSettingsTests
    {
        [Fact]
        public void DefaultsUntilSetAndAgainAfterClear()
        {
            var settings = new AppSettings();
            settings.ClearSettings();
            Assert.True(settings.UseSounds);
            Assert.False(settings.ShakeToRoll);
            Assert.True(AppSettings.CheckForSettings());

            settings.UseSounds = false;
            settings.ShakeToRoll = true;
            // Fresh instances see the values, so they live in the shared store rather than the
            // instance.
            Assert.False(new AppSettings().UseSounds);
            Assert.True(new AppSettings().ShakeToRoll);
            Assert.False(AppSettings.CheckForSettings());

            settings.ClearSettings();
            Assert.True(settings.UseSounds);
            Assert.False(settings.ShakeToRoll);
            Assert.True(AppSettings.CheckForSettings());
        }
    }
}
