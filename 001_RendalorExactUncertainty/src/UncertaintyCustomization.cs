/*
 * A dialog that loads the parent plot window's settings into its controls, lets the user change
 * titles, view style, font size, grid lines, plot style, fonts, colors, data-point marking and
 * frequency subsets, and sends the chosen values back to that window. The constructor stores the
 * parent and then fills every tab from `parentWindow.Settings`. Nothing except the title reset,
 * the data-point checkbox and the maximize toggle reaches the plot until Apply or OK runs. Those
 * first refresh the titles, then `ApplyViewStyleChanges` passes each tab's values to the parent in
 * a fixed order. The color tab keeps its working colors in the `Background` brushes of five color
 * boxes. `currentZoneSelected` links the chosen box to the RGB sliders.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace Rendalor.ExactUncertainty
{
    public partial class UncertaintyCustomization : BaseWindow
    {
        /// <summary>
        /// Static, so the toggle state is shared by every instance and outlives a closed window. A
        /// new window can therefore open already showing "Minimize".
        /// </summary>
        private static bool isMaximized = false;
        /// <summary>
        /// The plot window that seeds every control and receives every applied change. The
        /// constructor sets it before `InitializeCustomizationControls` reads from it.
        /// </summary>
        private PlotWindow parentWindow;
        /// <summary>
        /// Export window kept between clicks so `OnClickExport` can bring an open one to the front
        /// instead of creating another.
        /// </summary>
        private CustomizationExportWindow customizationWindow;

        //colors for global config
        public static SolidColorBrush OriginalDeskForegroundColor = new SolidColorBrush(System.Windows.Media.Colors.White);
        /// <summary>
        /// These five static brushes are the defaults that `RestoreOriginalColors` puts back into
        /// the color boxes. `Slider_ValueChanged` gives a box a new brush rather than changing the
        /// one it holds, so these shared brushes keep their values.
        /// </summary>
        public static SolidColorBrush OriginalDeskBackgroundColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#383434"));
        public static SolidColorBrush OriginalShadowColor = new SolidColorBrush(System.Windows.Media.Colors.White);
        public static SolidColorBrush OriginalGraphForegroundColor = new SolidColorBrush(System.Windows.Media.Colors.White);
        public static SolidColorBrush OriginalGraphBackgroundColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#383434"));

        /// <summary>
        /// Copies the parent's settings into every tab and wires the color radio buttons. Because
        /// the `Click` handlers are attached with `+=`, running this twice on one window would
        /// attach each handler twice.
        /// </summary>
        private void InitializeCustomizationControls()
        {
            // General tab
            // main title and subtitle
            mainTitleTextBox.Text = parentWindow.Settings.MainTitle;
            subtitleTextBox.Text = parentWindow.Settings.Subtitle;

            // radio buttons for view and font options - default view and font are Color & Medium
            colorRB.IsChecked = parentWindow.Settings.PlotViewStyle == EnumsHelper.ViewStyle.Color;
            monochRB.IsChecked = parentWindow.Settings.PlotViewStyle == EnumsHelper.ViewStyle.Monochrome;

            largeRB.IsChecked = parentWindow.Settings.PlotFontSize == EnumsHelper.FontSize.Large;
            mediumRB.IsChecked = parentWindow.Settings.PlotFontSize == EnumsHelper.FontSize.Medium;
            smallRB.IsChecked = parentWindow.Settings.PlotFontSize == EnumsHelper.FontSize.Small;

            // radio buttons for grid lines - default grid is both
            bothRB.IsChecked = parentWindow.Settings.PlotGridLines == EnumsHelper.GridLines.Both;
            xRB.IsChecked = parentWindow.Settings.PlotGridLines == EnumsHelper.GridLines.X;
            yRB.IsChecked = parentWindow.Settings.PlotGridLines == EnumsHelper.GridLines.Y;
            noneRB.IsChecked = parentWindow.Settings.PlotGridLines == EnumsHelper.GridLines.None;

            
            // Plot Style tab
            // default
            markDataPointsCB.IsChecked = parentWindow.Settings.MarkDataPoints;

            // Font tab
            // set original font styles
            mainTitleBoldCB.IsChecked = parentWindow.Settings.PlotFontStyles[EnumsHelper.FontStyleLabels.MainTitleBold];
            mainTitleItalicCB.IsChecked = parentWindow.Settings.PlotFontStyles[EnumsHelper.FontStyleLabels.MainTitleItalic];

            subTitleBoldCB.IsChecked = parentWindow.Settings.PlotFontStyles[EnumsHelper.FontStyleLabels.SubtitleBold];
            subTitleItalicCB.IsChecked = parentWindow.Settings.PlotFontStyles[EnumsHelper.FontStyleLabels.SubtitleItalic];

            otherLabelsBoldCB.IsChecked = parentWindow.Settings.PlotFontStyles[EnumsHelper.FontStyleLabels.OthersBold];
            otherLabelsItalicCB.IsChecked = parentWindow.Settings.PlotFontStyles[EnumsHelper.FontStyleLabels.OthersItalic];

            // All three font samples start hidden; a sample button or a font selection later shows
            // one of them.
            maintitleSampleLabel.Visibility = Visibility.Hidden;
            subtitleSampleLabel.Visibility = Visibility.Hidden;
            otherSampleLabel.Visibility = Visibility.Hidden;
            //set preview sample to the original font
            mainTitleFontComboBox.SelectedItem = new FontFamily(parentWindow.Settings.MainTitleFont);   
            subTitleFontComboBox.SelectedItem = new FontFamily(parentWindow.Settings.SubTitleFont);
            otherLabelsFontComboBox.SelectedItem = new FontFamily(parentWindow.Settings.OthersFont);

            // Color tab
            ColorPickerGB.IsEnabled = false;
            currentZoneSelected = null;


            // Stored colors are strings parsed by `ColorConverter`. `ApplyFontColorToPlot` later
            // writes back each box's brush text, which for a `SolidColorBrush` is the `#AARRGGBB`
            // form the converter reads again.
            DeskForegroundColorBox.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(
                parentWindow.Settings.PlotColors[EnumsHelper.FontColors.DeskForeground]));
            DeskBackgroundColorBox.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(
                parentWindow.Settings.PlotColors[EnumsHelper.FontColors.DeskBackground]));
            ShadowColorBox.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(
                parentWindow.Settings.PlotColors[EnumsHelper.FontColors.ShadowColor]));
            GraphForegroundColorBox.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(
                parentWindow.Settings.PlotColors[EnumsHelper.FontColors.GraphForeground]));
            GraphBackgroundColorBox.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(
                parentWindow.Settings.PlotColors[EnumsHelper.FontColors.GraphBackground]));

            // The lists are emptied before refilling so items are not duplicated. They must be
            // filled before the plot-style index is selected below.
            ClearCustomizationListBoxes();
            AddItemsToPlotStyleListBoxes();
            AddSubsetsToGraph();

            DeskForegroundRB.Click += ColorPickerSectionClick;
            DeskBackgroundRB.Click += ColorPickerSectionClick;
            ShadowColorRB.Click += ColorPickerSectionClick;
            GraphForegroundRB.Click += ColorPickerSectionClick;
            GraphBackgroundRB.Click += ColorPickerSectionClick;

            // Plot Style tab default
            plotStyleListBox.SelectedIndex = (int)parentWindow.Settings.PlotDrawStyle;

            List<string> subsets = new List<string>();
            parentWindow.AddUncertaintiesToSubsetsGraph(parentWindow.MainPlotView.Model, ref subsets);

            // The label reflects the static `isMaximized`, which an earlier window may have left
            // set.
            UpdateMinimizeMaximizeLabel();
        }

        /// <summary>
        /// Loads a brush's red, green and blue channels into the sliders and shows the brush in the
        /// preview. The brush must be a `SolidColorBrush`, or the cast throws. Alpha is not carried
        /// over.
        /// </summary>
        private void SetColorSliderInputColor(Brush input)
        {
            SolidColorBrush solidBrush = (SolidColorBrush)input;
            System.Windows.Media.Color colorForeground = solidBrush.Color;

            sliderRed.Value = colorForeground.R;
            sliderGreen.Value = colorForeground.G;
            sliderBlue.Value = colorForeground.B;
            colorDisplay.Background = input;
        }

        /// <summary>
        /// Latest color built from the sliders. It starts black and is replaced with a new brush on
        /// every slider change.
        /// </summary>
        public SolidColorBrush colorPickedBrush = new SolidColorBrush(Colors.Black);

        /// <summary>
        /// The parent must be stored before `InitializeCustomizationControls`, which reads
        /// `parentWindow.Settings` throughout.
        /// </summary>
        public UncertaintyCustomization(PlotWindow plotWindow)
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            parentWindow = plotWindow;

            InitializeCustomizationControls();

        }

        /// <summary>
        /// Sends view style and font size in separate `RefreshPlot` calls, passing `None` for the
        /// part not being changed. For example, Monochrome with Small gives
        /// `RefreshPlot(Monochrome, None)` and then `RefreshPlot(None, Small)`. `IsChecked.Value`
        /// requires each control to hold true or false, not null.
        /// </summary>
        private void ApplyViewStyleChanges()
        {
            if (colorRB.IsChecked.Value)
            {
                parentWindow.RefreshPlot(EnumsHelper.ViewStyle.Color, EnumsHelper.FontSize.None);
            }
            else if (monochRB.IsChecked.Value)
            {
                parentWindow.RefreshPlot(EnumsHelper.ViewStyle.Monochrome, EnumsHelper.FontSize.None);
            }

            if (largeRB.IsChecked.Value)
            {
                parentWindow.RefreshPlot(EnumsHelper.ViewStyle.None, EnumsHelper.FontSize.Large);
            }
            else if (mediumRB.IsChecked.Value)
            {
                parentWindow.RefreshPlot(EnumsHelper.ViewStyle.None, EnumsHelper.FontSize.Medium);
            }
            else if (smallRB.IsChecked.Value)
            {
                parentWindow.RefreshPlot(EnumsHelper.ViewStyle.None, EnumsHelper.FontSize.Small);
            }

            if (bothRB.IsChecked.Value)
            {
                parentWindow.RefreshLocalGridLines(EnumsHelper.GridLines.Both);
            }
            else if (xRB.IsChecked.Value)
            {
                parentWindow.RefreshLocalGridLines(EnumsHelper.GridLines.X);
            }
            else if (yRB.IsChecked.Value)
            {
                parentWindow.RefreshLocalGridLines(EnumsHelper.GridLines.Y);
            }
            else if (noneRB.IsChecked.Value)
            {
                parentWindow.RefreshLocalGridLines(EnumsHelper.GridLines.None);
            }

            //plot styles
            ApplyPlottingStyle();

            //fonts
            ApplyFontToLabels();

            //font color
            ApplyFontColorToPlot();

            //subsets
            ApplySubsetsToGraph();
        }
        /// <summary>
        /// Adds the style names in the dictionary's enumeration order, which is the order that
        /// `SelectedIndex` values such as 3 in the reset refer to.
        /// </summary>
        private void AddItemsToPlotStyleListBoxes()
        {
            foreach (KeyValuePair<string, EnumsHelper.PlotStyle> entry in Constants.PlotStyleDictionary)
            {
                plotStyleListBox.Items.Add(entry.Key);
            }
        }

        /// <summary>
        /// Turns the selected display name back into its enum through the same dictionary. Nothing
        /// is sent when no style is selected.
        /// </summary>
        private void ApplyPlottingStyle()
        {
            if (plotStyleListBox.SelectedIndex != -1)
            {
                string selectedPlotStyle = plotStyleListBox.SelectedItem.ToString();
                parentWindow.ChangeLocalPlotStyle(Constants.PlotStyleDictionary[selectedPlotStyle]);
            }
        }

        private void ClearCustomizationListBoxes()
        {
            plotStyleListBox.Items.Clear();
            subsetsToGraphList.Items.Clear();
        }

        /// <summary>
        /// Lists each key of the parsed data as text, then selects the entries whose text equals a
        /// saved frequency. Matching is by string, so a key's `ToString()` must equal the stored
        /// frequency text.
        /// </summary>
        private void AddSubsetsToGraph()
        {
            foreach (var freqKey in parentWindow.CurrentData.ParsedData.Keys)
            {
                string currentFreq = freqKey.ToString();
                subsetsToGraphList.Items.Add(currentFreq);
            }

            foreach (string freq in parentWindow.Settings.SelectedFrequencies)
            {
                int freqIdx = subsetsToGraphList.Items.IndexOf(freq);
                subsetsToGraphList.SelectedItems.Add(subsetsToGraphList.Items.GetItemAt(freqIdx));
            }
        }

        /// <summary>
        /// Collects the text of each selected subset. An empty selection sends an empty list to the
        /// parent.
        /// </summary>
        private void ApplySubsetsToGraph()
        {
            List<string> selectedItems = new List<string>();

            foreach (var item in subsetsToGraphList.SelectedItems)
            {
                selectedItems.Add(item.ToString());
            }

            parentWindow.SubsetsToGraph(selectedItems);
        }

        /// <summary>
        /// A font combo with no selection sends an empty name. The six bold/italic checkbox states
        /// go in one dictionary keyed by label.
        /// </summary>
        private void ApplyFontToLabels()
        {
            string mainTitleFontStyle = "";
            string subTitleFontStyle = "";
            string otherLabelsFontStyle = "";

            if (mainTitleFontComboBox.SelectedItem != null)
            {
                mainTitleFontStyle = mainTitleFontComboBox.SelectedItem.ToString();
            }
            if (subTitleFontComboBox.SelectedItem != null)
            {
                subTitleFontStyle = subTitleFontComboBox.SelectedItem.ToString();
            }
            if (otherLabelsFontComboBox.SelectedItem != null)
            {
                otherLabelsFontStyle = otherLabelsFontComboBox.SelectedItem.ToString();
            }

            Dictionary<EnumsHelper.FontStyleLabels,bool> fontStylesValues = new Dictionary<EnumsHelper.FontStyleLabels,bool>
            {
                {EnumsHelper.FontStyleLabels.MainTitleBold, mainTitleBoldCB.IsChecked.Value},
                {EnumsHelper.FontStyleLabels.MainTitleItalic, mainTitleItalicCB.IsChecked.Value},
                {EnumsHelper.FontStyleLabels.SubtitleBold, subTitleBoldCB.IsChecked.Value},
                {EnumsHelper.FontStyleLabels.SubtitleItalic, subTitleItalicCB.IsChecked.Value},
                {EnumsHelper.FontStyleLabels.OthersBold, otherLabelsBoldCB.IsChecked.Value},
                {EnumsHelper.FontStyleLabels.OthersItalic, otherLabelsItalicCB.IsChecked.Value},
            };

            parentWindow.ChangeLocalFontProperties(mainTitleFontStyle, subTitleFontStyle, otherLabelsFontStyle, fontStylesValues);
        }

        /// <summary>
        /// The button text names the action the next click performs, not the current state.
        /// </summary>
        private void UpdateMinimizeMaximizeLabel()
        {
            if (!isMaximized)
            {
                maximizeButton.Content = "Maximize";
            }
            else
            {
                maximizeButton.Content = "Minimize";
            }
        }

        /// <summary>
        /// In monochrome mode the color boxes are not sent; only the fonts are reapplied. Each
        /// color is passed as its brush's text.
        /// </summary>
        private void ApplyFontColorToPlot()
        {
            if (!monochRB.IsChecked.Value)
            {
                Dictionary<EnumsHelper.FontColors, string> colorsList = new Dictionary<EnumsHelper.FontColors, string>
                {
                    {EnumsHelper.FontColors.DeskForeground, DeskForegroundColorBox.Background.ToString()},
                    {EnumsHelper.FontColors.DeskBackground, DeskBackgroundColorBox.Background.ToString()},
                    {EnumsHelper.FontColors.ShadowColor, ShadowColorBox.Background.ToString()},
                    {EnumsHelper.FontColors.GraphForeground, GraphForegroundColorBox.Background.ToString()},
                    {EnumsHelper.FontColors.GraphBackground, GraphBackgroundColorBox.Background.ToString()},
                };

                parentWindow.ChangeLocalFontColors(colorsList);
            }
            ApplyFontToLabels();
        }

        /// <summary>
        /// Resets the color boxes to the static defaults. If a box is being edited, the sliders and
        /// preview are moved to its restored color so they match.
        /// </summary>
        private void RestoreOriginalColors()
        {
            DeskForegroundColorBox.Background = OriginalDeskForegroundColor;
            DeskBackgroundColorBox.Background = OriginalDeskBackgroundColor;
            ShadowColorBox.Background = OriginalShadowColor;
            GraphForegroundColorBox.Background = OriginalGraphForegroundColor;
            GraphBackgroundColorBox.Background = OriginalGraphBackgroundColor;

            if(currentZoneSelected != null)
            {
                SetColorSliderInputColor(currentZoneSelected.Background);
            }
        }

        /// <summary>
        /// Titles are sent first, then the rest of the dialog's state.
        /// </summary>
        private void OnClickApplyButton(object sender, RoutedEventArgs e)
        {
            parentWindow.RefreshPlotView(mainTitleTextBox.Text, subtitleTextBox.Text);
            ApplyViewStyleChanges();
        }

        /// <summary>
        /// OK applies and then hides the window, leaving the instance in place, whereas Cancel
        /// closes it without applying. Changes already sent by Apply stay on the plot in both
        /// cases.
        /// </summary>
        private void OnClickOkButton(object sender, RoutedEventArgs e)
        {
            OnClickApplyButton(sender, e);
            this.Hide();
        }

        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// `?.Activate() != true` is true both when no window exists yet (null) and when activation
        /// fails, so either case creates a new export window owned by this one.
        /// </summary>
        private void OnClickExport(object sender, RoutedEventArgs e)
        {
            if (customizationWindow?.Activate() != true)
            {
                customizationWindow = new CustomizationExportWindow(parentWindow.Settings.MainTitle, parentWindow);
                customizationWindow.Owner = this;
            }

            customizationWindow.Show();
        }

        /// <summary>
        /// Writes the parent's original titles straight into its settings and refreshes them, then
        /// resets every control to fixed defaults and applies them all. Index 3 is the fourth name
        /// in dictionary order.
        /// </summary>
        private void OnClickOriginalButton(object sender, RoutedEventArgs e)
        {
            parentWindow.Settings.MainTitle = parentWindow.OriginalMainTitle;
            mainTitleTextBox.Text = parentWindow.OriginalMainTitle;

            parentWindow.Settings.Subtitle = parentWindow.OriginalSubtitle;
            subtitleTextBox.Text = parentWindow.OriginalSubtitle;

            parentWindow.RefreshPlotView(mainTitleTextBox.Text, subtitleTextBox.Text);


            colorRB.IsChecked = true;
            mediumRB.IsChecked = true;
            bothRB.IsChecked = true;
            plotStyleListBox.SelectedIndex = 3;
            markDataPointsCB.IsChecked = true;
            subsetsToGraphList.SelectAll();

            mainTitleBoldCB.IsChecked = false;
            mainTitleItalicCB.IsChecked = false;
            subTitleBoldCB.IsChecked = false;
            subTitleItalicCB.IsChecked = false;
            otherLabelsBoldCB.IsChecked = false;
            otherLabelsItalicCB.IsChecked = false;

            mainTitleFontComboBox.SelectedItem = new FontFamily("Tahoma");
            subTitleFontComboBox.SelectedItem = new FontFamily("Tahoma");
            otherLabelsFontComboBox.SelectedItem = new FontFamily("Tahoma");

            RestoreOriginalColors();
            ApplyViewStyleChanges();
            ApplyFontToLabels();
        }

        /// <summary>
        /// Applied at once on click, unlike the other controls, which wait for Apply or OK.
        /// </summary>
        private void OnClickMarkDataPoints(object sender, RoutedEventArgs e)
        {
            parentWindow.ChangeMarkDataPoints(markDataPointsCB.IsChecked.Value);
        }

        /// <summary>
        /// Sets both weight and style on every call, so turning a flag off clears a previously
        /// applied bold or italic.
        /// </summary>
        private void ChangeSampleFontStyles(bool isBold, bool isItalic, ref TextBlock sampleLabel)
        {
            if (isBold)
            {
                sampleLabel.FontWeight = FontWeights.Bold;
            }
            else
            {
                sampleLabel.FontWeight = FontWeights.Normal;
            }

            if (isItalic)
            {
                sampleLabel.FontStyle = FontStyles.Italic;
            }
            else
            {
                sampleLabel.FontStyle = FontStyles.Normal;
            }
        }

        /// <summary>
        /// Shows the main-title sample, refreshes all samples, then hides the other two so only one
        /// is visible.
        /// </summary>
        private void PreviewMainTitleSample()
        {
            maintitleSampleLabel.Visibility = Visibility.Visible;
            ShowPreviewSample();

            subtitleSampleLabel.Visibility = Visibility.Hidden;
            otherSampleLabel.Visibility = Visibility.Hidden;
        }

        private void PreviewSubtitleSample()
        {
            subtitleSampleLabel.Visibility = Visibility.Visible;
            ShowPreviewSample();

            maintitleSampleLabel.Visibility = Visibility.Hidden;
            otherSampleLabel.Visibility = Visibility.Hidden;
        }

        private void PreviewOtherLabelsSample()
        {
            otherSampleLabel.Visibility = Visibility.Visible;
            ShowPreviewSample();

            maintitleSampleLabel.Visibility = Visibility.Hidden;
            subtitleSampleLabel.Visibility = Visibility.Hidden;
        }

        private void OnClickMainTitleSample(object sender, RoutedEventArgs e)
        {
            PreviewMainTitleSample();
        }

        private void OnClickSubTitleSample(object sender, RoutedEventArgs e)
        {
            PreviewSubtitleSample();

        }

        private void OnClickOtherLabelsSample(object sender, RoutedEventArgs e)
        {
            PreviewOtherLabelsSample();
        }

        /// <summary>
        /// Copies the current font selections and bold/italic flags into all three samples,
        /// whichever one is visible. A combo with nothing selected leaves that sample's font family
        /// unchanged.
        /// </summary>
        private void ShowPreviewSample()
        {
            if (mainTitleFontComboBox.SelectedIndex != -1)
            {
                maintitleSampleLabel.FontFamily = new FontFamily(mainTitleFontComboBox.SelectedItem.ToString());
            }
            if (subTitleFontComboBox.SelectedIndex != -1)
            {
                subtitleSampleLabel.FontFamily = new FontFamily(subTitleFontComboBox.SelectedItem.ToString());
            }
            if (otherLabelsFontComboBox.SelectedIndex != -1)
            {
                otherSampleLabel.FontFamily = new FontFamily(otherLabelsFontComboBox.SelectedItem.ToString());
            }

            ChangeSampleFontStyles(mainTitleBoldCB.IsChecked.Value, mainTitleItalicCB.IsChecked.Value, ref maintitleSampleLabel);
            ChangeSampleFontStyles(subTitleBoldCB.IsChecked.Value, subTitleItalicCB.IsChecked.Value, ref subtitleSampleLabel);
            ChangeSampleFontStyles(otherLabelsBoldCB.IsChecked.Value, otherLabelsItalicCB.IsChecked.Value, ref otherSampleLabel);
        }
        /// <summary>
        /// These overloads handle combo-box `SelectionChanged` events with the same preview logic
        /// as the sample buttons.
        /// </summary>
        private void OnClickMainTitleSample(object sender, SelectionChangedEventArgs e)
        {
            PreviewMainTitleSample();
        }

        private void OnClickSubTitleSample(object sender, SelectionChangedEventArgs e)
        {
            PreviewSubtitleSample();

        }

        private void OnClickOtherLabelsSample(object sender, SelectionChangedEventArgs e)
        {
            PreviewOtherLabelsSample();
        }

        /// <summary>
        /// Flips the shared flag and relabels the button. When maximizing it closes this dialog,
        /// then passes the new state to the parent window.
        /// </summary>
        private void OnClickMaximize(object sender, RoutedEventArgs e)
        {
            isMaximized = !isMaximized;
            UpdateMinimizeMaximizeLabel();
            if(isMaximized) { this.Close(); }
            parentWindow.ChangePlotWindowState(isMaximized);
           
        }

        /// <summary>
        /// Slider doubles are truncated to bytes (for example 127.8 becomes 127), and alpha is
        /// fixed at 255.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            byte red = (byte)sliderRed.Value;
            byte green = (byte)sliderGreen.Value;
            byte blue = (byte)sliderBlue.Value;

            System.Windows.Media.Color pickedColor = System.Windows.Media.Color.FromArgb(255, red, green, blue);
            colorPickedBrush = new SolidColorBrush(pickedColor);

            colorDisplay.Background = colorPickedBrush;

            // The edit goes live into the targeted color box, which is what `ApplyFontColorToPlot`
            // later reads.
            if(currentZoneSelected != null) { currentZoneSelected.Background = colorPickedBrush; }
        }

        /// <summary>
        /// The color box the sliders currently edit. It is null until a color radio button is
        /// clicked and is reset to null by `InitializeCustomizationControls`.
        /// </summary>
        Border currentZoneSelected;
        /// <summary>
        /// Maps the clicked radio button to its color box, enables the sliders and loads that box's
        /// current color into them.
        /// </summary>
        private void ColorPickerSectionClick(object sender, RoutedEventArgs e)
        {
            
            ColorPickerGB.IsEnabled = true;
            if (sender == DeskForegroundRB) { currentZoneSelected = DeskForegroundColorBox; }
            else if (sender == DeskBackgroundRB) { currentZoneSelected = DeskBackgroundColorBox; }
            else if (sender == ShadowColorRB) { currentZoneSelected = ShadowColorBox; }
            else if (sender == GraphForegroundRB) { currentZoneSelected = GraphForegroundColorBox; }
            else if (sender == GraphBackgroundRB) { currentZoneSelected = GraphBackgroundColorBox; }

            SetColorSliderInputColor(currentZoneSelected.Background);
        }

        /// <summary>
        /// Disables the color tab in monochrome mode, matching `ApplyFontColorToPlot`, which sends
        /// no colors in that mode.
        /// </summary>
        private void OnMonochromeCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            if (monochRB.IsChecked.Value)
            {
                colorTab.IsEnabled = false;
            }
            else { colorTab.IsEnabled = true; }
        }
    }
}
