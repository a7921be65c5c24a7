/*
 * Draws every chart and report primitive to one of two outputs. Each public method first checks
 * frmReport.IsDXFPrinting: while it is set, coordinates go unscaled to DXFObject, and otherwise
 * GDI+ draws with each coordinate multiplied by scale. ChangeScale sets scale from a reference
 * layout size, Ink turns colours black under Monochrome, and text is further scaled by TextScale
 * on Mono printer pages. FillSlash alone draws nothing in DXF. Pens, brushes, fonts and string
 * formats are created for each call and disposed in using blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Temcurve
{
    /// <summary>
    /// Drawing primitives for the chart and the report. On screen and paper they draw through GDI+,
    /// scaled by scale; while frmReport.IsDXFPrinting is set they add DXF entities instead.
    /// </summary>
    public static class DrawObject
    {
        /// <summary>
        /// ChangeScale divides by this reference size: a 2300 by 1610 surface gives a scale of 2,
        /// 2.
        /// </summary>
        private const float REFERENCE_WIDTH = 1150F;
        private const float REFERENCE_HEIGHT = 805F;
        private const float FONT_SIZE = 8F;
        /// <summary>
        /// 96 pixels per inch over 25.4 mm per inch gives about 3.78.
        /// </summary>
        private const float PIXELS_PER_MM = 3.78F;

        public static PointF scale = new PointF(1F, 1F);
        public static bool Monochrome = false;
        /// <summary>
        /// Set while a print job draws its pages. On a printer page Mono's libgdiplus places a
        /// string in points (1/72 inch) while all else keeps the page unit (1/100 inch), and clips
        /// it to its box in the page unit, so there text coordinates are scaled to points.
        /// </summary>
        public static bool Printing = false;
        /// <summary>
        /// True on Mono, whose printing the text scaling here and the report's landscape pages allow for.
        /// </summary>
        public static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;
        /// <summary>
        /// Converts the page unit of 1/100 inch to points of 1/72 inch.
        /// </summary>
        private const float PRINTER_TEXT_SCALE = 72F / 100F;

        /// <summary>
        /// Scales the report's layout units to a surface of the given size.
        /// </summary>
        public static void ChangeScale(int width, int height)
        {
            // The int width divided by a float constant gives a float, so scales below 1 are kept.
            scale = new PointF(width / REFERENCE_WIDTH, height / REFERENCE_HEIGHT);
        }

        private static Color Ink(Color color)
        {
            // Comparing ARGB values treats named and unnamed whites alike; white stays white, so
            // masking fills still mask in monochrome.
            if (Monochrome && color.ToArgb() != Color.White.ToArgb())
                return Color.Black;
            return color;
        }

        private static float TextScale()
        {
            // The factor applies only while a print job runs on Mono; elsewhere it is 1.
            return Printing && OnMono ? PRINTER_TEXT_SCALE : 1F;
        }

        private static Font TextFont()
        {
            return new Font(Main.g_CurrentFontName, FONT_SIZE);
        }

        public static void DrawText(Graphics grp, float x, float y, string text, Color color)
        {
            // A null text draws nothing in either output.
            if (text == null)
                return;
            if (frmReport.IsDXFPrinting)
            {
                // DXF text is placed unscaled, with its left point at (x, y).
                DXFObject.AddText(x, y, text, TEXTHALIGN.LEFT, color);
                return;
            }
            using (Font font = TextFont())
            using (Brush brush = new SolidBrush(Ink(color)))
                grp.DrawString(text, font, brush, x * scale.X * TextScale(), y * scale.Y * TextScale());
        }

        public static void DrawText(Graphics grp, float x, float y, float w, float h, string text, Color color, TEXTHALIGN hAlign, TEXTVALIGN vAlign)
        {
            if (text == null)
                return;
            if (frmReport.IsDXFPrinting)
            {
                // The anchor is the box's left, centre or right: x 10 with width 60, centred,
                // gives 40; y is moved to the box's middle because AddText centres its text on y.
                float tx = hAlign == TEXTHALIGN.LEFT ? x : hAlign == TEXTHALIGN.MIDDLE ? x + w / 2 : x + w;
                DXFObject.AddText(tx, y + h / 2, text, hAlign, color);
                return;
            }
            using (Font font = TextFont())
            using (Brush brush = new SolidBrush(Ink(color)))
            using (StringFormat format = new StringFormat(Printing && OnMono ? StringFormatFlags.NoClip : 0))
            {
                format.Alignment = hAlign == TEXTHALIGN.LEFT ? StringAlignment.Near : hAlign == TEXTHALIGN.MIDDLE ? StringAlignment.Center : StringAlignment.Far;
                format.LineAlignment = vAlign == TEXTVALIGN.TOP ? StringAlignment.Near : vAlign == TEXTVALIGN.MIDDLE ? StringAlignment.Center : StringAlignment.Far;
                float k = TextScale();
                // The factor k scales the whole box, so on a Mono printer an x of 100 becomes 72
                // points.
                grp.DrawString(text, font, brush, new RectangleF(x * scale.X * k, y * scale.Y * k, w * scale.X * k, h * scale.Y * k), format);
            }
        }

        public static void DrawRectWH(Graphics grp, float x, float y, float w, float h, Color color)
        {
            if (frmReport.IsDXFPrinting)
            {
                // A rectangle becomes a closed polyline through its four corners.
                DXFObject.AddPolyline(new[] { new PointF(x, y), new PointF(x + w, y), new PointF(x + w, y + h), new PointF(x, y + h) }, 4, true, color);
                return;
            }
            using (Pen pen = new Pen(Ink(color)))
                grp.DrawRectangle(pen, x * scale.X, y * scale.Y, w * scale.X, h * scale.Y);
        }

        public static void FillRect(Graphics grp, float x, float y, float w, float h, Color color)
        {
            if (frmReport.IsDXFPrinting)
            {
                // White fills only mask the screen; the drawing's paper is already blank.
                if (color.ToArgb() != Color.White.ToArgb())
                    DXFObject.AddSolid(x, y, w, h, color);
                return;
            }
            using (Brush brush = new SolidBrush(Ink(color)))
                grp.FillRectangle(brush, x * scale.X, y * scale.Y, w * scale.X, h * scale.Y);
        }

        public static void DrawLine(Graphics grp, float x1, float y1, float x2, float y2, Color color)
        {
            if (frmReport.IsDXFPrinting)
            {
                DXFObject.AddLine(x1, y1, x2, y2, color);
                return;
            }
            using (Pen pen = new Pen(Ink(color)))
                grp.DrawLine(pen, x1 * scale.X, y1 * scale.Y, x2 * scale.X, y2 * scale.Y);
        }

        public static void DrawCircle(Graphics grp, float x, float y, float w, float h, Color color)
        {
            if (frmReport.IsDXFPrinting)
            {
                // The centre comes from the bounding box, and the radius is half the width; h is
                // used only on screen, so an ellipse becomes a circle in DXF.
                DXFObject.AddCircle(x + w / 2, y + h / 2, w / 2, color);
                return;
            }
            using (Pen pen = new Pen(Ink(color)))
                grp.DrawEllipse(pen, x * scale.X, y * scale.Y, w * scale.X, h * scale.Y);
        }

        public static void DrawImage(Graphics grp, float x, float y, float w, float h, Image image)
        {
            if (frmReport.IsDXFPrinting)
            {
                // The report gives its symbols' size in pixels here (96 dpi); the drawing is in mm.
                DXFObject.AddImage(x, y, w / PIXELS_PER_MM, h / PIXELS_PER_MM, null);
                return;
            }
            // The null check comes after the DXF branch, so the drawing still gets an empty frame
            // for a missing image.
            if (image == null)
                return;
            grp.DrawImage(image, x * scale.X, y * scale.Y, w * scale.X, h * scale.Y);
        }

        public static void DrawImage(Graphics grp, float x, float y, float w, float h, string fileName)
        {
            if (frmReport.IsDXFPrinting)
            {
                // This overload passes its size unchanged and with the file's name, unlike the
                // Image overload, which converts pixels to millimetres and passes no name.
                DXFObject.AddImage(x, y, w, h, fileName);
                return;
            }
            // An empty name or a file that does not exist draws nothing on screen.
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
                return;
            // The image is loaded for each call and disposed once it is drawn.
            using (Image image = Image.FromFile(fileName))
                DrawImage(grp, x, y, w, h, image);
        }

        public static void DrawLines(Graphics grp, PointF[] points, int count, Color color)
        {
            DrawLines(grp, points, count, color, 1);
        }

        public static void DrawLines(Graphics grp, PointF[] points, int count, Color color, int thick)
        {
            // Fewer than two points draw nothing in either output.
            if (count < 2)
                return;
            if (frmReport.IsDXFPrinting)
            {
                DXFObject.AddPolyline(points, count, false, color);
                return;
            }
            // The pen width is at least 1 and is not multiplied by scale.
            using (Pen pen = new Pen(Ink(color), Math.Max(1, thick)))
                grp.DrawLines(pen, Scaled(points, count));
        }

        public static void DrawPolygon(Graphics grp, PointF[] points, int count, Color color)
        {
            if (count < 2)
                return;
            if (frmReport.IsDXFPrinting)
            {
                DXFObject.AddPolyline(points, count, true, color);
                return;
            }
            using (Pen pen = new Pen(Ink(color)))
                grp.DrawPolygon(pen, Scaled(points, count));
        }

        /// <summary>
        /// Hatches the polygon; style 0 and 1 slant the hatch in opposite directions.
        /// </summary>
        public static void FillSlash(Graphics grp, PointF[] points, int count, Color color, int style)
        {
            // A hatch needs at least three points, and the DXF drawing gets no hatch.
            if (count < 3 || frmReport.IsDXFPrinting)
                return;
            // Even styles hatch forward and odd ones backward; -1 % 2 is -1, so -1 also hatches
            // backward.
            HatchStyle hatch = style % 2 == 0 ? HatchStyle.ForwardDiagonal : HatchStyle.BackwardDiagonal;
            // The transparent background leaves whatever lies under the polygon visible between
            // the hatch lines.
            using (Brush brush = new HatchBrush(hatch, Ink(color), Color.Transparent))
                grp.FillPolygon(brush, Scaled(points, count));
        }

        private static PointF[] Scaled(PointF[] points, int count)
        {
            // A new array is built so the caller's points stay in layout units; only the first
            // count points are copied.
            PointF[] result = new PointF[count];
            for (int i = 0; i < count; i++)
                result[i] = new PointF(points[i].X * scale.X, points[i].Y * scale.Y);
            return result;
        }
    }
}
