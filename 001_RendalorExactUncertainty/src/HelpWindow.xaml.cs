using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for HelpAboutWindow.xaml
    /// </summary>
    public partial class HelpWindow : BaseWindow
    {
        // CONSTRUCTOR
        public HelpWindow()
        {
            // This must run before the version label is updated, because the version is appended
            // to the label's "Version" text set in XAML.
            InitializeComponent();

            // hides windows from Taskbar
            ShowInTaskbar = false;

            // adds the ExactUncertainty version to the end of version label in Help Window
            versionLabel.Content += " " + Version.GetVersion(false);
        }

        // Closes the window
        private void OnClickOkButton(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
