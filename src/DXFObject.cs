using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace Temcurve
{
    /// <summary>
    /// Collects what DrawObject draws while frmReport.IsDXFPrinting is set, and writes it as an
    /// ASCII DXF drawing in millimetres, one layer per name set in Layer.
    /// </summary>
    public static class DXFObject
    {
        private const float TEXT_HEIGHT = 2.5F;
        private const float SECTION_GAP = 50F;

        public static string Layer = "0";
        public static Color ImageColor = Color.Black;
        public static float OFFSETPOS = 0;

        private static StringBuilder s_Entities = new StringBuilder();
        private static List<string> s_Layers = new List<string>();
        private static float s_MaxX;

        /// <summary>
        /// Starts a new, empty drawing.
        /// </summary>
        public static void Init()
        {
            s_Entities = new StringBuilder();
            s_Layers = new List<string>();
            OFFSETPOS = 0;
            s_MaxX = 0;
        }

        /// <summary>
        /// Draws each section chosen in frmReport.DrawItems side by side and writes the file.
        /// </summary>
        public static void Save(string fileName)
        {
            frmReport.IsDXFPrinting = true;
            try
            {
                using (Bitmap bmp = new Bitmap(16, 16))
                using (Graphics grp = Graphics.FromImage(bmp))
                {
                    for (int bit = 1; bit <= 4; bit <<= 1)
                    {
                        if ((frmReport.DrawItems & bit) == 0)
                            continue;
                        frmReport.SelectedItem = bit;
                        frmReport.This.Draw(grp);
                        OFFSETPOS = Math.Max(s_MaxX, OFFSETPOS + Coordinate.WindowRect.Width) + SECTION_GAP;
                    }
                }
                File.WriteAllText(fileName, Document(), new UTF8Encoding(false));
            }
            finally
            {
                frmReport.IsDXFPrinting = false;
                frmReport.SelectedItem = 0;
                OFFSETPOS = 0;
            }
        }

        private static string Document()
        {
            StringBuilder doc = new StringBuilder();
            Pair(doc, 0, "SECTION"); Pair(doc, 2, "HEADER");
            Pair(doc, 9, "$ACADVER"); Pair(doc, 1, "AC1009");
            Pair(doc, 9, "$INSUNITS"); Pair(doc, 70, "4");
            Pair(doc, 0, "ENDSEC");
            Pair(doc, 0, "SECTION"); Pair(doc, 2, "TABLES");
            Pair(doc, 0, "TABLE"); Pair(doc, 2, "LAYER"); Pair(doc, 70, s_Layers.Count.ToString());
            foreach (string layer in s_Layers)
            {
                Pair(doc, 0, "LAYER"); Pair(doc, 2, layer); Pair(doc, 70, "0");
                Pair(doc, 62, "7"); Pair(doc, 6, "CONTINUOUS");
            }
            Pair(doc, 0, "ENDTAB");
            Pair(doc, 0, "ENDSEC");
            Pair(doc, 0, "SECTION"); Pair(doc, 2, "ENTITIES");
            doc.Append(s_Entities);
            Pair(doc, 0, "ENDSEC");
            Pair(doc, 0, "EOF");
            return doc.ToString();
        }

        private static void Pair(StringBuilder sb, int code, string value)
        {
            sb.Append(code).Append("\r\n").Append(value).Append("\r\n");
        }

        private static string Num(float v)
        {
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static void Entity(string type)
        {
            if (!s_Layers.Contains(Layer))
                s_Layers.Add(Layer);
            Pair(s_Entities, 0, type);
            Pair(s_Entities, 8, Layer);
        }

        private static void Entity(string type, Color color)
        {
            Entity(type);
            Pair(s_Entities, 62, ColorIndex(color).ToString());
        }

        /// <summary>
        /// The nearest of the drawing's basic colours: 1 red, 2 yellow, 3 green, 4 cyan, 5 blue,
        /// 6 magenta by hue, 8 and 9 for mid and light greys, 7 (black on paper) otherwise.
        /// </summary>
        private static int ColorIndex(Color color)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));
            if (max - min >= 48)
                return 1 + (int)Math.Round(color.GetHue() / 60F) % 6;
            return max < 96 || max > 240 ? 7 : max < 180 ? 8 : 9;
        }

        /// <summary>
        /// Writes a point: the section's offset added to X, and Y turned upwards.
        /// </summary>
        private static void Point(int code, float x, float y)
        {
            float dx = x + OFFSETPOS;
            s_MaxX = Math.Max(s_MaxX, dx);
            Pair(s_Entities, code, Num(dx));
            Pair(s_Entities, code + 10, Num(-y));
        }

        public static void AddLine(float x1, float y1, float x2, float y2, Color color)
        {
            Entity("LINE", color);
            Point(10, x1, y1);
            Point(11, x2, y2);
        }

        public static void AddPolyline(PointF[] points, int count, bool closed, Color color)
        {
            Entity("POLYLINE", color);
            Pair(s_Entities, 66, "1");
            Point(10, 0, 0);
            Pair(s_Entities, 70, closed ? "1" : "0");
            for (int i = 0; i < count; i++)
            {
                Entity("VERTEX");
                Point(10, points[i].X, points[i].Y);
            }
            Entity("SEQEND");
        }

        public static void AddCircle(float cx, float cy, float radius, Color color)
        {
            Entity("CIRCLE", color);
            Point(10, cx, cy);
            Pair(s_Entities, 40, Num(radius));
        }

        public static void AddSolid(float x, float y, float w, float h, Color color)
        {
            Entity("SOLID", color);
            Point(10, x, y);
            Point(11, x + w, y);
            Point(12, x, y + h);
            Point(13, x + w, y + h);
        }

        /// <summary>
        /// A text whose left, middle or right point is (x, y), centred on y.
        /// </summary>
        public static void AddText(float x, float y, string text, TEXTHALIGN align, Color color)
        {
            Entity("TEXT", color);
            Point(10, x, y + TEXT_HEIGHT / 2);
            Pair(s_Entities, 40, Num(TEXT_HEIGHT));
            Pair(s_Entities, 1, text.Replace("\r", " ").Replace("\n", " "));
            if (align != TEXTHALIGN.LEFT)
            {
                Pair(s_Entities, 72, align == TEXTHALIGN.MIDDLE ? "1" : "2");
                Point(11, x, y + TEXT_HEIGHT / 2);
            }
        }

        /// <summary>
        /// A picture stands in the drawing as its frame, with its file's name when it has one
        /// (the report joins its paths with backslashes, so either separator ends the folder part).
        /// </summary>
        public static void AddImage(float x, float y, float w, float h, string fileName)
        {
            AddPolyline(new[] { new PointF(x, y), new PointF(x + w, y), new PointF(x + w, y + h), new PointF(x, y + h) }, 4, true, ImageColor);
            if (!string.IsNullOrEmpty(fileName))
                AddText(x + w / 2, y + h / 2, fileName.Substring(fileName.LastIndexOfAny(new[] { '/', '\\' }) + 1), TEXTHALIGN.MIDDLE, ImageColor);
        }
    }
}
