/*
 * Edits one Dut in a WPF dialog. The constructor loads the Dut's stored values into the text boxes
 * and picks a 4-port or 2-port S-parameter grid. The type combo then decides which boxes are
 * editable, and the two checkbox handlers keep the dependent boxes in step. Nothing reaches the
 * Dut until Accept, when AddInfoToDut parses only the boxes of the selected type back into the
 * same object; Cancel just closes. The is4Port and fromModelWindow flags are fixed at construction
 * and steer which boxes are filled, read and shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using static Rendalor.ExactUncertainty.HelperMethods;

namespace Rendalor.ExactUncertainty
{
    public partial class DutWindow : BaseWindow
    {
        /// <summary>
        /// The Dut being edited. Accept writes into this same instance, so the caller sees the
        /// changes without any copy being returned.
        /// </summary>
        private readonly Dut sourceDut;
        /// <summary>
        /// Selects which back-transmission value is shown in RevTransTextBox (StopBackDbTrans when
        /// true, StartBackDbTrans when false) and which help section opens.
        /// </summary>
        private readonly bool fromModelWindow;
        /// <summary>
        /// Read once from Is4PortEnabled, so a later change on the Dut does not alter this window's
        /// layout or which S-parameter boxes are read.
        /// </summary>
        private readonly bool is4Port;

        /// <summary>
        /// The flags are assigned before AddInfoToDutWindow runs, because InitializeDutFields reads
        /// is4Port and fromModelWindow to decide what to fill.
        /// </summary>
        public DutWindow(Dut _sourceDut, bool _fromModelWindow) : base()
        {
            sourceDut = _sourceDut;
            fromModelWindow = _fromModelWindow;
            is4Port = _sourceDut.Is4PortEnabled;
            InitializeComponent();
            ShowInTaskbar = false;
            AddInfoToDutWindow();
            // Only one of the two S-parameter grids is visible. Collapsed also removes the other
            // grid from layout, and the 4-port layout widens the window from 500 to 650 to fit the
            // 4x4 grid and the extra-ports field.
            if (is4Port)
            {
                Width = 650;
                primaryTransmissionPathText.Visibility = Visibility.Visible;
                maxTransToOtherPortsLabel.Visibility = Visibility.Visible;
                maxTransToOtherPortsTextBox.Visibility = Visibility.Visible;
                sParams4pGrid.Visibility = Visibility.Visible;
                sParams2pGrid.Visibility = Visibility.Collapsed;
            } else {
                Width = 500;
                primaryTransmissionPathText.Visibility = Visibility.Collapsed;
                maxTransToOtherPortsLabel.Visibility = Visibility.Collapsed;
                maxTransToOtherPortsTextBox.Visibility = Visibility.Collapsed;
                sParams4pGrid.Visibility = Visibility.Collapsed;
                sParams2pGrid.Visibility = Visibility.Visible;
            }
            
        }

        /// <summary>
        /// Passing true enables the min, max, count and max-trans-to-other-ports boxes and disables
        /// the S-parameter boxes; passing false does the reverse. For example, ReflOnlyType passes
        /// true, so its range is editable and its S-parameters are greyed.
        /// </summary>
        public void DisableEnableUserDefinedFields(bool shouldDisable)
        {
            MinTextBox.IsEnabled = shouldDisable;
            MaxTextBox.IsEnabled = shouldDisable;
            NumTextBox.IsEnabled = shouldDisable;

            // The frequency boxes follow the checkbox's current state rather than the argument, so
            // callers must set freqCheckBox.IsChecked first. The cast assumes the box holds true
            // or false; a null state would throw.
            var freqCheck = (bool)freqCheckBox.IsChecked;
            StartFreqTextBox.IsEnabled = freqCheck;
            StopFreqTextBox.IsEnabled = freqCheck;
            PointsTextBox.IsEnabled = freqCheck;
            DisableOrEnableCheckBox(ref this.freqCheckBox, shouldDisable);

            #region Hard-code opacity, cuz the internal disable/enable behavior seems
            // to be extremely buggy for some reason...
            if (freqCheck && PointsTextBox.IsEnabled)
                pointsLabel.Opacity = 1.0;
            else
                pointsLabel.Opacity = 0.5;
            #endregion

            maxTransToOtherPortsTextBox.IsEnabled = shouldDisable;

            #region 4-port
            // Only the boxes of the grid shown for this port count are toggled. The hidden grid's
            // boxes keep whatever state they had.
            if (is4Port){
                S11TextBox4p.IsEnabled = !shouldDisable;
                S12TextBox4p.IsEnabled = !shouldDisable;
                S13TextBox.IsEnabled = !shouldDisable;
                S14TextBox.IsEnabled = !shouldDisable;
                S21TextBox4p.IsEnabled = !shouldDisable;
                S22TextBox4p.IsEnabled = !shouldDisable;
                S23TextBox.IsEnabled = !shouldDisable;
                S24TextBox.IsEnabled = !shouldDisable;
                S31TextBox.IsEnabled = !shouldDisable;
                S32TextBox.IsEnabled = !shouldDisable;
                S33TextBox.IsEnabled = !shouldDisable;
                S34TextBox.IsEnabled = !shouldDisable;
                S41TextBox.IsEnabled = !shouldDisable;
                S42TextBox.IsEnabled = !shouldDisable;
                S43TextBox.IsEnabled = !shouldDisable;
                S44TextBox.IsEnabled = !shouldDisable;
            }
            #endregion

            #region 2-port
            else {
                S11TextBox.IsEnabled = !shouldDisable;
                S12TextBox.IsEnabled = !shouldDisable;
                S21TextBox.IsEnabled = !shouldDisable;
                S22TextBox.IsEnabled = !shouldDisable;
            }
            
            #endregion
        }

        /// <summary>
        /// Main method that takes all the access rules for the checkboxes used for
        /// all different kinds of DUT Types.
        /// </summary>
        /// <param name="dutType">The type of the currently selected DUT.</param>
        public void ChangeFieldsAccessDependingOnDutType(EnumsHelper.DUTType dutType, Dut dut)
        {
            // The order in each case matters. For the fixed types, freqCheckBox is cleared before
            // DisableEnableUserDefinedFields runs, so that call reads false and disables the
            // frequency boxes.
            switch (dutType)
            {
                case EnumsHelper.DUTType.ReflOnlyType:
                    DisableOrEnableCheckBox(ref this.recCheckBox, true);
                    this.freqCheckBox.IsChecked = false;
                    this.RevTransTextBox.IsEnabled = false;
                    DisableEnableUserDefinedFields(true);

                    break;

                case EnumsHelper.DUTType.TransOnlyType:
                    this.freqCheckBox.IsChecked = false;
                    // For transmission-only types, the reverse-transmission box is editable only
                    // while the reciprocal box is unchecked, which matches OnChangedRecCheckBox.
                    this.RevTransTextBox.IsEnabled = !(recCheckBox.IsChecked == true);
                    DisableEnableUserDefinedFields(true);
                    
                    break;

                case EnumsHelper.DUTType.UserDefinedType:
                    // User-defined types restore the saved IsFreqAnalysis flag before the field
                    // toggle, so the frequency boxes open in their stored state.
                    this.freqCheckBox.IsChecked = dut.IsFreqAnalysis ? true : false;
                    DisableOrEnableCheckBox(ref this.recCheckBox, true);
                    this.RevTransTextBox.IsEnabled = false;
                    DisableEnableUserDefinedFields(false);

                    break;
            }
        }
        
        public void AddInfoToDutWindow()
        {
            // Fills the combo with the dictionary's display strings and selects the one whose key
            // equals the Dut's stored type. AddInfoToDut and the selection handler later map the
            // selected string back through DUTStringToEnumDictionary.
            foreach (var _DUTType in Constants.DUTTypesDictionary) {
                DutTypeCombo.Items.Add(_DUTType.Value);
                if (sourceDut.DutType.Equals(_DUTType.Key))
                {
                    DutTypeCombo.SelectedItem = _DUTType.Value;
                }
            }
            // Values are loaded before the access rules run, because
            // ChangeFieldsAccessDependingOnDutType reads the checkbox states that
            // InitializeDutFields may set.
            InitializeDutFields(sourceDut, sourceDut.DutType);
            ChangeFieldsAccessDependingOnDutType(sourceDut.DutType, sourceDut);
        }


        /// <summary>
        /// Values always come from the given Dut, not from the boxes, so calling this after the
        /// user has typed replaces those edits with the stored values.
        /// </summary>
        public void InitializeDutFields(Dut dut, EnumsHelper.DUTType DutType)
        {
            switch (DutType)
            {
                // Reflection-only and user-defined types both show the reflection range in the
                // min, max and count boxes; only transmission-only shows the transmission range
                // and the reciprocal flag.
                case EnumsHelper.DUTType.ReflOnlyType:
                case EnumsHelper.DUTType.UserDefinedType:
                    MinTextBox.Text = dut.ReflectionValues.StartDb.ToString();
                    MaxTextBox.Text = dut.ReflectionValues.StopDb.ToString();
                    NumTextBox.Text = dut.ReflectionValues.NumValues.ToString();
                    DisableOrEnableCheckBox(ref this.recCheckBox, true);
                    break;

                case EnumsHelper.DUTType.TransOnlyType:
                    MinTextBox.Text = dut.TransmissionValues.StartDb.ToString();
                    MaxTextBox.Text = dut.TransmissionValues.StopDb.ToString();
                    NumTextBox.Text = dut.TransmissionValues.NumValues.ToString();
                    // The box shows the stored flag; Accept writes it back.
                    recCheckBox.IsChecked = dut.IsReciprocal;
                    DisableOrEnableCheckBox(ref this.recCheckBox, false);
                    break;
            }

            // The four 2-port boxes are always filled. In 4-port mode their text is copied into
            // the matching 4p boxes, so both grids show the same S11, S12, S21 and S22.
            S11TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S11).ToString();
            S12TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S12).ToString();
            S21TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S21).ToString();
            S22TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S22).ToString();

            #region 4-port
            if (is4Port)
            {
                S11TextBox4p.Text = S11TextBox.Text;
                S12TextBox4p.Text = S12TextBox.Text;
                S13TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S13).ToString();
                S14TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S14).ToString();
                S21TextBox4p.Text = S21TextBox.Text;
                S22TextBox4p.Text = S22TextBox.Text;
                S23TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S23).ToString();
                S24TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S24).ToString();
                S31TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S31).ToString();
                S32TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S32).ToString();
                S33TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S33).ToString();
                S34TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S34).ToString();
                S41TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S41).ToString();
                S42TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S42).ToString();
                S43TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S43).ToString();
                S44TextBox.Text = dut.UsersParams.GetSParamsValue(EnumsHelper.SParams.S44).ToString();
            }
            #endregion

            StartFreqTextBox.Text = dut.UserStartFreq.ToString();
            StopFreqTextBox.Text = dut.UserStopFreq.ToString();
            PointsTextBox.Text = dut.UserPoints.ToString();
            // Both branches set MaxTransToOtherPorts the same way; they differ only in which
            // back-transmission value is shown.
            if (fromModelWindow)
            {
                RevTransTextBox.Text = dut.StopBackDbTrans.ToString();
                if (is4Port){
                    maxTransToOtherPortsTextBox.Text = dut.MaxTransToOtherPorts.ToString();
                }
            }
            else
            {
                RevTransTextBox.Text = dut.StartBackDbTrans.ToString();
                if (is4Port){
                    maxTransToOtherPortsTextBox.Text = dut.MaxTransToOtherPorts.ToString();
                }
            }
        }

        // Event handler methods

        private void DutTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItem = DutTypeCombo.SelectedItem.ToString();
            EnumsHelper.DUTType selectedDut;
            // Switching type reloads every box from sourceDut, so values typed in this window but
            // not yet accepted are replaced by the stored ones.
            InitializeDutFields(sourceDut, Constants.DUTStringToEnumDictionary[selectedItem]);

            if (selectedItem.Length == 0)
                return;

            selectedDut = Constants.DUTStringToEnumDictionary[selectedItem];
            ChangeFieldsAccessDependingOnDutType(selectedDut, sourceDut);
        }

        /// <summary>
        /// Writes the three range boxes into whichever DutValues object is passed in (reflection or
        /// transmission), through the HelperMethods converters.
        /// </summary>
        private void AddDutValues(DutValues dutValues)
        {
            dutValues.StartDb = ConvertStringToDouble(MinTextBox.Text);
            dutValues.StopDb = ConvertStringToDouble(MaxTextBox.Text);
            dutValues.NumValues = ConvertStringToInt(NumTextBox.Text);
        }

        /// <summary>
        /// Only the fields of the selected type are written. For example, choosing ReflOnlyType
        /// updates ReflectionValues and leaves TransmissionValues, the S-parameters and the
        /// frequency settings as they were.
        /// </summary>
        private void AddInfoToDut(Dut dut)
        {
            dut.DutType = Constants.DUTStringToEnumDictionary[DutTypeCombo.Text];
            switch (dut.DutType)
            {
                case EnumsHelper.DUTType.ReflOnlyType:
                    AddDutValues(dut.ReflectionValues);
                    if (is4Port) {
                        dut.MaxTransToOtherPorts = ConvertStringToInt(maxTransToOtherPortsTextBox.Text);
                    }
                    break;
                case EnumsHelper.DUTType.TransOnlyType:
                    AddDutValues(dut.TransmissionValues);
                    // One box feeds both StartBackDbTrans and StopBackDbTrans, parsed as an
                    // integer, so after Accept the two values are equal.
                    dut.StartBackDbTrans = ConvertStringToInt(RevTransTextBox.Text);
                    dut.StopBackDbTrans = ConvertStringToInt(RevTransTextBox.Text);
                    if (is4Port) {
                        dut.MaxTransToOtherPorts = ConvertStringToInt(maxTransToOtherPortsTextBox.Text);
                    }
                    if (recCheckBox.IsChecked == true)
                        dut.IsReciprocal = true;
                    else
                        dut.IsReciprocal = false;
                    break;
                case EnumsHelper.DUTType.UserDefinedType:
                    
                    #region 4-port
                    // In 4-port mode, S11, S12, S21 and S22 are read from the visible 4p boxes,
                    // not from the hidden 2-port boxes filled at load.
                    if (is4Port){
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S11, ConvertStringToDouble(S11TextBox4p.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S12, ConvertStringToDouble(S12TextBox4p.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S13, ConvertStringToDouble(S13TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S14, ConvertStringToDouble(S14TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S21, ConvertStringToDouble(S21TextBox4p.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S22, ConvertStringToDouble(S22TextBox4p.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S23, ConvertStringToDouble(S23TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S24, ConvertStringToDouble(S24TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S31, ConvertStringToDouble(S31TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S32, ConvertStringToDouble(S32TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S33, ConvertStringToDouble(S33TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S34, ConvertStringToDouble(S34TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S41, ConvertStringToDouble(S41TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S42, ConvertStringToDouble(S42TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S43, ConvertStringToDouble(S43TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S44, ConvertStringToDouble(S44TextBox.Text));
                    }
                    #endregion
    
                    #region 2-port
                    else {
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S11, ConvertStringToDouble(S11TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S12, ConvertStringToDouble(S12TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S21, ConvertStringToDouble(S21TextBox.Text));
                        dut.UsersParams.SetSParamsValue(EnumsHelper.SParams.S22, ConvertStringToDouble(S22TextBox.Text));
                    }
                    #endregion

                    dut.UserStartFreq = ConvertStringToDouble(StartFreqTextBox.Text);
                    dut.UserStopFreq = ConvertStringToDouble(StopFreqTextBox.Text);
                    dut.IsFreqAnalysis = (bool)freqCheckBox.IsChecked ? true : false;
                    // Fewer than two points is not stored. For example, "1" fails 1 > 1, so an
                    // error box is shown and UserPoints keeps its old value, while the start, stop
                    // and analysis flag set just above are already saved.
                    if (ConvertStringToInt(PointsTextBox.Text) > 1)
                    {
                        dut.UserPoints = ConvertStringToInt(PointsTextBox.Text);
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Constants.ExceptionMessages[EnumsHelper.ExceptionMessages.WrongNumFreq], "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }
                    break;
            }
        }

        private void OnClickAcceptButton(object sender, RoutedEventArgs e)
        {
            // The window closes after AddInfoToDut even if the points check showed an error; the
            // values that did parse stay written.
            AddInfoToDut(this.sourceDut);
            Close();
        }

        private void OnChangedRecCheckBox(object sender, System.Windows.RoutedEventArgs e)
        {
            // When the DUT is marked reciprocal, the reverse-transmission box is disabled;
            // unchecking it makes the box editable again.
            var isChecked = (bool)recCheckBox.IsChecked;
            RevTransTextBox.IsEnabled = !isChecked;
        }

        private void OnChangedFreqCheckBox(object sender, System.Windows.RoutedEventArgs e)
        {
            // The same rule as the start of DisableEnableUserDefinedFields: the start, stop and
            // points boxes follow the frequency checkbox, and the points label dims to 0.5 while
            // they are off.
            var isChecked = (bool)freqCheckBox.IsChecked;
            StartFreqTextBox.IsEnabled = isChecked;
            StopFreqTextBox.IsEnabled = isChecked;
            PointsTextBox.IsEnabled = isChecked;

            if (isChecked)
                pointsLabel.Opacity = 1.0;
            else
                pointsLabel.Opacity = 0.5;
        }

        private void OnClickCancelButton(object sender, RoutedEventArgs e)
        {
            // Closing without AddInfoToDut leaves sourceDut exactly as it was when the window
            // opened.
            Close();
        }

        private void OnClickHelpButton(object sender, RoutedEventArgs e)
        {
            // The dialog opened from the model window gets the DUT-model help page; otherwise the
            // DUT-configuration page opens.
            DisplayHelpSection(fromModelWindow ? EnumsHelper.HelpSection.DialogsDUTModel : EnumsHelper.HelpSection.DialogsDUTConfig);
        }
    }
}
