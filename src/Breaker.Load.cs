/*
 * Reads a saved circuit from a binary stream and rebuilds each entry before handing it to Add. For
 * each entry it reads the common fields, then a boolean read near the start picks one of two
 * layouts: the formulated settings in data1 or the point tables in data2. BinaryReader carries no
 * markers, so every read here must follow the writer's order field for field; one read out of step
 * shifts all later values. ReadList and ReadPoints read the count-prefixed runs, and RestoreIr
 * then derives data1.Ir for type 1 subtypes 11 to 15 from values already read.
 */
using System;
using System.IO;

namespace Temcurve
{
    public partial class Breaker
    {
        /// <summary>
        /// Reads the entries written by Save, field for field, into full-size arrays. The entries
        /// read replace the ones held.
        /// </summary>
        public void Load(BinaryReader binReader)
        {
            // Only the count is reset, so Add fills the array again from slot 0; slots past the
            // new count keep their old contents but lie outside Count.
            m_nCount = 0;
            // A count of zero or below reads no entries; a count larger than the stream holds ends
            // in an EndOfStreamException from the reader.
            int count = binReader.ReadInt32();
            for (int nIdx = 0; nIdx < count; ++nIdx)
            {
                // The entry from Create supplies the arrays that the lists below are read into, so
                // each stored count must fit its array or the write throws
                // IndexOutOfRangeException.
                BreakerData d = BreakerData.Create();
                // This flag is read before the common fields but only used after them, to choose
                // which layout follows.
                d.isFormulated = binReader.ReadBoolean();
                d.type = binReader.ReadInt32();
                d.subtype = binReader.ReadInt32();
                d.name = binReader.ReadString();
                d.descJ = binReader.ReadString();
                d.descE = binReader.ReadString();
                d.descC = binReader.ReadString();
                // ReadList fills the existing array in place and returns how many values it read;
                // the int that follows each list goes to the matching _DI field.
                d.Ict_Count = ReadList(binReader, d.Ict);
                d.Ict_DI = binReader.ReadInt32();
                d.In_Count = ReadList(binReader, d.In);
                d.In_DI = binReader.ReadInt32();
                d.Ibc = binReader.ReadInt32();
                d.acbCount = binReader.ReadInt32();
                d.rFrom = binReader.ReadSingle();
                d.rTo = binReader.ReadSingle();
                d.color = Main.LoadColor(binReader);
                d.bandType = binReader.ReadBoolean();
                d.showType = binReader.ReadInt32();
                d.middleThick = binReader.ReadInt32();
                if (d.isFormulated)
                {
                    d.data1.valid1 = binReader.ReadBoolean();
                    d.data1.Fm_Count = binReader.ReadInt32();
                    // Each row is eight floats spread over eight parallel arrays at the same
                    // index, so a Fm_Count of 3 takes 24 floats.
                    for (int i = 0; i < d.data1.Fm_Count; i++)
                    {
                        d.data1.f11[i] = binReader.ReadSingle();
                        d.data1.f12[i] = binReader.ReadSingle();
                        d.data1.Imin1[i] = binReader.ReadSingle();
                        d.data1.Imax1[i] = binReader.ReadSingle();
                        d.data1.Tmin1[i] = binReader.ReadSingle();
                        d.data1.Tmax1[i] = binReader.ReadSingle();
                        d.data1.Tmins1[i] = binReader.ReadSingle();
                        d.data1.Tmaxs1[i] = binReader.ReadSingle();
                    }
                    d.data1.I1_Count = ReadList(binReader, d.data1.I1);
                    d.data1.I1_DI = binReader.ReadInt32();
                    d.data1.T1_Count = ReadList(binReader, d.data1.T1);
                    d.data1.T1_DI = binReader.ReadInt32();
                    // Fm_ID holds ints, so its run is read with its own loop rather than with
                    // ReadList.
                    d.data1.Dial_Count = binReader.ReadInt32();
                    for (int i = 0; i < d.data1.Dial_Count; i++)
                        d.data1.Fm_ID[i] = binReader.ReadInt32();
                    d.data1.Dial_DI = binReader.ReadInt32();

                    // The next three groups of fields have fixed sizes apart from their
                    // count-prefixed lists.
                    d.data1.valid2 = binReader.ReadBoolean();
                    d.data1.lampvalid2 = binReader.ReadBoolean();
                    d.data1.f21 = binReader.ReadSingle();
                    d.data1.f22 = binReader.ReadSingle();
                    d.data1.Imin2 = binReader.ReadSingle();
                    d.data1.Imax2 = binReader.ReadSingle();
                    d.data1.Tmin2 = binReader.ReadSingle();
                    d.data1.Tmax2 = binReader.ReadSingle();
                    d.data1.Tmins2 = binReader.ReadSingle();
                    d.data1.Tmaxs2 = binReader.ReadSingle();
                    d.data1.I2_Count = ReadList(binReader, d.data1.I2);
                    d.data1.I2_DI = binReader.ReadInt32();
                    d.data1.T2_Count = ReadList(binReader, d.data1.T2);
                    d.data1.T2_DI = binReader.ReadInt32();
                    d.data1.Ilmin2 = binReader.ReadSingle();
                    d.data1.Ilmax2 = binReader.ReadSingle();
                    d.data1.Tlmins2 = binReader.ReadSingle();
                    d.data1.Tlmaxs2 = binReader.ReadSingle();

                    d.data1.valid3 = binReader.ReadBoolean();
                    d.data1.I3_Count = ReadList(binReader, d.data1.I3);
                    d.data1.I3_DI = binReader.ReadInt32();
                    d.data1.I3max = binReader.ReadSingle();
                    d.data1.Imin3 = binReader.ReadSingle();
                    d.data1.Imax3 = binReader.ReadSingle();

                    d.data1.valid4 = binReader.ReadBoolean();
                    d.data1.lampvalid4 = binReader.ReadBoolean();
                    d.data1.f41 = binReader.ReadSingle();
                    d.data1.f42 = binReader.ReadSingle();
                    d.data1.Imin4 = binReader.ReadSingle();
                    d.data1.Imax4 = binReader.ReadSingle();
                    d.data1.Tmin4 = binReader.ReadSingle();
                    d.data1.Tmax4 = binReader.ReadSingle();
                    d.data1.Tmins4 = binReader.ReadSingle();
                    d.data1.Tmaxs4 = binReader.ReadSingle();
                    d.data1.I4_Count = ReadList(binReader, d.data1.I4);
                    d.data1.I4_DI = binReader.ReadInt32();
                    d.data1.T4_Count = ReadList(binReader, d.data1.T4);
                    d.data1.T4_DI = binReader.ReadInt32();
                    d.data1.Ilmin4 = binReader.ReadSingle();
                    d.data1.Ilmax4 = binReader.ReadSingle();
                    d.data1.Tlmins4 = binReader.ReadSingle();
                    d.data1.Tlmaxs4 = binReader.ReadSingle();

                    d.data1.Ir1_Count = ReadList(binReader, d.data1.Ir1);
                    d.data1.Ir1_DI = binReader.ReadInt32();
                    d.data1.Ir2_Count = ReadList(binReader, d.data1.Ir2);
                    d.data1.Ir2_DI = binReader.ReadInt32();
                    d.data1.Ilmin2_2 = binReader.ReadSingle();
                    d.data1.Ilmax2_2 = binReader.ReadSingle();
                    d.data1.Tlmins2_2 = binReader.ReadSingle();
                    d.data1.Tlmaxs2_2 = binReader.ReadSingle();
                    d.data1.p160 = binReader.ReadBoolean();
                    d.data1.p250ps250 = binReader.ReadBoolean();
                    // Only type 1 subtypes 14 and 15 carry the per-Ict tables; for any other
                    // subtype the stream goes on with the next entry.
                    if (d.type == 1 && d.subtype >= 14 && d.subtype <= 15)
                    {
                        d.data1.Ict_Count = binReader.ReadInt32();
                        for (int j = 0; j < d.data1.Ict_Count; j++)
                        {
                            // ReadList writes into an array it is given, so each row gets a
                            // MAX_PATTERN_SIZE array here first.
                            d.data1.Ict_In[j] = new float[BreakerData.MAX_PATTERN_SIZE];
                            d.data1.Ict_In_Count[j] = ReadList(binReader, d.data1.Ict_In[j]);
                            d.data1.Ict_In_DI[j] = binReader.ReadInt32();
                        }
                        d.data1.Tr0_Count = ReadList(binReader, d.data1.Tr0);
                        d.data1.Tr0_DI = binReader.ReadInt32();
                        d.data1.Trp_Count = ReadList(binReader, d.data1.Trp);
                        d.data1.Trp_DI = binReader.ReadInt32();
                    }
                    // RestoreIr must come after every data1 field is read, since it indexes
                    // Ict_In, I1, Ir1 and Ir2 by their _DI values and also uses d.Ict_DI.
                    RestoreIr(ref d);
                }
                else
                {
                    // Entries without the flag keep their settings in data2 instead.
                    d.data2.Ict_Data = binReader.ReadSingle();
                    d.data2.I1_Count = ReadList(binReader, d.data2.I1);
                    d.data2.I1_DI = binReader.ReadInt32();
                    d.data2.I3_Type = binReader.ReadInt32();
                    d.data2.I3_Count = binReader.ReadInt32();
                    // The three arrays are written whole, one after another, not row by row: a
                    // count of 2 reads I3[0], I3[1], then I3_mins[0], I3_mins[1], then the two
                    // maxima.
                    for (int i = 0; i < d.data2.I3_Count; i++)
                        d.data2.I3[i] = binReader.ReadSingle();
                    for (int i = 0; i < d.data2.I3_Count; i++)
                        d.data2.I3_mins[i] = binReader.ReadSingle();
                    for (int i = 0; i < d.data2.I3_Count; i++)
                        d.data2.I3_maxs[i] = binReader.ReadSingle();
                    d.data2.I3_DI = binReader.ReadInt32();

                    // Only row 0 of each point table is read, and its count goes into element 0 of
                    // the matching count array.
                    d.data2.mincount[0] = ReadPoints(binReader, d.data2.minpoints);
                    d.data2.maxcount[0] = ReadPoints(binReader, d.data2.maxpoints);
                    d.data2.midcount[0] = ReadPoints(binReader, d.data2.midpoints);
                    // The OCR2 rows are counted by In_Count, as the OCR2 forms keep them.
                    int ocr2Count = binReader.ReadInt32();
                    // The index sits between the row count and the rows, so it has to be read
                    // before the loop.
                    d.data2.OCR2HitoIndex = binReader.ReadInt32();
                    // Each row is four floats, one for each of the four parallel arrays.
                    for (int i = 0; i < ocr2Count; i++)
                    {
                        d.data2.OCR2Hito[i] = binReader.ReadSingle();
                        d.data2.OCR2SeiteiMin[i] = binReader.ReadSingle();
                        d.data2.OCR2SeiteiMax[i] = binReader.ReadSingle();
                        d.data2.OCR2Step[i] = binReader.ReadSingle();
                    }
                }
                // Add copies d into the array; the local goes out of use after this call.
                Add(d);
            }
        }

