/*
 * Holds a frequency-keyed Settings list with its matching Values and answers lookups through the
 * base class, choosing linear interpolation or step lookup from InterpolationType.
 */
using System.Collections.Generic;

namespace Rendalor.ExactUncertainty
{
    public class FrequencySettings : ModelSettings
    {
        public FrequencySettings Clone()
        {
            // Settings and Values are copied into new lists, so changing the clone's lists leaves
            // this instance's lists as they were.
            return new FrequencySettings
            {
                InterpolationType = this.InterpolationType,
                Settings = new List<double>(this.Settings),
                Values = new List<double>(this.Values)
            };
        }

        public override bool ModelSettingsInterpolation(double setting, ref double value, ref EnumsHelper.ExceptionMessages errorMessage)
        {
            bool notEmpty = true;

            switch (this.InterpolationType)
            {
                case EnumsHelper.InterpolationType.Linear:
                    notEmpty = this.ModelSettingsInterpolate(setting, ref value, ref errorMessage);
                    break;
                case EnumsHelper.InterpolationType.Step:
                    notEmpty = this.ModelSettingsNonInterpolate(setting, ref value, ref errorMessage);
                    break;
                // Any other type falls through and returns true with value and errorMessage left
                // unchanged.
                default:
                    break;
            }

            return notEmpty;
        }
    }
}
