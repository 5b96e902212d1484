using System.Windows;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Common base of the program's dialogs and plot windows.
    /// </summary>
    public class BaseWindow : Window
    {
    }
}
