/*
 * Writes a list of breaker setting entries to a binary stream, draws each entry's curve onto a
 * Graphics surface, and derives base and instantaneous currents from an entry's selected settings.
 * Save writes m_nCount and then, for each entry, the common fields followed by either the data1
 * block or the data2 block, chosen by isFormulated. Any loader must read the fields in exactly
 * this order and under the same conditions. Draw walks the same entries; for each drawing round it
 * clears the shared point buffers, has a part routine fill m_arrPoints and m_arrTempPoints,
 * reforms them and renders them through DrawFromPointArray, and may record an x position in
 * circleX1 or circleX2. GetBaseCurrentValue picks a base current by property, type and subtype,
 * and getRealI3Current scales the instantaneous base by a percentage and clamps it for some
 * subtypes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// a breaker 
    /// </summary>
    public partial class Breaker
    {
        #region DataOperators
        /// <summary>
        /// Save the breaker
        /// </summary>
        /// <param name="binWriter"></param>
        public void Save(BinaryWriter binWriter)
        {
            // The entry count comes first so a reader knows how many entries follow. Only the
            // first m_nCount slots of m_arrDatas are written, so the array may be longer than the
            // count.
            binWriter.Write(m_nCount);
            for (int nIdx = 0; nIdx < m_nCount; ++nIdx)
            {
                // isFormulated is the first field of each entry because it decides whether the
                // data1 or the data2 block is written at the end of the entry. A reader has to
                // keep it until the common fields have been read.
                binWriter.Write(m_arrDatas[nIdx].isFormulated);
                binWriter.Write(m_arrDatas[nIdx].type);
                binWriter.Write(m_arrDatas[nIdx].subtype);
                binWriter.Write(m_arrDatas[nIdx].name);
                binWriter.Write(m_arrDatas[nIdx].descJ);
                binWriter.Write(m_arrDatas[nIdx].descE);
                binWriter.Write(m_arrDatas[nIdx].descC);
                // Each variable-length list uses the same layout: a count, then that many items,
                // then the selected index (the _DI field). For example, Ict_Count 3 writes 3, then
                // Ict[0], Ict[1] and Ict[2], then Ict_DI. Each array must hold at least its count
                // of items.
                binWriter.Write(m_arrDatas[nIdx].Ict_Count);
                for (int i = 0; i < m_arrDatas[nIdx].Ict_Count; i++)
                    binWriter.Write(m_arrDatas[nIdx].Ict[i]);
                binWriter.Write(m_arrDatas[nIdx].Ict_DI);
                binWriter.Write(m_arrDatas[nIdx].In_Count);
                for (int i = 0; i < m_arrDatas[nIdx].In_Count; i++)
                    binWriter.Write(m_arrDatas[nIdx].In[i]);
                binWriter.Write(m_arrDatas[nIdx].In_DI);
                binWriter.Write(m_arrDatas[nIdx].Ibc);
                binWriter.Write(m_arrDatas[nIdx].acbCount);
                binWriter.Write(m_arrDatas[nIdx].rFrom);
                binWriter.Write(m_arrDatas[nIdx].rTo);
                // Main.SaveColor defines how the colour is laid out in the stream, so the loading
                // side must use the matching routine at this same position.
                Main.SaveColor(m_arrDatas[nIdx].color, binWriter);
                binWriter.Write(m_arrDatas[nIdx].bandType);
                binWriter.Write(m_arrDatas[nIdx].showType);
                binWriter.Write(m_arrDatas[nIdx].middleThick);
                // The formulated branch writes data1 as groups of fields whose names end in 1, 2,
                // 3 and 4, then the Ir lists. It adds an extra block for two subtypes at the end.
                if (m_arrDatas[nIdx].isFormulated)
                {
                    binWriter.Write(m_arrDatas[nIdx].data1.valid1);
                    // Fm_Count sizes eight parallel arrays. They are interleaved per index: all
                    // eight values for index 0, then all eight for index 1, and so on. They are
                    // not written one array after another.
                    binWriter.Write(m_arrDatas[nIdx].data1.Fm_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.Fm_Count; i++)
                    {
                        binWriter.Write(m_arrDatas[nIdx].data1.f11[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.f12[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Imin1[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Imax1[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Tmin1[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Tmax1[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Tmins1[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Tmaxs1[i]);
                    }
                    binWriter.Write(m_arrDatas[nIdx].data1.I1_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.I1_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.I1[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.I1_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.T1_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.T1_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.T1[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.T1_DI);
                    // The length written here is Dial_Count, but the items come from Fm_ID. Fm_ID
                    // must therefore hold at least Dial_Count entries, and a reader sizes Fm_ID
                    // from this count.
                    binWriter.Write(m_arrDatas[nIdx].data1.Dial_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.Dial_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.Fm_ID[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.Dial_DI);

                    // Unlike the first group, the second group is made of single values rather
                    // than per-index arrays. It also carries its own I2 and T2 lists in the count,
                    // items, index layout.
                    binWriter.Write(m_arrDatas[nIdx].data1.valid2);
                    binWriter.Write(m_arrDatas[nIdx].data1.lampvalid2);
                    binWriter.Write(m_arrDatas[nIdx].data1.f21);
                    binWriter.Write(m_arrDatas[nIdx].data1.f22);
                    binWriter.Write(m_arrDatas[nIdx].data1.Imin2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Imax2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmin2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmax2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmins2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmaxs2);
                    binWriter.Write(m_arrDatas[nIdx].data1.I2_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.I2_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.I2[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.I2_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.T2_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.T2_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.T2[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.T2_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ilmin2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ilmax2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tlmins2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tlmaxs2);

                    // The third group adds I3max. getRealI3Current uses it as the percentage
                    // ceiling for some ACB subtypes.
                    binWriter.Write(m_arrDatas[nIdx].data1.valid3);
                    binWriter.Write(m_arrDatas[nIdx].data1.I3_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.I3_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.I3[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.I3_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.I3max);
                    binWriter.Write(m_arrDatas[nIdx].data1.Imin3);
                    binWriter.Write(m_arrDatas[nIdx].data1.Imax3);

                    // The fourth group mirrors the second field for field, ending with the Ilmin4
                    // to Tlmaxs4 values.
                    binWriter.Write(m_arrDatas[nIdx].data1.valid4);
                    binWriter.Write(m_arrDatas[nIdx].data1.lampvalid4);
                    binWriter.Write(m_arrDatas[nIdx].data1.f41);
                    binWriter.Write(m_arrDatas[nIdx].data1.f42);
                    binWriter.Write(m_arrDatas[nIdx].data1.Imin4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Imax4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmin4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmax4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmins4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tmaxs4);
                    binWriter.Write(m_arrDatas[nIdx].data1.I4_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.I4_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.I4[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.I4_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.T4_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.T4_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.T4[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.T4_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ilmin4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ilmax4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tlmins4);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tlmaxs4);

                    // Ir1 and Ir2 follow the same count, items, selected index layout as the lists
                    // above.
                    binWriter.Write(m_arrDatas[nIdx].data1.Ir1_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.Ir1_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.Ir1[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ir1_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ir2_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data1.Ir2_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data1.Ir2[i]);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ir2_DI);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ilmin2_2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Ilmax2_2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tlmins2_2);
                    binWriter.Write(m_arrDatas[nIdx].data1.Tlmaxs2_2);
                    binWriter.Write(m_arrDatas[nIdx].data1.p160);
                    binWriter.Write(m_arrDatas[nIdx].data1.p250ps250);
                    // This block is written only for type 1 with subtype 14 or 15, which are
                    // labelled ICB and MS in GetBaseCurrentValue. Entries of other subtypes have
                    // nothing here. A reader must test the same condition using the type and
                    // subtype it read earlier in the same entry.
                    if ( m_arrDatas[nIdx].type == 1 && m_arrDatas[nIdx].subtype >= 14 && m_arrDatas[nIdx].subtype <= 15 )  
                    {
                        // This is data1.Ict_Count, separate from the entry-level Ict_Count written
                        // earlier. It gives the number of rows of a jagged table. Each row writes
                        // its own length, its values and its own selected index.
                        // GetBaseCurrentValue reads Ict_In[Ict_DI][Ict_In_DI[Ict_DI]] from this
                        // table for these subtypes.
                        binWriter.Write(m_arrDatas[nIdx].data1.Ict_Count);
                        for (int j = 0; j < m_arrDatas[nIdx].data1.Ict_Count; j++)
                        {
                            binWriter.Write(m_arrDatas[nIdx].data1.Ict_In_Count[j]);
                            for( int k = 0; k < m_arrDatas[nIdx].data1.Ict_In_Count[j]; ++k )
                                binWriter.Write(m_arrDatas[nIdx].data1.Ict_In[j][k]);
                            binWriter.Write(m_arrDatas[nIdx].data1.Ict_In_DI[j]);
                        }
                        binWriter.Write(m_arrDatas[nIdx].data1.Tr0_Count);
                        for (int i = 0; i < m_arrDatas[nIdx].data1.Tr0_Count; ++i)
                            binWriter.Write(m_arrDatas[nIdx].data1.Tr0[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Tr0_DI);
                        binWriter.Write(m_arrDatas[nIdx].data1.Trp_Count);
                        for (int i = 0; i < m_arrDatas[nIdx].data1.Trp_Count; ++i)
                            binWriter.Write(m_arrDatas[nIdx].data1.Trp[i]);
                        binWriter.Write(m_arrDatas[nIdx].data1.Trp_DI);
                    }
                }
                else
                {
                    // The non-formulated branch writes data2 instead, beginning with the single
                    // Ict_Data value.
                    binWriter.Write(m_arrDatas[nIdx].data2.Ict_Data);
                    binWriter.Write(m_arrDatas[nIdx].data2.I1_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data2.I1_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data2.I1[i]);
                    binWriter.Write(m_arrDatas[nIdx].data2.I1_DI);
                    binWriter.Write(m_arrDatas[nIdx].data2.I3_Type);
                    // I3_Count sizes three arrays, written one whole array after another. For
                    // example, a count of 2 writes I3[0], I3[1], then I3_mins[0], I3_mins[1], then
                    // I3_maxs[0], I3_maxs[1]. This differs from the interleaved Fm arrays of
                    // data1.
                    binWriter.Write(m_arrDatas[nIdx].data2.I3_Count);
                    for (int i = 0; i < m_arrDatas[nIdx].data2.I3_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data2.I3[i]);
                    for (int i = 0; i < m_arrDatas[nIdx].data2.I3_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data2.I3_mins[i]);
                    for (int i = 0; i < m_arrDatas[nIdx].data2.I3_Count; i++)
                        binWriter.Write(m_arrDatas[nIdx].data2.I3_maxs[i]);
                    binWriter.Write(m_arrDatas[nIdx].data2.I3_DI);

                    // The outer loop runs once, so only row 0 of the two-dimensional minpoints
                    // array is saved. It writes the point count, then X and Y for each point. The
                    // max and mid point sets below use the same layout.
                    for (int i = 0; i < 1; i++)
                    {
                        binWriter.Write(m_arrDatas[nIdx].data2.mincount[i]);
                        for (int j = 0; j < m_arrDatas[nIdx].data2.mincount[i]; j++)
                        {
                            binWriter.Write(m_arrDatas[nIdx].data2.minpoints[i, j].X);
                            binWriter.Write(m_arrDatas[nIdx].data2.minpoints[i, j].Y);
                        }
                    }
                    for (int i = 0; i < 1; i++)
                    {
                        binWriter.Write(m_arrDatas[nIdx].data2.maxcount[i]);
                        for (int j = 0; j < m_arrDatas[nIdx].data2.maxcount[i]; j++)
                        {
                            binWriter.Write(m_arrDatas[nIdx].data2.maxpoints[i, j].X);
                            binWriter.Write(m_arrDatas[nIdx].data2.maxpoints[i, j].Y);
                        }
                    }
                    for (int i = 0; i < 1; i++)
                    {
                        binWriter.Write(m_arrDatas[nIdx].data2.midcount[i]);
                        for (int j = 0; j < m_arrDatas[nIdx].data2.midcount[i]; j++)
                        {
                            binWriter.Write(m_arrDatas[nIdx].data2.midpoints[i, j].X);
                            binWriter.Write(m_arrDatas[nIdx].data2.midpoints[i, j].Y);
                        }
                    }
                    // In_Count is written a second time here because the four OCR2 arrays are
                    // sized by it. OCR2HitoIndex comes before them, and the arrays are interleaved
                    // per index.
                    binWriter.Write(m_arrDatas[nIdx].In_Count);
                    binWriter.Write(m_arrDatas[nIdx].data2.OCR2HitoIndex);
                    for (int i = 0; i < m_arrDatas[nIdx].In_Count; i++)
                    {
                        binWriter.Write(m_arrDatas[nIdx].data2.OCR2Hito[i]);
                        binWriter.Write(m_arrDatas[nIdx].data2.OCR2SeiteiMin[i]);
                        binWriter.Write(m_arrDatas[nIdx].data2.OCR2SeiteiMax[i]);
                        binWriter.Write(m_arrDatas[nIdx].data2.OCR2Step[i]);
                    }
                }
            }
        }
        #endregion

        #region Drawing functions


        /// <summary>
        /// Draw the breaker
        /// </summary>
        /// <param name="grp">Graphics</param>
        public void Draw( Graphics grp)
        {
            // Each entry is drawn on its own. The point buffers are instance fields reused by
            // every drawing round, so each round must clear, fill, reform and draw in that order
            // before the next round starts.
            for (int i = 0; i < m_nCount; ++i)
            {
                if (m_arrDatas[i].type < 6) // Only CB, GF, OC, OL, and relay can be drawn
                {
                    if (m_arrDatas[i].isFormulated)
                    {
                        // Formulated entries set the layer name on DXFObject before drawing. The
                        // assignment stays in place for the calls that follow until another branch
                        // changes it.
                        DXFObject.Layer = "CURVES__LTD_STD_INST";
                        //			set GFTInfo=0 will NOT draw L T and I setting
                        if ((Main.GFTInfo & 1) == 1)
                        {
                            // ClearList starts the round, then the part routines fill m_arrPoints
                            // and m_arrTempPoints. Without it, points from an earlier entry or
                            // round could remain in the buffers being drawn.
                            ClearList();
                            // Type 4 uses a single relay curve routine. Other formulated types add
                            // long time, short time and instantaneous parts one after another into
                            // the same buffers, so their order sets the point order.
                            if (m_arrDatas[i].type == 4)
                            {
                                DrawRelay(i);
                            }
                            else
                            {
                                // Long time
                                DrawLongTimePart(i);
                                // Short time
                                DrawShortTimePart(i);
                                // Instantaneous
                                DrawInstPart(i);
                            }
                            // Both buffers are reformed before drawing. m_arrPoints holds the
                            // outer lines and m_arrTempPoints the middle line, as the showType
                            // branches below show.
                            ReformPointArray(m_arrPoints, m_nPointCount);
                            ReformPointArray(m_arrTempPoints, m_nTempPointCount);
                            DrawFromPointArray(grp, i);
                            // With the report shown, circleX1 records an x position taken from the
                            // points just drawn. With both band lines shown it is the midpoint of
                            // the first and last outer points; for example, X values 100 and 140
                            // give 120. These reads need at least one point in the buffer used. If
                            // a band shows neither bit, circleX1 keeps its previous value.
                            if (Main.m_bReportShow)
                            {
                                if (m_arrDatas[i].bandType)
                                {
                                    // The both
                                    if ((m_arrDatas[i].showType & 1) == 1 && (m_arrDatas[i].showType & 2) == 2)
                                    {
                                        m_arrDatas[i].circleX1 = (m_arrPoints[0].X + m_arrPoints[m_nPointCount - 1].X) / 2.0f;
                                    }
                                    // only middle line
                                    else if ((m_arrDatas[i].showType & 1) == 1)
                                    {
                                        m_arrDatas[i].circleX1 = m_arrTempPoints[0].X;
                                    }
                                    // only outer lines
                                    else if ((m_arrDatas[i].showType & 2) == 2)
                                    {
                                        m_arrDatas[i].circleX1 = m_arrPoints[0].X;
                                    }
                                }
                                else
                                {
                                    m_arrDatas[i].circleX1 = m_arrPoints[0].X;
                                }
                            }
                        }
                        //			set GFTInfo=0 will NOT draw G and F setting
                        if ((Main.GFTInfo & 2) == 2 && m_arrDatas[i].type != 4)
                        {
                            ClearList();
                            DrawGFPart(i);
                            ReformPointArray(m_arrPoints, m_nPointCount);
                            ReformPointArray(m_arrTempPoints, m_nTempPointCount);
                            DrawFromPointArray(grp, i);
                            if (Main.m_bReportShow)
                            {
                                if (m_arrDatas[i].bandType)
                                {
                                    // The both
                                    if ((m_arrDatas[i].showType & 1) == 1 && (m_arrDatas[i].showType & 2) == 2)
                                    {
                                        m_arrDatas[i].circleX2 = (m_arrPoints[0].X + m_arrPoints[m_nPointCount - 1].X) / 2.0f;
                                    }
                                    // only middle line
                                    else if ((m_arrDatas[i].showType & 1) == 1)
                                    {
                                        m_arrDatas[i].circleX2 = m_arrTempPoints[0].X;
                                    }
                                    // only outer lines
                                    else if ((m_arrDatas[i].showType & 2) == 2)
                                    {
                                        m_arrDatas[i].circleX2 = m_arrPoints[0].X;
                                    }
                                }
                                else
                                {
                                    m_arrDatas[i].circleX2 = m_arrPoints[0].X;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-formulated entries draw on a different layer and have only the round
                        // controlled by bit 1. No GF round runs for them, so circleX2 is never set
                        // here.
                        DXFObject.Layer = "CURVES__THERMAL_MAGNETIC";
                        //			set GFTInfo=0 will NOT draw L T and I setting
                        if ((Main.GFTInfo & 1) == 1)
                        {
                            ClearList();
                            // DrawNonFormulated fills the same shared buffers that
                            // ReformPointArray and DrawFromPointArray read next.
                            DrawNonFormulated(i);
                            ReformPointArray(m_arrPoints, m_nPointCount);
                            ReformPointArray(m_arrTempPoints, m_nTempPointCount);
                            DrawFromPointArray(grp, i);
                            if (Main.m_bReportShow)
                            {
                                if (m_arrDatas[i].bandType)
                                {
                                    // The both
                                    if ((m_arrDatas[i].showType & 1) == 1 && (m_arrDatas[i].showType & 2) == 2)
                                    {
                                        m_arrDatas[i].circleX1 = (m_arrPoints[0].X + m_arrPoints[m_nPointCount - 1].X) / 2.0f;
                                    }
                                    // only middle line
                                    else if ((m_arrDatas[i].showType & 1) == 1)
                                    {
                                        m_arrDatas[i].circleX1 = m_arrTempPoints[0].X;
                                    }
                                    // only outer lines
                                    else if ((m_arrDatas[i].showType & 2) == 2)
                                    {
                                        m_arrDatas[i].circleX1 = m_arrPoints[0].X;
                                    }
                                }
                                else
                                {
                                    m_arrDatas[i].circleX1 = m_arrPoints[0].X;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders the buffers for one entry according to its band settings. In band mode, bit 1 of
        /// showType selects the middle line and bit 2 the outer lines. With both bits set, the
        /// outer points are closed, hatched and outlined. With bit 1 only, the middle line is drawn
        /// from m_arrTempPoints. With bit 2 only, the outer points are drawn as plain lines. With
        /// neither bit, nothing is drawn. Without a band, m_arrPoints is drawn as one line using
        /// middleThick.
        /// </summary>
        private void DrawFromPointArray(Graphics grp, int idx)
        {
            if (m_arrDatas[idx].bandType)
            {
                // Draw band
                if ((m_arrDatas[idx].showType & 1) == 1)
                {
                    // The both
                    if ((m_arrDatas[idx].showType & 2) == 2)
                    {
                        // AddMaxPointArrayToList is called only in the both-lines case, before the
                        // fill and the outline that read m_arrPoints and m_nPointCount. Draw also
                        // reads m_arrPoints and m_nPointCount after this method returns when it
                        // sets circleX1 or circleX2.
                        AddMaxPointArrayToList();
                        // idx % 2 alternates the hatch argument between neighbouring entries:
                        // entry 0 gets 0, entry 1 gets 1, entry 2 gets 0 again.
                        DrawObject.FillSlash(grp, m_arrPoints, m_nPointCount, m_arrDatas[idx].color, idx % 2);
                        DrawObject.DrawPolygon(grp, m_arrPoints, m_nPointCount, m_arrDatas[idx].color);
                    }
                    // Only middle
                    else
                    {
                        DrawObject.DrawLines(grp, m_arrTempPoints, m_nTempPointCount, m_arrDatas[idx].color);
                    }
                }
                else // Not middle line
                {
                    if ((m_arrDatas[idx].showType & 2) == 2)
                    {
                        DrawObject.DrawLines(grp, m_arrPoints, m_nPointCount, m_arrDatas[idx].color);
                    }
                }
            }
            else
            {
                DrawObject.DrawLines(grp, m_arrPoints, m_nPointCount, m_arrDatas[idx].color,
                    m_arrDatas[idx].middleThick);
            }
        }
        #endregion

        #region Data part

        #region Calculate function

        /// <summary>
        /// Get the base current of breaker
        /// </summary>
        /// <param name="brkData">Breaker</param>
        /// <param name="prop">Property of the current, 0 is Ir, 1 is Isd, 2 is Ii, 3 is Ig</param>
        /// <returns>Base current</returns>
        public static float GetBaseCurrentValue(BreakerData brkData, int prop)
        {
            // val stays 0 for any combination that no case handles. This includes types other than
            // 0, 1 and 4, ACB subtype 10, and every property other than Ir for relays.
            float val = 0;
            float change;
            // change is the ratio rTo / rFrom, which scales most results. An rFrom of 0 falls back
            // to a factor of 1 so no division by zero happens. For example, rFrom 100 and rTo 200
            // give 2, doubling the base current.
            if (brkData.rFrom == 0)
            {
                change = 1.0f;
            }
            else
            {
                change = brkData.rTo / brkData.rFrom;
            }
            // The result is chosen by property first, then type, then subtype. The same subtype
            // can use a different formula for different properties.
            switch (prop)
            {
                case 0:  // Ir
                    switch (brkData.type)
                    {
                        case 0: // CB
                            switch (brkData.subtype)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    // This CT-based formula multiplies the selected Ict value by
                                    // BaseCurrents[Ibc] and by change. For example, a selected
                                    // value of 0.8 with a base of 400 and change 1 gives 320.
                                    val = brkData.Ict[brkData.Ict_DI] * BaseCurrents[brkData.Ibc] * change;
                                    break;
                                case 4:
                                case 5:
                                case 6:
                                    {
                                        // This rated-current formula multiplies the selected In
                                        // value by change.
                                        val = brkData.In[brkData.In_DI] * change;
                                        break;
                                    }
                            }
                            break;
                        case 1:  // ACB
                            switch (brkData.subtype)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 8:
                                case 9:
                                    {
                                        val = brkData.Ict[brkData.Ict_DI] * BaseCurrents[brkData.Ibc] * change;
                                        break;
                                    }
                                case 11:  // 1200S
                                case 12:  // 1600S
                                    {
                                        // Subtypes 11 to 13 return data1.Ir as stored, without the
                                        // change ratio, unlike most other cases.
                                        val = brkData.data1.Ir;
                                    }
                                    break;
                                case 13:  // S8
                                    {
                                        val = brkData.data1.Ir;
                                    }
                                    break;
                                case 14:  // ICB
                                case 15:  // MS
                                    {
                                        int ctIndex = brkData.Ict_DI;
                                        // Subtypes 14 and 15 look up the nested table written at
                                        // the end of the data1 block. The entry's Ict_DI chooses
                                        // the row, and that row's own selected index chooses the
                                        // value. No change ratio is applied.
                                        val = brkData.data1.Ict_In[ctIndex][brkData.data1.Ict_In_DI[ctIndex]];
                                    }
                                    break;
                                case 16:  // 7SD
                                case 17:  // 7SD OCR
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                            }
                            break;
                        // Relays are handled only for Ir. Isd, Ii and Ig for type 4 fall through
                        // and return 0.
                        case 4:  // Relay
                            val = brkData.In[brkData.In_DI] * change;
                            break;
                    }
                    break;
                case 1:  // Isd
                    switch (brkData.type)
                    {
                        case 0: // CB
                            switch (brkData.subtype)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    val = brkData.Ict[brkData.Ict_DI] * BaseCurrents[brkData.Ibc] * change;
                                    break;
                                case 4:
                                case 5:
                                case 6:
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                        break;
                                    }
                            }
                            break;
                        case 1:  // ACB
                            switch (brkData.subtype)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                    // For Isd on ACB subtypes 0 to 5, the rated current is scaled
                                    // by the selected I1 percentage. For example, In 1000, change
                                    // 1 and I1 80 give 800.
                                    val = brkData.In[brkData.In_DI] * change * brkData.data1.I1[brkData.data1.I1_DI] / 100.0f;
                                    break;
                                case 6:
                                case 7:
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 8:
                                case 9:
                                    val = brkData.Ict[brkData.Ict_DI] * BaseCurrents[brkData.Ibc] * change;
                                    break;
                                case 11:  // 1200S
                                case 12:  // 1600S
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 13:  // S8
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                                case 14:  // ICB
                                case 15:  // MS
                                    {
                                        int ctIndex = brkData.Ict_DI;
                                        val = brkData.data1.Ict_In[ctIndex][brkData.data1.Ict_In_DI[ctIndex]];
                                    }
                                    break;
                                case 16:  // 7SD
                                case 17:  // 7SD OCR
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                case 2:  // Ii
                    switch (brkData.type)
                    {
                        case 0: // CB
                            switch (brkData.subtype)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    val = brkData.Ict[brkData.Ict_DI] * BaseCurrents[brkData.Ibc] * change;
                                    break;
                                case 4:
                                case 5:
                                case 6:
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                        break;
                                    }
                            }
                            break;
                        case 1:  // ACB
                            switch (brkData.subtype)
                            {
                                case 0:
                                case 1:
                                    // Ii for ACB subtypes 0 and 1 uses the selected Ict value
                                    // times change, without BaseCurrents, unlike the CB case and
                                    // ACB subtypes 8 and 9.
                                    val = brkData.Ict[brkData.Ict_DI] * change;
                                    break;
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                    // Ii for ACB subtypes 2 to 5 uses the same percentage of In as
                                    // Isd does for subtypes 0 to 5.
                                    val = brkData.In[brkData.In_DI] * change * brkData.data1.I1[brkData.data1.I1_DI] / 100.0f;
                                    break;
                                case 6:
                                case 7:
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 8:
                                case 9:
                                    val = brkData.Ict[brkData.Ict_DI] * BaseCurrents[brkData.Ibc] * change;
                                    break;
                                case 11:  // 1200S
                                case 12:  // 1600S
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 13:  // S8
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                                case 14:  // ICB
                                case 15:  // MS
                                    {
                                        int ctIndex = brkData.Ict_DI;
                                        val = brkData.data1.Ict_In[ctIndex][brkData.data1.Ict_In_DI[ctIndex]];
                                    }
                                    break;
                                case 16:  // 7SD
                                case 17:  // 7SD OCR
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                // Ig is defined only for CB subtypes 1 and 3 and for some ACB subtypes. Every
                // other subtype, including ACB 0 or 11, returns 0.
                case 3:  // Ig
                    switch (brkData.type)
                    {
                        case 0: // CB
                            switch (brkData.subtype)
                            {
                                case 1:
                                case 3:
                                    val = brkData.Ict[brkData.Ict_DI] * change;
                                    break;
                            }
                            break;
                        case 1:  // ACB
                            switch (brkData.subtype)
                            {
                                case 1:
                                case 3:
                                case 7:
                                case 9:
                                    val = brkData.Ict[brkData.Ict_DI] * change;
                                    break;
                                case 5:
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 12:  // 1600S
                                    val = brkData.In[brkData.In_DI] * change;
                                    break;
                                case 13:  // S8
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                                case 14:  // ICB
                                case 15:  // MS
                                    {
                                        int ctIndex = brkData.Ict_DI;
                                        val = brkData.data1.Ict_In[ctIndex][brkData.data1.Ict_In_DI[ctIndex]];
                                    }
                                    break;
                                case 16:  // 7SD
                                case 17:  // 7SD OCR
                                    {
                                        val = brkData.In[brkData.In_DI] * change;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return val;
        }

        /// <summary>
        /// Get the real I3 current
        /// </summary>
        /// <param name="m_brkData">The breaker</param>
        /// <param name="di">Index of I3</param>
        /// <returns>real I3 current</returns>
        public static float getRealI3Current(BreakerData brkData, int di)
        {
	        // Returns the instantaneous current as the Ii base times the I3 percentage at index
	        // di. For type 1 subtypes 2 to 9 the result is capped by an I3max percentage of In or
	        // Ict.
	        float val = 0;
	        float change = 0.0f, limit = 0.0f;
	        float curi3 = 0;

	        // The Ii base is computed before the index check. A negative di still returns 0 and
	        // never reaches the array.
	        float baseCrnt = GetBaseCurrentValue(brkData, 2);	// Ii
	        // No setting chosen (an entry saved with instantaneous off and no list): no pickup.
	        if (di < 0) return 0;
            // For example, a base of 1000 and I3[di] of 800 give 8000. The percentage is applied
            // with no cap at this point.
            curi3 = (float)(baseCrnt * brkData.data1.I3[di] / 100.0f);

	        // Only ACB subtypes 2 to 9 are capped. Every other type and subtype, including 14 to
	        // 17, returns the uncapped value.
	        if (brkData.type == 1 && brkData.subtype >= 2 && brkData.subtype <= 9)
	        {
		        // The ratio is derived again here in the same way as in GetBaseCurrentValue,
		        // falling back to 1 when rFrom is 0.
		        if (brkData.rFrom == 0)
		        {
			        change = 1.0f;
		        }
		        else
		        {
			        change = brkData.rTo / brkData.rFrom;
		        }

		        // Subtypes 4 and 5 base the cap on the selected In value. The others base it on
		        // the selected Ict value, without BaseCurrents. For example, change 1, In 1000 and
		        // I3max 1200 give a cap of 12000.
		        if (brkData.subtype == 4 || brkData.subtype == 5)
		        {
			        limit = (float)(change * brkData.In[brkData.In_DI] 
				    * brkData.data1.I3max / 100.0f);
		        }
		        else
		        {
			        limit = (float)(change * brkData.Ict[brkData.Ict_DI]
				    * brkData.data1.I3max / 100.0f);
		        }
                // The lower of the two values is returned. With a cap of 12000, an uncapped 8000
                // is returned as is, while 15000 is reduced to 12000.
                if (curi3 > limit)
                {
                    val = limit;
                }
                else
                {
                    val = curi3;
                }
	        }
	        else
	        {
		        val = curi3;
	        }

	        return val;
        }

        #endregion

        #endregion
    }
}
