/*
 * Runs the model-editing window of the uncertainty tool. The constructor takes the shared Config
 * and Model from MainWindow and refreshes the model from the config. Each button opens one child
 * editor, or brings it back if it is already open; a new editor is filled from the model's
 * settings and values through CreateFrequencyModelView. AddSettingsValuesToModel is the reverse
 * step and writes a settings panel back into the model. The compute button works on a clone of the
 * model and hides this window once the result is accepted. Closing the window clears MainWindow's
 * reference to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for UncertaintyModel.xaml
    /// </summary>
    public partial class UncertaintyModel : BaseWindow
    {
        /// <summary>
        /// The child-window fields are static, so all UncertaintyModel instances share one instance
        /// of each editor, and the fields keep their values after this window closes. Every handler
        /// below follows the same pattern: it builds and fills a window only when the field is null
        /// or Activate does not return true. Otherwise it shows the existing window with its
        /// current contents.
        /// </summary>
        static ModelFrequencyPowerWindow? modelFrequencyPowerWin;
        static ModelIfbwAvg? modelIfbwAvgWin;
        static CoverageFactors? modelCoverageFactorsWin;
        static TestSet? testsetWin;
        /// <summary>
        /// Calibration and auxiliary load-match editors have separate fields, so both windows can
        /// be open at once.
        /// </summary>
        static CalibrationResidualUncertainty? calibrationResidualWin;
        static CalibrationResidualUncertainty? auxiliaryCalibrationResidualWin;
        /// <summary>
        /// The source-side and load-side handlers share this field and cableDriftWin. Whichever
        /// window exists is reactivated no matter which side's button was pressed.
        /// </summary>
        static ConnectorRepeatability? connectorRepeatWin;
        static CableDrift? cableDriftWin;
        static DutWindow? dutWin;
        /// <summary>
        /// Both objects come from MainWindow in the constructor. Edits made in the child windows go
        /// into this shared Model instance.
        /// </summary>
        Config config;
        Model model;

        /// <summary>
        /// Order matters here. InitializeComponent must run before the checkbox and the load-side
        /// areas are touched, because they are created from XAML.
        /// </summary>
        public UncertaintyModel()
        {
            InitializeComponent();
            config = MainWindow.GetConfig();
            model = MainWindow.GetModel();
            this.ShowInTaskbar = false;
            // Starts the 4-port checkbox from the DUT state that is stored in the model.
            this.Is4portModeCB.IsChecked = model.Dut.Is4PortEnabled;
            // Calls the toggle handler directly with null arguments; it ignores both. This makes
            // the two load-side areas match the initial check state before the user clicks
            // anything.
            EnableOrDisable4portModeModel(null, null);
            // Refreshes the shared model from the current configuration once the window has been
            // built.
            config.PopulateModelData(model, true);
        }

        /// <summary>
        /// Reloads one part of the model from the configuration, chosen by modelWindow. The sender
        /// and e arguments are not used. Any value not in the enum cases leaves only the general
        /// refresh in place.
        /// </summary>
        public void CopyValuesFromConfig(object sender, RoutedEventArgs e, EnumsHelper.ModelWindow modelWindow)
        {
            // Runs for every modelWindow value before the switch, so the case below only replaces
            // a single part on top of a freshly populated model.
            config.PopulateModelData(model, true);
            switch (modelWindow)
            {
                case EnumsHelper.ModelWindow.Testset:
                    // Looks up the VNA description by the configured model name. The
                    // null-forgiving operator assumes the lookup finds it. Its receiver IFBW and
                    // averaging factor are then copied to the top-level model fields, which the
                    // IFBW/averaging window reads.
                    model.Vna = VNA.FindVNAInfo(config.VNAModel);
                    model.NrcIFBW = model.Vna!.NrcIFBW;
                    model.NrcAvgFactor = model.Vna!.NrcAvgFactor;
                    break;
                case EnumsHelper.ModelWindow.Calibration:
                    model.Calibration = Calibration.FindCalibrationInfo(config.CalName);
                    break;
                case EnumsHelper.ModelWindow.FirstCableDrift:
                    // FirstCable must already exist, because only its properties are replaced
                    // here. MakeCableFrequencySettings is called last, after the dielectric,
                    // length and temperature have been assigned.
                    model.FirstCable!.DielectricName = config.FirstDielectricName;
                    model.FirstCable.Length = config.FirstCableLength;
                    model.FirstCable.Temperature = config.CableTemperature;
                    Cable.MakeCableFrequencySettings(model.FirstCable, config.Frequencies);
                    break;
                case EnumsHelper.ModelWindow.SecondCableDrift:
                    // Mirrors the first-cable case for the second cable. Both cables share the
                    // single configured CableTemperature.
                    model.SecondCable!.DielectricName = config.SecondDielectricName;
                    model.SecondCable.Length = config.SecondCableLength;
                    model.SecondCable.Temperature = config.CableTemperature;
                    Cable.MakeCableFrequencySettings(model.SecondCable, config.Frequencies);
                    break;
                case EnumsHelper.ModelWindow.FirstConnectorRepeatability:
                    // Gets the connector from the connector name of the configured calibration,
                    // which must be found. Both connector cases use the same CalName, so the two
                    // sides end up with the same connector info.
                    model.FirstConnector = Connector.FindConnectorInfo(Calibration.FindCalibrationInfo(config.CalName)!.ConnectorName);
                    break;
                case EnumsHelper.ModelWindow.SecondConnectorRepeatability:
                    model.SecondConnector = Connector.FindConnectorInfo(Calibration.FindCalibrationInfo(config.CalName)!.ConnectorName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Static reverse of CreateFrequencyModelView: HelperMethods copies what the panel holds
        /// into the model's setting object for the given tab. isSourceSide matters only for the
        /// cable and connector tabs, where true picks First and false picks Second. Any tab not
        /// listed changes nothing.
        /// </summary>
        public static void AddSettingsValuesToModel(Model model, EnumsHelper.ModelSettingsTabNames tabName, ModelSettingsCommonPanel modelSettingsCommonPanel, bool isSourceSide = true)
        {
            switch (tabName)
            {
                case EnumsHelper.ModelSettingsTabNames.TestSetSourceUncertainty:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Vna!.FreqSettings!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.TestSetReceiverUncertainty:
                    // The receiver-uncertainty tab alone passes an extra false, while all other
                    // tabs leave that argument at its default.
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Vna!.Src!, false);
                    break;
                case EnumsHelper.ModelSettingsTabNames.TestSetReceiverNoise:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Vna!.NoiseReducCoeff!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationLoadMatch:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Clm!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationAuxiliaryLoadMatch:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Clm2!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationTransmissionTracking:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Ctt!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationCrosstalk:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Cxt!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationDirectivity:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Cdr!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationSourceMatch:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Csm!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationReflectionTracking:
                    HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.Calibration!.Crt!);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CableDriftMagnitude:
                    if (isSourceSide)
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.FirstCable!.MagnitudeDrift!);
                    }
                    else
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.SecondCable!.MagnitudeDrift!);
                    }
                    break;
                case EnumsHelper.ModelSettingsTabNames.CableDriftPhase:
                    if (isSourceSide)
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.FirstCable!.PhaseDrift!);
                    }
                    else
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.SecondCable!.PhaseDrift!);
                    }
                    break;
                case EnumsHelper.ModelSettingsTabNames.ConnectorReflection:
                    if (isSourceSide)
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.FirstConnector!.Rcnrm!);
                    }
                    else
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.SecondConnector!.Rcnrm!);
                    }
                    break;
                case EnumsHelper.ModelSettingsTabNames.ConnectorTransmission:
                    if (isSourceSide)
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.FirstConnector!.Rcntm!);
                    }
                    else
                    {
                        HelperMethods.AddInfoToModelSettings(modelSettingsCommonPanel, model.SecondConnector!.Rcntm!);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks the radio button that matches the stored interpolation type. An unmatched value
        /// leaves all three buttons as they were. The panel is passed by ref but never reassigned,
        /// so the caller's control is the one that changes.
        /// </summary>
        private void CheckInterpolationTypeOption(EnumsHelper.InterpolationType interpolationType, ref ModelSettingsCommonPanel modelSettingsCommonPanel)
        {
            switch (interpolationType)
            {
                case EnumsHelper.InterpolationType.Linear:
                    modelSettingsCommonPanel.linearRB.IsChecked = true;
                    break;
                case EnumsHelper.InterpolationType.SmoothFit:
                    modelSettingsCommonPanel.smoothFitRB.IsChecked = true;
                    break;
                case EnumsHelper.InterpolationType.Step:
                    modelSettingsCommonPanel.stepRB.IsChecked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the panel's list box with one formatted line per setting/value pair, index by
        /// index. valuesList must hold at least settingsList.Count items, because ElementAt throws
        /// on a missing index. Items are appended without clearing the list first, so this expects
        /// a freshly built panel. For example, with shouldDivideToOneGHz true, each setting is
        /// divided by Constants.OneGHz before it is formatted, and the left column is labelled with
        /// unitOfMeasurementLeft, which is GHz by default.
        /// </summary>
        private void InitializeCurrentValuesListbox(List<double> settingsList, List<double> valuesList, EnumsHelper.UnitOfMeasurement measurementUnit, ref ModelSettingsCommonPanel modelSettingsCommonPanel, bool shouldDivideToOneGHz = false, EnumsHelper.UnitOfMeasurement? unitOfMeasurementLeft = EnumsHelper.UnitOfMeasurement.GHz)
        {
            var items = modelSettingsCommonPanel.valuesListBox.Items;

            for (int i = 0; i < settingsList.Count; i++)
            {
                double currentSetting = settingsList.ElementAt(i);
                if (shouldDivideToOneGHz)
                {
                    currentSetting /= Constants.OneGHz;
                }
                var currentValueItem = HelperMethods.FormatCurrentValuesDisplay(currentSetting, valuesList.ElementAt(i), measurementUnit, unitOfMeasurementLeft);
                items.Add(currentValueItem);
            }
            // Sorting after every line has been added means the display order follows the numeric
            // setting value, not the order of the model's lists.
            HelperMethods.NumericSortList(ref items, EnumsHelper.NumericSortType.SettingValue);
        }

        /// <summary>
        /// Shows one setting table from the model in a panel, chosen by the tab's Name through the
        /// tab dictionary. Every name passed in must have an entry there. The right column uses dB
        /// for most tables, degrees for phase drift and dBm for receiver noise. isSourceSide picks
        /// First or Second for the cable and connector tables.
        /// </summary>
        public void CreateFrequencyModelView(string settingTabName, ref ModelSettingsCommonPanel modelSettingsCommonPanel, bool isSourceSide = true)
        {
            switch (Constants.ModelSettingsTabsDictionary[settingTabName])
            {
                case EnumsHelper.ModelSettingsTabNames.TestSetSourceUncertainty:
                    InitializeCurrentValuesListbox(model.Vna!.FreqSettings!.Settings, model.Vna!.FreqSettings!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Vna!.FreqSettings!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.TestSetReceiverUncertainty:
                    // Receiver-uncertainty settings are power levels rather than frequencies. So
                    // they are not divided, and the left unit is dBm, which matches the "Power
                    // (dBm)" label set in OnClickSourceTestSetButton.
                    InitializeCurrentValuesListbox(model.Vna!.Src!.Settings, model.Vna!.Src.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, unitOfMeasurementLeft: EnumsHelper.UnitOfMeasurement.dBm);
                    CheckInterpolationTypeOption(model.Vna!.Src.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.TestSetReceiverNoise:
                    // The positional true is shouldDivideToOneGHz, so noise settings are scaled
                    // like frequencies. The values are shown in dBm.
                    InitializeCurrentValuesListbox(model.Vna!.NoiseReducCoeff!.Settings, model.Vna!.NoiseReducCoeff!.Values, EnumsHelper.UnitOfMeasurement.dBm, ref modelSettingsCommonPanel, true);
                    CheckInterpolationTypeOption(model.Vna!.NoiseReducCoeff!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationLoadMatch:
                    InitializeCurrentValuesListbox(model.Calibration!.Clm!.Settings, model.Calibration!.Clm!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Clm!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationAuxiliaryLoadMatch:
                    InitializeCurrentValuesListbox(model.Calibration!.Clm2!.Settings, model.Calibration!.Clm2!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Clm2!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationTransmissionTracking:
                    InitializeCurrentValuesListbox(model.Calibration!.Ctt!.Settings, model.Calibration!.Ctt!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Ctt!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationCrosstalk:
                    InitializeCurrentValuesListbox(model.Calibration!.Cxt!.Settings, model.Calibration!.Cxt!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Cxt!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationDirectivity:
                    InitializeCurrentValuesListbox(model.Calibration!.Cdr!.Settings, model.Calibration!.Cdr!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Cdr!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationSourceMatch:
                    InitializeCurrentValuesListbox(model.Calibration!.Csm!.Settings, model.Calibration!.Csm!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Csm!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CalibrationReflectionTracking:
                    InitializeCurrentValuesListbox(model.Calibration!.Crt!.Settings, model.Calibration!.Crt!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                    CheckInterpolationTypeOption(model.Calibration!.Crt!.InterpolationType, ref modelSettingsCommonPanel);
                    break;
                case EnumsHelper.ModelSettingsTabNames.CableDriftMagnitude:
                    if (isSourceSide)
                    {
                        InitializeCurrentValuesListbox(model.FirstCable!.MagnitudeDrift!.Settings, model.FirstCable!.MagnitudeDrift!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.FirstCable!.MagnitudeDrift!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    else
                    {
                        InitializeCurrentValuesListbox(model.SecondCable!.MagnitudeDrift!.Settings, model.SecondCable!.MagnitudeDrift!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.SecondCable!.MagnitudeDrift!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    break;
                case EnumsHelper.ModelSettingsTabNames.CableDriftPhase:
                    if (isSourceSide)
                    {
                        InitializeCurrentValuesListbox(model.FirstCable!.PhaseDrift!.Settings, model.FirstCable!.PhaseDrift!.Values, EnumsHelper.UnitOfMeasurement.degrees, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.FirstCable!.PhaseDrift!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    else
                    {
                        InitializeCurrentValuesListbox(model.SecondCable!.PhaseDrift!.Settings, model.SecondCable!.PhaseDrift!.Values, EnumsHelper.UnitOfMeasurement.degrees, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.SecondCable!.PhaseDrift!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    break;
                case EnumsHelper.ModelSettingsTabNames.ConnectorReflection:
                    if (isSourceSide)
                    {
                        InitializeCurrentValuesListbox(model.FirstConnector!.Rcnrm!.Settings, model.FirstConnector!.Rcnrm!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.FirstConnector!.Rcnrm!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    else
                    {
                        InitializeCurrentValuesListbox(model.SecondConnector!.Rcnrm!.Settings, model.SecondConnector!.Rcnrm!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.SecondConnector!.Rcnrm!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    break;
                case EnumsHelper.ModelSettingsTabNames.ConnectorTransmission:
                    if (isSourceSide)
                    {
                        InitializeCurrentValuesListbox(model.FirstConnector!.Rcntm!.Settings, model.FirstConnector!.Rcntm!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.FirstConnector!.Rcntm!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    else
                    {
                        InitializeCurrentValuesListbox(model.SecondConnector!.Rcntm!.Settings, model.SecondConnector!.Rcntm!.Values, EnumsHelper.UnitOfMeasurement.dB, ref modelSettingsCommonPanel, shouldDivideToOneGHz: true);
                        CheckInterpolationTypeOption(model.SecondConnector!.Rcntm!.InterpolationType, ref modelSettingsCommonPanel);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A new frequency/power window lists model.Frequencies and shows the port power with two
        /// decimals. A reused window keeps whatever it showed before.
        /// </summary>
        private void OnClickFreqsPowerButton(object sender, RoutedEventArgs e)
        {
            if (modelFrequencyPowerWin?.Activate() != true)
            {
                modelFrequencyPowerWin = new ModelFrequencyPowerWindow();
                
                modelFrequencyPowerWin.Owner = this;
                HelperMethods.FormatFrequencyListBox(modelFrequencyPowerWin.freqListBox.Items, model.Frequencies);
                modelFrequencyPowerWin.NewPowerTextBox.Text = HelperMethods.ConvertDoubleToString(model.PortPower, EnumsHelper.Precision.Two);
            }
            modelFrequencyPowerWin.Show();
        }

        private void OnClickIfbwAvgButton(object sender, RoutedEventArgs e)
        {
            if (modelIfbwAvgWin?.Activate() != true)
            {
                // Fixed IFBW choices in hertz. They are Single, so the items added to both IFBW
                // combos are boxed floats.
                var ifbwList = new List<Single> { 10, 100, 1000, 10000 };
                modelIfbwAvgWin = new ModelIfbwAvg();
                modelIfbwAvgWin.Owner = this;
                // Averaging factors double from 1 up to Constants.MaxAverageFactor. If that
                // constant were 8, both combos would list 1, 2, 4 and 8. Both averaging combos
                // receive the same items in the same order.
                for (var avg = 1; avg <= Constants.MaxAverageFactor; avg *= 2)
                {
                    modelIfbwAvgWin.AvgFactCombo.Items.Add(avg);
                    modelIfbwAvgWin.NrcAvgFactCombo.Items.Add(avg);
                }

                foreach (var ifbw in ifbwList)
                {
                    modelIfbwAvgWin.IFBWCombo.Items.Add(ifbw);          // Source IFBW Hz
                    modelIfbwAvgWin.NrcIFBWCombo.Items.Add(ifbw);        // Receiver IFBW Hz

                    // Compares within a tolerance rather than with ==, and selects the same entry
                    // in both IFBW combos from model.IFBW. The receiver combo therefore starts on
                    // the source IFBW until the NrcIFBW check further down.
                    if (1e-12 > Math.Abs(model.IFBW - ifbw)) // value ~= to IFBW
                    {
                        modelIfbwAvgWin.IFBWCombo.SelectedIndex = modelIfbwAvgWin.IFBWCombo.Items.IndexOf(ifbw);  // set the IFBW options
                        modelIfbwAvgWin.NrcIFBWCombo.SelectedIndex = modelIfbwAvgWin.NrcIFBWCombo.Items.IndexOf(ifbw);  // set the IFBW options
                    }
                }

                if (modelIfbwAvgWin.AvgFactCombo.Items.Contains(model.AvgFactor))
                {
                    modelIfbwAvgWin.AvgFactCombo.SelectedIndex = modelIfbwAvgWin.AvgFactCombo.Items.IndexOf(model.AvgFactor);  // set the avg options
                }

                // The two averaging combos hold identical items at identical positions, so an
                // index found in AvgFactCombo selects the same factor in NrcAvgFactCombo.
                if (modelIfbwAvgWin.AvgFactCombo.Items.Contains(model.NrcAvgFactor))
                {
                    modelIfbwAvgWin.NrcAvgFactCombo.SelectedIndex = modelIfbwAvgWin.AvgFactCombo.Items.IndexOf(model.NrcAvgFactor);  // set the avg options
                }

                if (modelIfbwAvgWin.IFBWCombo.Items.Contains(model.IFBW))
                {
                    modelIfbwAvgWin.IFBWCombo.SelectedIndex = modelIfbwAvgWin.IFBWCombo.Items.IndexOf(model.IFBW);  // set the IFBW options
                }

                // Runs last, so when NrcIFBW is one of the items it overrides the receiver
                // selection made in the tolerance loop. Otherwise that earlier selection stays.
                if (modelIfbwAvgWin.NrcIFBWCombo.Items.Contains(model.NrcIFBW))
                {
                    modelIfbwAvgWin.NrcIFBWCombo.SelectedIndex = modelIfbwAvgWin.NrcIFBWCombo.Items.IndexOf(model.NrcIFBW);  // set the IFBW options
                }
            }
            modelIfbwAvgWin.Show();
        }

        /// <summary>
        /// Shows each DUT coverage factor as text in its own box, using ToString with the current
        /// culture.
        /// </summary>
        private void OnClickCoverageFactorsButton(object sender, RoutedEventArgs e)
        {
            if (modelCoverageFactorsWin?.Activate() != true)
            {
                modelCoverageFactorsWin = new CoverageFactors();
                modelCoverageFactorsWin.Owner = this;
                var dut = model.Dut;
                modelCoverageFactorsWin.directivityTextBox.Text = dut.CfDirectivity.ToString();
                modelCoverageFactorsWin.sourceMatchTextBox.Text = dut.CfSourceMatch.ToString();
                modelCoverageFactorsWin.loadMatchTextBox.Text = dut.CfLoadMatch.ToString();
                modelCoverageFactorsWin.reflectionTrackTextBox.Text = dut.CfReflectionTracking.ToString();
                modelCoverageFactorsWin.transmissionTrackTextBox.Text = dut.CfTransmissionTracking.ToString();
                modelCoverageFactorsWin.crosstalkTextBox.Text = dut.CfCrosstalk.ToString();
                modelCoverageFactorsWin.noiseFloorTextBox.Text = dut.CfNoiseFloor.ToString();
                modelCoverageFactorsWin.driftTextBox.Text = dut.CfDrift.ToString();
                modelCoverageFactorsWin.connectorRepeatTextBox.Text = dut.CfConnectorRepeatability.ToString();
                modelCoverageFactorsWin.sourceUncertTextBox.Text = dut.CfSourceUncertainty.ToString();
                modelCoverageFactorsWin.receiverUncertTextBox.Text = dut.CfReceiverUncertainty.ToString();
                modelCoverageFactorsWin.covgFactTextBox.Text = dut.CfKFactor.ToString();
            }
            modelCoverageFactorsWin.Show();
        }

        /// <summary>
        /// vnaParams is only used when a new TestSet window is built. If a test-set window is
        /// already open, it is reactivated as it is, whichever of the three test-set buttons was
        /// pressed.
        /// </summary>
        private void OnClickSourceTestSetButton(object sender, RoutedEventArgs e, EnumsHelper.VNAParams vnaParams)
        {
            if (testsetWin?.Activate() != true)
            {
                testsetWin = new TestSet(vnaParams);
                testsetWin.Owner = this;
                // The labels are changed before the panels are filled, so the receiver tables show
                // power settings and dBm noise values.
                testsetWin.receiverUncertControl.settingLabel.Content = "Power (dBm)";
                testsetWin.receiverNoiseControl.valueLabel.Content = "Value (dBm)";

                // Each tab's Name decides which model table is loaded into the control beside it.
                CreateFrequencyModelView(testsetWin.SourceUncertaintyTab.Name, ref testsetWin.sourceUncertControl);
                CreateFrequencyModelView(testsetWin.ReceiverUncertaintyTab.Name, ref testsetWin.receiverUncertControl);
                CreateFrequencyModelView(testsetWin.ReceiverNoiseTab.Name, ref testsetWin.receiverNoiseControl);
                
            }
            testsetWin.Show();
        }

        /// <summary>
        /// As with the test set, calParams only reaches a newly built window. All six calibration
        /// tables are loaded into it regardless of which calibration button was pressed.
        /// </summary>
        private void OnClickCalibrationButton(object sender, RoutedEventArgs e, EnumsHelper.CalibrationParams calParams)
        {
            if (calibrationResidualWin?.Activate() != true)
            {
                calibrationResidualWin = new CalibrationResidualUncertainty(calParams);
                calibrationResidualWin.Owner = this;
                CreateFrequencyModelView(calibrationResidualWin.DirectivityTab.Name, ref calibrationResidualWin.directivityControl);
                CreateFrequencyModelView(calibrationResidualWin.SrcMatchTab.Name, ref calibrationResidualWin.sourceMatchControl);
                CreateFrequencyModelView(calibrationResidualWin.ReflTrackingTab.Name, ref calibrationResidualWin.reflectionTrackingControl);
                CreateFrequencyModelView(calibrationResidualWin.LoadMatchTab.Name, ref calibrationResidualWin.loadMatchControl);
                CreateFrequencyModelView(calibrationResidualWin.TransTrackTab.Name, ref calibrationResidualWin.transmissionTrackingControl);
                CreateFrequencyModelView(calibrationResidualWin.CrosstalkTab.Name, ref calibrationResidualWin.crosstalkControl);
            }
            calibrationResidualWin.Show();
        }

        /// <summary>
        /// Builds a separate calibration window with CLM2 and loads the same six tab controls. What
        /// each tab shows depends on the Name that window gives the tab, looked up through the tab
        /// dictionary.
        /// </summary>
        private void OnClickAuxiliaryCLM(object sender, RoutedEventArgs e)
        {
            if (auxiliaryCalibrationResidualWin?.Activate() != true)
            {
                auxiliaryCalibrationResidualWin = new CalibrationResidualUncertainty(EnumsHelper.CalibrationParams.CLM2);
                auxiliaryCalibrationResidualWin.Owner = this;
                CreateFrequencyModelView(auxiliaryCalibrationResidualWin.DirectivityTab.Name, ref auxiliaryCalibrationResidualWin.directivityControl);
                CreateFrequencyModelView(auxiliaryCalibrationResidualWin.SrcMatchTab.Name, ref auxiliaryCalibrationResidualWin.sourceMatchControl);
                CreateFrequencyModelView(auxiliaryCalibrationResidualWin.ReflTrackingTab.Name, ref auxiliaryCalibrationResidualWin.reflectionTrackingControl);
                CreateFrequencyModelView(auxiliaryCalibrationResidualWin.LoadMatchTab.Name, ref auxiliaryCalibrationResidualWin.loadMatchControl);
                CreateFrequencyModelView(auxiliaryCalibrationResidualWin.TransTrackTab.Name, ref auxiliaryCalibrationResidualWin.transmissionTrackingControl);
                CreateFrequencyModelView(auxiliaryCalibrationResidualWin.CrosstalkTab.Name, ref auxiliaryCalibrationResidualWin.crosstalkControl);
            }
            auxiliaryCalibrationResidualWin.Show();
        }

        /// <summary>
        /// Source-side connector editor. true is passed to the window, and CreateFrequencyModelView
        /// uses its default isSourceSide, which reads FirstConnector.
        /// </summary>
        private void OnClickSrcConnectorButton(object sender, RoutedEventArgs e)
        {
            if (connectorRepeatWin?.Activate() != true)
            {
                connectorRepeatWin = new ConnectorRepeatability(true);
                connectorRepeatWin.Owner = this;
                CreateFrequencyModelView(connectorRepeatWin.ReflectionConnTab.Name, ref connectorRepeatWin.reflectionControl);
                CreateFrequencyModelView(connectorRepeatWin.TransmissionConnTab.Name, ref connectorRepeatWin.transmissionControl);
            }
            connectorRepeatWin.Show();
        }

        private void OnClickSrcCableButton(object sender, RoutedEventArgs e)
        {
            if (cableDriftWin?.Activate() != true)
            {
                cableDriftWin = new CableDrift(true);
                cableDriftWin.Owner = this;
                CreateFrequencyModelView(cableDriftWin.MagnitudeDriftTab.Name, ref cableDriftWin.magnitudeDriftControl);
                CreateFrequencyModelView(cableDriftWin.PhaseDriftTab.Name, ref cableDriftWin.phaseDriftControl);
            }
            cableDriftWin.Show();
        }

        /// <summary>
        /// Copies the checkbox into the DUT before the window opens. This runs even when an
        /// existing DUT window is only reactivated.
        /// </summary>
        private void OnClickDutButton(object sender, RoutedEventArgs e)
        {
            model.Dut.Is4PortEnabled = Is4portModeCB.IsChecked!.Value;
            if (dutWin?.Activate() != true)
            {
                // The DUT window receives the model's own Dut object, not a copy made here.
                dutWin = new DutWindow(model.Dut, true);
                dutWin.Owner = this;
                dutWin.Title = "Model DUT";
            }
            dutWin.Show();
        }

        /// <summary>
        /// Load-side counterpart of OnClickSrcCableButton. false goes both to the window and to
        /// CreateFrequencyModelView, so SecondCable's drift tables are shown under the title "Cable
        /// 2 Drift".
        /// </summary>
        private void OnClickLoadCableButton(object sender, RoutedEventArgs e)
        {
            if (cableDriftWin?.Activate() != true)
            {
                cableDriftWin = new CableDrift(false);
                cableDriftWin.Owner = this;
                cableDriftWin.Title = "Cable 2 Drift";
                CreateFrequencyModelView(cableDriftWin.MagnitudeDriftTab.Name, ref cableDriftWin.magnitudeDriftControl, false);
                CreateFrequencyModelView(cableDriftWin.PhaseDriftTab.Name, ref cableDriftWin.phaseDriftControl, false);
            }
            cableDriftWin.Show();
        }

        /// <summary>
        /// Load-side counterpart of OnClickSrcConnectorButton. It reads SecondConnector's tables
        /// for a window titled "Connector 2 Repeatability".
        /// </summary>
        private void OnClickLoadConnectorButton(object sender, RoutedEventArgs e)
        {
            if (connectorRepeatWin?.Activate() != true)
            {
                connectorRepeatWin = new ConnectorRepeatability(false);
                connectorRepeatWin.Owner = this;
                connectorRepeatWin.Title = "Connector 2 Repeatability";
                CreateFrequencyModelView(connectorRepeatWin.ReflectionConnTab.Name, ref connectorRepeatWin.reflectionControl, false);
                CreateFrequencyModelView(connectorRepeatWin.TransmissionConnTab.Name, ref connectorRepeatWin.transmissionControl, false);
            }
            connectorRepeatWin.Show();
        }

        /// <summary>
        /// Syncs the 4-port flag, then computes on a clone that PopulateModelData fills from the
        /// config, rather than on the field itself. The window is hidden only when ComputeAndShow
        /// returns true and also sets modelIsCorrect to true. Hiding keeps the window alive, so its
        /// state and MainWindow's reference to it stay in place.
        /// </summary>
        private void OnClickComputeModelButton(object sender, RoutedEventArgs e)
        {
            model.Dut.Is4PortEnabled = Is4portModeCB.IsChecked!.Value;
            Model modelClone = model.Clone();
            config.PopulateModelData(modelClone, true);
            bool modelIsCorrect = false;
            if (HelperMethods.ComputeAndShow(true, modelClone, ref modelIsCorrect) && modelIsCorrect)
                this.Hide();
        }

        /// <summary>
        /// Clears MainWindow's reference so that a later request builds a new model window. The
        /// static child-window fields are left as they are.
        /// </summary>
        private void OnModelWindowClosing(object sender, CancelEventArgs e)
        {
            MainWindow.ModelWindowInstance = null;
        }

        /// <summary>
        /// Each of these one-line handlers passes a fixed enum value to the shared calibration or
        /// test-set opener for the button it is wired to.
        /// </summary>
        private void OnClickSourceCalibrationCDrButton(object sender, RoutedEventArgs e) { OnClickCalibrationButton(sender, e, EnumsHelper.CalibrationParams.CDR); }

        private void OnClickSourceCalibrationCSmButton(object sender, RoutedEventArgs e) { OnClickCalibrationButton(sender, e, EnumsHelper.CalibrationParams.CSM); }

        private void OnClickSourceCalibrationCRtButton(object sender, RoutedEventArgs e) { OnClickCalibrationButton(sender, e, EnumsHelper.CalibrationParams.CRT); }

        private void OnClickLoadCalibrationCTtButton(object sender, RoutedEventArgs e) { OnClickCalibrationButton(sender, e, EnumsHelper.CalibrationParams.CTT); }

        private void OnClickLoadCalibrationCLmButton(object sender, RoutedEventArgs e) { OnClickCalibrationButton(sender, e, EnumsHelper.CalibrationParams.CLM); }

        /// <summary>
        /// The auxiliary load-match button goes to its own opener and window instead of the shared
        /// calibration window.
        /// </summary>
        private void OnClickLoadCalibrationCLm2Button(object sender, RoutedEventArgs e) { OnClickAuxiliaryCLM(sender, e); }

        private void OnClickLoadCalibrationCXtButton(object sender, RoutedEventArgs e) { OnClickCalibrationButton(sender, e, EnumsHelper.CalibrationParams.CXT); }

        private void OnClickTestSetSSrButton(object sender, RoutedEventArgs e) { OnClickSourceTestSetButton(sender, e, EnumsHelper.VNAParams.SSR); }

        private void OnClickTestSetNRcButton(object sender, RoutedEventArgs e) { OnClickSourceTestSetButton(sender, e, EnumsHelper.VNAParams.NRC); }

        private void OnClickTestSetSRcButton(object sender, RoutedEventArgs e) { OnClickSourceTestSetButton(sender, e, EnumsHelper.VNAParams.SRC); }

        /// <summary>
        /// Opens the help section for the model dialog.
        /// </summary>
        private void OnClickHelpButton(object sender, RoutedEventArgs e) { HelperMethods.DisplayHelpSection(EnumsHelper.HelpSection.DialogsModel); }

        /// <summary>
        /// Shows the 4-port or the 2-port load-side area, never both. Hidden keeps each area's
        /// layout space, unlike Collapsed, so switching does not move the surrounding controls. The
        /// sender and e arguments are not read, which is why the constructor can pass nulls.
        /// </summary>
        private void EnableOrDisable4portModeModel(object? sender, RoutedEventArgs? e) 
        {
            // The null-forgiving Value assumes the checkbox never holds the indeterminate null
            // state.
            if (Is4portModeCB.IsChecked!.Value)
            {
                LoadSideUncertaintyModelArea4port.Visibility = Visibility.Visible;
                LoadSideUncertaintyModelArea2port.Visibility = Visibility.Hidden;
            }
            else
            {
                LoadSideUncertaintyModelArea4port.Visibility = Visibility.Hidden;
                LoadSideUncertaintyModelArea2port.Visibility = Visibility.Visible;
            }
        }
    }
}