        /// <summary>
        /// Reads a count and that many floats into values; returns the count.
        /// </summary>
        private static int ReadList(BinaryReader binReader, float[] values)
        {
            // A count of 0 reads nothing and returns 0; values must have at least count elements.
            int count = binReader.ReadInt32();
            for (int i = 0; i < count; i++)
                values[i] = binReader.ReadSingle();
            return count;
        }

        /// <summary>
        /// Reads row 0 of a point table: a count and that many X, Y pairs; returns the count.
        /// </summary>
        private static int ReadPoints(BinaryReader binReader, System.Drawing.PointF[,] points)
        {
            // Each point is an X then a Y, so a count of 2 takes one int and four floats.
            int count = binReader.ReadInt32();
            for (int j = 0; j < count; j++)
            {
                points[0, j].X = binReader.ReadSingle();
                points[0, j].Y = binReader.ReadSingle();
            }
            return count;
        }

        /// <summary>
        /// data1.Ir is neither in the file nor set by the add dialog: work it out from the
        /// settings, as the property dialog's Set does for type 1 subtypes 11 to 15.
        /// </summary>
        internal static void RestoreIr(ref BreakerData d)
        {
            // Entries of any other type or subtype keep the Ir they already have.
            if (d.type != 1 || d.subtype < 11 || d.subtype > 15)
                return;
            try
            {
                // For subtypes 14 and 15 the chosen Ict_In value is scaled by the chosen I1 value
                // over 100: 400 and 80 give 320. Subtype 13 takes I1 when that list has entries
                // and Ir1 when it is empty; subtypes 11 and 12 multiply Ir1 by Ir2, so 100 and 0.8
                // give 80.
                if (d.subtype >= 14)
                    d.data1.Ir = d.data1.Ict_In[d.Ict_DI][d.data1.Ict_In_DI[d.Ict_DI]] * d.data1.I1[d.data1.I1_DI] / 100;
                else if (d.subtype == 13)
                    d.data1.Ir = d.data1.I1_Count == 0 ? d.data1.Ir1[d.data1.Ir1_DI] : d.data1.I1[d.data1.I1_DI];
                else
                    d.data1.Ir = d.data1.Ir1[d.data1.Ir1_DI] * d.data1.Ir2[d.data1.Ir2_DI];
            }
            catch (Exception ex)
            {
                // An index the settings leave at -1 keeps Ir at 0, as before the dialog's Set.
                LogUtils.Error(ex);
            }
        }
    }
}
