/*
 * Lets the user export the current plot either as a bitmap image or as text data for chosen
 * frequencies. The constructor reads the plot window's current data and uncertainty, fills a
 * multi-select frequency list from the parsed data keys and preselects the frequencies chosen in
 * the plot settings. The radio buttons decide the export type, and EnableOrDisableFrequencies
 * hides the list for bitmaps; for ReflectionTransmission uncertainties the list stays hidden. On
 * export, a save dialog is filtered for that type, and then either the plot is saved as an image
 * or the positions of the selected list items are passed to InputDataWriter.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for CustomizationExportWindow.xaml
    /// </summary>
    public partial class CustomizationExportWindow : BaseWindow
    {
        /// <summary>
        /// Starts as Text and is reassigned by GetFileExtensionType on each Export click; the
        /// export switch reads this field rather than the returned local, which holds the same
        /// value.
        /// </summary>
        private EnumsHelper.ExportFileType exportType;
        private PlotWindow parentPlotWindow;
        private Uncertainty parentUncertainty;

        public CustomizationExportWindow(string mainTitle, PlotWindow plotWindow)
        {
            InitializeComponent();

            this.Title = "Export " + mainTitle;

            this.parentPlotWindow = plotWindow;
            // The uncertainty attached to the plot's current data; it decides which controls are
            // shown and is what the text export writes out.
            this.parentUncertainty = plotWindow.CurrentData.ParentUncertainty;

            // Text is the default, matching the checked text radio button; if neither button is
            // checked later, GetFileExtensionType keeps whatever value this field already holds.
            this.exportType = EnumsHelper.ExportFileType.Text;
            this.textOnlyRB.IsChecked = true;

            // Allow several frequencies to be exported at once
            freqListBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;

            // Reflection and Transmission show the frequency list and ReflectionTransmission hides
            // it; any other type leaves the visibility unchanged.
            switch (this.parentUncertainty.Type)
            {
                case EnumsHelper.UncertaintyType.Reflection:
                case EnumsHelper.UncertaintyType.Transmission:
                    freqListBox.Visibility = Visibility.Visible;
                    freqLabel.Visibility = Visibility.Visible;
                    break;
                case EnumsHelper.UncertaintyType.ReflectionTransmission:
                    freqListBox.Visibility = Visibility.Hidden;
                    freqLabel.Visibility = Visibility.Hidden;
                    break;
            }

            InitializeFrequencyList();
        }

        private void InitializeFrequencyList()
        {
            var items = this.freqListBox.Items;
            var selectedItems = this.freqListBox.SelectedItems;

            // Add all frequencies to the list item
            foreach (var freq in this.parentPlotWindow.CurrentData.ParsedData.Keys)
            {
                var freqString = freq.ToString();
                // Items are stored as strings in the order of ParsedData.Keys, and the text export
                // later uses their list positions as frequency indices.
                items.Add(freqString);
            }

            // Select the frequencies selected in the plot settings window
            foreach (var freq in this.parentPlotWindow.Settings.SelectedFrequencies)
            {
                // Each preselected frequency is located with IndexOf among the string items, and
                // the matching item is added to the selection.
                var idx = items.IndexOf(freq);
                selectedItems.Add(items.GetItemAt(idx));
            }
        }

        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private EnumsHelper.ExportFileType GetFileExtensionType()
        {
            if (this.textOnlyRB.IsChecked.Value)
            {
                exportType = EnumsHelper.ExportFileType.Text;
            }
            else if (this.bitmapRB.IsChecked.Value)
            {
                exportType = EnumsHelper.ExportFileType.Bitmap;
            }

            return exportType;
        }

        private void FilterFileExtensions(ref Microsoft.Win32.SaveFileDialog saveFileDialog, EnumsHelper.ExportFileType exportType)
        {
            // Set the default extension and filename
            saveFileDialog.DefaultExt = Constants.FileExportExtensionDictionary[exportType];

            // The extension comes from Constants.FileExportExtensionDictionary, while the filter
            // text is chosen here separately for each type.
            switch (exportType)
            {
                case EnumsHelper.ExportFileType.Bitmap:
                    saveFileDialog.Filter = "Bitmaps(*.bmp;*.dib| *.bmp;*.dib | All files(*.*) | *.* ";
                    break;
                case EnumsHelper.ExportFileType.Text:
                    saveFileDialog.Filter = "Data files(*.dat;*.txt| *.dat;*.txt | All files(*.*) | *.* ";
                    break;
            }
        }

        private void OnClickExportButton(object sender, RoutedEventArgs e)
        {
            // Set the save file dialog
            var dlg = new Microsoft.Win32.SaveFileDialog();

            var fileExportType = this.GetFileExtensionType();
            FilterFileExtensions(ref dlg, fileExportType);
            dlg.InitialDirectory = "C:\\";
            // A cancelled dialog leaves FileName empty, so the check below returns early and the
            // window stays open.
            dlg.ShowDialog();

            // Retrieve the file information
            var filePath = dlg.FileName;
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // Export the window into the specified directory
            switch (exportType)
            {
                case EnumsHelper.ExportFileType.Bitmap:
                    // When no plot is drawn, nothing is written, and the user is told so.
                    if (parentPlotWindow != null && parentPlotWindow.IsPlotDrawn)
                    {
                        MainWindow.SavePlot(parentPlotWindow.MainPlotView, filePath);
                    }
                    else
                    {
                        MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.SavePlotsError], "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    break;
                case EnumsHelper.ExportFileType.Text:
                    // The writer is given list positions, not frequency values; for example,
                    // selecting the first and third items gives indices 0 and 2, in the order
                    // SelectedItems returns them.
                    var selectedFreqIndex = new List<int>();
                    foreach (var item in this.freqListBox.SelectedItems)
                    {
                        var index = this.freqListBox.Items.IndexOf(item);
                        selectedFreqIndex.Add(index);
                    }
                    var dataWriter = new InputDataWriter(filePath, EnumsHelper.FileType.Export);
                    dataWriter.ExportPlotUncertaintyPerFrequency(this.parentUncertainty, selectedFreqIndex);
                    break;
            }

            // Reached after either export path, including the case where no plot was drawn and
            // only the error box appeared.
            this.Close();
        }

        private void EnableOrDisableFrequencies(object sender, RoutedEventArgs e)
        {
            // If bitmap is checked, hide the frequency list
            if (this.bitmapRB.IsChecked.Value)
            {
                freqListBox.Visibility = Visibility.Hidden;
                freqLabel.Visibility = Visibility.Hidden;
            }
            else // Show frequency list box if not in ReflectionTransmission mode
            {
                // The type is read again from the plot window, so switching back to text keeps the
                // list hidden for ReflectionTransmission.
                if (this.parentPlotWindow.CurrentData.ParentUncertainty.Type is not EnumsHelper.UncertaintyType.ReflectionTransmission)
                {
                    freqListBox.Visibility = Visibility.Visible;
                    freqLabel.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
