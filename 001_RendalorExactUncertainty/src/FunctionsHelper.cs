using static System.Math;

namespace Rendalor.ExactUncertainty {

    /// <summary>
    /// Conversions between dB and linear amplitude ratios, and between dBm and Watts.
    /// </summary>
    public static class FunctionsHelper {

        /// <summary>
        /// Converts a value in dB to a linear value
        /// </summary>
        /// <param name="dbValue">Value in dB to convert</param>
        /// <returns>Converted value in linear</returns>
        public static double ConvertDBToLinear(double dbValue) {
            // This is an amplitude ratio at 20 dB per decade: 20 dB gives 10 and -6 dB gives about
            // 0.501.
            return Pow(10, dbValue / 20);
        }

        /// <summary>
        /// Converts a value in dB to a linear value and applies a negative sign
        /// </summary>
        /// <param name="dbValue">Value in dB to convert</param>
        /// <returns>Converted linear value with negative sign</returns>
        public static double ConvertNegDBToLinear(double dbValue) {
            // The sign of the input is ignored, so 3 and -3 both give about 0.708, and the result
            // never exceeds 1.
            dbValue = Abs(dbValue) * -1;
            return ConvertDBToLinear(dbValue);
        }

        /// <summary>
        /// Converts a value in dB to a linear value and applies a positive sign
        /// </summary>
        /// <param name="dbValue">Value in dB to convert</param>
        /// <returns>Converted linear value with positive sign</returns>
        public static double ConvertPosDBToLinear(double dbValue) {
            // The sign is ignored here too, so 3 and -3 both give about 1.413, and the result is
            // never below 1.
            dbValue = Abs(dbValue);
            return ConvertDBToLinear(dbValue);
        }

        /// <summary>
        /// Converts a linear value to a value in dB
        /// </summary>
        /// <param name="linValue">Linear value to convert</param>
        /// <returns>Converted value in dB</returns>
        public static double ConvertLinearToDB(double linValue) {
            linValue = Abs(linValue);
            // Log10 of zero is negative infinity, so zero maps to a floor of -200 dB. The sign is
            // dropped first, so -0.1 and 0.1 both give -20 dB.
            if (linValue.Equals(0)) {
                return -200;
            }
            return 20 * Log10(linValue);
        }

        /// <summary>
        /// Converts a value in dBm  to an actual power value in Watts
        /// </summary>
        /// <param name="dbmValue">Value in dBm  to convert</param>
        /// <returns>Converted value in Watts</returns>
        public static double ConvertDBmToWatts(double dbmValue) {
            // dBm is referenced to 1 mW: 30 dBm gives 1 W and 0 dBm gives 0.001 W.
            return Pow(10, (dbmValue - 30) / 10);
        }
    }
}
