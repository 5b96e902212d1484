using System.Windows;

namespace Rendalor.ExactUncertainty
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
