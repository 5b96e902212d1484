using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty {
    
    public partial class PortCable : BaseWindow {

        /// <summary>
        /// IsFirstPortCable
        /// </summary>
        public bool IsFirstPortCable
        {
            get; set;
        }

        /// <summary>
        /// IsFirstPortCable is set before anything else. InitializePortCable and the Accept handler
        /// read it to pick this port's fields.
        /// </summary>
        public PortCable(bool isFirstPortCable)
        {
            IsFirstPortCable = isFirstPortCable;
            InitializeComponent();
            if (isFirstPortCable)
            {
                PortCableLabel.Content = "Port 1 Cable";
            }
            else
            {
                PortCableLabel.Content = "Port 2 Cable";
            }
            ShowInTaskbar = false;
        }

        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            Config configuration = MainWindow.GetConfig();
            float tempValue = (float)HelperMethods.ConvertStringToDouble(TempTextBox.Text);
            // Both values are checked before anything is stored, so a rejected entry leaves the
            // configuration unchanged. A value of 0 passes both checks.
            if (tempValue < 0)
            {
                MessageBox.Show(
                    "The temperature should be greater than 0 degrees Celsius.",
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }
            float distanceValue = (float)HelperMethods.ConvertStringToDouble(LengthTextBox.Text);
            if (distanceValue < 0)
            {
                MessageBox.Show(
                    "Cable length should be greater than 0 meters.",
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // One temperature is shared by both port cables, so accepting either dialog sets it
            // for both.
            configuration.CableTemperature = tempValue;
            if (IsFirstPortCable)
            {
                configuration.FirstDielectricName = DielCombo.Text;
                configuration.FirstCableLength = distanceValue;
            }
            else
            {
                configuration.SecondDielectricName = DielCombo.Text;
                configuration.SecondCableLength = distanceValue;
            }
            Close();
        }

        /// <summary>
        /// Initializes port cable by populating data in its various fields.
        /// </summary>
        public void InitializePortCable(Config configuration)
        {
            //Find dielectric name set.
            Dielectric dielec = IsFirstPortCable ? Dielectric.FindDielectricInfo(configuration.FirstDielectricName)
                    : Dielectric.FindDielectricInfo(configuration.SecondDielectricName);
            // The combo is filled with every dielectric before the selection is set, so the stored
            // name can be found among its items.
            ComboBox dielecCombo = DielCombo;
            foreach (Dielectric dielectric in MainWindow.DielectricCollection)
            {
                dielecCombo.Items.Add(dielectric.Name);
            }
            dielecCombo.SelectedItem = dielec.Name;
            if (IsFirstPortCable)
            {
                LengthTextBox.Text = configuration.FirstCableLength.ToString();
            }
            else
            {
                LengthTextBox.Text = configuration.SecondCableLength.ToString();
            }
            TempTextBox.Text = configuration.CableTemperature.ToString();
        }

        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsCableConfig);
        }
    }
}
