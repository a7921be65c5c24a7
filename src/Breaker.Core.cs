using System;
using System.Drawing;

namespace Temcurve
{
    /// <summary>
    /// The entries of one circuit and the point lists their curves are built in.
    /// </summary>
    public partial class Breaker
    {
        public static string[,] SubTypes;

        // A static constructor runs after the field initializers of every part of the class, so
        // the table sees MAX_TYPE_COUNT and MAX_SUBTYPE_COUNT whatever the order of the files.
        static Breaker()
        {
            SubTypes = BuildSubTypes(
                new[] { "ACB 0", "ACB 1", "ACB 2", "ACB 3", "H1", "ACB 5", "ACB 6" },
                new[] { "MCCB 0", "MCCB 1", "Ae", "MCCB 3", "MCCB 4", "NsxA", "Sa", "MCCB 7", "BZM", "Mds",
                        "H1", "1200S", "1600S", "S8", "ICB", "MS", "7SD", "7SD OCR" },
                new[] { "MCB" },
                new[] { "Fuse" },
                new[] { "OCR1", "OCR1 II", "OCR2" },
                new[] { "Generator" });
        }

        private BreakerData[] m_arrDatas = new BreakerData[16];
        private int m_nCount;
        private PointF[] m_arrPoints = new PointF[MAX_POINT_COUNT];
        private PointF[] m_arrTempPoints = new PointF[MAX_POINT_COUNT];
        private int m_nPointCount;
        private int m_nTempPointCount;
        private int[] m_arrPartIndices = new int[3];

        /// <summary>
        /// The live array of entries (the first Count are used).
        /// </summary>
        public BreakerData[] Datas { get { return m_arrDatas; } }

        public int Count { get { return m_nCount; } }

        private static string[,] BuildSubTypes(params string[][] rows)
        {
            string[,] table = new string[MAX_TYPE_COUNT, MAX_SUBTYPE_COUNT];
            for (int i = 0; i < MAX_TYPE_COUNT; i++)
                for (int j = 0; j < MAX_SUBTYPE_COUNT; j++)
                    table[i, j] = j < rows[i].Length ? rows[i][j] : "";
            return table;
        }

        /// <summary>
        /// Adds a deep copy of an entry and returns its index.
        /// </summary>
        public int Add(BreakerData data)
        {
            if (m_nCount == m_arrDatas.Length)
                Array.Resize(ref m_arrDatas, m_nCount * 2);
            m_arrDatas[m_nCount].clone(data);
            return m_nCount++;
        }

        /// <summary>
        /// True when v lies between a and b inclusive, in either order.
        /// </summary>
        public static bool IsBetween(float a, float b, float v)
        {
            return (v >= a && v <= b) || (v >= b && v <= a);
        }

        /// <summary>
        /// The value on the segment (x1, y1)-(x2, y2) at v: the y at x = v when isX is true,
        /// the x at y = v when it is false.
        /// </summary>
        private static float GetLineValue(float x1, float y1, float x2, float y2, float v, bool isX)
        {
            if (isX)
                return x1 == x2 ? y1 : y1 + (y2 - y1) * (v - x1) / (x2 - x1);
            return y1 == y2 ? x1 : x1 + (x2 - x1) * (v - y1) / (y2 - y1);
        }
    }
}
