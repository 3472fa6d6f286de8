/*
 * Settings page that ties the sound toggle to the AppSettings store. The toggle is loaded from
 * UseSounds when the page loads and written back when the user navigates away. It is also reloaded
 * after a confirmed restore-defaults clears the stored settings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;

namespace Yahtzee7
{
    public partial class Settings : PhoneApplicationPage
    {
        private AppSettings _settings;
        public Settings()
        {
            InitializeComponent();
            _settings = new AppSettings();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {

            // IsChecked is a nullable bool, and this cast requires it to hold a value.
            _settings.UseSounds = (bool)toggleSound.IsChecked;

            base.OnNavigatedFrom(e);
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            LoadSettings();
        }

        private void LoadSettings()
        {
            toggleSound.IsChecked = _settings.UseSounds;
        }

        private void btnRestoreDefaults_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Are you sure you wish to restore the default settings?", "Really...?", MessageBoxButton.OKCancel);
            // Cancel leaves the stored settings untouched. On OK the toggle is reloaded so it
            // shows the default at once.
            if (result == MessageBoxResult.OK)
            {
                _settings.ClearSettings();
                LoadSettings();
            }
        }
    }
}
