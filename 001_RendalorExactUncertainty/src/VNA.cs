using System;
using System.Collections.Generic;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Describes one analyzer model: power limits, supported IFBWs and the interpolation tables
    /// used for its settings.
    /// </summary>
    public class VNA
    {
        /// <summary>
        /// A class that represents a VNA model (i.e VectorStar, S820, etc) and holds information unique to each model.
        /// </summary>
        public VNA()
        {
            Name = "";
            // Port power defaults span -30 to 10, with 0 as the default. Entries read from data
            // files may overwrite these values.
            NrcAvgFactor = 0;
            NrcIFBW = 0;
            MinPortPower = -30;
            MaxPortPower = 10;
            DefaultPortPower = 0;
            Is4Port = false;
            IFBWList = new List<float>();
            FreqSettings = ModelSettings.CreateFrequencySettings();
            Src = ModelSettings.CreatePowerSettings();
            NoiseReducCoeff = ModelSettings.CreateFrequencySettings();
        }

        /// <summary>
        /// DTOR
        /// </summary>
        ~VNA()
        {
            IFBWList.Clear();
        }

        /// <summary>
        /// Deep copy. The list and the three settings tables are duplicated, so editing a clone
        /// never changes the shared entry in MainWindow.VNACollection.
        /// </summary>
        public VNA Clone()
        {
            return new VNA
            {
                Name = this.Name,
                NrcAvgFactor = this.NrcAvgFactor,
                NrcIFBW = this.NrcIFBW,
                MinPortPower = this.MinPortPower,
                MaxPortPower = this.MaxPortPower,
                DefaultPortPower = this.DefaultPortPower,
                Is4Port = this.Is4Port,
                IFBWList = new List<float>(this.IFBWList),
                FreqSettings = this.FreqSettings.Clone(),
                Src = this.Src.Clone(),
                NoiseReducCoeff = this.NoiseReducCoeff.Clone(),
            };
        }

        /// <summary>
        /// Name of this VNA model (i.e. VectorStar, S820, VNA1, etc...)
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Value of default Noise Reduction Factor (nrc)
        /// </summary>
        public int NrcAvgFactor { get; set; }
        /// <summary>
        /// Value of default Noise Reduction Factor (nrc) IFBW
        /// </summary>
        public float NrcIFBW { get; set; }
        /// <summary>
        /// Value of min port power 
        /// </summary>
        public float MinPortPower { get; set; }
        /// <summary>
        /// Value of max port power
        /// </summary>
        public float MaxPortPower { get; set; }
        /// <summary>
        /// Value of default port power (powers at 0 &lt; portPower &lt; 10 are all treated like portPower = 0)
        /// </summary>
        public float DefaultPortPower { get; set; }
        /// <summary>
        /// bool indicating whether this particular VNA model supports 4-port measurements
        /// </summary>
        public bool Is4Port { get; set; }
        /// <summary>
        /// List of IFBW elements that this VNA model supports
        /// </summary>
        public List<float> IFBWList { get; set; }
        /// <summary>
        /// Frequency Settings (MSS file) parameters
        /// </summary>
        public FrequencySettings FreqSettings { get; set; }
        /// <summary>
        /// Power Settings (SRC file) parameters
        /// </summary>
        public PowerSettings Src { get; set; }
        /// <summary>
        ///  Noise Reduction Coefficient parameters
        /// </summary>
        public FrequencySettings NoiseReducCoeff { get; set; }

        /// <summary>
        /// Find a VNA object by name. Throws an error if provided VNA name is not found.
        /// </summary>
        /// <param name="vnaModel">The name of a supported VNA</param>
        /// <returns>The matching VNA object, or NULL</returns>
        public static VNA FindVNAInfo(string vnaModel)
        {
            if(string.IsNullOrEmpty(vnaModel))
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.EmptyVNAModel);
            }

            // The match is exact and case-sensitive, and the first matching entry in VNACollection
            // wins.
            bool found = false;
            VNA info = null;

            foreach (VNA vnaMatch in MainWindow.VNACollection)
            {
                if (vnaMatch.Name.Equals(vnaModel))
                {
                    info = vnaMatch;
                    found = true;
                    break;
                }
            }

            if (found == false)
            {
                ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.VNAError);
            }

            // If the error handler returns rather than throwing, callers receive null and must
            // check for it.
            return info;
        }

        /// <summary>
        /// Sends the lookup to the table for the requested parameter: SSR goes to FreqSettings, NRC
        /// to NoiseReducCoeff, SRC to Src. The interpolated result is written to settingValue.
        /// </summary>
        public bool InterpolateVNASettings(EnumsHelper.VNAParams vnaParamsType, double setting, ref double settingValue, ref EnumsHelper.ExceptionMessages errorMessages)
        {
            bool success = true;

            switch (vnaParamsType)
            {
                case EnumsHelper.VNAParams.SSR:
                    success = this.FreqSettings.ModelSettingsInterpolation(setting, ref settingValue, ref errorMessages);
                    break;
                case EnumsHelper.VNAParams.NRC:
                    success = this.NoiseReducCoeff.ModelSettingsInterpolation(setting, ref settingValue, ref errorMessages);
                    break;
                case EnumsHelper.VNAParams.SRC:
                    success = this.Src.ModelSettingsInterpolation(setting, ref settingValue, ref errorMessages);
                    break;
                default:
                    // For an unrecognized type, success stays true and settingValue is left as
                    // passed in, unless the handler throws.
                    ErrorHandler.HandleErrorString(EnumsHelper.ExceptionMessages.WrongParamType);
                    break;
            }

            return success;
        }
    }
}
