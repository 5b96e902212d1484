using System.Collections.Generic;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Maps the text of the data files' interpolationtype and duttype tags to their enums.
    /// </summary>
    public static class XmlUncertaintyTags
    {
        /// <summary>
        /// Keys are lowercase: the reader lowercases the text before the lookup.
        /// </summary>
        public static Dictionary<string, EnumsHelper.InterpolationType> InterpolationTypeDictionary =
            new Dictionary<string, EnumsHelper.InterpolationType>
            {
                { "none", EnumsHelper.InterpolationType.None },
                { "linear", EnumsHelper.InterpolationType.Linear },
                { "step", EnumsHelper.InterpolationType.Step },
                { "smoothfit", EnumsHelper.InterpolationType.SmoothFit }
            };

        /// <summary>
        /// Keys are the enum names, matched as written, so a DUT type is saved with ToString.
        /// </summary>
        public static Dictionary<string, EnumsHelper.DUTType> DutTypeDictionary =
            new Dictionary<string, EnumsHelper.DUTType>
            {
                { "NoType", EnumsHelper.DUTType.NoType },
                { "ReflOnlyType", EnumsHelper.DUTType.ReflOnlyType },
                { "TransOnlyType", EnumsHelper.DUTType.TransOnlyType },
                { "UserDefinedType", EnumsHelper.DUTType.UserDefinedType }
            };
    }
}
