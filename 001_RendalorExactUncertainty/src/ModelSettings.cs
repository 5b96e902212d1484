using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Base class for a lookup table. Settings holds the x values in ascending order, and Values
    /// holds the matching y values at the same index.
    /// </summary>
    public abstract class ModelSettings
    {
        // fields
        public EnumsHelper.InterpolationType InterpolationType { get; set; }
        public List<double> Settings { get; set; }
        public List<double> Values { get; set; }
        #region Methods
        /*****************************************************************************************************/
        /*Constructors and destructor*/
        public ModelSettings()
        {
            this.InterpolationType = EnumsHelper.InterpolationType.None;
            Settings = new List<double>();
            Values = new List<double>();
        }
        /// <summary>
        /// Returns false with an error code when either list is empty or the setting is above the
        /// last entry. Below the first entry it returns the first value. An entry within 1 of the
        /// input is returned without interpolation.
        /// </summary>
        public bool ModelSettingsInterpolate(double setting, ref double value, ref EnumsHelper.ExceptionMessages errorMessages)
        {
            // set the error depending on whether the values and settings are empty
            if (this.Values.Count == 0)
            {
                errorMessages = EnumsHelper.ExceptionMessages.EmptyValuesList;
                return false;
            }
            if (this.Settings.Count == 0)
            {
                errorMessages = EnumsHelper.ExceptionMessages.EmptySettingsList;
                return false;
            }

            // set the value to the left setting
            if ((Math.Abs(setting - this.Settings.First()) < 1))
            {
                value = this.Values.First();
                return true;
            }

            // set the value to the right setting
            if ((Math.Abs(setting - this.Settings.Last())) < 1)
            {
                value = this.Values.Last();
                return true;
            }

            // set the value to the left value if value passed is lower than anything in the settings
            if(setting < this.Settings.First())
            {
                value = this.Values.First();
                return true;
            }

            // test out of bounds
            if (setting > this.Settings.Last())
            {
                errorMessages = EnumsHelper.ExceptionMessages.SettingUpperBound;
                return false;
            }

            // Stops at the first setting above the input, and after index-- the index points at
            // the left neighbour. Earlier checks put the input strictly inside the range, so index
            // + 1 is always valid.
            var settingsEnumerator = Settings.GetEnumerator();
            int index = 0;
            while (settingsEnumerator.MoveNext())
            {
                if (Math.Abs(setting - settingsEnumerator.Current) < 1.0)
                {
                    value = this.Values.ElementAt(index);
                    return true;
                }

                if (setting < settingsEnumerator.Current)
                {
                    break;
                }

                index++;
            }

            index--;
            if (index < 0)
            {
                return false;
            }

            // Interpolation is performed
            value = this.Values.ElementAt(index) + ((setting - this.Settings.ElementAt(index)) / (this.Settings.ElementAt(index + 1) - this.Settings.ElementAt(index))) *
                (this.Values.ElementAt(index + 1) - this.Values.ElementAt(index));


            return true;
        }
        /// <summary>
        /// Makes the same checks as ModelSettingsInterpolate but returns the value of the first
        /// setting above the input instead of interpolating. For example, 1.5e9 between 1e9 and 2e9
        /// returns the 2e9 value.
        /// </summary>
        public bool ModelSettingsNonInterpolate(double setting, ref double value, ref EnumsHelper.ExceptionMessages errorMessages)
        {
            // set the error depending on whether the values and settings are empty
            if (this.Values.Count == 0)
            {
                errorMessages = EnumsHelper.ExceptionMessages.EmptyValuesList;
                return false;
            }
            if (this.Settings.Count == 0)
            {
                errorMessages = EnumsHelper.ExceptionMessages.EmptySettingsList;
                return false;
            }

            // set the value to the left setting
            if ((Math.Abs(setting - this.Settings.First()) < 1))
            {
                value = this.Values.First();
                return true;
            }

            // set the value to the right setting
            if ((Math.Abs(setting - this.Settings.Last())) < 1)
            {
                value = this.Values.Last();
                return true;
            }

            // set the value to the left value if value passed is lower than anything in the settings
            if (setting < this.Settings.First())
            {
                value = this.Values.First();
                return true;
            }

            // test out of bounds
            if (setting > this.Settings.Last())
            {
                errorMessages = EnumsHelper.ExceptionMessages.SettingUpperBound;
                return false;
            }

            var settingsEnumerator = Settings.GetEnumerator();
            int index = 0;
            while (settingsEnumerator.MoveNext())
            {
                if (Math.Abs(setting - settingsEnumerator.Current) < 1.0)
                {
                    value = this.Values.ElementAt(index);
                    return true;
                }

                if (setting < settingsEnumerator.Current)
                {
                    break;
                }

                index++;
            }

            // value cannot equal this.Setting.size(). Out of range error will happen
            if (index >= this.Settings.Count())
            {
                index--;
            }

            value = this.Values.ElementAt(index);
            return true;
        }
        abstract public bool ModelSettingsInterpolation(double setting, ref double value, ref EnumsHelper.ExceptionMessages errorMessage);
        public static FrequencySettings CreateFrequencySettings()
        {
            return new FrequencySettings();
        }
        public static PowerSettings CreatePowerSettings()
        {
            return new PowerSettings();
        }
        #endregion
    }
}
