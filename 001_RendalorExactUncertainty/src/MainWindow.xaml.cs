using OxyPlot.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using System.IO;
using static Rendalor.ExactUncertainty.EnumsHelper;

namespace Rendalor.ExactUncertainty
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stores all of the dielectric data.
        /// </summary>
        public static List<Dielectric> DielectricCollection = new List<Dielectric>();
        /// <summary>
        /// Stores all of the connector types.
        /// </summary>
        public static List<Connector> ConnectorCollection = new List<Connector>();
        /// <summary>
        /// Stores all of the Calibration types.
        /// </summary>
        public static List<Calibration> CalibrationCollection = new List<Calibration>();
        /// <summary>
        /// Stores all of the VNA information
        /// </summary>
        public static List<VNA> VNACollection = new List<VNA>();
        /// <summary>
        /// Stores all of the opened usable plot windows.
        /// </summary>
        public static List<PlotWindow> PlotsCollection = new List<PlotWindow>();
        /// <summary>
        /// Stores a pointer to the reference of the model menu.
        /// </summary>
        public static UncertaintyModel ModelWindowInstance;
        /// <summary>
        /// Stores a pointer to the reference of the configuration menu.
        /// </summary>
        public static ConfigurationWindow ConfigurationWindowInstance;
        /// <summary>
        /// Singleton member for Config
        /// </summary>
        private static Config config;
        /// <summary>
        /// Singleton member for Model
        /// </summary>
        private static Model model;
        /// <summary>
        /// Sets if a new plot should replace existing plots.
        /// </summary>
        public static bool IsReplacePlotsChecked;

        /// <summary>
        /// Stores the normalized height of the menu tab bar and Windows title bar
        /// </summary>
        public static double MenuAndTitleBarsHeight;
        /// <summary>
        /// Stores the scaling factor of the Windows display
        /// </summary>
        public static Point WindowsScalingFactor;
       
        /// <summary>
        /// Stored in device-independent units, already divided by WindowsScalingFactor. Locked plot
        /// windows are positioned from these values.
        /// </summary>
        private Point currentPos;
        private Point currentSize;

        /// <summary>
        /// Access to the instantiated MainWindow.
        /// </summary>
        public static MainWindow Instance { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // config and model must exist before LoadAppData, because ReadConfiguration and
            // ReadModel fill these instances.
            config = new Config();

            model = new Model();

            this.LoadAppData();

            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;

            // Reads non-public static properties of SystemParameters by reflection. If either
            // property is absent, GetValue on the null PropertyInfo throws.
            PropertyInfo dpiX = typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static);
            PropertyInfo dpi = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);

            int dpiXValue = (int)dpiX.GetValue(null, null);
            int dpiValue = (int)dpi.GetValue(null, null);

            // WPF units are 1/96 inch, so dividing by 96 gives the scale per axis. For example,
            // 144 DPI gives 1.5 and 120 DPI gives 1.25.
            WindowsScalingFactor = new Point(dpiXValue / 96.0, dpiValue / 96.0);

            currentPos = new Point();
            currentSize = new Point();

            // The menu item has IsCheckable="False", so its check mark and this flag are both set
            // by code and must be kept in step.
            IsReplacePlotsChecked = true;
            this.replacePlotsMenuItem.IsChecked = true;
            
            this.Title += " " + Version.GetVersion(false);

            IndicatorBorder.Visibility = Visibility.Hidden;
            // The native handle only exists once the window is shown, so the message hook is
            // attached on Loaded and not in the constructor.
            this.Loaded += (obj, args) =>
            {
                HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(WndProc);
            };

            // Set last, so other code never sees a partially built MainWindow through Instance.
            Instance = this;
        }

        /// <summary>
        /// Method that loads and sets the data from the 3 necessary files: uncertainty.unc, config.cfg and model.mdl.
        /// </summary>
        private void LoadAppData()
        {
            // All three data files are expected next to the executable, not in the working
            // directory.
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;
            string uncertaintyFilePath = Path.Combine(currentPath, "uncertainty.unc");
            string configFilePath = Path.Combine(currentPath, "config.cfg");
            string modelFilePath = Path.Combine(currentPath, "model.mdl");

            InputDataReader uncertaintyData = new InputDataReader(uncertaintyFilePath, configFilePath, modelFilePath);
            uncertaintyData.ReadUncertaintyData();
            uncertaintyData.ReadConfiguration(config);
            uncertaintyData.ReadModel(model);
        }

        public Point GetPosition()
        {
            return this.currentPos;
        }

        public Point GetSize()
        {
            return this.currentSize;
        }

        /// <summary>
        /// The central config singleton
        /// </summary>
        /// <returns>The current Configuration</returns>
        public static Config GetConfig()
        {
            return config;
        }

        /// <summary>
        /// The central model singleton
        /// </summary>
        /// <returns>The current Model</returns>
        public static Model GetModel()
        {
            return model;
        }

        /// <summary>
        /// Begins the window collision check logic for the primary window.
        /// </summary>
        /// <param name="initiator">The <see cref="PlotWindow"/> that initiated it.</param>
        public void BeginWindowCollisionCheck(PlotWindow initiator)
        {
            IndicatorBorder.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Changes the opacity of the indicator border depending on if the primary and referenced windows are colliding or not.
        /// </summary>
        /// <param name="isInside">Whether the two <see cref="PlotWindow"/> are colliding on drop.</param>
        public void UpdateWindowCollisionLogic(bool isInside)
        {
            IndicatorBorder.Opacity = isInside ? 1.0 : 0.5;
        }

        /// <summary>
        /// Ends the window collision check logic for the main window.
        /// </summary>
        public void EndWindowCollisionCheck()
        {
            IndicatorBorder.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// In order for the movement tracking features to work a Windows <see cref="Window"/> must have it's native message directed to this function. <br/><br/>
        ///
        /// When the window enters a move or resize, the locked <see cref="PlotWindow"/> are hidden.
        ///
        /// When the move or resize ends, the locked <see cref="PlotWindow"/> are shown again.
        ///
        /// WindowPosChanged stores the new position and size of the <see cref="Window"/> and moves the locked <see cref="PlotWindow"/> with it.
        /// </summary>
        /// <param name="hwnd">Pointer to our current hwnd</param>
        /// <param name="msg">The message being pumped into the function</param>
        /// <param name="wParam">Aux param 1</param>
        /// <param name="lParam">Aux param 2</param>
        /// <param name="handled">Has the message been hijacked by this function?</param>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // The message hook never sets handled and always returns zero, so every message still
            // reaches WPF's own processing.
            switch (msg)
            {
                case Constants.WM_ENTERSIZEMOVE:
                    // Hides the locked plot windows while the main window is dragged or resized.
                    OnMovementEntry(false, null);
                    break;
                case Constants.WM_EXITSIZEMOVE:
                    // Shows them again once the drag or resize finishes.
                    OnMovementEntry(true, null);
                    break;
                case 0x0047:
                    // lParam carries a WINDOWPOS in physical pixels. Dividing by the scaling
                    // factor converts it to WPF units, e.g. x = 300 at 1.5 becomes 200.
                    var wp = (WinApiUtils.WINDOWPOS)Marshal.PtrToStructure(lParam, typeof(WinApiUtils.WINDOWPOS));
                    this.currentPos.X = wp.x/WindowsScalingFactor.X;
                    this.currentPos.Y = wp.y/WindowsScalingFactor.Y;
                    this.currentSize.X = wp.cx/WindowsScalingFactor.X;
                    this.currentSize.Y = wp.cy/WindowsScalingFactor.Y;
                    UpdateChildrenWindows(this.currentPos, this.currentSize);
                    break;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Called if this <see cref="Window"/> is moving, hides or shows all <see cref="PlotWindow"/> that are <see cref="PlotWindow.MovementLocked"/>, except the initiator.
        /// </summary>
        /// <param name="end">Whether movement is beginning or ending.</param>
        /// <param name="initiator">A <see cref="PlotWindow"/> that is left untouched.</param>
        public void OnMovementEntry(bool end, PlotWindow initiator = null)
        {
            foreach (PlotWindow win in MainWindow.PlotsCollection)
            {
                // Equals(null) is false for every window, so a null initiator leaves no window
                // out.
                if (!win.Equals(initiator) && win.MovementLocked)
                {
                    if (!end)
                    {
                        win.Hide();
                    }
                    else
                    {
                        win.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Called during movement, advises all <see cref="PlotWindow"/> that are <see cref="PlotWindow.MovementLocked"/> to move with this <see cref="Window"/>.
        /// </summary>
        public void UpdateChildrenWindows()
        {
            UpdateChildrenWindows(currentPos, currentSize);
        }

        /// <summary>
        /// Called during movement, advises all <see cref="PlotWindow"/> that are <see cref="PlotWindow.MovementLocked"/> to move with this <see cref="Window"/> relative to a custom specified position.
        /// </summary>
        /// <param name="pos">A Point that specifies the position to offset the <see cref="PlotWindow"/> from.</param>
        /// <param name="size">A Point that specifies the size to scale the <see cref="PlotWindow"/> from.</param>
        public void UpdateChildrenWindows(Point pos, Point size)
        {
            // Only Normal-state windows are laid out. Minimized or maximized windows neither move
            // nor take a tile slot.
            List<PlotWindow> lockedPlots = new List<PlotWindow>();
            foreach (PlotWindow win in MainWindow.PlotsCollection)
            {
                if (win.WindowState == WindowState.Normal && win.MovementLocked)
                    lockedPlots.Add(win);
            }

            // With up to two locked plots, each spans the full width and they stack as top and
            // bottom halves. With three or more, the area becomes a 2x2 grid.
            bool multiCollectionPosChanged = lockedPlots.Count > 2 ? true : false;

            int collectionIndex = 0;
            // Leaves a 5-unit margin on every side and skips the menu and title bars.
            Point windowPos = new Point(pos.X + 5.0, pos.Y + 5.0 + MainWindow.MenuAndTitleBarsHeight);
            // Example: pos (100,50), size (1024,768) and a bar height of 40 give an origin of
            // (105,95) and an area of 1014x718. Each grid tile is then 507x359.
            Point windowSize = new Point(size.X - 10.0, size.Y - 10.0 - MainWindow.MenuAndTitleBarsHeight);

            if (windowSize.X <= 0.0 || windowSize.Y <= 0.0)
            {
                return; // possible to have a negative width or height if the MainWindow is too small, thus no need to move the PlotWindow
            }

            foreach (PlotWindow win in lockedPlots)
            {
                // The index fills the grid column by column: 0 is top-left, 1 bottom-left, 2
                // top-right, 3 bottom-right. Index 4 wraps back onto tile 0 and overlaps it.
                win.Left = windowPos.X + (multiCollectionPosChanged && (collectionIndex % 4 == 3 || collectionIndex % 4 == 2) ? windowSize.X / 2 : 0);
                win.Top = windowPos.Y + (collectionIndex % 2 == 1 ? windowSize.Y / 2 : 0);
                win.Width = multiCollectionPosChanged ? windowSize.X / 2 : windowSize.X;
                // Height is always half the area, so a single locked plot covers only the top
                // half.
                win.Height = windowSize.Y / 2;
                collectionIndex++;
            }
        }

        /// <summary>
        /// Computes the height of the menu and title bars on window load and opens the configuration window.
        /// </summary>
        private void LoadWindow(object sender, RoutedEventArgs e)
        {
            double menuItemMargin = 7;
            // Measured once after layout, when menuBar.ActualHeight has its real value. The extra
            // 7 accounts for menu margins.
            MenuAndTitleBarsHeight = menuBar.ActualHeight + SystemParameters.CaptionHeight + menuItemMargin;
            // The configuration window opens on startup and is owned by this window.
            ConfigurationWindowInstance = new ConfigurationWindow();
            ConfigurationWindowInstance.Owner = this;
            ConfigurationWindowInstance.Show();
        }

        /// <summary>
        /// Opens the Model window.
        /// </summary>
        private void OnClickModelMenuItem(object sender, RoutedEventArgs e)
        {
            // Reuses the single model window and only creates one when none is stored.
            if (ModelWindowInstance != null)
            {
                ModelWindowInstance.Visibility = Visibility.Visible;
            }
            else if (ModelWindowInstance == null)
            {
                ModelWindowInstance = new UncertaintyModel();
                ModelWindowInstance.Owner = this;
                ModelWindowInstance.Show();
            }

            // If the stored window can no longer be activated, the reference is dropped and the
            // handler runs again, which builds a fresh window.
            if (!ModelWindowInstance.Activate())
            {
                ModelWindowInstance = null;
                this.OnClickModelMenuItem(sender, e);
            }
        }

        /// <summary>
        /// Disables any opened window's input before showing the <see cref="SaveFileDialog"/>. It reenables the window's input after the dialog closes.
        /// </summary>
        /// <param name="fileType">The extension of the desired file.</param>
        /// <returns>The full path of the <see cref="SaveFileDialog"/>, or some falsey value</returns>
        private string GetFilePathForSaveFileDialog(EnumsHelper.FileType fileType)
        {
            // Records each window's IsEnabled state, then disables every application window
            // through user32. Clicks cannot reach them while the dialog is open.
            List<bool> isEnabled = new List<bool>();
            foreach (Window window in Application.Current.Windows)
            {
                isEnabled.Add(window.IsEnabled);
                EnableWindow(new WindowInteropHelper(window).Handle, false);
            }

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = HelperMethods.GetFilterFileDialog(fileType);
            fileDialog.InitialDirectory = "C:\\";
            fileDialog.ShowDialog();

            int match = 0;
            // States are restored by position, so this assumes Application.Current.Windows lists
            // the same windows in the same order as before the dialog.
            foreach (Window window in Application.Current.Windows)
            {
                EnableWindow(new WindowInteropHelper(window).Handle, isEnabled[match]);
                match++;
            }

            // SaveFileDialog leaves FileName empty when cancelled, and callers test for that.
            return fileDialog.FileName;
        }

        private string GetFilePathForOpenFileDialog(EnumsHelper.FileType fileType)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = HelperMethods.GetFilterFileDialog(fileType);
            fileDialog.InitialDirectory = "C:\\";
            fileDialog.ShowDialog();

            // Empty when cancelled. The recall handlers only read the file when the path contains
            // the expected extension.
            return fileDialog.FileName;
        }

        /// <summary>
        /// Opens the Configuration window.
        /// </summary>
        private void OnClickConfigMenuItem(object sender, RoutedEventArgs e)
        {
            // Same single-instance reuse and re-create-on-failure logic as the model window.
            if (ConfigurationWindowInstance != null)
            {
                ConfigurationWindowInstance.Visibility = Visibility.Visible;
            }
            else if (ConfigurationWindowInstance == null)
            {
                ConfigurationWindowInstance = new ConfigurationWindow();
                ConfigurationWindowInstance.Owner = this;
                ConfigurationWindowInstance.Show();
            }

            if (!ConfigurationWindowInstance.Activate())
            {
                ConfigurationWindowInstance = null;
                this.OnClickConfigMenuItem(sender, e);
            }
            
        }

        private void OnClickRecallConfigMenuItem(object sender, RoutedEventArgs e)
        {
            string configFilePath = this.GetFilePathForOpenFileDialog(EnumsHelper.FileType.Configuration);

            if (configFilePath.Contains(".cfg"))
            {
                HelperMethods.ReadConfigurationFile(configFilePath);
            }

            // Runs whether or not a file was read, so it acts on the configuration as it stands
            // after the dialog.
            if (config.Dut.Is4PortEnabled)
            {
                VNA info = VNA.FindVNAInfo(config.VNAModel);
                ConfigurationWindowInstance?.Change4PortModeCheckBox(info);
            }
        }

        private void OnClickSaveConfigMenuItem(object sender, RoutedEventArgs e)
        {
            string configFilePath = this.GetFilePathForSaveFileDialog(EnumsHelper.FileType.Configuration);
            if (string.IsNullOrEmpty(configFilePath))
            {
                return;
            }

            HelperMethods.WriteConfigurationFile(configFilePath);
        }

        private void OnClickSaveModelMenuItem(object sender, RoutedEventArgs e)
        {
            string modelFilePath = this.GetFilePathForSaveFileDialog(EnumsHelper.FileType.Model);
            if (string.IsNullOrEmpty(modelFilePath))
            {
                return;
            }

            HelperMethods.WriteModelFile(modelFilePath);
        }

        private void OnClickRecallModelMenuItem(object sender, RoutedEventArgs e)
        {
            string modelFilePath = this.GetFilePathForOpenFileDialog(EnumsHelper.FileType.Model);

            if (modelFilePath.Contains(".mdl"))
            {
                HelperMethods.ReadModelFile(modelFilePath);
            }

            if (model.Dut.Is4PortEnabled)
            {
                VNA info = VNA.FindVNAInfo(config.VNAModel);
                ConfigurationWindowInstance?.Change4PortModeCheckBox(info);
            }
        }

        public static void SavePlot(PlotView plotView, string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            OxyPlot.PlotModel plotModel = plotView.Model;
            if (plotModel == null)
                return;

            // The PNG matches the plot's on-screen size in WPF units, truncated to whole numbers.
            int width = (int) plotView.ActualWidth;
            int height = (int) plotView.ActualHeight;

            PngExporter pngExporter = new PngExporter { Width = width, Height = height };
            using (var fileStream = System.IO.File.Create(filePath))
            {
                pngExporter.Export(plotModel, fileStream);
            }
        }

        public void OnClickSavePlotsMenuItem(object sender, RoutedEventArgs e)
        {

            if (PlotsCollection == null || PlotsCollection.Count == 0)
            {
                MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.SavePlotsError], "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // One save dialog is shown per drawn, visible plot. Cancelling a dialog skips only
            // that plot.
            foreach (PlotWindow plot in PlotsCollection)
            {
                if (plot != null && plot.IsPlotDrawn && plot.IsVisible)
                {
                    string filePath = GetFilePathForSaveFileDialog(EnumsHelper.FileType.Bitmap);
                    SavePlot(plot.MainPlotView, filePath);
                }
            }
        }

        private void OnClickOutputTabDataMenuItem(object sender, RoutedEventArgs e)
        {
            int plotWindowCount = PlotsCollection.Count;

            if (PlotsCollection == null || plotWindowCount == 0)
            {
                MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.NoOutput], "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            string filePath = GetFilePathForSaveFileDialog(EnumsHelper.FileType.Output);

            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            int localCount = 1;
            // Compares each plot with the one before it. Consecutive plots sharing the same
            // Uncertainty produce one file, and the first plot, with none before it, always
            // writes.
            for (int i = 0; i < plotWindowCount; i++)
            {
                int prev = i - 1;

                Uncertainty current = PlotsCollection[i].CurrentData.ParentUncertainty;
                Uncertainty previous = i > 0 ? PlotsCollection[prev].CurrentData.ParentUncertainty : null;

                if (!current.Equals(previous))
                {
                    // An Uncertainty with no frequencies is reported and skipped. localCount is
                    // not advanced, so suffixes stay consecutive.
                    if (current.NumFreqs == 0)
                    {
                        MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.NoFreqs], "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        bool isDutUncertainty = current.Type == UncertaintyType.ReflectionTransmission;
                        string tempFilePath = filePath;
                        int indexOfDot = tempFilePath.LastIndexOf(".");
                        // Numbered files are made when there are more than 2 windows for plain
                        // uncertainties, or more than 4 for DUT ones. For example, "out.txt"
                        // becomes "out_1.txt", "out_2.txt", and so on. The chosen path must
                        // contain a dot.
                        if ((plotWindowCount > 2 && !isDutUncertainty) || (plotWindowCount > 4 && isDutUncertainty))
                        {
                            tempFilePath = tempFilePath.Insert(indexOfDot, "_" + localCount.ToString());
                        }

                        InputDataWriter uncData = new InputDataWriter(tempFilePath, EnumsHelper.FileType.Uncertainty);

                        if (isDutUncertainty)
                        {
                            uncData.WriteDutUncertaintyData(current);
                        }
                        else
                        {
                            uncData.WriteUncertaintyData(current);
                        }
                        localCount++;
                    }
                }
            }
        }

        private void OnClickExitMenuItem(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the configuration window and then opens the DUT dialog.
        /// </summary>
        private void OnClickConfigDutMenuItem(object sender, RoutedEventArgs e)
        {
            // Makes sure a live configuration window exists before its DUT dialog is opened.
            this.OnClickConfigMenuItem(sender, e);
            ConfigurationWindowInstance.OnClickDutButton(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Loops through and closes all of the available plots.
        /// </summary>
        private void OnClickCloseAllPlotWinMenuItem(object sender, RoutedEventArgs e)
        {
            CloseAllPlots();
        }

        public static void CloseAllPlots()
        {
            // Iterates over a snapshot, so the loop is unaffected if closing a window changes
            // PlotsCollection.
            foreach (PlotWindow plot in new List<PlotWindow>(MainWindow.PlotsCollection))
            {
                plot.Close();
            }
        }

        /// <summary>
        /// Loops through and resizes all of the available plots.
        /// </summary>
        private void OnClickTilePlotWinMenuItem(object sender, RoutedEventArgs e)
        {
            foreach (PlotWindow plot in MainWindow.PlotsCollection)
            {
                // Every plot becomes locked, but only Normal-state windows are moved by the layout
                // pass.
                plot.MovementLocked = true;
            }

            UpdateChildrenWindows();
        }

        /// <summary>
        /// HELP->ABOUT menu item logic. Displays a window containing the program's About information.
        /// </summary>
        private void OnClickHelpMenuItem(object sender, RoutedEventArgs e)
        {
            HelpWindow helpWindow = new HelpWindow();
            helpWindow.Owner = this;
            helpWindow.Show();
        }

        /// <summary>
        /// The item is not auto-checkable, so this handler toggles both the check mark and the
        /// static flag.
        /// </summary>
        private void OnClickReplaceExistingPlotsMenuItem(object sender, RoutedEventArgs e)
        {
            if (replacePlotsMenuItem.IsChecked == true)
            {
                replacePlotsMenuItem.IsChecked = false;
                IsReplacePlotsChecked = false;
                return;
            }

            replacePlotsMenuItem.IsChecked = true;
            IsReplacePlotsChecked = true;
        }

        /// <summary>
        /// Logic for help button
        /// </summary>
        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.Contents);
        }

        /// <summary>
        /// Called when MainWindow is closed, all child windows are killed.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            HelperMethods.ExitHelpSection();
            // Shuts down the whole application, so the configuration, model and plot windows close
            // with the main window.
            System.Windows.Application.Current.Shutdown();
        }

        [DllImport("user32.dll")]
        private static extern bool EnableWindow(IntPtr hWnd, bool shouldEnable);
    }
}
