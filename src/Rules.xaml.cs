/*
 * Shows the game rules: after InitializeComponent creates the named text blocks, the constructor
 * copies the three rule strings from Constants into them.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Yahtzee7
{
    public partial class Rules : PhoneApplicationPage
    {
        
        // Constructor
        public Rules()
        {
            InitializeComponent();

            txtGeneralRules.Text = Constants.GeneralRules;
            txtTopHalfRules.Text = Constants.TopHalfRules;
            txtBottomHalfRules.Text = Constants.BottomHalfRules;
        }
    }
}
