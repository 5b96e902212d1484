/*
 * Shows one set of parsed data as an OxyPlot chart inside a WPF window, and lets the rest of the
 * program restyle that chart afterwards. RenderData builds a new PlotModel with one line series
 * per data key, computes logarithmic Y bounds, creates the axes and legend, and applies the
 * default font. The Change and Refresh methods then edit that model in place and record each
 * choice in Settings. A window-procedure hook installed on load reports move and resize messages
 * to MainWindow and tracks whether the mouse ends a drag inside the main window, which locks or
 * frees movement and resizing. RenderData has to run before the window loads, because the load
 * handler reads the axes and model it creates.
 */
using Rendalor.ExactUncertainty;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Legends;
using OxyPlot.Series;
using OxyPlot.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for PlotWindow.xaml
    /// </summary>
    public partial class PlotWindow : BaseWindow
    {
        public bool ShowMarkers { get; set; }
        /// <summary>
        /// Chooses the X and Y axis titles through HelperMethods when CreateAxes runs.
        /// </summary>
        public EnumsHelper.PlotType PlotType { get; set; }
        /// <summary>
        /// Marker shapes are handed out by series position and wrapped with a modulo, so with these
        /// five shapes a sixth series reuses the circle.
        /// </summary>
        public List<MarkerType> Markers { get; set; }
        public bool IsPlotDrawn { get; set; }

        /// <summary>
        /// The logarithmic Y range is computed by CalculateAxisYBounds and read by CreateAxes, so
        /// it must be set before the axes are built.
        /// </summary>
        public double AxisYMin { get; set; }
        public double AxisYMax { get; set; }

        /// <summary>
        /// CreateAxes sets these to the axes of the current model, and the font, color and grid
        /// methods change these objects directly.
        /// </summary>
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }

        /// <summary>
        /// Set once the Closed handler has run, so callers that still hold a reference can tell the
        /// window is gone.
        /// </summary>
        public bool IsClosed { get; private set; }
        /// <summary>
        /// True while the window counts as inside the main window. It starts true and is
        /// re-evaluated at the end of each move or resize.
        /// </summary>
        public bool MovementLocked { get; set; }

        /// <summary>
        /// RenderData copies these into Settings and the model on every render, so titles set only
        /// through RefreshPlotView are replaced on the next render.
        /// </summary>
        public string OriginalMainTitle { get; set; }
        public string OriginalSubtitle { get; set; }

        public AbstractPlotData CurrentData { get; protected set; }
        public PlotWindowSettings Settings { get; private set; }

        /// <summary>
        /// Static, so all plot windows share one table. Each window's load handler overwrites it,
        /// and RefreshFontSize scales from whatever the table holds at that moment.
        /// </summary>
        public static Dictionary<EnumsHelper.FontSizeFieldName, double> DefaultFontSizes = new Dictionary<EnumsHelper.FontSizeFieldName, double>();

        /// <summary>
        /// Win32 message sent after a window's size, position or z-order has changed.
        /// </summary>
        private const int WM_WINDOWPOSCHANGED = 0x0047;

        /// <summary>
        /// At most one customization window is kept per plot window, and OnDoubleClick reuses it
        /// while it can still be activated.
        /// </summary>
        private UncertaintyCustomization uncertaintyCustomization;
        private Point currentPos;
        private Point currentSize;
        /// <summary>
        /// Whether the mouse pointer lay inside the main window's bounds at the last position
        /// change. It decides MovementLocked when a drag ends.
        /// </summary>
        private bool isInsideMainWin;

        /// <summary>
        /// Captured once at construction, so MainWindow.Instance must already exist when a plot
        /// window is created.
        /// </summary>
        private MainWindow mainWindowPtr;

        /// <summary>
        /// Default copntructor with some default parameter initializing
        /// </summary>
        public PlotWindow()
        {
            mainWindowPtr = MainWindow.Instance;
            Settings = new PlotWindowSettings();

            this.InitializeComponent();
            // OnLoaded detaches itself after its first run, so the hook and the font-size snapshot
            // happen once per window.
            Loaded += OnLoaded;

            IsPlotDrawn = false;
            
            Markers = new List<MarkerType>() { MarkerType.Circle, MarkerType.Square, MarkerType.Triangle, MarkerType.Star, MarkerType.Diamond };

            this.Closed += PlotWindow_Closed;

            IsClosed = false;
            // A new window starts locked and not resizable. Only a drag that ends with the mouse
            // outside the main window unlocks it.
            MovementLocked = true;
            ResizeMode = ResizeMode.NoResize;

            // These defaults match what RenderData and AddSignalToPlotModel draw: colored series,
            // medium fonts, both grid lines, points joined by lines, and markers shown.
            Settings.MarkDataPoints = true;
            Settings.PlotViewStyle = EnumsHelper.ViewStyle.Color;
            Settings.PlotFontSize = EnumsHelper.FontSize.Medium;
            Settings.PlotGridLines = EnumsHelper.GridLines.Both;
            Settings.PlotDrawStyle = EnumsHelper.PlotStyle.PointsLine;
            // Every style flag starts false, and all six keys are present because
            // ChangeLocalFontProperties indexes the table by them.
            Settings.PlotFontStyles = new Dictionary<EnumsHelper.FontStyleLabels, bool>() { { EnumsHelper.FontStyleLabels.MainTitleBold, false }, { EnumsHelper.FontStyleLabels.MainTitleItalic, false }, { EnumsHelper.FontStyleLabels.SubtitleBold, false }, { EnumsHelper.FontStyleLabels.SubtitleItalic, false }, { EnumsHelper.FontStyleLabels.OthersBold, false }, { EnumsHelper.FontStyleLabels.OthersItalic, false } };

            // Colors are stored as strings so that ChangeLocalFontColors can save what it is given
            // and parse it back with OxyColor.Parse.
            Settings.PlotColors = new Dictionary<EnumsHelper.FontColors, string>() { { EnumsHelper.FontColors.DeskForeground, UncertaintyCustomization.OriginalDeskForegroundColor.ToString() }, 
                                                                                     { EnumsHelper.FontColors.DeskBackground, UncertaintyCustomization.OriginalDeskBackgroundColor.ToString() }, 
                                                                                     { EnumsHelper.FontColors.ShadowColor, UncertaintyCustomization.OriginalShadowColor.ToString() }, 
                                                                                     { EnumsHelper.FontColors.GraphForeground, UncertaintyCustomization.OriginalGraphForegroundColor.ToString() }, 
                                                                                     { EnumsHelper.FontColors.GraphBackground, UncertaintyCustomization.OriginalGraphBackgroundColor.ToString() } };

            Settings.SelectedFrequencies = new List<string>();
        }

        /// <summary>
        /// This is called when the PlotWindow is loaded and rendered.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnLoaded(object sender, EventArgs args)
        {
            // The base sizes for RefreshFontSize are taken from the live axes and model, which
            // exist only after RenderData has run. With the axes as CreateAxes builds them, both
            // axis entries are 11.
            DefaultFontSizes = new Dictionary<EnumsHelper.FontSizeFieldName, double>() { { EnumsHelper.FontSizeFieldName.AxisX, AxisX.FontSize }, { EnumsHelper.FontSizeFieldName.AxisY, AxisY.FontSize }, { EnumsHelper.FontSizeFieldName.Title, MainPlotView.Model.TitleFontSize }, { EnumsHelper.FontSizeFieldName.Subtitle, MainPlotView.Model.SubtitleFontSize } };

            // The hook needs the native window handle, and that handle exists once the window has
            // been created and loaded.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(WndProc));

            this.StateChanged += PlotWindow_StateChanged;

            this.Loaded -= OnLoaded;
        }

        /// <summary>
        /// This is the window procedure, which keeps track of window movements and sizes changing.
        /// </summary>
        /// <param name="hwnd">handle to the window</param>
        /// <param name="msg">the message to be sent to window procedure</param>
        /// <param name="wParam">additional message information</param>
        /// <param name="lParam">additional message information</param>
        /// <param name="handled">whether or not the message is handled</param>
        /// <returns></returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // The handled flag is never set and zero is returned, so WPF and the default window
            // procedure still process every message this method observes.
            switch (msg)
            {
                // A drag or resize is starting, so the main window is told movement began (false)
                // and starts watching this window for collisions.
                case Constants.WM_ENTERSIZEMOVE:
                    mainWindowPtr.OnMovementEntry(false, this);
                    mainWindowPtr.BeginWindowCollisionCheck(this);
                    break;
                case Constants.WM_EXITSIZEMOVE:
                    // The last inside/outside result decides the lock. A drag released over the
                    // main window locks this window and removes its resize border, and one
                    // released outside frees it.
                    MovementLocked = isInsideMainWin;
                    ResizeMode = MovementLocked ? ResizeMode.NoResize : ResizeMode.CanResize;
                    // The main window refreshes its child windows and stops collision checking
                    // before it gets the movement-ended notice (true).
                    mainWindowPtr.UpdateChildrenWindows();
                    mainWindowPtr.EndWindowCollisionCheck();
                    mainWindowPtr.OnMovementEntry(true, this);
                    break;
                // This message arrives repeatedly during a drag, so the inside/outside state
                // follows the mouse while the window moves.
                case WM_WINDOWPOSCHANGED:
                    CheckCollisionWithMainWin();
                    mainWindowPtr.UpdateWindowCollisionLogic(isInsideMainWin);
                    break;
                default:
                    break;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// This method check for window collisions between PlotWindow and MainWindow.
        /// </summary>
        private void CheckCollisionWithMainWin()
        {
            // The test uses the mouse pointer, not this window's rectangle, so a plot window that
            // overlaps the main window still counts as outside while the pointer is outside.
            Point mainWinPos = MainWindow.Instance.GetPosition();
            Point mainWinSize = MainWindow.Instance.GetSize();

            Point mousePos = WinApiUtils.GetMousePosition();
            // The raw pointer coordinates are divided by the scaling factor so they are in the
            // same units as the main window's position and size.
            mousePos.X /= MainWindow.WindowsScalingFactor.X;
            mousePos.Y /= MainWindow.WindowsScalingFactor.Y;

            // Edges count as inside. With the main window at (100,100) and size (800,600), a
            // pointer at (900,700) is inside and one at (901,700) is outside.
            isInsideMainWin = !(mousePos.X < mainWinPos.X || mousePos.X > mainWinPos.X + mainWinSize.X || mousePos.Y < mainWinPos.Y || mousePos.Y > mainWinPos.Y + mainWinSize.Y);
        }

        /// <summary>
        /// This is called when the PlotWindow is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PlotWindow_Closed(object sender, EventArgs e)
        {
            // The window leaves the shared collection and is marked closed before the main window
            // is asked to refresh its children.
            MainWindow.PlotsCollection.Remove(this);
            IsClosed = true;
            MainWindow.Instance.UpdateChildrenWindows();
        }

        /// <summary>
        /// This is called when the PlotWindow changes states (i.e. minimized, maximized, etc.).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PlotWindow_StateChanged(object sender, EventArgs e)
        {
            MainWindow.Instance.UpdateChildrenWindows();
        }

        /// <summary>
        /// <para>This method finds the max and min y values of the data in order to set the bounds for the y axis. 
        /// There is some flooring and ceilinging of these values in order to show the markers at the top or bottom 
        /// instead of them being cut off at the bounds of the plotview.</para>
        /// <para>This method creates a PlotModel that will be shown by the PlotView. It sets the plot title and the
        /// axis labels and their formatting. Embedded functions are called to render the data, create axes, and
        /// render the legend.</para>
        /// </summary>
        /// <param name="data">original data of current loaded plot</param>
        public void RenderData(AbstractPlotData data)
        {
            // Titles are reset to the originals on every render, which replaces any title set
            // through RefreshPlotView.
            Settings.MainTitle = OriginalMainTitle;
            Settings.Subtitle = OriginalSubtitle;

            // The starting text, background and border colors are fixed constants, not the colors
            // stored in Settings.PlotColors.
            PlotModel plotModel = new PlotModel
            {
                Title = Settings.MainTitle,
                Subtitle = Settings.Subtitle,
                TextColor = Constants.colorWhite,
                PlotAreaBackground = Constants.colorGray,
                PlotAreaBorderColor = Constants.colorWhite,
                Background = Constants.colorGray
            };

            // i picks the color and j picks the marker, both by series position and wrapped by
            // modulo. With five markers, the seventh key gets Markers[6 % 5], the square.
            int i = 0, j = 0;
            foreach (string key in data.ParsedData.Keys)
            {
                // Each entry pairs the X values (Key) with the Y values (Value) of one named
                // signal, and the dictionary key becomes the series title.
                KeyValuePair<List<double>, List<double>> keyValuePair = data.ParsedData[key];
                AddSignalToPlotModel(plotModel, keyValuePair.Key, keyValuePair.Value, key, Constants.Colors[i++ % Constants.Colors.Count], Markers[j++ % Markers.Count]);
            }

            // Must run before CreateAxes, which copies AxisYMin and AxisYMax into the logarithmic
            // axis.
            CalculateAxisYBounds(data);

            CreateAxes(plotModel);

            // The model is attached before ChangeAllPlotFonts, which reaches it through
            // MainPlotView and needs the legend and axes that CreateAxes just added.
            MainPlotView.Model = plotModel;

            ChangeAllPlotFonts("Tahoma");

            // CurrentData and IsPlotDrawn are set only after all the steps above complete, so an
            // exception leaves them at their previous values.
            CurrentData = data;
            IsPlotDrawn = true;
        }

        /// <summary>
        /// Replaces the model's axes with a linear X axis and a logarithmic Y axis bounded by
        /// AxisYMin and AxisYMax, stores both in AxisX and AxisY, and adds a legend.
        /// </summary>
        protected void CreateAxes(PlotModel model)
        {
            model.Axes.Clear();
            
            // Create the X axis
            LinearAxis linearAxis = new LinearAxis()
            {
                Position = AxisPosition.Bottom,
                Title = HelperMethods.GetAxisXString(PlotType),
                MajorStep = 10,
                MinorStep = 1,
                TickStyle = TickStyle.Inside,
                MajorGridlineColor = Constants.colorLightGray,
                MajorGridlineStyle = LineStyle.Dash,
                MinorGridlineColor = Constants.colorWhite,
                TitleColor = Constants.colorWhite,
                TicklineColor = Constants.colorWhite,
                MinorTicklineColor = Constants.colorWhite,
                AxislineColor = Constants.colorWhite,
                ExtraGridlineColor = Constants.colorWhite,
                FontSize = 11
            };
            model.Axes.Add(linearAxis);
            AxisX = linearAxis;

            //Create the Y axis
            LogarithmicAxis logarithmicAxis = new LogarithmicAxis()
            {
                Position = AxisPosition.Left,
                Title = HelperMethods.GetAxisYString(PlotType),
                Minimum = AxisYMin,
                Maximum = AxisYMax,
                MajorGridlineColor = Constants.colorLightGray,
                MajorGridlineStyle = LineStyle.Dash,
                MinorGridlineColor = Constants.colorWhite,
                TitleColor = Constants.colorWhite,
                TicklineColor = Constants.colorWhite,
                MinorTicklineColor = Constants.colorWhite,
                AxislineColor = Constants.colorWhite,
                ExtraGridlineColor = Constants.colorWhite,
                FontSize = 11
            };
            // The Y range is fixed when the axis is created. It is recomputed only when RenderData
            // runs again.
            model.Axes.Add(logarithmicAxis);
            AxisY = logarithmicAxis;

            // Create the style for the legend
            model.IsLegendVisible = true;
            // RenderData passes a new model, so that model ends up with exactly one legend, the
            // one ChangeOthersFont reaches through ElementAt(0).
            model.Legends.Add(new Legend
            {
                LegendPosition = LegendPosition.TopRight,
                LegendPlacement = LegendPlacement.Inside,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendBorderThickness = 0,
            });
            // From here on every model update runs LegendChanged, which keeps
            // Settings.SelectedFrequencies in step with which series are visible.
            model.Updated += LegendChanged;
        }

        /// <summary>
        /// Rebuilds the list from the model shown in MainPlotView rather than from sender, adding
        /// titles in series order and only for visible series.
        /// </summary>
        private void LegendChanged(object sender, EventArgs e)
        {
            Settings.SelectedFrequencies.Clear();
            foreach(Series series in MainPlotView.Model.Series)
            {
                if(series.IsVisible)
                {
                    Settings.SelectedFrequencies.Add(series.Title);
                }
            }
        }

        /// <summary>
        /// The view style is applied first and then the font size, and either step is skipped when
        /// given None.
        /// </summary>
        public void RefreshPlot(EnumsHelper.ViewStyle viewStyle, EnumsHelper.FontSize fontSize)
        {
            RefreshViewStyle(viewStyle);
            RefreshFontSize(fontSize);
        }

        private void RefreshFontSize(EnumsHelper.FontSize fontSize)
        {
            // None means no change requested. It leaves Settings.PlotFontSize as it was.
            if (fontSize == EnumsHelper.FontSize.None)
            {
                return;
            }

            PlotModel model = MainPlotView.Model;
            // Medium, and any value other than Large or Small, keeps the factor at 1. Large scales
            // by 1.5 and Small by 0.5, always from the DefaultFontSizes snapshot, so repeated
            // calls never compound. An axis snapshot of 11 becomes 16.5 for Large and 5.5 for
            // Small.
            double factor = 1;
            Settings.PlotFontSize = fontSize;
            if (fontSize == EnumsHelper.FontSize.Large)
            {
                factor = 1.5;
            }
            else if (fontSize == EnumsHelper.FontSize.Small)
            {
                factor = .5;
            }
            model.TitleFontSize = DefaultFontSizes[EnumsHelper.FontSizeFieldName.Title] * factor;
            model.SubtitleFontSize = DefaultFontSizes[EnumsHelper.FontSizeFieldName.Subtitle] * factor;

            // The axis labels and the axis title get the same size, which overwrites any separate
            // title size.
            AxisX.FontSize = AxisX.TitleFontSize = DefaultFontSizes[EnumsHelper.FontSizeFieldName.AxisX] * factor;
            AxisY.FontSize = AxisY.TitleFontSize = DefaultFontSizes[EnumsHelper.FontSizeFieldName.AxisY] * factor;
        }

        public void RefreshViewStyle(EnumsHelper.ViewStyle viewStyle)
        {
            // None means no change, as in RefreshFontSize.
            if (viewStyle == EnumsHelper.ViewStyle.None)
            {
                return;
            }

            Settings.PlotViewStyle = viewStyle;

            bool isMonochrome = Settings.PlotViewStyle == EnumsHelper.ViewStyle.Monochrome;
            PlotModel model = MainPlotView.Model;
            for (int i = 0; i < model.Series.Count; i++)
            {
                // Colors are chosen by position with the same cycle RenderData uses, so each
                // series gets its original color back when leaving monochrome.
                OxyColor color = Constants.Colors[i % Constants.Colors.Count];
                // The series kind is tested on the whole model and then each series is cast to
                // that kind. ChangeLocalPlotStyle converts every series alike, which keeps the
                // model to one kind.
                if (HelperMethods.IsLineSeries(model))
                {
                    LineSeries lineSeries = (LineSeries)model.Series[i];
                    if (lineSeries != null)
                    {
                        // Monochrome draws every line and every marker fill in white.
                        lineSeries.Color = isMonochrome ? OxyColors.White : color;
                        lineSeries.MarkerFill = isMonochrome ? OxyColors.White : color;
                    }
                }
                else if (HelperMethods.IsScatterSeries(model))
                {
                    ScatterSeries scatterSeries = (ScatterSeries)model.Series[i];
                    if (scatterSeries != null)
                    {
                        scatterSeries.MarkerFill = isMonochrome ? OxyColors.White : color;
                    }
                }
            }

            // Passing false redraws without re-reading the series points, since only colors
            // changed.
            MainPlotView.Model.InvalidatePlot(false);
        }

        public void RefreshLocalGridLines(EnumsHelper.GridLines gridLines)
        {
            Settings.PlotGridLines = gridLines;
            switch (gridLines)
            {
                case EnumsHelper.GridLines.Both:
                    // Grid lines are hidden by drawing them in the same gray as the default plot
                    // area background set in RenderData, not by removing them.
                    AxisX.MajorGridlineColor = Constants.colorLightGray;
                    AxisY.MajorGridlineColor = Constants.colorLightGray;
                    break;
                case EnumsHelper.GridLines.X:
                    AxisX.MajorGridlineColor = Constants.colorLightGray;
                    AxisY.MajorGridlineColor = Constants.colorGray;
                    break;
                case EnumsHelper.GridLines.Y:
                    AxisX.MajorGridlineColor = Constants.colorGray;
                    AxisY.MajorGridlineColor = Constants.colorLightGray;
                    break;
                case EnumsHelper.GridLines.None:
                    AxisX.MajorGridlineColor = Constants.colorGray;
                    AxisY.MajorGridlineColor = Constants.colorGray;
                    break;
                default:
                    break;
            }

            MainPlotView.Model.InvalidatePlot(true);
        }

        private void CalculateAxisYBounds(AbstractPlotData data)
        {
            // The Y values of every signal are pooled so that one range covers all series.
            List<double> yVals = new List<double>();
            foreach (KeyValuePair<string, KeyValuePair<List<double>, List<double>>> kvp in data.ParsedData)
            {
                yVals.AddRange(kvp.Value.Value);
            }
            // Min and Max throw an InvalidOperationException when no series has any Y values.
            double minValue = yVals.Min();
            double maxValue = yVals.Max();

            // The bounds snap outwards to powers of ten for the logarithmic axis, so markers at
            // the extremes are not cut off at the edges.
            AxisYMin = CalculateLogLowerLimit(minValue);
            AxisYMax = CalculateLogUpperLimit(maxValue);
        }

        protected void AddSignalToPlotModel(PlotModel model, List<double> xValues, List<double> yValues, string title, OxyColor color, MarkerType markerType)
        {
            // Monochrome is read from Settings, so a view style chosen before rendering also
            // applies to new series.
            bool isMonochrome = Settings.PlotViewStyle == EnumsHelper.ViewStyle.Monochrome;
            var series = new LineSeries
            {
                Title = title,
                Color = isMonochrome ? OxyColors.White : color,
                MarkerType = markerType,
                MarkerSize = 4,
                MarkerStroke = isMonochrome ? OxyColors.White : color,
                MarkerFill = isMonochrome ? OxyColors.White : color,
                StrokeThickness = 2
            };
            // Points are paired by index and the count comes from xValues, so yValues needs at
            // least as many entries or the indexer throws ArgumentOutOfRangeException.
            for (int i = 0; i < xValues.Count; i++)
            {
                series.Points.Add(new DataPoint(xValues[i], yValues[i]));
            }

            model.Series.Add(series);
        }

        private double CalculateLogLowerLimit(double minValue)
        {
            // Finds the first power of ten, starting at 10^-10, that reaches minValue, then steps
            // one power down and shrinks the result by 1%. For example, 0.5 stops at 10^0, steps
            // down to 10^-1 and returns 0.099. Values at or below 10^-10 give 10^-11 × 0.99.
            int i = -10;
            double result = Math.Pow(10, i);
            while (result < minValue)
            {
                i += 1;
                result = Math.Pow(10, i);
            }
            i -= 1;
            return Math.Pow(10, i) * 0.99;
        }

        public void ChangeLocalPlotStyle(EnumsHelper.PlotStyle plotStyle)
        {
            Settings.PlotDrawStyle = plotStyle;
            // Marker size 4 matches AddSignalToPlotModel, and size 0 hides the markers when
            // MarkDataPoints is off.
            int markerSize = 4;
            if (!Settings.MarkDataPoints)
            {
                markerSize = 0;
            }

            PlotModel model = MainPlotView.Model;
            int i = 0;
            bool isMonochrome = Settings.PlotViewStyle == EnumsHelper.ViewStyle.Monochrome;
            switch (plotStyle)
            {
                case EnumsHelper.PlotStyle.Area:
                    // ToList takes a snapshot because the loop removes and appends series. Each
                    // old series is removed and its replacement appended, so afterwards the new
                    // series keep the original order and i matches each one's original position.
                    foreach (Series series in model.Series.ToList())
                    {
                        OxyColor color = isMonochrome ? OxyColors.White : Constants.Colors[i % Constants.Colors.Count];
                        AreaSeries areaSeries = new AreaSeries()
                        {
                            Title = series.Title,
                            Color = isMonochrome ? OxyColors.White : OxyColor.FromRgb(105, 115, 110),
                            MarkerType = Markers[i % Markers.Count],
                            MarkerSize = markerSize,
                            MarkerStroke = color,
                            MarkerFill = color,
                            Fill = OxyColor.FromArgb(77, 105, 115, 110),
                            StrokeThickness = 2
                        };

                        // Points are copied from whatever series type was there before, so styles
                        // can be switched back and forth without losing data. AreaSeries is tested
                        // first because it derives from LineSeries in OxyPlot, and scatter points
                        // keep only X and Y.
                        if (series is AreaSeries areaSeries1)
                        {
                            for (int j = 0; j < areaSeries1.Points.Count; j++)
                            {
                                areaSeries.Points.Add(areaSeries1.Points[j]);
                            }
                        }
                        else if (series is LineSeries lineSeries)
                        {
                            foreach (DataPoint point in lineSeries.Points)
                            {
                                areaSeries.Points.Add(point);
                            }
                        }
                        else if (series is ScatterSeries scatterSeries)
                        {
                            foreach (ScatterPoint point in scatterSeries.Points)
                            {
                                areaSeries.Points.Add(new DataPoint(point.X, point.Y));
                            }
                        }

                        model.Series.Remove(series);
                        model.Series.Add(areaSeries);
                        i++;
                    }
                    break;
                // The Line and PointsLine cases build the same LineSeries, and only the recorded
                // Settings value differs.
                case EnumsHelper.PlotStyle.Line:
                    foreach (Series series in model.Series.ToList())
                    {
                        OxyColor color = isMonochrome ? OxyColors.White : Constants.Colors[i % Constants.Colors.Count];
                        LineSeries lineSeries = new LineSeries()
                        {
                            Title = series.Title,
                            Color = color,
                            MarkerType = Markers[i % Markers.Count],
                            MarkerSize = markerSize,
                            MarkerStroke = color,
                            MarkerFill = color,
                            StrokeThickness = 2
                        };

                        if (series is AreaSeries areaSeries)
                        {
                            for (int j = 0; j < areaSeries.Points.Count; j++)
                            {
                                lineSeries.Points.Add(areaSeries.Points[j]);
                            }
                        }
                        else if (series is LineSeries lineSeries1)
                        {
                            foreach (DataPoint point in lineSeries1.Points)
                            {
                                lineSeries.Points.Add(point);
                            }
                        }
                        else if (series is ScatterSeries scatterSeries)
                        {
                            foreach (ScatterPoint point in scatterSeries.Points)
                            {
                                lineSeries.Points.Add(new DataPoint(point.X, point.Y));
                            }
                        }

                        model.Series.Remove(series);
                        model.Series.Add(lineSeries);
                        i++;
                    }
                    break;
                case EnumsHelper.PlotStyle.Points:
                    foreach (Series series in model.Series.ToList())
                    {
                        OxyColor color = isMonochrome ? OxyColors.White : Constants.Colors[i % Constants.Colors.Count];
                        // A ScatterSeries draws markers only, so it takes no line color or stroke
                        // thickness.
                        ScatterSeries scatterSeries = new ScatterSeries()
                        {
                            Title = series.Title,
                            MarkerType = Markers[i % Markers.Count],
                            MarkerSize = markerSize,
                            MarkerStroke = color,
                            MarkerFill = color
                        };

                        if (series is AreaSeries areaSeries)
                        {
                            for (int j = 0; j < areaSeries.Points.Count; j++)
                            {
                                scatterSeries.Points.Add(new ScatterPoint(areaSeries.Points[j].X, areaSeries.Points[j].Y));
                            }
                        }
                        else if (series is LineSeries lineSeries)
                        {
                            foreach (DataPoint point in lineSeries.Points)
                            {
                                scatterSeries.Points.Add(new ScatterPoint(point.X, point.Y));
                            }
                        }
                        else if (series is ScatterSeries scatterSeries1)
                        {
                            foreach (ScatterPoint point in scatterSeries1.Points)
                            {
                                scatterSeries.Points.Add(new ScatterPoint(point.X, point.Y));
                            }
                        }

                        model.Series.Remove(series);
                        model.Series.Add(scatterSeries);
                        i++;
                    }
                    break;
                case EnumsHelper.PlotStyle.PointsLine:
                    foreach (Series series in model.Series.ToList())
                    {
                        OxyColor color = isMonochrome ? OxyColors.White : Constants.Colors[i % Constants.Colors.Count];
                        LineSeries lineSeries = new LineSeries()
                        {
                            Title = series.Title,
                            Color = color,
                            MarkerType = Markers[i % Markers.Count],
                            MarkerSize = markerSize,
                            MarkerStroke = color,
                            MarkerFill = color,
                            StrokeThickness = 2
                        };

                        if (series is AreaSeries areaSeries)
                        {
                            for (int j = 0; j < areaSeries.Points.Count; j++)
                            {
                                lineSeries.Points.Add(areaSeries.Points[j]);
                            }
                        }
                        else if (series is LineSeries lineSeries1)
                        {
                            foreach (DataPoint point in lineSeries1.Points)
                            {
                                lineSeries.Points.Add(point);
                            }
                        }
                        else if (series is ScatterSeries scatterSeries)
                        {
                            foreach (ScatterPoint point in scatterSeries.Points)
                            {
                                lineSeries.Points.Add(new DataPoint(point.X, point.Y));
                            }
                        }

                        model.Series.Remove(series);
                        model.Series.Add(lineSeries);
                        i++;
                    }
                    break;
                // Any other style leaves the series as they are, but the style is still recorded
                // in Settings and the plot is redrawn.
                default:
                    break;
            }

            model.InvalidatePlot(true);
        }

        private double CalculateLogUpperLimit(double maxValue)
        {
            // Finds the first power of ten, from 10^-10 upwards, that is at least maxValue, then
            // caps it at 180. For example, 35 gives 100, 100 gives 100, and 150 gives 1000, which
            // is capped to 180.
            int i = -10;
            double result = Math.Pow(10, i);
            while (result < maxValue)
            {
                i += 1;
                result = Math.Pow(10, i);
            }
            return result > 180 ? 180 : result;
        }

        public void ChangeMarkDataPoints(bool shouldMark)
        {
            Settings.MarkDataPoints = shouldMark;
            PlotModel model = MainPlotView.Model;

            int i = 0;
            foreach (Series series in model.Series)
            {
                // Matches LineSeries and its subclasses, AreaSeries included. Scatter series are
                // skipped and not counted, so i numbers only the matched series when picking
                // marker shapes.
                if (series is LineSeries lineSeries)
                {
                    // Turning markers back on restores each shape by position but leaves
                    // MarkerSize as it was.
                    if (shouldMark)
                    {
                        lineSeries.MarkerType = Markers[i % Markers.Count];
                    }
                    else
                    {
                        lineSeries.MarkerType = MarkerType.None;
                    }
                    i++;
                }
            }

            model.InvalidatePlot(true);
        }

        public void ChangePlotWindowState(bool isMaximized)
        {
            // Maximized removes the border entirely, and restoring brings back the single border.
            if (isMaximized)
            {
                this.WindowState = WindowState.Maximized;
                this.WindowStyle = WindowStyle.None;
            }
            else
            {
                this.WindowState = WindowState.Normal;
                this.WindowStyle = WindowStyle.SingleBorderWindow;
            }
        }

        public void SubsetsToGraph(List<string> selectedKeys)
        {
            // The caller's list is stored by reference. LegendChanged clears and refills
            // Settings.SelectedFrequencies after each model update, so that same list ends up
            // holding the visible titles.
            Settings.SelectedFrequencies = selectedKeys;
            foreach (Series series in MainPlotView.Model.Series)
            {
                // An empty selection shows every series. Otherwise only series whose title is in
                // the list stay visible, so ["A"] hides every series not titled "A".
                series.IsVisible = (selectedKeys.Count == 0) || (selectedKeys.Count > 0 && selectedKeys.Contains(series.Title));
            }
            MainPlotView.InvalidatePlot(true);
        }

        public void ChangeLocalFontColors(Dictionary<EnumsHelper.FontColors, string> fontColors)
        {
            // Colors are ignored entirely in monochrome, and nothing is stored or redrawn for an
            // empty table.
            if (Settings.PlotViewStyle == EnumsHelper.ViewStyle.Monochrome || fontColors.Count == 0)
            {
                return;
            }

            PlotModel plotModel = MainPlotView.Model;
            foreach (KeyValuePair<EnumsHelper.FontColors, string> kvp in fontColors)
            {
                // Empty values are skipped. The others are saved to Settings before OxyColor.Parse
                // reads them.
                if (!string.IsNullOrEmpty(kvp.Value))
                {
                    Settings.PlotColors[kvp.Key] = kvp.Value;
                    OxyColor color = OxyColor.Parse(kvp.Value);
                    switch (kvp.Key)
                    {
                        case EnumsHelper.FontColors.DeskForeground:
                            plotModel.TextColor = color;
                            break;
                        case EnumsHelper.FontColors.DeskBackground:
                            plotModel.Background = color;
                            break;
                        case EnumsHelper.FontColors.ShadowColor:
                            // White leaves the current border untouched. Any other color becomes a
                            // 5-unit border around the plot area at alpha 77 of 255.
                            if (color != Constants.colorWhite)
                            {
                                plotModel.PlotAreaBorderColor = OxyColor.FromArgb(77, color.R, color.G, color.B);
                                plotModel.PlotAreaBorderThickness = new OxyThickness(5);
                            }
                            break;
                        // Only minor grid lines and tick lines follow this color, while major grid
                        // lines stay under RefreshLocalGridLines.
                        case EnumsHelper.FontColors.GraphForeground:
                            AxisX.MinorGridlineColor = color;
                            AxisX.TicklineColor = color;
                            AxisX.MinorTicklineColor = color;
                            AxisY.MinorGridlineColor = color;
                            AxisY.TicklineColor = color;
                            AxisY.MinorTicklineColor = color;
                            break;
                        case EnumsHelper.FontColors.GraphBackground:
                            plotModel.PlotAreaBackground = color;
                            break;
                        default:
                            break;
                    }
                }
            }

            plotModel.InvalidatePlot(true);
        }

        private void ChangeAllPlotFonts(string font)
        {
            // Applies one font family to the legend, both axes and both titles, and records it in
            // Settings. RenderData calls it with "Tahoma".
            if (string.IsNullOrEmpty(font))
            {
                return;
            }

            PlotModel plotModel = MainPlotView.Model;
            ChangeOthersFont(font);
            plotModel.TitleFont = plotModel.SubtitleFont = font;
            Settings.MainTitleFont = Settings.SubTitleFont = font;
        }

        private void ChangeOthersFont(string font)
        {
            if (string.IsNullOrEmpty(font))
            {
                return;
            }

            // Needs at least one legend on the model, which CreateAxes adds.
            MainPlotView.Model.Legends.ElementAt(0).LegendFont = font;
            AxisX.Font = AxisX.TitleFont = font;
            AxisY.Font = AxisY.TitleFont = font;
            Settings.OthersFont = font;
        }

        public void ChangeLocalFontProperties(string mainTitleFont, string subtitleFont, string otherFont, Dictionary<EnumsHelper.FontStyleLabels, bool> fontStyles)
        {
            PlotModel plotModel = MainPlotView.Model;

            if (!string.IsNullOrEmpty(otherFont))
            {
                string fullOtherFont = otherFont;
                // Style words are appended to the family name, so "Tahoma" with bold and italic
                // set becomes "Tahoma Bold Italic". A flag is looked up only when its font name is
                // non-empty, but then its key must be present or the lookup throws
                // KeyNotFoundException.
                if (fontStyles[EnumsHelper.FontStyleLabels.OthersBold])
                {
                    fullOtherFont += " Bold";
                }
                if (fontStyles[EnumsHelper.FontStyleLabels.OthersItalic])
                {
                    fullOtherFont += " Italic";
                }

                ChangeOthersFont(fullOtherFont);
            }

            if (!string.IsNullOrEmpty(mainTitleFont))
            {
                string fullMainTitleFont = mainTitleFont;
                if (fontStyles[EnumsHelper.FontStyleLabels.MainTitleBold])
                {
                    fullMainTitleFont += " Bold";
                }
                if (fontStyles[EnumsHelper.FontStyleLabels.MainTitleItalic])
                {
                    fullMainTitleFont += " Italic";
                }
                Settings.MainTitleFont = fullMainTitleFont;
                plotModel.TitleFont = fullMainTitleFont;
            }

            if (!string.IsNullOrEmpty(subtitleFont))
            {
                string fullSubtitleFont = subtitleFont;
                if (fontStyles[EnumsHelper.FontStyleLabels.SubtitleBold])
                {
                    fullSubtitleFont += " Bold";
                }
                if (fontStyles[EnumsHelper.FontStyleLabels.SubtitleItalic])
                {
                    fullSubtitleFont += " Italic";
                }
                Settings.SubTitleFont = fullSubtitleFont;
                plotModel.SubtitleFont = fullSubtitleFont;
            }

            // The table is stored by reference, even when all three font names were empty.
            Settings.PlotFontStyles = fontStyles;
            MainPlotView.InvalidatePlot(true);
        }

        public void RefreshPlotView(string mainTitle, string subtitle)
        {
            // Changes only the current titles. OriginalMainTitle and OriginalSubtitle stay as they
            // were, so the next RenderData restores them.
            MainPlotView.Model.Title = mainTitle;
            MainPlotView.Model.Subtitle = subtitle;

            Settings.MainTitle = mainTitle;
            Settings.Subtitle = subtitle;
        }

        public IntPtr GetPlotHandle()
        {
            // The handle is IntPtr.Zero until the native window has been created.
            return new WindowInteropHelper(this).Handle;
        }

        private void OnDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A new customization window is created only when none exists or Activate does not
            // return true, and the new one is owned by this plot window.
            if (uncertaintyCustomization?.Activate() != true)
            {
                uncertaintyCustomization = new UncertaintyCustomization(this);
                uncertaintyCustomization.Owner = this;
            }
            uncertaintyCustomization.Show();
        }

        public void AddUncertaintiesToSubsetsGraph(PlotModel plotModel, ref List<string> uncertaintiesList)
        {
            // Only LineSeries and subclasses such as AreaSeries contribute, and scatter series add
            // nothing. Points are appended as DataPoint.ToString text in series and point order,
            // and the list is added to, never cleared.
            foreach (Series series in plotModel.Series)
            {
                if (series is LineSeries lineSeries)
                {
                    foreach (DataPoint point in lineSeries.Points)
                    {
                        uncertaintiesList.Add(point.ToString());
                    }
                }
            }
        }
    }
}
