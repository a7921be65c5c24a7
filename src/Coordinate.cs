/*
 * Maps current and time values to positions on a log-log chart and draws the chart's grid.
 * UpdateData or SetDecade sets both axis ranges from Main.DevData and the units per decade that
 * the conversions use; UpdateData fits the decades into the window, while SetDecade fixes the
 * decades and sizes the window to them. All layout lives in public static fields shared by every
 * caller. Save and Restore keep a single snapshot of those four fields, and a second Save replaces
 * the first. Draw places its grid lines with the same conversion and draws through DrawObject.
 */
using System;
using System.Drawing;

namespace Temcurve
{
    /// <summary>
    /// One axis of the chart: its range and the drawing units per factor of ten.
    /// </summary>
    public struct AxisRange
    {
        /// <summary>
        /// With decade 138 on a range of 1 to 100000, which is 5 decades, the axis spans 690 units.
        /// </summary>
        public float minValue, maxValue, decade;
    }

    /// <summary>
    /// The log-log chart's layout: current runs to the right, time runs up.
    /// WindowRect holds the window's top (Y) and its bottom limit (Height); ClientRect holds the
    /// graph's left and width, and in Y the margin kept below the graph.
    /// </summary>
    public static class Coordinate
    {
        private const int RIGHT_MARGIN = 40;

        public static Rectangle WindowRect = new Rectangle(0, 0, 800, 600);
        /// <summary>
        /// Width starts at 0 and is set by UpdateData or SetDecade.
        /// </summary>
        public static Rectangle ClientRect = new Rectangle(70, 50, 690, 0);
        public static AxisRange Time = new AxisRange { minValue = 0.01F, maxValue = 10000F };
        public static AxisRange Current = new AxisRange { minValue = 1F, maxValue = 100000F };

        private static Rectangle s_WindowRect, s_ClientRect;
        private static AxisRange s_Time, s_Current;

        /// <summary>
        /// The bottom of the graph area.
        /// </summary>
        public static int Bottom { get { return WindowRect.Height - ClientRect.Y; } }

        public static void SetClientPos(int left, int bottomMargin)
        {
            ClientRect.X = left;
            ClientRect.Y = bottomMargin;
        }

        public static void SetWindowRect(int x, int y, int width, int height)
        {
            WindowRect = new Rectangle(x, y, width, height);
        }

        public static void SetWindowSize(int width, int height)
        {
            WindowRect.Width = width;
            WindowRect.Height = height;
        }

        /// <summary>
        /// Takes the ranges from the settings and fits both axes into the window.
        /// </summary>
        public static void UpdateData()
        {
            SetRange(ref Current, Main.DevData.minCurrent, Main.DevData.maxCurrent, 1F, 100000F);
            SetRange(ref Time, Main.DevData.minTime, Main.DevData.maxTime, 0.01F, 10000F);
            // Width stays at least 1, so a very narrow window still gives a positive decade; 800 -
            // 70 - 40 gives 690.
            ClientRect.Width = Math.Max(1, WindowRect.Width - ClientRect.Left - RIGHT_MARGIN);
            // 690 over the 5 decades of the default current range gives 138 per decade.
            Current.decade = ClientRect.Width / Decades(Current);
            // With Bottom 550 and top 0, the 6 decades from 0.01 to 10000 get about 91.67 each.
            Time.decade = Math.Max(1, Bottom - WindowRect.Y) / Decades(Time);
        }

        /// <summary>
        /// Fixes the units per decade (the DXF export's millimetres) and sizes the graph to them.
        /// </summary>
        public static void SetDecade(float curDecade, float timeDecade)
        {
            SetRange(ref Current, Main.DevData.minCurrent, Main.DevData.maxCurrent, 1F, 100000F);
            SetRange(ref Time, Main.DevData.minTime, Main.DevData.maxTime, 0.01F, 10000F);
            // A decade of zero or less falls back to 30.
            Current.decade = curDecade > 0 ? curDecade : 30F;
            Time.decade = timeDecade > 0 ? timeDecade : 30F;
            // At 30 per decade the default current range gets a width of 150, and the height below
            // adds 180 for the six time decades plus the bottom margin.
            ClientRect.Width = (int)Math.Round(Current.decade * Decades(Current));
            WindowRect.Width = ClientRect.Right + RIGHT_MARGIN;
            WindowRect.Height = WindowRect.Y + (int)Math.Round(Time.decade * Decades(Time)) + ClientRect.Y;
        }

        private static void SetRange(ref AxisRange axis, float min, float max, float defMin, float defMax)
        {
            // A range that cannot be drawn on a log scale falls back to the default one.
            if (min <= 0 || max <= min)
            {
                min = defMin;
                max = defMax;
            }
            axis.minValue = min;
            axis.maxValue = max;
        }

        private static float Decades(AxisRange axis)
        {
            // SetRange keeps both ends positive with max above min, so the logarithm is defined
            // and greater than zero.
            return (float)Math.Log10(axis.maxValue / axis.minValue);
        }

