using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

using Microsoft.Phone.Tasks;

namespace Yahtzee7
{
    public partial class About : PhoneApplicationPage
    {
        public About()
        {
            InitializeComponent();

            ApplicationTitle.Text = ((string)Application.Current.Resources["YahtzeeFreeTitle"]).ToUpper();
            CopyrightText.Text = (string)Application.Current.Resources["YahtzeeFreeTitle"] + " © Sam Example (@samexample) 2012";
            btnRemoveAds.Visibility = Visibility.Visible;
        }

        private void btnEmail_Click(object sender, RoutedEventArgs e)
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();
            emailComposeTask.To = "samexample@mail.example";
            emailComposeTask.Subject = "rollr7 feedback";
            emailComposeTask.Show();
        }

        private void btnTwitter_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask webBrowserTask = new WebBrowserTask();
            webBrowserTask.Uri = new Uri("http://twitter.com/samexample", UriKind.Absolute);
            webBrowserTask.Show();
        }

        private void btnRemoveAds_Click(object sender, RoutedEventArgs e)
        {
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();

            // The detail page opens the item named by ContentIdentifier, and ContentType tells the
            // task to look it up among applications.
            marketplaceDetailTask.ContentIdentifier = "00000000-0000-0000-0000-000000000000";
            marketplaceDetailTask.ContentType = MarketplaceContentType.Applications;
            marketplaceDetailTask.Show();
        }
    }
}
