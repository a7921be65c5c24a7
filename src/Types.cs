/*
 * Defines the shared data model for the curve program: enums and constants that classify entries,
 * settings and report structs, a project that holds circuits, and the per-entry setting records.
 * BreakerData.Create builds an entry whose arrays are allocated to fixed sizes through
 * FormulatedData.Allocate and PointTableData.Allocate. Each clone method copies a struct by
 * assignment and then swaps every array reference for a fresh copy, so the copy never shares
 * arrays with its source. LogUtils appends caught exceptions to a log file and hides any failure
 * to write it.
 */
using System;
using System.Drawing;
using System.IO;

namespace Temcurve
{
    /// <summary>
    /// Breaker series (BreakerData.type)
    /// </summary>
    public enum SERIES
    {
        ACB = 0,
        MCCB = 1,
        MCB = 2,
        /// <summary>
        /// Relay's value 4 must stay equal to DeviceType.Relay, because entry types are also
        /// compared as plain ints.
        /// </summary>
        Fuse = 3,
        Relay = 4,
        Generator = 5,
    }

    public enum ACBSUBTYPE
    {
        ACB_H1 = 4,
    }

    public enum MCCBSUBTYPE
    {
        MCCB_Ae = 2,
        MCCB_NsxA = 5,
        MCCB_Sa = 6,
        MCCB_BZM = 8,
        /// <summary>
        /// MCCB_M and MCCB_Mds share the value 9, so the two names compare equal and cannot be told
        /// apart from a stored subtype.
        /// </summary>
        MCCB_M = 9,
        MCCB_Mds = 9,
        MCCB_H1 = 10,
        MCCB_Smd = 11,
        MCCB_Mcp = 12,
        MCCB_NsxMd = 13,
    }

    public enum RELAYSUBTTPE
    {
        RELAY_LTXI = 0,
        RELAY_OCR2 = 2,
    }

    /// <summary>
    /// Bits of BreakerData.showType: 1 the middle line, 2 the outer band.
    /// </summary>
    public enum SHOWTYPE
    {
        CBSW_MIDDLE = 1,
        CBSW_BAND = 2,
        /// <summary>
        /// CBSW_OBJ is 1 | 2, meaning both the middle line and the band are shown.
        /// </summary>
        CBSW_OBJ = 3,
    }

    /// <summary>
    /// Device types compared with BreakerData.type as plain numbers.
    /// </summary>
    public static class DeviceType
    {
        public const int Relay = 4;
        /// <summary>
        /// Undefine (6) lies just past the last SERIES value, Generator (5).
        /// </summary>
        public const int Undefine = 6;
    }

    public enum TEXTHALIGN { LEFT, MIDDLE, RIGHT }

    public enum TEXTVALIGN { TOP, MIDDLE, BOTTOM }