        public static void Save()
        {
            // Rectangle and AxisRange are structs, so these assignments copy values and later
            // changes do not reach the snapshot.
            s_WindowRect = WindowRect;
            s_ClientRect = ClientRect;
            s_Time = Time;
            s_Current = Current;
        }

        public static void Restore()
        {
            WindowRect = s_WindowRect;
            ClientRect = s_ClientRect;
            Time = s_Time;
            Current = s_Current;
        }

        public static bool IsValidTime(float time)
        {
            return time > 0 && time < Breaker.MAX_ERROR_VALUE;
        }

        public static float ConvertValueToScreenPos(float value, bool isCurrent)
        {
            // Values of zero or less, and values at or past MAX_ERROR_VALUE, give MIN_ERROR_VALUE
            // instead of a position, so Log10 never sees them.
            if (value <= 0 || value >= Breaker.MAX_ERROR_VALUE)
                return Breaker.MIN_ERROR_VALUE;
            if (isCurrent)
                return ClientRect.Left + (float)Math.Log10(value / Current.minValue) * Current.decade;
            // Time grows upwards, so the offset is subtracted from Bottom: 1 s with minimum 0.01
            // and decade 91.67 gives 550 - 183.33 = 366.67.
            return Bottom - (float)Math.Log10(value / Time.minValue) * Time.decade;
        }

        public static float ConvertScreenPosToValue(float pos, bool isCurrent)
        {
            // This is the inverse of ConvertValueToScreenPos with no range check, so positions
            // outside the graph give values outside the axis range.
            if (isCurrent)
                return Current.minValue * (float)Math.Pow(10, (pos - ClientRect.Left) / Current.decade);
            return Time.minValue * (float)Math.Pow(10, (Bottom - pos) / Time.decade);
        }

        /// <summary>
        /// Draws the log-log grid with its labels; eraseBackground paints the graph white first.
        /// </summary>
        public static void Draw(Graphics grp, bool eraseBackground)
        {
            float left = ClientRect.Left, right = ClientRect.Right, top = WindowRect.Y, bottom = Bottom;
            if (eraseBackground)
                DrawObject.FillRect(grp, left, top, right - left, bottom - top, Color.White);
            // The layer names matter only while DrawObject passes the drawing to DXFObject.
            DXFObject.Layer = "DRAWING_AREA";
            DrawAxis(grp, Current, true, left, right, top, bottom);
            DrawAxis(grp, Time, false, left, right, top, bottom);
            DrawObject.DrawRectWH(grp, left, top, right - left, bottom - top, Color.Black);
            DXFObject.Layer = "ANNOTATION";
            DrawObject.DrawText(grp, right - 40, bottom + 22, 60, 14, "A", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
            DrawObject.DrawText(grp, left - 30, top - 16, 30, 14, "s", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
        }

        private static void DrawAxis(Graphics grp, AxisRange axis, bool isCurrent, float left, float right, float top, float bottom)
        {
            // The grid starts at the power of ten at or below the minimum. 0.01F is slightly below
            // 0.01 as a double, so its Log10 lies just under -2; the 1e-6 keeps the floor at -2
            // rather than -3.
            double start = Math.Pow(10, Math.Floor(Math.Log10(axis.minValue) + 1e-6));
            // The 1.0001 margin lets the top decade through despite float error.
            for (double dec = start; dec <= axis.maxValue * 1.0001; dec *= 10)
            {
                for (int m = 1; m < 10; m++)
                {
                    float value = (float)(dec * m);
                    // Multiples outside the range are skipped: with a minimum of 3, the lines at 1
                    // and 2 are not drawn.
                    if (value < axis.minValue * 0.9999F || value > axis.maxValue * 1.0001F)
                        continue;
                    float pos = ConvertValueToScreenPos(value, isCurrent);
                    Color color = m == 1 ? Color.Gray : Color.LightGray;
                    if (isCurrent)
                        DrawObject.DrawLine(grp, pos, top, pos, bottom, color);
                    else
                        DrawObject.DrawLine(grp, left, pos, right, pos, color);
                    // Only the decade lines, where m is 1, get labels.
                    if (m != 1)
                        continue;
                    string label = FormatAxisValue(value);
                    if (isCurrent)
                        DrawObject.DrawText(grp, pos - 30, bottom + 4, 60, 14, label, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
                    else
                        DrawObject.DrawText(grp, left - 64, pos - 7, 60, 14, label, Color.Black, TEXTHALIGN.RIGHT, TEXTVALIGN.MIDDLE);
                }
            }
        }

        private static string FormatAxisValue(float value)
        {
            // 1000 becomes "1k", 1500 "1.5k" and 0.01 "0.01"; at most three decimals are kept.
            if (value >= 1000)
                return (value / 1000).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) + "k";
            return value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
