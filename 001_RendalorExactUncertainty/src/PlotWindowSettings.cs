/*
 * A mutable container for the chosen plot appearance: view, font size, grid, drawing style,
 * titles, font names, colours, font styles and selected frequencies, with no defaults set.
 */
using System.Collections.Generic;

namespace Rendalor.ExactUncertainty
{
    public class PlotWindowSettings
    {
        public bool MarkDataPoints { get; set; }
        public EnumsHelper.ViewStyle PlotViewStyle { get; set; }
        public EnumsHelper.FontSize PlotFontSize { get; set; }
        public EnumsHelper.GridLines PlotGridLines { get; set; }
        public EnumsHelper.PlotStyle PlotDrawStyle { get; set; }
        /// <summary>
        /// Each dictionary and the list stay null until assigned, so readers must set or check them
        /// first.
        /// </summary>
        public Dictionary<EnumsHelper.FontStyleLabels, bool> PlotFontStyles { get; set; }
        public Dictionary<EnumsHelper.FontColors, string> PlotColors { get; set; }
        public string MainTitleFont { get; set; }
        public string SubTitleFont { get; set; }
        public string OthersFont { get; set; }
        public string MainTitle { get; set; }
        public string Subtitle { get; set; }
        public List<string> SelectedFrequencies { get; set; }
    }
}
