// Part of the stand-in for the OxyPlot.Wpf package: the drawing that its PlotView and PngExporter
// do, here on a WPF DrawingContext.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// Draws the lines, polygons and text that OxyPlot.Core lays out. Rectangles, ellipses and
    /// markers reach it as polygons through RenderContextBase.
    /// </summary>
    internal class DrawingRenderContext : RenderContextBase
    {
        private readonly DrawingContext drawingContext;
        private int clipCount;

        public DrawingRenderContext(DrawingContext drawingContext)
        {
            this.drawingContext = drawingContext;
        }

        public override int ClipCount
        {
            get { return clipCount; }
        }

        /// <summary>
        /// This stub ignores the edge rendering mode and line join, so lines get WPF's default
        /// miter join and antialiasing; OxyPlot.Wpf applies both.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness,
            EdgeRenderingMode edgeRenderingMode, double[] dashArray, OxyPlot.LineJoin lineJoin)
        {
            drawingContext.DrawGeometry(null, CreatePen(stroke, thickness, dashArray), CreateGeometry(points, false));
        }

        /// <summary>
        /// Polygons likewise ignore the edge rendering mode and line join here, unlike OxyPlot.Wpf.
        /// </summary>
        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness,
            EdgeRenderingMode edgeRenderingMode, double[] dashArray, OxyPlot.LineJoin lineJoin)
        {
            drawingContext.DrawGeometry(CreateBrush(fill), CreatePen(stroke, thickness, dashArray), CreateGeometry(points, true));
        }

        /// <summary>
        /// This stub ignores maxSize, so long text is drawn in full; OxyPlot.Wpf limits the drawn
        /// text to that size.
        /// </summary>
        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize,
            double fontWeight, double rotation, OxyPlot.HorizontalAlignment halign, OxyPlot.VerticalAlignment valign, OxySize? maxSize)
        {
            FormattedText formattedText = CreateText(text, fill, fontFamily, fontSize, fontWeight);
            // The alignments are -1, 0 and 1 for left or top, centre and right or bottom, so the
            // text moves back by none, half or all of its size.
            Point origin = new Point(-((int)halign + 1) * formattedText.Width / 2, -((int)valign + 1) * formattedText.Height / 2);
            drawingContext.PushTransform(new TranslateTransform(p.X, p.Y));
            drawingContext.PushTransform(new RotateTransform(rotation));
            drawingContext.DrawText(formattedText, origin);
            drawingContext.Pop();
            drawingContext.Pop();
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            FormattedText formattedText = CreateText(text, OxyColors.Black, fontFamily, fontSize, fontWeight);
            return new OxySize(formattedText.Width, formattedText.Height);
        }

        public override void PushClip(OxyRect clippingRectangle)
        {
            drawingContext.PushClip(new RectangleGeometry(new Rect(clippingRectangle.Left, clippingRectangle.Top,
                clippingRectangle.Width, clippingRectangle.Height)));
            clipCount++;
        }

        public override void PopClip()
        {
            drawingContext.Pop();
            clipCount--;
        }

        private static Brush CreateBrush(OxyColor color)
        {
            return color.IsVisible() ? new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B)) : null;
        }

        /// <summary>
        /// No pen, so no outline, for an invisible colour or a zero thickness.
        /// </summary>
        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray)
        {
            if (!stroke.IsVisible() || thickness <= 0)
            {
                return null;
            }
            Pen pen = new Pen(CreateBrush(stroke), thickness);
            if (dashArray != null)
            {
                pen.DashStyle = new DashStyle(dashArray, 0);
            }
            return pen;
        }

        private static StreamGeometry CreateGeometry(IList<ScreenPoint> points, bool isClosed)
        {
            StreamGeometry geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                context.BeginFigure(new Point(points[0].X, points[0].Y), true, isClosed);
                context.PolyLineTo(points.Skip(1).Select(point => new Point(point.X, point.Y)).ToList(), true, false);
            }
            return geometry;
        }

        private static FormattedText CreateText(string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight)
        {
            Typeface typeface = new Typeface(new FontFamily(fontFamily), FontStyles.Normal,
                FontWeight.FromOpenTypeWeight((int)fontWeight), FontStretches.Normal);
            return new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, fontSize,
                CreateBrush(fill), 1.0);
        }
    }
}
