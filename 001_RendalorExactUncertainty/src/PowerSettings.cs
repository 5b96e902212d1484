/*
 * Holds a power-keyed Settings list with matching Values and adds a smooth-fit lookup to the
 * linear and step lookups inherited from ModelSettings. ModelSettingsInterpolation picks one of
 * the three from InterpolationType. Smooth fit treats Settings as sorted ascending: it clamps
 * powers below the first setting, rejects powers above the last, and otherwise interpolates
 * geometrically between the two settings around the power, so the value changes by a constant
 * factor per unit of power.
 */
namespace Rendalor.ExactUncertainty
{
    // --------------------------------------------------------------------------------
    // <summary>
    //     Defines the PowerSettings class inheritted from ModelSettings
    // </summary>
    // --------------------------------------------------------------------------------
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class PowerSettings 
        : ModelSettings
    {
        // --------------------------------------------------------------------------
        //  PowerSettings class methods  
        // --------------------------------------------------------------------------
        /// <summary>
        /// Creates a clone of the current instance of PowerSettings.
        /// </summary>
        /// <returns></returns>
        public PowerSettings Clone()
        {
            // Settings and Values are copied into new lists, so the clone can be edited without
            // touching this instance.
            return new PowerSettings()
            {
                InterpolationType = this.InterpolationType,
                Settings = new List<double>(this.Settings),
                Values = new List<double>(this.Values)
            };
        }

        // --------------------------------------------------------------------------
        /// <summary>
        /// Performs a smooth fit power interpolation on a passed-in power, returns the interpolated value as a reference.
        /// </summary>
        /// <param name="power"></param>
        /// <param name="value"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>       
        public bool ShouldInterpolatePowerValueSmoothFit(double power, ref double value, ref EnumsHelper.ExceptionMessages errorMessage)
        {
            int i;

            if (Values.Count.Equals(0))
            {
                errorMessage = EnumsHelper.ExceptionMessages.EmptyValuesList;
                return false;
            }

            if (Settings.Count.Equals(0))
            {
                errorMessage = EnumsHelper.ExceptionMessages.EmptySettingsList;
                return false;
            }

            // A power within Constants.AcceptableDeviationValue of either end returns that end's
            // value directly, before the range checks below.
            if (Math.Abs(power - Settings.First()) < Constants.AcceptableDeviationValue)
            {
                value = Values.First();
                return true;
            }
            else if (Math.Abs(power - Settings.Last()) < Constants.AcceptableDeviationValue)
            {
                value = Values.Last();
                return true;
            }

            // Powers under the first setting are clamped to the first value rather than treated as
            // an error.
            if (power < Settings.First())
            {
                value = Values.First();
                return true;
            }

            // Powers over the last setting fail, reporting PowerLowerBound.
            if (power > Settings.Last())
            {
                errorMessage = EnumsHelper.ExceptionMessages.PowerLowerBound;
                return false;
            }

            i = 0;
            // i counts settings below power; the loop stops at an exact match or at the first
            // setting above power, which exists here because power is now below the last setting.
            foreach (double settingValue in Settings)
            {
                if (Math.Abs(power - settingValue) < Constants.AcceptableDeviationValue)
                {
                    value = Values.ElementAt(i);
                    return true;
                }
                else if (power < settingValue)
                {
                    break;
                }
                else
                {
                    i++;
                }
            }

            // Stepping back makes i the last setting below power, so i and i+1 bracket it.
            i--;
            if (i < 0)
            {
                return false;
            }

            // estimatedValue is V[i+1]·10^(−m·S[i+1]), so the result works out to
            // V[i+1]·10^(m·(power − S[i+1])), which equals V[i] at S[i] and V[i+1] at S[i+1].
            // Example: settings 0 and 10 with values 1 and 100 give m = 0.2 and estimatedValue =
            // 1, and power 5 gives 1·10^1 = 10.
            double estimatedValue =
                Values.ElementAt(i + 1) * Math.Pow((Values.ElementAt(i + 1) / Values.ElementAt(i)),
                (-1 * Settings.ElementAt(i + 1)) / (Settings.ElementAt(i + 1) - Settings.ElementAt(i)));

            double m =
                Math.Log10(Values.ElementAt(i + 1) / Values.ElementAt(i)) / (Settings.ElementAt(i + 1) - Settings.ElementAt(i));

            value = estimatedValue * Math.Pow(10.0, (m * power));

            return true;
        }

        public override bool ModelSettingsInterpolation(double power, ref double value,
            ref EnumsHelper.ExceptionMessages errorMessage)
        {
            bool successFlag = true;
            switch (InterpolationType)
            {
                case EnumsHelper.InterpolationType.Linear:
                    successFlag = ModelSettingsInterpolate(power, ref value, ref errorMessage);
                    break;
                case EnumsHelper.InterpolationType.Step:
                    successFlag = ModelSettingsNonInterpolate(power, ref value, ref errorMessage);
                    break;
                // SmoothFit is only handled here; a type outside the three returns true with value
                // unchanged.
                case EnumsHelper.InterpolationType.SmoothFit:
                    successFlag = ShouldInterpolatePowerValueSmoothFit(power, ref value, ref errorMessage);
                    break;
            }

            return successFlag;
        }
    }
}
