using System;
using System.Collections.Generic;
using Constants;

namespace Rendalor.ExactUncertainty
{
    public class PowerSettings : FrequencySettings
    {
        /// <summary>
        /// Hides the base Clone so the copy stays a PowerSettings. A call made through a
        /// FrequencySettings reference still runs the base version.
        /// </summary>
        public new PowerSettings Clone()
        {
            return new PowerSettings
            {
                InterpolationType = this.InterpolationType,
                Settings = new List<double>(this.Settings),
                Values = new List<double>(this.Values)
            };
        }

        public override bool ModelSettingsInterpolation(double setting, ref double value, ref EnumsHelper.ExceptionMessages errorMessage)
        {
            // Power settings are looked up by magnitude, so -20 and 20 return the same value.
            setting = Math.Abs(setting);
            return base.ModelSettingsInterpolation(setting, ref value, ref errorMessage);
        }
    }
}
