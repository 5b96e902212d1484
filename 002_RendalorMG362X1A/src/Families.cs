/*
 * Declares one instrument family name and its three member model strings, on a class marked
 * InstrumentFamilies.
 */
using ZennoVex.Nimbus;

namespace Rendalor.MG362X1A
{
    [InstrumentFamilies]
    internal static class Families
    {
        internal const string DefaultFamily = "DefaultFamily";

        internal static readonly string[] DefaultFamilyMembers = new string[] { "MG36221A", "MG36241A", "MG36271A" };
    }
}
