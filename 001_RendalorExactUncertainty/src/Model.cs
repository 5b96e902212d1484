using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Holds one measurement setup and turns it into per-frequency uncertainty results.
    /// ComputeUncertainty chains the calibration, cable, connector and DUT blocks for each
    /// frequency and each DUT value.
    /// </summary>
    public class Model
    {
        // class member fields
        /***********************************************************************************************************/
        //fields
        public int AvgFactor { get; set; }
        public int NrcAvgFactor { get; set; }
        public float PortPower { get; set; }
        public float IFBW { get; set; }
        public float NrcIFBW { get; set; }
        public VNA Vna { get; set; }
        public Connector FirstConnector { get; set; }
        public Connector SecondConnector { get; set; }
        public Cable FirstCable { get; set; }
        public Cable SecondCable { get; set; }
        public Calibration Calibration { get; set; }
        public List<double> Frequencies { get; set; }
        public Dut Dut { get; set; }
        #region Class Methods
        /*****************************************************************************************************/
        //Constructors
        public Model()
        {
            this.AvgFactor = 0;
            this.NrcAvgFactor = 0;
            this.PortPower = 0;
            this.IFBW = 0;
            this.NrcIFBW = 0;
            this.Frequencies = new List<double>();
            this.Vna = new VNA();
            this.FirstConnector = new Connector();
            this.SecondConnector = new Connector();
            this.FirstCable = new Cable();
            this.SecondCable = new Cable();
            this.Calibration = new Calibration();
            this.Dut = new Dut();
        }
        /// <summary>
        /// Vna, connectors, cables and calibration are copied through their own Clone, and the
        /// frequency list is copied. Dut is assigned directly rather than cloned.
        /// </summary>
        public Model Clone()
        {
            Model other = new()
            {
                AvgFactor = this.AvgFactor,
                NrcAvgFactor = this.NrcAvgFactor,
                PortPower = this.PortPower,
                IFBW = this.IFBW,
                NrcIFBW = this.NrcIFBW,
                Vna = this.Vna.Clone(),
                FirstConnector = this.FirstConnector.Clone(),
                SecondConnector = this.SecondConnector.Clone(),
                FirstCable = this.FirstCable.Clone(),
                SecondCable = this.SecondCable.Clone(),
                Calibration = this.Calibration.Clone(),
                Frequencies = new List<double>(this.Frequencies),
                Dut = this.Dut
            };

            return other;
        }
        //Destructor
        ~Model()
        {
            this.Frequencies.Clear();
        }
        //Performs calculations for certain values from testModel.Connector to have it in linear units
        private static void PerformConnectorConversionToLinearValues(Model model, Connector connector, double frequency, SParams sParams)
        {
            double rcnrm = 0;   //store the value for rcnrm from connector
            double rcntm = 0;   //store the value for rcntm

            EnumsHelper.ExceptionMessages errorMessage = EnumsHelper.ExceptionMessages.UnknownError; //store the error value of any function called in this method

            // make sure interpolation works
            if (!connector.Rcnrm.ModelSettingsInterpolate(frequency, ref rcnrm, ref errorMessage))
            {
                ErrorHandler.HandleErrorString(errorMessage);
                return;
            }
            if (!connector.Rcntm.ModelSettingsInterpolate(frequency, ref rcntm, ref errorMessage))
            {
                ErrorHandler.HandleErrorString(errorMessage);
                return;
            }

            // convert the frequency values in negative dB to linear values
            rcnrm = SParams.ConvertNegDBToLinear(rcnrm);
            rcntm = SParams.ConvertNegDBToLinear(rcntm);

            //Calculate the test connector model setting against the connector repeatability coverage factor
            rcnrm /= model.Dut.CfConnectorRepeatability;
            rcntm /= model.Dut.CfConnectorRepeatability;

            // Calculate the 2 port s-parameters
            sParams.SetSParamsValue(EnumsHelper.SParams.S11, rcnrm);
            // Transmission is unity plus the scaled deviation, so a connector with zero deviation
            // passes 1.
            sParams.SetSParamsValue(EnumsHelper.SParams.S12, 1 + rcntm);
            sParams.SetSParamsValue(EnumsHelper.SParams.S21, 1 + rcntm);
            sParams.SetSParamsValue(EnumsHelper.SParams.S22, rcnrm);

            //Calculate the 4 port s-parameters
            sParams.MakeSParams(sParams);
        }
        //Performs calculations for the certain values for testModel.Cable to have it in linear units
        private static void PerformCableConversionToLinearValues(Model model, Cable cable, double frequency, SParams sParams)
        {
            double cdrVal = 0;  //store the value from UncCable::cdr getter
            EnumsHelper.ExceptionMessages errorMessage = EnumsHelper.ExceptionMessages.UnknownError; //store the error value of any function called in this method

            // make sure interpolation works
            if (!cable.MagnitudeDrift.ModelSettingsInterpolate(frequency, ref cdrVal, ref errorMessage))
            {
                ErrorHandler.HandleErrorString(errorMessage);
                return;
            }

            cdrVal = SParams.ConvertPosDBToLinear(cdrVal); // convert the frequency values in pos. dB

            //Calculate the cable model setting against the drift coverage factor
            cdrVal--;
            cdrVal /= model.Dut.CfDrift;
            cdrVal++;

            //Calculate the 2 port s-parameters
            sParams.SetSParamsValue(EnumsHelper.SParams.S11, 0);
            sParams.SetSParamsValue(EnumsHelper.SParams.S12, cdrVal);
            sParams.SetSParamsValue(EnumsHelper.SParams.S21, cdrVal);
            sParams.SetSParamsValue(EnumsHelper.SParams.S22, 0);

            sParams.MakeSParams(sParams);
        }
        //Performs calculations needed for Calibration to be the right part of the 2-port system being calculated
        private static void PerformRightCalibration(Model model, double frequency, SParams sParams)
        {
            double clmVal = 0;  // store the getter value from UncCalibration::clm
            double cttVal = 0;  //store the getter value from UncCalibration::ctt
            EnumsHelper.ExceptionMessages errorMessage = EnumsHelper.ExceptionMessages.UnknownError; //store the error value of any function called in this method

            model.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CLM, frequency, ref clmVal, ref errorMessage);
            model.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CTT, frequency, ref cttVal, ref errorMessage);

            // convert the frequency values in negative dB to linear values
            clmVal = SParams.ConvertNegDBToLinear(clmVal);
            cttVal = SParams.ConvertPosDBToLinear(cttVal);

            //Calculate the UncCalibration::clm and UncCalibration::ctt model setting against the load match and transmission tracking coverage factors
            clmVal /= model.Dut.CfLoadMatch;
            // Tracking is centred on 1 like the cable drift, so 1.04 with CfTransmissionTracking 2
            // gives 1.02.
            cttVal--;
            cttVal /= model.Dut.CfTransmissionTracking;
            cttVal++;

            //Calculate the 2 port s-parameters
            sParams.SetSParamsValue(EnumsHelper.SParams.S11, clmVal);
            sParams.SetSParamsValue(EnumsHelper.SParams.S12, 0);
            sParams.SetSParamsValue(EnumsHelper.SParams.S21, cttVal);
            sParams.SetSParamsValue(EnumsHelper.SParams.S22, 0);

            //Calculate the 4 port s-parameters
            sParams.MakeSParams(sParams);
        }
        //Performs calculations needed for Calibration to be the left part of the 2-port system being calculated
        private static void PerformLeftCalibration(Model model, double frequency, SParams sParams)
        {
            double cdrVal = 0;  //store the value from UncCalibration::cdr getter
            double crtVal = 0;  // store the value from UncCalibration::crt getter
            double csmVal = 0;  // store the value from UncCalibration::csm getter
            EnumsHelper.ExceptionMessages errorMessage = EnumsHelper.ExceptionMessages.UnknownError; //store the error value of any function called in this method

            model.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CDR, frequency, ref cdrVal, ref errorMessage);
            model.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CRT, frequency, ref crtVal, ref errorMessage);
            model.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CSM, frequency, ref csmVal, ref errorMessage);

            // convert the frequency values in negative dB to linear values

            cdrVal = SParams.ConvertNegDBToLinear(cdrVal);
            crtVal = SParams.ConvertPosDBToLinear(crtVal);
            csmVal = SParams.ConvertNegDBToLinear(csmVal);

            cdrVal /= model.Dut.CfDirectivity;
            csmVal /= model.Dut.CfSourceMatch;
            // Reflection tracking is centred on 1 like the other tracking terms. Directivity and
            // source match are plain magnitudes and are divided directly.
            crtVal--;
            crtVal /= model.Dut.CfReflectionTracking;
            crtVal++;

            //Calculate the 2 port s-parameters
            sParams.SetSParamsValue(EnumsHelper.SParams.S11, cdrVal);
            sParams.SetSParamsValue(EnumsHelper.SParams.S12, crtVal);
            sParams.SetSParamsValue(EnumsHelper.SParams.S21, 1);
            sParams.SetSParamsValue(EnumsHelper.SParams.S22, csmVal);

            //Calculate the 4 port s-parameters
            sParams.MakeSParams(sParams);
        }
        // Checks if frequency settings list in model have the same settings
        private static bool DoesModelContainFrequencyErrors(List<double> modelFrequencies, List<double> settingFrequencies)
        {
            string suggestion = "Suggestion: Adjust the minimum and maximum frequencies using the \"Frequency\" button.";

            // Check for the case when the model frequencies or settings frequencies are empty
            if ((modelFrequencies.Count == 0) || (settingFrequencies.Count == 0))
            {
                MessageBox.Show(suggestion, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return true; // no need to check the frequencies
            }
            // Check if first frequency setting is different than the same setting in the model
            if ((Math.Abs(modelFrequencies.First() - settingFrequencies.First())) >= 1.0)
            {
                if (modelFrequencies.First() < settingFrequencies.First())
                {
                    MessageBox.Show(suggestion, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return true;
                }
            }
            // check if the last frequency setting is different than the same setting in the model
            if ((Math.Abs(modelFrequencies.Last() - settingFrequencies.Last())) >= 1.0)
            {
                if (modelFrequencies.Last() > settingFrequencies.Last())
                {
                    MessageBox.Show(suggestion, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return true;
                }
            }
            // no error settings are found.
            return false;
        }
        //checks if any error settings exist in model
        public static bool HasModelErrorSettings(Model model, ref string errorString)
        {
            errorString += "Error on frequency: ";
            // check for calibration error
            if (model.Calibration == null)
            {
                errorString += "Calibration is null.";
                return true; // if calibrations or its settings are not defined then an error has happened.
            }

            if (model.Vna == null)
            {
                errorString += "VNA is null.";
                return true; // if calibrations or its settings are not defined then an error has happened.
            }

            if (model.FirstCable == null || model.SecondCable == null)
            {
                errorString += "Cable is null.";
                return true; // if calibrations or its settings are not defined then an error has happened.
            }

            if (model.FirstConnector == null || model.SecondConnector == null)
            {
                errorString += "Connector is null.";
                return true; // if calibrations or its settings are not defined then an error has happened.
            }

            // The null test must stay on the left of || so Settings is never read from a null
            // object. A failing frequency check shows its own dialog before the caller shows
            // errorString.
            if ((model.Calibration.Cdr == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Calibration.Cdr.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.CalibrationCdr.ToString(); // cdr setting can be null if error setting has been found
                return true;
            }
            if ((model.Calibration.Csm == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Calibration.Csm.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.CalibrationCsm.ToString(); // csm setting can be null if error setting has been found
                return true;
            }
            if ((model.Calibration.Crt == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Calibration.Crt.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.CalibrationCrt.ToString(); // crt setting can be null if error setting has been found
                return true;
            }
            if ((model.Calibration.Cxt == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Calibration.Cxt.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.CalibrationCxt.ToString(); // cxt setting can be null if error setting has been found
                return true;
            }
            if ((model.Calibration.Clm == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Calibration.Clm.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.CalibrationClm.ToString(); // clm setting can be null if error setting has been found
                return true;
            }
            if ((model.Calibration.Ctt == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Calibration.Ctt.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.CalibrationCtt.ToString(); // ctt setting can be null if error setting has been found
                return true;
            }

            // check for vna error
            if ((model.Vna.FreqSettings == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.Vna.FreqSettings.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.VNAFrequencySettings.ToString(); // vna frequency setting can be null if error setting has been found
                return true;
            }

            // check for cable errors
            if ((model.FirstCable.MagnitudeDrift == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.FirstCable.MagnitudeDrift.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.FirstCableMagnitudeDrift.ToString(); // cable's drift over frequency settings can be null if error setting has been found
                return true;
            }
            if ((model.FirstCable.PhaseDrift == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.FirstCable.PhaseDrift.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.FirstCablePhaseDrift.ToString(); // cable's drift over frequency settings can be null if error setting has been found
                return true;
            }
            if ((model.SecondCable.MagnitudeDrift == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.SecondCable.MagnitudeDrift.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.SecondCableMagnitudeDrift.ToString(); // cable's drift over frequency settings can be null if error setting has been found
                return true;
            }
            if ((model.SecondCable.PhaseDrift == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.SecondCable.PhaseDrift.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.SecondCablePhaseDrift.ToString(); // cable's drift over frequency settings can be null if error setting has been found
                return true;
            }

            // check for connector errors
            if ((model.FirstConnector.Rcntm == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.FirstConnector.Rcntm.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.FirstConnectorRcntm.ToString(); // rcntm frequency settings can be null if error setting has been found
                return true;
            }
            if ((model.FirstConnector.Rcnrm == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.FirstConnector.Rcnrm.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.FirstConnectorRcnrm.ToString(); // rcnrm frequency settings can be null if error setting has been found
                return true;
            }
            if ((model.SecondConnector.Rcntm == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.SecondConnector.Rcntm.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.SecondConnectorRcntm.ToString(); // rcntm frequency settings can be null if error setting has been found
                return true;
            }
            if ((model.SecondConnector.Rcnrm == null) || (DoesModelContainFrequencyErrors(model.Frequencies, model.SecondConnector.Rcnrm.Settings)))
            {
                errorString += EnumsHelper.ModelSettingsErrors.SecondConnectorRcnrm.ToString(); // rcnrm frequency settings can be null if error setting has been found
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns null after reporting the problem in several cases: an invalid DUT type, invalid
        /// settings, non-positive averaging factors or IFBWs, an empty frequency list, or any
        /// failed interpolation inside the loop. In every case the partial results are discarded.
        /// </summary>
        public Uncertainty ComputeUncertainty()
        {
            Uncertainty calculatedUncertainty = new Uncertainty(this);
            int numDutValues = 0;   // number of Dut values. Equals 1 for frequency analysis.
            bool isError = false;   // checks for error

            // Works on a copy, so generating user-defined frequencies never changes
            // this.Frequencies. HasModelErrorSettings checks this.Frequencies, not the generated
            // list.
            List<double> frequencies = new List<double>(this.Frequencies);
            switch (this.Dut.DutType)
            {
                //Sets number of checks of frequency are for Dut.
                case EnumsHelper.DUTType.ReflOnlyType:
                    if (this.Dut.ReflectionValues.NumValues <= 0)
                    {
                        isError = true;
                    }
                    else
                    {
                        numDutValues = this.Dut.ReflectionValues.NumValues;
                    }
                    calculatedUncertainty.Type = EnumsHelper.UncertaintyType.Reflection;
                    break;
                case EnumsHelper.DUTType.TransOnlyType:
                    if (this.Dut.TransmissionValues.NumValues <= 0)
                    {
                        isError = true;
                    }
                    else
                    {
                        numDutValues = this.Dut.TransmissionValues.NumValues;
                    }
                    calculatedUncertainty.Type = EnumsHelper.UncertaintyType.Transmission;
                    break;
                case EnumsHelper.DUTType.UserDefinedType:
                    // A user-defined DUT supplies one value per frequency.
                    numDutValues = 1;
                    //Calculate the Frequencies
                    if (this.Dut.IsFreqAnalysis)
                    {
                        frequencies.Clear();
                        // Start and stop are scaled by 1e9. With start 1, stop 2 and 3 points, the
                        // step is 0.5e9, giving 1e9, 1.5e9 and 2e9. A single point is the start,
                        // as the divisor is kept at 1. With 0 points the list stays empty and the
                        // numFreq check below rejects it.
                        double stepSize = ((Math.Abs(this.Dut.UserStopFreq * Constants.OneGHz) - Math.Abs(this.Dut.UserStartFreq * Constants.OneGHz)) / Math.Max(this.Dut.UserPoints - 1, 1));
                        for (int i = 0; i < this.Dut.UserPoints; i++)
                        {
                            double freq = Math.Abs(this.Dut.UserStartFreq * Constants.OneGHz) + (stepSize * i);
                            frequencies.Add(freq);
                        }
                    }
                    calculatedUncertainty.Type = EnumsHelper.UncertaintyType.ReflectionTransmission;
                    break;

                // Any other DUT type is rejected here, which is why the 4-port switch further down
                // needs no default.
                default:
                    isError = true;
                    break;
            }

            //Check for error if setting for Dut has occured.
            if (isError)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongNumFreq);
                return null;
            }

            //Check for settings of model
            string errorString = "The model is not properly defined. Please define a valid model.\n ";
            if (Model.HasModelErrorSettings(this, ref errorString))
            {
                MessageBox.Show(errorString, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            //Check for averaging factor Calibration
            if (this.AvgFactor <= 0)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.AvgFactMin);
                return null;
            }
            //Check for averaging factor NRC
            if (this.NrcAvgFactor <= 0)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.NrcAvgFactMin);
                return null;
            }

            //Calculate the average factor usng NRC Avg. Factor / Avg. Factor
            double A = (double)this.NrcAvgFactor / this.AvgFactor;

            //Check for IFBW calibration
            if (this.IFBW <= 0)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.IfbwMin);
                return null;
            }
            //Check for IFBW NRC
            if (this.NrcIFBW <= 0)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.NrcIfbwMin);
                return null;
            }

            //Calculate total number of Frequencies
            int numFreq = frequencies.Count();
            if (numFreq <= 0)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongNumFreq);
                return null;
            }

            //Calculate the IFBW using IFBW / NRC IFBW
            double B = (this.IFBW) / (this.NrcIFBW);

            //Create and updates the Calculated Uncertainty
            //use Power = Averaging Factor * IFBW
            // Uncertainty power of the signal source will show up as. Power increase for A and B. Decibel is logarithmic. add A + B => 10logb Po = sqr.root(A*B*Po);
            double C = 10 * Math.Log10(B * A);
            calculatedUncertainty.NumFreqs = numFreq;

            //Set Frequencies
            calculatedUncertainty.GetFrequencies().Clear();
            // Frequencies are written in order from index 0 after the clear.
            for (int i = 0; i < numFreq; i++)
            {
                calculatedUncertainty.SetFrequencies(frequencies[i], i);
            }
            calculatedUncertainty.NumDutValues = numDutValues;

            //Run through our math from guide for error.
            #region Calculate Uncertainty Result

            //Create s-paramters
            SParams sParamsA = new();
            SParams sParamsB = new();

            //Create Error Message
            EnumsHelper.ExceptionMessages errorMessage = EnumsHelper.ExceptionMessages.UnknownError;    // store the message regarding errors that happend within output 

            int frequenciesCount = frequencies.Count();
            // Results are laid out frequency-major. With 3 DUT values, frequency 2 and value 1 go
            // to index 7.
            for (int j = 0; j < frequenciesCount; j++)
            {
                for (int k = 0; k < numDutValues; k++)
                {
                    /*2-Port Errors - This system contains the effects of connectors that mate to the VNA*/
                    //First, get the right side 2-port calibrations Covers the effects of source match, load match, and transmission tracking.
                    PerformRightCalibration(this, frequencies[j], sParamsB);

                    //Second, put right side calibrations into s~1
                    sParamsA.MakeSParams(sParamsB);

                    //Third, Network Drift covers the movement errors for the mating device connectors on the VNA itself. 
                    PerformCableConversionToLinearValues(this, this.SecondCable, frequencies[j], sParamsB);
                    sParamsA.CascadeSParams(sParamsB, sParamsA);

                    //Fourth Test Port Connector covers the mating device connectors on the VNA itself.
                    PerformConnectorConversionToLinearValues(this, this.SecondConnector, frequencies[j], sParamsB);
                    sParamsA.CascadeSParams(sParamsB, sParamsA);

                    //Fifth Device under Test covers the DUT that all this is being ran against.
                    this.Dut.GetDUTValueDB(this.Dut, k, sParamsB);

                    //Sixth, Calculate fields for watts for calculating the uncertainty including source power of the VNA
                    double S11 = this.PortPower + sParamsB.GetSParamsValue(EnumsHelper.SParams.S11);
                    double S21 = this.PortPower + sParamsB.GetSParamsValue(EnumsHelper.SParams.S21);
                    double watts1 = SParams.ConvertDBmToWatts(S11);
                    double watts2 = SParams.ConvertDBmToWatts(S21);

                    //Seventh, Convert the Device under Test to Linear Domain
                    foreach(EnumsHelper.SParams sParam in Constants.SParamsList)
                    {
                        double linearValue = SParams.ConvertDBToLinear(sParamsB.GetSParamsValue(sParam));
                        sParamsB.SetSParamsValue(sParam, linearValue);
                    }
                    // Must be read before sParamsB is reused for the first connector.
                    double dutReflMag = sParamsB.GetSParamsValue(EnumsHelper.SParams.S11);
                    double dutTransmMag = sParamsB.GetSParamsValue(EnumsHelper.SParams.S21);
                    double dutS31 = sParamsB.GetSParamsValue(EnumsHelper.SParams.S31);
                    double dutS33 = sParamsB.GetSParamsValue(EnumsHelper.SParams.S33);
                    double dutS41 = sParamsB.GetSParamsValue(EnumsHelper.SParams.S41);
                    double dutS44 = sParamsB.GetSParamsValue(EnumsHelper.SParams.S44);

                    //Eighth, put the Device under test into s2 before right side calibration.
                    sParamsA.CascadeSParams(sParamsB, sParamsA);
                    //Nineth, covers the the first test port connector (the one running up from the Dut). It has the same pads as the one connect to the VNA but drift is determined by NPoint
                    PerformConnectorConversionToLinearValues(this, this.FirstConnector, frequencies[j], sParamsB);
                    sParamsA.CascadeSParams(sParamsB, sParamsA);

                    //Tenth, covers the first test port cable (the one running up from the Dut).
                    PerformCableConversionToLinearValues(this, this.FirstCable, frequencies[j], sParamsB);
                    sParamsA.CascadeSParams(sParamsB, sParamsA);

                    //Eleventh, calibration is performed for the left side of an 2 port Calibration with Covers the effects of source match, load match, and transmission tracking.
                    PerformLeftCalibration(this, frequencies[j], sParamsB);
                    sParamsA.CascadeSParams(sParamsB, sParamsA);

                    //Twellth, updates the values of S41, S42, S43, and S44 in sParamsA if 4-Port Calibration is being used for the Dut
                    if (this.Dut.Is4PortEnabled)
                    {
                        sParamsA.UpdateSParams4Port(sParamsB, sParamsA);
                    }

                    /****************************************************************************************/
                    /*Calculate Uncertainty Results*/
                    /****************************************************************************************/
                    // for interpolating the calibration values
                    double cxtVal = 0.0f;   // store the value for UncCalibration::cxtVal

                    // for interpolating the vna values
                    double sscVal = 0.0f;   // store the value for UncVna::getSettingsValue() when using UncVna::ssr.getSettingsValue
                    double nrcVal = 0.0f;   // store the value for UncVna::getSettingsValue() when using UncVna::nrc.getSettingsValue

                    // for interpolating the cable drift values
                    double drift1 = 0, drift2 = 0;  // for interpolating cable drifts

                    // for interpolating the drift error with power values
                    double cdr1 = 0.0f; // store the value for UncVna::getNominalSettingsValue() when using UncVna::src and the dut's power (port 1)
                    double cdr2 = 0.0f; // store the value for UncVna::getNominalSettingsValue() when using UncVna::src and the dut's power (port 2)
 
                    // Computing interpolated values
                    cxtVal = 0.0f;
                    if (!this.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CXT, frequencies[j], ref cxtVal, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }

                    sscVal = 0;
                    nrcVal = 0;
                    if (!this.Vna.InterpolateVNASettings(EnumsHelper.VNAParams.SSR, frequencies[j], ref sscVal, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }
                    if (!this.Vna.InterpolateVNASettings(EnumsHelper.VNAParams.NRC, frequencies[j], ref nrcVal, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }
                    drift1 = 0;
                    drift2 = 0;

                    if (!this.FirstCable.InterpolateCableFrequency(EnumsHelper.CableParams.PhaseDrift, frequencies[j], ref drift1, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }
                    if (!this.SecondCable.InterpolateCableFrequency(EnumsHelper.CableParams.PhaseDrift, frequencies[j], ref drift2, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }

                    cdr1 = 0;
                    cdr2 = 0;
                    // SRC is looked up by the received power in dBm, not by frequency, so the
                    // receiver term follows the signal level.
                    if (!this.Vna.InterpolateVNASettings(EnumsHelper.VNAParams.SRC, S11, ref cdr1, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }
                    if (!this.Vna.InterpolateVNASettings(EnumsHelper.VNAParams.SRC, S21, ref cdr2, ref errorMessage))
                    {
                        ErrorHandler.HandleErrorString(errorMessage);
                        return null;
                    }

                    /*Compute Uncertainty using equations*/
                    //Using coverage factors
                    cxtVal = SParams.ConvertNegDBToLinear(cxtVal);
                    sscVal = SParams.ConvertPosDBToLinear(sscVal);
                    cdr1 = SParams.ConvertPosDBToLinear(cdr1);
                    cdr2 = SParams.ConvertPosDBToLinear(cdr2);

                    cxtVal /= this.Dut.CfCrosstalk;
                    // The NRC level is negated, shifted by C and converted to watts. Because it is
                    // a power, it is divided by the square of the coverage factor.
                    nrcVal = SParams.ConvertDBmToWatts(-nrcVal + C);
                    //Have 2 reciever uncertainty percentages. And THEN subtract 1 and 1
                    nrcVal /= Math.Pow(this.Dut.CfNoiseFloor, 2);

                    // Source and receiver terms are centred on 1 like the tracking terms, so 1.02
                    // with a factor of 2 becomes 1.01.
                    sscVal -= 1;
                    sscVal /= this.Dut.CfSourceUncertainty;
                    sscVal += 1;

                    cdr1 -= 1;
                    cdr1 /= this.Dut.CfReceiverUncertainty;
                    cdr1 += 1;

                    cdr2 -= 1;
                    cdr2 /= this.Dut.CfReceiverUncertainty;
                    cdr2 += 1;

                    // Phase drift is only divided by the coverage factor, since it is added
                    // directly to the phase result below.
                    drift1 /= this.Dut.CfDrift;
                    drift2 /= this.Dut.CfDrift;

                    //Using the equations we were given
                    double N1 = Math.Sqrt(nrcVal / watts1) * dutReflMag; // error from NRC NP, nPoint gives port. 2 port but 2 'channel'. 1 channel is 2... make it port just in case, truly uncertainty corrections
                    double N2 = Math.Sqrt(nrcVal / watts2) * dutTransmMag;

                    #region 4 Port
                    double S11_dut_mag = sParamsA.GetSParamsValue(EnumsHelper.SParams.S11);
                    double S21_dut_mag = sParamsA.GetSParamsValue(EnumsHelper.SParams.S21);

                    double E11_rss = 0;
                    double E21_rss = 0;

                    // Squared distance between the cascaded response, scaled by the source and
                    // receiver factors, and the bare DUT magnitude.
                    double errSquare1 = Math.Pow(sscVal * S11_dut_mag * cdr1 - dutReflMag, 2);
                    double errSquare2 = Math.Pow(sscVal * S21_dut_mag * cdr2 - dutTransmMag, 2);

                    //calculate the 4-port uncertainty results
                    if (this.Dut.Is4PortEnabled)
                    {

                        //Retrieve the interpolated 4-port error term
                        double cltVal = 0;
                        if (!this.Calibration.InterpolateCalibrationFrequency(EnumsHelper.CalibrationParams.CLM2, frequencies[j], ref cltVal, ref errorMessage))
                        {
                            ErrorHandler.HandleErrorString(errorMessage);
                            return null;
                        };

                        double cltValLinear = SParams.ConvertNegDBToLinear(cltVal); //convert the error term to linear values
                        // DutType is always one of these three here, because other types returned
                        // null above. So E11_rss and E21_rss are always set.
                        switch (this.Dut.DutType)
                        {
                            case EnumsHelper.DUTType.ReflOnlyType:
                            case EnumsHelper.DUTType.TransOnlyType:
                                double PdBase = SParams.ConvertNegDBToLinear(this.Dut.MaxTransToOtherPorts);
                                // Reflection-only and transmission-only DUTs give leakage to other
                                // ports as one maximum figure, squared and weighted by the CLM2
                                // term.
                                double PdVar = Math.Sqrt(2) * PdBase * PdBase * cltValLinear;

                                // Independent terms are combined as a root-sum-square and added to
                                // the DUT magnitude. Crosstalk enters only the transmission
                                // result.
                                E11_rss = dutReflMag + Math.Sqrt(errSquare1 + Math.Pow(N1, 2) + Math.Pow(PdVar, 2));
                                E21_rss = dutTransmMag + Math.Sqrt(errSquare2 + Math.Pow(cxtVal, 2) + Math.Pow(N2, 2) + Math.Pow(S21_dut_mag * PdVar, 2));
                                break;
                            case EnumsHelper.DUTType.UserDefinedType:
                                double term1 = (dutS31 * dutS31 * cltValLinear) / (1 - (dutS33 * cltValLinear));
                                double term2 = (dutS41 * dutS41 * cltValLinear) / (1 - (dutS44 * cltValLinear));

                                E11_rss = dutReflMag + Math.Sqrt(errSquare1 + Math.Pow(N1, 2) + Math.Pow(term1, 2) + Math.Pow(term2, 2));
                                E21_rss = dutTransmMag + Math.Sqrt(errSquare2 + Math.Pow(cxtVal, 2) + Math.Pow(N2, 2) + Math.Pow(S21_dut_mag * term1, 2) + Math.Pow(S21_dut_mag * term2, 2));
                                break;
                        }
                    }
                    //calculate the 2-port uncertainty results
                    else
                    {
                        E11_rss = dutReflMag + Math.Sqrt(errSquare1 + Math.Pow(N1, 2)); // direct addition of incoherent signals
                        E21_rss = dutTransmMag + Math.Sqrt(errSquare2 + Math.Pow(cxtVal, 2) + Math.Pow(N2, 2));
                    }
                    #endregion

                    // Scales the combined deviation by the K factor. A magnitude of 0.5, E11_rss
                    // of 0.52 and CfKFactor 2 give 0.54.
                    double S11Conversion = dutReflMag + this.Dut.CfKFactor * (E11_rss - dutReflMag);  // corrected magnitude S11 + Kfac
                    double S21Conversion = dutTransmMag + this.Dut.CfKFactor * (E21_rss - dutTransmMag);  //corrected magnitude S21 + Kfac
                    // The relative deviation is used as a sine, so 0.54 against 0.5 gives 0.08,
                    // about 4.59 degrees. The clamp keeps the argument within Asin's domain, so
                    // the phase never exceeds 90 degrees.
                    double dBnull = (S11Conversion - dutReflMag) / dutReflMag;   //convert to dB
                    if (dBnull > 1) dBnull = 1;
                    double S11Phase = Math.Asin(dBnull) * 180.0 / Math.PI;    // angle to convert from radians. 1pi = 180 degrees
                    dBnull = (S21Conversion - dutTransmMag) / dutTransmMag;
                    if (dBnull > 1) dBnull = 1;
                    double S21Phase = Math.Asin(dBnull) * 180.0 / Math.PI;

                    // Reflection passes the first cable twice, so its drift counts double.
                    // Transmission passes each cable once.
                    double S11PhaseMeasure = S11Phase + (drift1 * 2);   // double value to double check error in phase measuremment due to drift
                    double S21PhaseMeasure = S21Phase + (drift1 + drift2);


                    //Fills the vectors with the answers
                    int idx = (j * calculatedUncertainty.NumDutValues) + k;
                    calculatedUncertainty.DutReflMag.Insert(idx, dutReflMag);
                    calculatedUncertainty.ReflMag.Insert(idx, S11Conversion);
                    calculatedUncertainty.ReflPhase.Insert(idx, S11PhaseMeasure);

                    calculatedUncertainty.DutTransMag.Insert(idx, dutTransmMag);
                    calculatedUncertainty.TransMag.Insert(idx, S21Conversion);
                    calculatedUncertainty.TransPhase.Insert(idx, S21PhaseMeasure);
                }
            }
            #endregion
            return calculatedUncertainty;
        }
        #endregion
    }
}
