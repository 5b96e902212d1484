// Stands in for the PngExporter of the OxyPlot.Wpf package: it saves a plot as a PNG image.
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// Draws a plot on a bitmap of Width by Height pixels and writes it as PNG.
    /// </summary>
    public class PngExporter
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public void Export(IPlotModel model, Stream stream)
        {
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext drawingContext = visual.RenderOpen())
            {
                model.Update(true);
                model.Render(new DrawingRenderContext(drawingContext), new OxyRect(0, 0, Width, Height));
            }

            RenderTargetBitmap bitmap = new RenderTargetBitmap(Width, Height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.Save(stream);
        }
    }
}
