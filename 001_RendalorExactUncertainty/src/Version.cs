using System.Reflection;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// The program's version, shown in the main window title and in the About window.
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// Returns the assembly version as text: "1.0.0", or "1.0.0.0" with the revision when
        /// withRevision is true.
        /// </summary>
        public static string GetVersion(bool withRevision)
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString(withRevision ? 4 : 3);
        }
    }
}