    /// <summary>
    /// Writes caught exceptions to a log file beside the program.
    /// </summary>
    public static class LogUtils
    {
        public static void Error(Exception ex)
        {
            // Any failure while logging is swallowed, so calling Error from a catch block never
            // throws a second exception.
            try
            {
                // The "s" format gives a sortable local timestamp, and ex's string form includes
                // the message and stack trace.
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temcurve.log"),
                    DateTime.Now.ToString("s") + " " + ex + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// System settings: colours, default voltage, DXF decades, chart ranges, language, password.
    /// </summary>
    public struct DeviceData
    {
        public Color clrElecAMCB, clrTherMCCB, clrMCB, clrRelay, clrFuse, clrGT;
        public float defVoltage, curDecade, timeDecade, minCurrent, maxCurrent, minTime, maxTime;
        public string langInfo;
        public string password;

        /// <summary>
        /// Plain assignment copies the whole struct; its fields are Colors, floats and immutable
        /// strings, so nothing stays shared.
        /// </summary>
        public void clone(DeviceData data)
        {
            this = data;
        }
    }

    /// <summary>
    /// The user's own details printed on the report.
    /// </summary>
    public struct OwnDetails
    {
        public string name, addr, suburl, postcode, city, state, country, telephone, ce, fax, email;
        public bool name_show, addr_show, suburl_show, postcode_show, city_show, state_show, country_show,
            telephone_show, ce_show, fax_show, email_show;
        public int alsatroLogo;
        public bool userLogoShow;
        public string userLogoFile;
        public bool landscape, monochrome, separateGFT;

        /// <summary>
        /// Whole-struct assignment is enough here because every field is a value or an immutable
        /// string.
        /// </summary>
        public void clone(OwnDetails data)
        {
            this = data;
        }
    }

    public struct ImageFileData
    {
        public string filename;
        public Image image;
    }

    public class ProjectData
    {
        /// <summary>
        /// Fields start as empty strings rather than null, so they can be printed or concatenated
        /// without null checks.
        /// </summary>
        public string title = "", details1 = "", details2 = "", details3 = "", details4 = "";
    }

    /// <summary>
    /// A project: its title and details, and its circuits.
    /// </summary>
    public class Project
    {
        public ProjectData Data = new ProjectData();
        public System.Collections.Generic.List<Circuit> Circuits = new System.Collections.Generic.List<Circuit>();
        public Circuit CurrentCircuit;
        public bool StateChanged;

        /// <summary>
        /// A new project always starts with exactly one circuit, named "Circuit 1", which is also
        /// the current circuit.
        /// </summary>
        public Project()
        {
            CurrentCircuit = new Circuit("Circuit 1");
            Circuits.Add(CurrentCircuit);
        }
    }

    /// <summary>
    /// A circuit: its name and its breakers.
    /// </summary>
    public class Circuit
    {
        public string Name;
        public Breaker Breakers = new Breaker();

        public Circuit(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// The settings of a formulated entry (long-time, short-time, instantaneous, ground-fault parts).
    /// </summary>
    public struct FormulatedData
    {
        public bool valid1, valid2, valid3, valid4, lampvalid2, lampvalid4, p160, p250ps250;
        public int Fm_Count, Dial_Count, Dial_DI, Ict_Count;
        public int I1_Count, I1_DI, T1_Count, T1_DI, I2_Count, I2_DI, T2_Count, T2_DI, I3_Count, I3_DI,
            I4_Count, I4_DI, T4_Count, T4_DI, Ir1_Count, Ir1_DI, Ir2_Count, Ir2_DI, Tr0_Count, Tr0_DI, Trp_Count, Trp_DI;
        public int[] Fm_ID, Ict_In_Count, Ict_In_DI, Ict_Ibc;
        public float[] f11, f12, Imin1, Imax1, Tmin1, Tmax1, Tmins1, Tmaxs1;
        public float[] I1, T1, I2, T2, I3, I4, T4, Ir1, Ir2, Tr0, Trp;
        public float[][] Ict_In;
        public float f21, f22, Imin2, Imax2, Tmin2, Tmax2, Tmins2, Tmaxs2, Ilmin2, Ilmax2, Tlmins2, Tlmaxs2,
            Ilmin2_2, Ilmax2_2, Tlmins2_2, Tlmaxs2_2, I3max, Imin3, Imax3,
            f41, f42, Imin4, Imax4, Tmin4, Tmax4, Tmins4, Tmaxs4, Ilmin4, Ilmax4, Tlmins4, Tlmaxs4, Ir;

        public void Allocate()
        {
            // Every per-pattern array gets MAX_PATTERN_SIZE (100) slots; the counts stay zero
            // until data is loaded.
            int n = BreakerData.MAX_PATTERN_SIZE;
            Fm_ID = new int[n];
            f11 = new float[n]; f12 = new float[n]; Imin1 = new float[n]; Imax1 = new float[n];
            Tmin1 = new float[n]; Tmax1 = new float[n]; Tmins1 = new float[n]; Tmaxs1 = new float[n];
            I1 = new float[n]; T1 = new float[n]; I2 = new float[n]; T2 = new float[n]; I3 = new float[n];
            I4 = new float[n]; T4 = new float[n]; Ir1 = new float[n]; Ir2 = new float[n];
            Tr0 = new float[n]; Trp = new float[n];
            Ict_In_Count = new int[BreakerData.MAX_DATA_SIZE];
            Ict_In_DI = new int[BreakerData.MAX_DATA_SIZE];
            Ict_Ibc = new int[BreakerData.MAX_DATA_SIZE];
            // Only the outer array of Ict_In is created; its 100 inner arrays stay null until
            // filled elsewhere, and clone copies those nulls as they are.
            Ict_In = new float[BreakerData.MAX_DATA_SIZE][];
        }

        public void clone(FormulatedData data)
        {
            // Assignment first copies all scalars and array references; each following line then
            // replaces a shared reference with its own copy, so later edits to this copy cannot
            // change the source.
            this = data;
            Fm_ID = Copy(data.Fm_ID); Ict_In_Count = Copy(data.Ict_In_Count); Ict_In_DI = Copy(data.Ict_In_DI);
            Ict_Ibc = Copy(data.Ict_Ibc);
            f11 = Copy(data.f11); f12 = Copy(data.f12); Imin1 = Copy(data.Imin1); Imax1 = Copy(data.Imax1);
            Tmin1 = Copy(data.Tmin1); Tmax1 = Copy(data.Tmax1); Tmins1 = Copy(data.Tmins1); Tmaxs1 = Copy(data.Tmaxs1);
            I1 = Copy(data.I1); T1 = Copy(data.T1); I2 = Copy(data.I2); T2 = Copy(data.T2); I3 = Copy(data.I3);
            I4 = Copy(data.I4); T4 = Copy(data.T4); Ir1 = Copy(data.Ir1); Ir2 = Copy(data.Ir2);
            Tr0 = Copy(data.Tr0); Trp = Copy(data.Trp);
            // When the source has no Ict_In, the assignment above has already set it to null.
            if (data.Ict_In != null)
            {
                Ict_In = new float[data.Ict_In.Length][];
                // Each row of the jagged array is copied separately, because cloning the outer
                // array alone would still share the rows.
                for (int i = 0; i < Ict_In.Length; i++)
                    Ict_In[i] = Copy(data.Ict_In[i]);
            }
        }

        internal static T[] Copy<T>(T[] src)
        {
            // A null source gives null. Array.Clone is shallow, which is a full copy for the
            // value-type elements used here.
            return src == null ? null : (T[])src.Clone();
        }
    }

    /// <summary>
    /// The settings of a non-formulated entry: its point tables, magnetic and OCR2 lists.
    /// </summary>
    public struct PointTableData
    {
        public float Ict_Data;
        public int I1_Count, I1_DI, I3_Type, I3_Count, I3_DI, OCR2_Count, OCR2HitoIndex;
        public float[] I1, I3, I3_mins, I3_maxs, OCR2Hito, OCR2SeiteiMin, OCR2SeiteiMax, OCR2Step;
        public int[] mincount, maxcount, midcount;
        public PointF[,] minpoints, maxpoints, midpoints;

        public void Allocate()
        {
            int n = BreakerData.MAX_PATTERN_SIZE;
            I1 = new float[n]; I3 = new float[n]; I3_mins = new float[n]; I3_maxs = new float[n];
            OCR2Hito = new float[n]; OCR2SeiteiMin = new float[n]; OCR2SeiteiMax = new float[n]; OCR2Step = new float[n];
            // The count arrays have length 1 to match the first dimension of the point tables, so
            // only table row 0 exists.
            mincount = new int[1]; maxcount = new int[1]; midcount = new int[1];
            minpoints = new PointF[1, BreakerData.MAX_DATA_SIZE];
            maxpoints = new PointF[1, BreakerData.MAX_DATA_SIZE];
            // The middle line gets twice the room of the min or max curves: 1 × 200 points against
            // 1 × 100.
            midpoints = new PointF[1, BreakerData.MAX_DATA_SIZE * 2];
        }

        public void clone(PointTableData data)
        {
            this = data;
            I1 = FormulatedData.Copy(data.I1); I3 = FormulatedData.Copy(data.I3);
            I3_mins = FormulatedData.Copy(data.I3_mins); I3_maxs = FormulatedData.Copy(data.I3_maxs);
            OCR2Hito = FormulatedData.Copy(data.OCR2Hito); OCR2SeiteiMin = FormulatedData.Copy(data.OCR2SeiteiMin);
            OCR2SeiteiMax = FormulatedData.Copy(data.OCR2SeiteiMax); OCR2Step = FormulatedData.Copy(data.OCR2Step);
            mincount = FormulatedData.Copy(data.mincount); maxcount = FormulatedData.Copy(data.maxcount);
            midcount = FormulatedData.Copy(data.midcount);
            // Clone on a PointF[,] copies every point value, because PointF is a struct.
            minpoints = data.minpoints == null ? null : (PointF[,])data.minpoints.Clone();
            maxpoints = data.maxpoints == null ? null : (PointF[,])data.maxpoints.Clone();
            midpoints = data.midpoints == null ? null : (PointF[,])data.midpoints.Clone();
        }
    }

    /// <summary>
    /// One entry (breaker, fuse, relay) of a circuit.
    /// </summary>
    public struct BreakerData
    {
        public const int MAX_DATA_SIZE = 100;
        public const int MAX_PATTERN_SIZE = 100;

        public int type, subtype;
        public string name, descJ, descE, descC;
        public bool isFormulated, isLocked;
        public float[] Ict, In;
        public int Ict_Count, Ict_DI, In_Count, In_DI, Ibc, acbCount;
        public float rFrom, rTo;
        public Color color;
        public bool bandType;
        public int showType, middleThick;
        public float circleX1, circleX2;
        public FormulatedData data1;
        public PointTableData data2;

        /// <summary>
        /// A new entry with every array allocated full size.
        /// </summary>
        public static BreakerData Create()
        {
            BreakerData data = new BreakerData();
            // new BreakerData() leaves the strings null, so they are set to "" here.
            data.name = data.descJ = data.descE = data.descC = "";
            data.Ict = new float[MAX_PATTERN_SIZE];
            data.In = new float[MAX_PATTERN_SIZE];
            // acbCount starts at 1, not the default 0.
            data.acbCount = 1;
            // data1 and data2 are fields of the local variable, so Allocate fills them in place
            // rather than working on a temporary copy.
            data.data1.Allocate();
            data.data2.Allocate();
            return data;
        }

        public void clone(BreakerData data)
        {
            // After the member-wise assignment, the top-level arrays and both nested setting
            // structs are deep-copied in turn.
            this = data;
            Ict = FormulatedData.Copy(data.Ict);
            In = FormulatedData.Copy(data.In);
            // Calling clone on the field mutates this entry's own data1 directly, because a
            // struct's fields are variables inside its instance methods.
            data1.clone(data.data1);
            data2.clone(data.data2);
        }
    }
}
