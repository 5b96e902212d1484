// Stands in for the PlotView control of the OxyPlot.Wpf package: it shows a PlotModel.
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    /// <summary>
    /// A control that draws its PlotModel over its whole area.
    /// </summary>
    public class PlotView : Control
    {
        private PlotModel model;

        /// <summary>
        /// The plot shown. Setting it updates the plot and redraws the control.
        /// </summary>
        public PlotModel Model
        {
            get { return model; }
            set
            {
                model = value;
                InvalidatePlot(true);
            }
        }

        /// <summary>
        /// Redraws the plot; with updateData true its axes and series are first updated from their
        /// data.
        /// </summary>
        public void InvalidatePlot(bool updateData = true)
        {
            if (model != null)
            {
                ((IPlotModel)model).Update(updateData);
            }
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (model != null)
            {
                ((IPlotModel)model).Render(new DrawingRenderContext(drawingContext), new OxyRect(0, 0, ActualWidth, ActualHeight));
            }
        }
    }
}
