/*
 * Hit-tests a mouse position against a device's time-current curves and interpolates values on
 * manufacturer point tables. PtInCurve rebuilds the shared point lists (m_arrPoints,
 * m_arrTempPoints and their counts) one part at a time through the Draw methods. It then asks
 * PtInPointArray, which either fills the outline as a region or measures the distance to each
 * segment in PtInLines, and returns a code naming the part that was hit. The PtIn*Curve methods
 * instead test the click geometrically against the data1 settings or the data2 tables, converting
 * between values and screen positions through Coordinate. The two Get*Value methods interpolate
 * linearly between neighbouring points of the min, max or mid table.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Temcurve
{
	public partial class Breaker
	{
		#region 不计算短路特性
		/**
     * 计算制造厂断路器不计算短路特性的电流值
     * 参数：断路器数组下标，时间轴值，断路器镜像曲线点数，测量数据，是否求电流，断路器类型
     * 返回值：响应值
     */
    	private float GetCTValue_NonFormulated(int brkidx, int tindex, int pindex, float value, bool isCurrent, int type)
    	{
    	    // A type other than 0, 1 or 2 leaves the result at 0, the same value returned for an
    	    // out-of-range pindex.
    	    float result = 0;
    	    BreakerData brk = m_arrDatas[brkidx];
    	    float trans;// 变换倍数值
    	    // The ratio rTo/rFrom scales the rated current, and a zero rFrom is taken as ratio 1
    	    // so the division never runs. Example: rFrom 100 and rTo 400 give trans 4.
    	    if (brk.rFrom == 0)
    	        trans = 1;
    	    else
    	        trans = (brk.rTo / brk.rFrom);
    	    // thisIn is the base that every table X is scaled from, as thisIn × I1[tindex]/100 ×
    	    // X/100, so both the I1 setting and X are percentages. Example: In 100, trans 1, I1 80
    	    // and X 300 give 100 × 0.8 × 3 = 240.
    	    float thisIn = brk.In[brk.In_DI] * trans; // 额定电流
    	    // type 1 reads the max table, 0 the min table and 2 the mid table. Each branch uses
    	    // only that table's count and its points in row 0.
    	    if (type == 1)
    	    {
    	        // pindex is the left end of the segment, and a negative index or one past the
    	        // table's end returns 0 at once.
    	        if (pindex < 0 || pindex >= brk.data2.maxcount[0])
    	            return 0;
    	        // The last point has no right neighbour, so there is no interpolation: the point's
    	        // own time or scaled current is returned and value is ignored.
    	        if (pindex == brk.data2.maxcount[0] - 1)
    	        {
    	            if (isCurrent)
    	                result = brk.data2.maxpoints[0, pindex].Y;
    	            else
    	            {
    	                result = thisIn * brk.data2.I1[tindex] / 100f * brk.data2.maxpoints[0, pindex].X / 100;
    	            }
    	        }
    	        else
    	        {
    	            // Otherwise the result is interpolated between points pindex and pindex + 1 in
    	            // plain linear value space, with no logarithms.
    	            float current1 = thisIn  * brk.data2.I1[tindex] / 100f  * brk.data2.maxpoints[0, pindex].X / 100;
    	            float time1 = brk.data2.maxpoints[0, pindex].Y;
    	            float current2 = thisIn  * brk.data2.I1[tindex] / 100f  * brk.data2.maxpoints[0, pindex + 1].X / 100;
    	            float time2 = brk.data2.maxpoints[0, pindex + 1].Y;
    	            // isCurrent true means value is a current and the time at that current is
    	            // returned. False means value is a time and the current is returned. Example:
    	            // current1 200, time1 10, current2 400, time2 2 and value 300 give 10 + 100 ×
    	            // (−8)/200 = 6.
    	            if (isCurrent)
    	                result = time1 + (value - current1) * (time2 - time1) / (current2 - current1);
    	            else
    	            {
    	                result = current1 + (value - time1) * (current2 - current1) / (time2 - time1);
    	            }
    	        }
    	    }
    	    else if (type == 0)
    	    {
    	        // Same steps as the max branch, applied to the min table. Only the order of
    	        // multiplying and dividing differs, which gives the same value up to float
    	        // rounding.
    	        if (pindex < 0 || pindex >= brk.data2.mincount[0])
    	            return 0;
    	        if (pindex == brk.data2.mincount[0] - 1)
    	        {
    	            if (isCurrent)
    	                result = brk.data2.minpoints[0, pindex].Y;
    	            else
    	            {
    	                result = thisIn * brk.data2.I1[tindex] / 100 * brk.data2.minpoints[0, pindex].X / 100;
    	            }
    	        }
    	        else
    	        {
    	            float current1 = thisIn  * brk.data2.I1[tindex] / 100f  * brk.data2.minpoints[0, pindex].X / 100;
    	            float time1 = brk.data2.minpoints[0, pindex].Y;
    	            float current2 = thisIn  * brk.data2.I1[tindex] / 100f  * brk.data2.minpoints[0, pindex + 1].X / 100;
    	            float time2 = brk.data2.minpoints[0, pindex + 1].Y;
    	            if (isCurrent)
    	                result = time1 + (value - current1) / (current2 - current1) * (time2 - time1);
    	            else
    	            {
    	                result = current1 + (value - time1) / (time2 - time1) * (current2 - current1);
    	            }
    	        }
    	    }
    	    else if (type == 2)
    	    {
    	        // Mid table, same steps as the min branch.
    	        if (pindex < 0 || pindex >= brk.data2.midcount[0])
    	            return 0;
    	        if (pindex == brk.data2.midcount[0] - 1)
    	        {
    	            if (isCurrent)
    	                result = brk.data2.midpoints[0, pindex].Y;
    	            else
    	            {
    	                result = thisIn * brk.data2.I1[tindex] / 100 * brk.data2.midpoints[0, pindex].X / 100;
    	            }
    	        }
    	        else
    	        {
    
    	            float current1 = thisIn  * brk.data2.I1[tindex] / 100f  * brk.data2.midpoints[0, pindex].X / 100;
    	            float time1 = brk.data2.midpoints[0, pindex].Y;
    	            float current2 = thisIn  * brk.data2.I1[tindex] / 100f  * brk.data2.midpoints[0, pindex + 1].X / 100;
    	            float time2 = brk.data2.midpoints[0, pindex + 1].Y;
    	            if (isCurrent)
    	                result = time1 + (value - current1) / (current2 - current1) * (time2 - time1);
    	            else
    	            {
    	                result = current1 + (value - time1) / (time2 - time1) * (current2 - current1);
    	            }
    	        }
    	    }
    	    return result;
    	}
		
		#endregion
		
		/**
		 * 计算继电器曲线点的值
		 */
		private float GetRelayValue(int brkidx, int cindex, int tindex, int pindex, float value, bool isCurrent, int type) {
    	    // Same lookup as GetCTValue_NonFormulated, but the base is Ict[0] and both axes carry
    	    // a setting. X/100 is multiplied by I1[cindex] (not divided by 100), and each Y time
    	    // is multiplied by I3[tindex].
    	    float result = 0;
    	    BreakerData brk = m_arrDatas[brkidx];
    	    float trans;
    	    if (brk.rFrom == 0)
    	        trans = 1;
    	    else
    	        trans = brk.rTo / brk.rFrom;
    	    // Example: Ict[0] 5, trans 1, X 200 and I1[cindex] 2 give 5 × 2 × 2 = 20, and Y 0.5
    	    // with I3[tindex] 0.1 gives a time of 0.05.
    	    float thisIn = brk.Ict[0] * trans; // 额定电流
    	    if (type == 1)
    	    {
    	        if (pindex < 0 || pindex >= brk.data2.maxcount[0])
    	            return 0;
    	        // At the last point the scaled time (isCurrent) or the scaled current is returned
    	        // without interpolation.
    	        if (pindex == brk.data2.maxcount[0] - 1)
    	        {
    	            if (isCurrent)
    	                result = brk.data2.maxpoints[0, pindex].Y * brk.data2.I3[tindex];
    	            else
    	            {
    	                result = thisIn * brk.data2.maxpoints[0, pindex].X / 100 * brk.data2.I1[cindex];
    	            }
    	        }
    	        else
    	        {
    	            // The endpoints are scaled first and then interpolated linearly, so the
    	            // multipliers shift the whole segment, and value must be given in the same
    	            // scaled units.
    	            float current1 = thisIn  * brk.data2.maxpoints[0, pindex].X / 100  * brk.data2.I1[cindex];
    	            float time1 = brk.data2.maxpoints[0, pindex].Y * brk.data2.I3[tindex];
    	            float current2 = thisIn  * brk.data2.maxpoints[0, pindex + 1].X / 100  * brk.data2.I1[cindex];
    	            float time2 = brk.data2.maxpoints[0, pindex + 1].Y * brk.data2.I3[tindex];
    	            if (isCurrent)
    	                result = time1 + (value - current1) * (time2 - time1) / (current2 - current1);
    	            else
    	            {
    	                result = current1 + (value - time1) * (current2 - current1) / (time2 - time1);
    	            }
    	        }
    	    }
    	    else if (type == 0)
    	    {
    	        // Min table, same steps as the max branch.
    	        if (pindex < 0 || pindex >= brk.data2.mincount[0])
    	            return 0;
    	        if (pindex == brk.data2.mincount[0] - 1)
    	        {
    	            if (isCurrent)
    	                result = brk.data2.minpoints[0, pindex].Y * brk.data2.I3[tindex];
    	            else
    	            {
    	                result = thisIn * brk.data2.minpoints[0, pindex].X / 100 * brk.data2.I1[cindex];
    	            }
    	        }
    	        else
    	        {
    	            float current1 = thisIn  * brk.data2.minpoints[0, pindex].X / 100  * brk.data2.I1[cindex];
    	            float time1 = brk.data2.minpoints[0, pindex].Y * brk.data2.I3[tindex];
    	            float current2 = thisIn  * brk.data2.minpoints[0, pindex + 1].X / 100  * brk.data2.I1[cindex];
    	            float time2 = brk.data2.minpoints[0, pindex + 1].Y * brk.data2.I3[tindex];
    	            if (isCurrent)
    	                result = time1 + (value - current1) / (current2 - current1) * (time2 - time1);
    	            else
    	            {
    	                result = current1 + (value - time1) / (time2 - time1) * (current2 - current1);
    	            }
    	        }
    	    }
    	    else if (type == 2)
    	    {
    	        // Mid table, same steps as the max branch.
    	        if (pindex < 0 || pindex >= brk.data2.midcount[0])
    	            return 0;
    	        if (pindex == brk.data2.midcount[0] - 1)
    	        {
    	            if (isCurrent)
    	                result = brk.data2.midpoints[0, pindex].Y * brk.data2.I3[tindex];
    	            else
    	            {
    	                result = thisIn * brk.data2.midpoints[0, pindex].X / 100 * brk.data2.I1[cindex];
    	            }
    	        }
    	        else
    	        {
    	            float current1 = thisIn  * brk.data2.midpoints[0, pindex].X / 100  * brk.data2.I1[cindex];
    	            float time1 = brk.data2.midpoints[0, pindex].Y * brk.data2.I3[tindex];
    	            float current2 = thisIn  * brk.data2.midpoints[0, pindex + 1].X / 100  * brk.data2.I1[cindex];
    	            float time2 = brk.data2.midpoints[0, pindex + 1].Y * brk.data2.I3[tindex];
    	            if (isCurrent)
    	                result = time1 + (value - current1) / (current2 - current1) * (time2 - time1);
    	            else
    	            {
    	                result = current1 + (value - time1) / (time2 - time1) * (current2 - current1);
    	            }
    	        }
    	    }
    	    return result;
    	}
		
		/*
		 * 检查鼠标是否点在曲线上
		 */
		public int PtInCurve(int index, float x, float y) {// 检查鼠标是否点在曲线上
			// Types at or beyond DeviceType.Undefine never hit. Return codes: 1 for the points
			// drawn by DrawLongTimePart, 2 when DrawShortTimePart is added, 3 when DrawInstPart is
			// added, 4 for DrawGFPart, 5 for DrawNonFormulated, 7 for DrawRelay and 0 for a miss.
			if (m_arrDatas[index].type >= DeviceType.Undefine)
				return 0;
			// Formulated devices are tested part by part, while the others are drawn from their
			// point table and tested as one piece.
			if (m_arrDatas[index].isFormulated) {
				// A relay that misses does not return here. It falls through to the band or part
				// tests below, which redraw the lists.
				if (m_arrDatas[index].type == DeviceType.Relay) {
					ClearList();
					DrawRelay(index);
					ReformPointArray(m_arrPoints, m_nPointCount);
					ReformPointArray(m_arrTempPoints, m_nTempPointCount);
					if (PtInPointArray(index, x, y) >= 0)
						return 7;
				}
				// In band mode PtInPointArray reports a region hit as 0, which does not say which
				// part was hit. So the parts are drawn cumulatively and tested after each
				// addition, and the first stage that hits names the part.
				if (m_arrDatas[index].bandType) {
					ClearList();
					DrawLongTimePart(index);
					ReformPointArray(m_arrPoints, m_nPointCount);
					ReformPointArray(m_arrTempPoints, m_nTempPointCount);
					if (PtInPointArray(index, x, y) >= 0)
						return 1;
					// The long-time points are redrawn together with the short-time points, so a
					// hit here that the previous stage missed is credited to code 2.
					ClearList();
					DrawLongTimePart(index);
					DrawShortTimePart(index);
					ReformPointArray(m_arrPoints, m_nPointCount);
					ReformPointArray(m_arrTempPoints, m_nTempPointCount);
					if (PtInPointArray(index, x, y) >= 0)
						return 2;
					// Stage three adds the DrawInstPart points on top of the first two.
					ClearList();
					DrawLongTimePart(index);
					DrawShortTimePart(index);
					DrawInstPart(index);
					ReformPointArray(m_arrPoints, m_nPointCount);
					ReformPointArray(m_arrTempPoints, m_nTempPointCount);
					if (PtInPointArray(index, x, y) >= 0)
						return 3;
				} else {
					// Without bands all three parts are drawn once. m_arrPartIndices records the
					// point count at which each part starts, so the segment index returned later
					// can be mapped back to a part.
					ClearList();
					m_arrPartIndices[0] = 0;
					DrawLongTimePart(index);
					m_arrPartIndices[1] = m_nPointCount;
					DrawShortTimePart(index);
					m_arrPartIndices[2] = m_nPointCount;
					DrawInstPart(index);
					ReformPointArray(m_arrPoints, m_nPointCount);
					ReformPointArray(m_arrTempPoints, m_nTempPointCount);
					// Example: long-time points 0–9, short-time from 10, instantaneous from 18.
					// Segment 12 is at least 10 and below 18, so 2 is returned, while segment 9
					// joins the first two parts and counts as 1. A miss (−1) lies below every
					// start, so nothing is returned.
					int nIndex = PtInPointArray(index, x, y);
					if (nIndex >= m_arrPartIndices[2])
						return 3;
					else if (nIndex >= m_arrPartIndices[1])
						return 2;
					else if (nIndex >= m_arrPartIndices[0])
						return 1;
				}
				// Reached only when no earlier test hit. The ground-fault points are drawn alone
				// and tested.
				ClearList();
				DrawGFPart(index);
				ReformPointArray(m_arrPoints, m_nPointCount);
				ReformPointArray(m_arrTempPoints, m_nTempPointCount);
				if (PtInPointArray(index, x, y) >= 0)
					return 4;
			} else {
				ClearList();
				DrawNonFormulated(index);
				ReformPointArray(m_arrPoints, m_nPointCount);
				ReformPointArray(m_arrTempPoints, m_nTempPointCount);
				if (PtInPointArray(index, x, y) >= 0)
					return 5;
			}
			return 0;
		}
		
		/// <summary>
		/// Returns −1 for a miss, otherwise the index of the segment hit, or 0 for any hit inside
		/// the filled outline. For band devices, showType bits 1 and 2 together fill the outline
		/// built after AddMaxPointArrayToList, bit 2 alone tests m_arrPoints and bit 1 alone tests
		/// m_arrTempPoints. With neither bit set nothing can hit.
		/// </summary>
		private int PtInPointArray(int idx,float x,float y)
		{
			int i;
			// The lists are passed through ReformPointArray again here, so this method does not
			// rely on its caller having done so.
			ReformPointArray(m_arrPoints, m_nPointCount);
			ReformPointArray(m_arrTempPoints, m_nTempPointCount);
			if(m_arrDatas[idx].bandType)
			{
				if((m_arrDatas[idx].showType&1)==1 && (m_arrDatas[idx].showType&2)==2)
				{
					AddMaxPointArrayToList();
					if(m_nPointCount<=0)
						return -1;
					// Pads every unused slot up to MAX_POINT_COUNT with the last point, because
					// AddLines takes the whole array. The copies add only zero-length lines, so
					// the outline ends where the real points end.
					for(i=m_nPointCount;i<MAX_POINT_COUNT;i++)
					   m_arrPoints[i]= new PointF(m_arrPoints[m_nPointCount-1].X,m_arrPoints[m_nPointCount-1].Y);
					using (GraphicsPath gp = new GraphicsPath())
					{
						gp.AddLines(m_arrPoints);
						// The region fills the path's interior, so any point inside the outline
						// counts as a hit, not just one near its edge.
						using (Region r = new Region(gp))
							if (r.IsVisible(x, y))
								return 0;
					}
				}
				else if((m_arrDatas[idx].showType&2)==2)
				{
				    // Band curves drawn as single lines use a fixed tolerance of 5 screen units.
				    return PtInLines(x,y,m_arrPoints,m_nPointCount,5);
				}
				else if((m_arrDatas[idx].showType&1)==1)
				{
					return PtInLines(x,y,m_arrTempPoints,m_nTempPointCount,5);
				}
			}
			else{
				// Without bands the tolerance is middleThick, raised to at least 5 screen units.
				return PtInLines(x,y,m_arrPoints,m_nPointCount,m_arrDatas[idx].middleThick<5?5:m_arrDatas[idx].middleThick);
			}
			return -1;
		}
		
		/// <summary>
		/// Returns the first segment whose perpendicular distance to (x, y) is at most thick and
		/// whose foot of the perpendicular lies within the segment's bounding box. Returns −1 when
		/// no segment qualifies or when count is 0 or 1.
		/// </summary>
		private int PtInLines(float x,float y,PointF[] points,int count,float thick){
			if (count <= 0)
				return -1;
			for (int i = 0; i < count - 1; i++) {
				// A, B and C describe the line Ax + By + C = 0 through both points, and dividing
				// them by the length makes A·x + B·y + C the signed distance. Example: (0,0) to
				// (10,10) normalizes to A −0.707, B 0.707, C 0, and the click (5,3) gives Dist
				// −1.414 with foot (4,4) on the segment.
				float A = points[i].Y - points[i + 1].Y;
				float B = points[i + 1].X - points[i].X;
				float C = points[i].X * points[i + 1].Y - points[i + 1].X * points[i].Y;
				float length = (float) Math.Pow(A * A + B * B, 0.5f);
				// Coinciding points have no direction and are skipped.
				if (length <= 0)
					continue;
				A = A / length;
				B = B / length;
				C = C / length;
				float Dist;
				// A horizontal segment uses the plain vertical gap as its distance.
				if (A == 0)
					Dist = Math.Abs(y - points[i].Y);
				else
					Dist =  A * x + B * y + C;
				if (Math.Abs(Dist) > thick)
					continue;
				// Projects the click back onto the line along the unit normal (A, B); the foot
				// must fall inside the segment's bounding box, otherwise a click near the
				// extension of a segment would count. A vertical segment's foot takes its own X, as
				// float rounding would otherwise put it just outside the zero-width box.
				float footX = B == 0 ? points[i].X : x - Dist * A;
				float footY;
				if (A == 0)
					footY = points[i].Y;
				else
					footY = y - Dist * B;
				if (IsBetween(points[i].X, points[i + 1].X, footX) && IsBetween(points[i].Y, points[i + 1].Y, footY))
					return i;
			}
			return -1;
		}
		
		/// <summary>
		/// True when the click lies near the long-time part described by data1: the vertical line
		/// at the pickup current or the curve between the pickup and the next enabled part. Any
		/// exception is logged and the click counts as a miss.
		/// </summary>
		private bool PtInLongTimeCurve(int index, float x, float y) {
    	    try
    	    {
    	        float ref_val;
    	        float back;
    	        float front;
    	        BreakerData brk = m_arrDatas[index];
    	        // Base currents for parts 0, 1 and 2. Each part's pickup is its base × I[DI]/100,
    	        // the same product used throughout this method.
    	        float basevalue = GetBaseCurrentValue(brk, 0);
    	        float shortvalue = GetBaseCurrentValue(brk, 1);
    	        float instvalue = GetBaseCurrentValue(brk, 2);
    	        float ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	        // Requires the long-time part to be enabled and both its current setting and its
    	        // time setting to be selected.
    	        if(brk.data1.valid1!=false &&(brk.data1.I1_DI>=0 && brk.data1.T1_DI>=0))
    	        {
    	        	// The hit tolerance is half of middleThick, never below 5 screen units.
    	        	int thick=brk.middleThick/2;
    	        	if(thick<5)
    	        		thick=5;
    	            // The horizontal window runs from the long-time pickup minus thick to the next
    	            // enabled pickup plus thick. That pickup is the short-time one if valid2, else
    	            // the instantaneous one if valid3, else the right end of the current axis.
    	            front = Coordinate.ConvertValueToScreenPos(basevalue * (brk.data1.I1[brk.data1.I1_DI] / 100f), true) - thick;
    	            if(brk.data1.valid2!=false)
    	                back = Coordinate.ConvertValueToScreenPos(shortvalue * (brk.data1.I2[brk.data1.I2_DI] / 100f), true) + thick;
    	            else if(brk.data1.valid3!=false)
    	                back = Coordinate.ConvertValueToScreenPos(instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f), true) + thick;
    	            else
    	                back = Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true);
    	            if (x >= front && x <= back)
    	            {
    	                // The long-time delay at the short-time pickup bounds the curve section,
    	                // and this bound is dropped when there is no short-time or instantaneous
    	                // part.
    	                ref_val = GetDelayValue(index, shortvalue * (brk.data1.I2[brk.data1.I2_DI] / 100f), 0, 0);
    	                float y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                if (y <= y_temp || (!brk.data1.valid2 && !brk.data1.valid3))
    	                {
    	                    // A click whose y is at most the screen height of the delay at the
    	                    // long-time pickup belongs to the vertical riser, which hits only
    	                    // within thick of the pickup X.
    	                    ref_val = GetDelayValue(index, basevalue * brk.data1.I1[brk.data1.I1_DI] / 100f, 0, 0);
    	                    y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                    if (y <= y_temp)
    	                    {
    	                        if ((x >= Coordinate.ConvertValueToScreenPos(basevalue * (brk.data1.I1[brk.data1.I1_DI] / 100f), true) - thick &&
    	                             x <= Coordinate.ConvertValueToScreenPos(basevalue * (brk.data1.I1[brk.data1.I1_DI] / 100f), true) + thick))
    	                            return true;
    	                    }
    	                    else
    	                    {
    	                        // Otherwise the curve is sampled at x − thick and at x + thick,
    	                        // and the click hits when y lies between those two screen heights.
    	                        // This band is wider where the curve is steep.
    	                        ref_x = Coordinate.ConvertScreenPosToValue(x - thick, true);
    	                        float y1 = GetDelayValue(index, ref_x, 0, 0);
    	                        float y_screen1 = Coordinate.ConvertValueToScreenPos(y1, false);
    	                        ref_x = Coordinate.ConvertScreenPosToValue(x + thick, true);
    	                        float y2 = GetDelayValue(index, ref_x, 0, 0);
    	                        float y_screen2 = Coordinate.ConvertValueToScreenPos(y2, false);
    	                        if (y >= y_screen1 && y <= y_screen2)
    	                            return true;
    	                    }
    	                }
    	            }
    	        }
    	    }
    	    catch (Exception e)
    	    {
    	        LogUtils.Error(e);
    	    }
    	    return false;
    	}
		
		/// <summary>
		/// Tests the short-time part from data1 with a tolerance of max(middleThick/2, 5). When
		/// lampvalid2 is false the shape is a vertical riser at the pickup plus a flat step at time
		/// T2. When it is true the shape is the riser plus the curve that GetDelayValue gives for
		/// part 1.
		/// </summary>
		private bool PtInShortTimeCurve(int index, float x, float y) {
    	    try
    	    {
    	        float ref_val;
    	        float y_temp;
    	        float front;
    	        float back;
    	        float y1;
    	        float y2;
    	        float y_screen1;
    	        BreakerData brk = m_arrDatas[index];
    	        float shortvalue = GetBaseCurrentValue(brk, 1);
    	        float instvalue = GetBaseCurrentValue(brk, 2);
    	        float ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	        // Needs the short-time part to be enabled and its current setting and time setting
    	        // to be selected.
    	        if(brk.data1.valid2!=false &&(brk.data1.I2_DI>=0 && brk.data1.T2_DI>=0))
    	        {
    	        	int thick=brk.middleThick/2;
    	        	if(thick<5)
    	        		thick=5;
    	            if (!brk.data1.lampvalid2)
    	            {
    	                ref_val = brk.data1.T2[brk.data1.T2_DI];
    	                y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	               
	                    // The riser starts at the long-time delay at the short-time pickup, or at
	                    // Time.maxValue when there is no long-time part, and ends at the T2 level.
	                    if(brk.data1.valid1!=false) {
	                        y1 = GetDelayValue(index, shortvalue * (brk.data1.I2[brk.data1.I2_DI] / 100f), 0, 0);
	                        y2 = Coordinate.ConvertValueToScreenPos(y1, false);
	                    }
	                    else
	                    {
	                        y1 = Coordinate.Time.maxValue;
	                        y2 = Coordinate.ConvertValueToScreenPos(y1, false);
	                    }
	                    front = Coordinate.ConvertValueToScreenPos(shortvalue * (brk.data1.I2[brk.data1.I2_DI] / 100f), true);
    	               
    	                if (x >= front - thick && x <= front + thick && y >= y2 && y <= y_temp)
    					{
    	                   return true;
    	                }
    	                // The flat step starts at the short-time pickup lowered by Ilmin2 percent.
    	                // It ends at the instantaneous pickup raised by Imax3 percent, or, without
    	                // an instantaneous part, one Current.decade past the short-time pickup
    	                // raised by Ilmax2 percent. Example: a 1000 A pickup with Ilmin2 10 starts
    	                // at 900 A.
    	                if (brk.data1.valid3!=false)
    	                {
    	                    ref_val = brk.data1.T2[brk.data1.T2_DI];
    	                    y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                    if (ref_x >= shortvalue * brk.data1.I2[brk.data1.I2_DI] / 100f * (1 - brk.data1.Ilmin2 / 100f) &&
    	                        ref_x <= instvalue * brk.data1.I3[brk.data1.I3_DI] / 100f * (1 + brk.data1.Imax3 / 100f) &&
    	                        y >= y_temp - thick && y <= y_temp + thick)
    	                        return true;
    	                }
    	                else
    	                {
    	                    ref_val = brk.data1.T2[brk.data1.T2_DI];
    	                    y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                    if (ref_x >= shortvalue * brk.data1.I2[brk.data1.I2_DI] / 100f * (1 - brk.data1.Ilmin2 / 100f) &&
    	                        x <= Coordinate.ConvertValueToScreenPos(shortvalue * brk.data1.I2[brk.data1.I2_DI] / 100f * (1 + brk.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade &&
    	                        y >= y_temp - thick && y <= y_temp + thick)
    	                        return true;
    	                }
    	            }
    	            else
    	            {
    	                // Inverse-time case: the riser runs between the long-time delay and the
    	                // short-time delay, both taken at the click's current ref_x rather than at
    	                // the pickup.
    	                ref_val = GetDelayValue(index, ref_x, 1, 0);
    	                y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                if (brk.data1.valid1!=false)
    	                {
    	                    y1 = GetDelayValue(index, ref_x, 0, 0);
    	                    y2 = Coordinate.ConvertValueToScreenPos(y1, false);
    	                }
    	                else
    	                {
    	                    y1 = Coordinate.Time.maxValue;
    	                    y2 = Coordinate.ConvertValueToScreenPos(y1, false);
    	                }
    	                front = Coordinate.ConvertValueToScreenPos(shortvalue * (brk.data1.I2[brk.data1.I2_DI] / 100f), true);
    	                if (x >= front - thick && x <= front + thick && y >= y2 && y <= y_temp)
    	                    return true;
    	                // With an instantaneous part, a second riser at its pickup joins the T2
    	                // level and the short-time delay there. The two screen heights are swapped
    	                // if needed so that y_temp is the smaller, and thick is added at both
    	                // ends.
    	                if (brk.data1.valid3!=false)
    	                {
    	                    ref_val = brk.data1.T2[brk.data1.T2_DI];
    	                    y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                    y1 = GetDelayValue(index, instvalue * brk.data1.I3[brk.data1.I3_DI] / 100f, 1, 0);
    	                    y2 = Coordinate.ConvertValueToScreenPos(y1, false);
    	                    front = Coordinate.ConvertValueToScreenPos(instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f), true);
    	                    if (y_temp > y2)
    	                    {
    	                        ref_val = y_temp;
    	                        y_temp = y2;
    	                        y2 = ref_val;
    	                    }
    	                    if (x >= front - thick && x <= front + thick && y >= y_temp - thick && y <= y2 + thick)
    	                        return true;
    	                }
    	                // back and front, as named, bound the curve section from the short-time
    	                // pickup minus thick to the instantaneous pickup plus thick, or to the
    	                // axis end. Only clicks with y at most the screen height of the delay at
    	                // the instantaneous pickup plus thick go on to the test within thick of
    	                // the curve at ref_x.
    	                back = Coordinate.ConvertValueToScreenPos(shortvalue * (brk.data1.I2[brk.data1.I2_DI] / 100f), true) - thick;
    	                if (brk.data1.valid3!=false)
    	                    front = Coordinate.ConvertValueToScreenPos(instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f), true) + thick;
    	                else
    	                    front = Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true);
    	                if (x >= back && x <= front)
    	                {
    	                    y1 = GetDelayValue(index, instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f), 1, 0);
    	                    y_screen1 = Coordinate.ConvertValueToScreenPos(y1, false);
    	                    if (y <= y_screen1 + thick)
    	                    {
    	                        ref_val = GetDelayValue(index, ref_x, 1, 0);
    	                        y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                        if (y >= y_temp - thick && y <= y_temp + thick)
    	                            return true;
    	                    }
    	                }
    	            }
    	        }
    	    }
    	    catch (Exception e)
    	    {
    	        LogUtils.Error(e);
    	    }
    	    return false;        
    	}
		
		/// <summary>
		/// Tests the instantaneous part as a vertical strip at its pickup, spanning from an upper
		/// time level to Coordinate.Time.minValue.
		/// </summary>
		private bool PtInInstCurve(int index, float x, float y) 
		{// 检查鼠标是否点在瞬时特性上
    	    try
    	    {
    	        float ref_val;
    	        float back;
    	        float y_temp;
    	        BreakerData brk = m_arrDatas[index];
    	        float instvalue = GetBaseCurrentValue(brk, 2);
    	        float ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	        if(brk.data1.valid3!=false && (brk.data1.I3_DI>=0))
    	        {
    	        	// The upper level is the T2 setting when a short-time part exists, else the
    	        	// long-time delay at the instantaneous pickup, else Time.maxValue.
    	        	if(brk.data1.valid2!=false)
    	        	{
    	        		ref_val=brk.data1.T2[brk.data1.T2_DI];
    	        		y_temp= Coordinate.ConvertValueToScreenPos(ref_val, false);
    	        	}else if(brk.data1.valid1!=false)
    	        	{
    	        		ref_val=GetDelayValue(index,instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f),0,0);
    	        		y_temp= Coordinate.ConvertValueToScreenPos(ref_val, false);
    	        	}else
    	        	{
    	        		ref_val= Coordinate.Time.maxValue;
    	        		y_temp= Coordinate.ConvertValueToScreenPos(ref_val, false);
    	        	}
    	        	back = Coordinate.Time.minValue;
    	            float y2 = Coordinate.ConvertValueToScreenPos(back, false);
    	            // Band devices widen the strip to the tolerance range pickup × (1 − Imin3/100)
    	            // to pickup × (1 + Imax3/100), compared as current values. Example: pickup
    	            // 5000 with Imin3 20 and Imax3 20 spans 4000 to 6000.
    	            if (brk.bandType)
    	            {
    	                if (ref_x >= instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f) * (1 - brk.data1.Imin3 / 100f) &&
    	                    ref_x <= instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f) * (1 + brk.data1.Imax3 / 100f) &&
    	                    y >= y_temp && y <= y2)
    	                    return true;
    	            }
    	            else
    	            {
    	            	// Otherwise the strip is the pickup's screen X ± thick, where thick is
    	            	// middleThick/2 with a floor of 5.
    	            	int thick=brk.middleThick/2;
    	        		if(thick<5)
    	        			thick=5;
    	                float screen_x = Coordinate.ConvertValueToScreenPos(instvalue * (brk.data1.I3[brk.data1.I3_DI] / 100f), true);
    	                if (x >= screen_x - thick && x <= screen_x + thick && y >= y_temp && y <= y2)
    	                    return true;
    	            }
    	        }
    	    }
    	    catch (Exception e)
    	    {
    	        LogUtils.Error(e);
    	    }
    	    return false;
         }
		
		/// <summary>
		/// Tests the ground-fault part (base current part 3) against four shapes chosen by
		/// lampvalid4 and bandType. Each shape is a riser at the pickup followed by a curve, a flat
		/// T4 segment, or both, and the flat segment extends one Coordinate.Current.decade past its
		/// start.
		/// </summary>
		private bool PtInGFCurve(int index, float x, float y) 
		{// 检查鼠标是否点在接地故障特性上
	        try
    	    {
    	        float ref_val;
    	        float back = 0;
    	        float y_temp;
    	        float y_temp1;
    	        BreakerData brk = m_arrDatas[index];
    	        float basevalue = GetBaseCurrentValue(brk, 3);
    	        float ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	        int thick=brk.middleThick/2;
        		if(thick<5)
        			thick=5;
    	        if(brk.data1.valid4!=false && (brk.data1.I4_DI>=0 && brk.data1.T4_DI>=0))
    	        {
    	            // lampvalid4 selects the inverse-time shape, which takes its delays from
    	            // GetDelayValue for part 3.
    	            if (brk.data1.lampvalid4!=false)
    	            {
    	                if (!brk.bandType)
    	                {
    	                    float screen_base = Coordinate.ConvertValueToScreenPos(basevalue * brk.data1.I4[brk.data1.I4_DI] / 100f, true);
    	                    ref_val = GetDelayValue(index, basevalue * brk.data1.I4[brk.data1.I4_DI] / 100f, 3, 0);
    	                    y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                    // Riser: the click must be within thick of the pickup X, with y no
    	                    // greater than the screen height of the delay at the pickup.
    	                    if (x >= screen_base - thick && x <= screen_base + thick && y <= y_temp)
    	                        return true;
    	                    // Walks right from the pickup in steps of 1% of the current decade
    	                    // until the delay falls below T4. back keeps the last current whose
    	                    // delay was still at or above T4, which is where the curve meets the
    	                    // flat segment. Example: at 250 A, floor(log10 250) = 2, so the step
    	                    // is 10^0 = 1 A.
    	                    ref_x = basevalue * brk.data1.I4[brk.data1.I4_DI] / 100f;
    	                    while (true)
    	                    {
    	                        ref_val = GetDelayValue(index, ref_x, 3, 0);
    	                        if (ref_val < brk.data1.T4[brk.data1.T4_DI])
    	                            break;
    	                        else
    	                        {
    	                            back = ref_x;
    	                            ref_x = ref_x + (float)Math.Pow(10, (int)Math.Floor(Math.Log(ref_x) / Math.Log(10)) - 2);
    	                        }
    	                    }
    	                    back = Coordinate.ConvertValueToScreenPos(back, true);
    	                    // Left of back the click must be within thick of the curve at x. Right
    	                    // of back it must be within thick of the T4 level and no farther than
    	                    // one decade past back.
    	                    if (x >= screen_base)
    	                    {
    	                        if (x <= back)
    	                        {
    	                            ref_val = GetDelayValue(index, Coordinate.ConvertScreenPosToValue(x, true), 3, 0);
    	                            y_temp = Coordinate.ConvertValueToScreenPos(ref_val, false);
    	                            if (y >= y_temp - thick && y <= y_temp + thick)
    	                                return true;
    	                        }
    	                        else
    	                        {
    	                            y_temp = Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI], false);
    	                            if (x <= back + Coordinate.Current.decade && y >= y_temp - thick && y <= y_temp + thick)
    	                                return true;
    	                        }
    	                    }
    	                }
    	                else
    	                {
    	                    // Band form: the pickup spans pickup × (1 − Imin4) to pickup × (1 +
    	                    // Imax4), and the riser is bounded by the mode-1 delay at the lower
    	                    // current.
    	                    ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	                    if(ref_x >= basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 - brk.data1.Imin4) &&
    	                        ref_x <= basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 + brk.data1.Imax4) &&
    	                        y <= Coordinate.ConvertValueToScreenPos(GetDelayValue(index, 
    	                            basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 - brk.data1.Imin4), 3, 1), false))
    	                        return true;
    	                    // The same step walk as above starts at the lower current and stops
    	                    // once the delay falls below T4 − Tmins4.
    	                    ref_x = basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 - brk.data1.Imin4);
    	                    while (true)
    	                    {
    	                        ref_val = GetDelayValue(index, ref_x, 3, 0);
    	                        if (ref_val < (brk.data1.T4[brk.data1.T4_DI] - brk.data1.Tmins4))
    	                            break;
    	                        else
    	                        {
    	                            back = ref_x;
    	                            ref_x = ref_x + (float)Math.Pow(10, (int)Math.Floor(Math.Log(ref_x) / Math.Log(10)) - 2);
    	                        }
    	                    }
    	                    float screen_base = Coordinate.ConvertValueToScreenPos(basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 - brk.data1.Imin4), true);
    	                    back = Coordinate.ConvertValueToScreenPos(back, true);
    	                    if (x >= screen_base)
    	                    {
    	                        // Within the curve section the click must lie between the screen
    	                        // heights of delay modes 2 and 1 at x. Beyond it, the click must
    	                        // lie between T4 + Tmaxs4 and T4 − Tmins4 and no farther than one
    	                        // decade past back.
    	                        if (x <= back)
    	                        {
    	                            ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	                            y_temp = Coordinate.ConvertValueToScreenPos(GetDelayValue(index, ref_x, 3, 1), false);
    	                            y_temp1 = Coordinate.ConvertValueToScreenPos(GetDelayValue(index, ref_x, 3, 2), false);
    	                            if (y >= y_temp1 && y <= y_temp)
    	                                return true;
    	                        }
    	                        else
    	                        {
    	                            y_temp = Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI] - brk.data1.Tmins4, false);
    	                            y_temp1 = Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI] + brk.data1.Tmaxs4, false);
    	                            if (x <= back + Coordinate.Current.decade && y >= y_temp1 && y <= y_temp)
    	                                return true;
    	                        }
    	                    }
    	                }
    	            }
    	            else
    	            {
    	                // Definite-time shape: a riser at the pickup up to the T4 level, then a
    	                // flat line at T4 from thick left of the pickup to one decade right of it.
    	                if (!brk.bandType)
    	                {
    	                    float base_screen = Coordinate.ConvertValueToScreenPos(basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f), true);
    	                    y_temp = Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI], false);
    	                    if (x >= base_screen - thick && x <= base_screen + thick && y <= y_temp)
    	                        return true;
    	                    if (x >= base_screen - thick && x <= base_screen + Coordinate.Current.decade && y >= y_temp - thick && y <= y_temp + thick)
    	                        return true;
    	                }
    	                else
    	                {
    	                    // Band definite-time shape: Ilmin4 and Ilmax4 are percents, and
    	                    // Tlmins4 and Tlmaxs4 are divided by 1000. A hit lies either inside
    	                    // the current tolerance with y up to T4 − Tlmins4/1000, or within one
    	                    // decade right of the upper current between the two time limits.
    	                    // Example: T4 0.3 with Tlmins4 50 gives 0.25.
    	                    ref_x = Coordinate.ConvertScreenPosToValue(x, true);
    	                    if ((ref_x >= basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 - brk.data1.Ilmin4 / 100f) &&
    	                        ref_x <= basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 + brk.data1.Ilmax4 / 100f) &&
    	                        y <= Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI] - brk.data1.Tlmins4 / 1000f, false)) ||
    	                        (ref_x >= basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 + brk.data1.Ilmax4 / 100f) &&
    	                        x <= Coordinate.ConvertValueToScreenPos(basevalue * (brk.data1.I4[brk.data1.I4_DI] / 100f) * (1 + brk.data1.Ilmax4 / 100f), true) + Coordinate.Current.decade &&
    	                        y <= Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI] - brk.data1.Tlmins4 / 1000f, false) &&
    	                        y >= Coordinate.ConvertValueToScreenPos(brk.data1.T4[brk.data1.T4_DI] + brk.data1.Tlmaxs4 / 1000f, false)))
    	                        return true;
    	                }
    	            }
    	        }
    	    }
    	    catch (Exception e)
    	    {
    	        LogUtils.Error(e);
    	    }
    	    return false;
    	}
		
		/**
    	 * 检查鼠标是否在断路器未登陆曲线上
    	 */
    	private int PtInNonFormulatedCurve(int index, float x, float y) 
    	{
    	    // Works directly in screen coordinates. At the click's y it finds the X of the min
    	    // curve (front) and of the max curve (back), and hits when x lies between them.
    	    // Returns 6 when a bound was capped by the instantaneous window, 5 for other hits and
    	    // 0 for a miss; any exception is swallowed and read as a miss.
    	    try
    	    {
    	        int i;
    	        float thisIn; // 额定电流
    	        float trans;// 变换倍数值
    	        float instCurrent;
    	        float front;
    	        float back;
    	        float minX1;
    	        float minY1;
    	        float minX2;
    	        float minY2;
    	        float maxX1;
    	        float maxY1;
    	        float maxX2;
    	        float maxY2;
    	        double instMinX;
    	        double instMaxX;
    	        BreakerData brk = m_arrDatas[index];
    	        // Scales the table by setting I1_DI. -1 means no setting is selected, which counts as a miss.
    	        int currDI = brk.data2.I1_DI;
    	        if (currDI == -1)
    	            return 0;
    	        // Same base current as GetCTValue_NonFormulated: In[In_DI] × trans, with trans 1
    	        // when rFrom is 0.
    	        if (brk.rFrom == 0)
    	            trans = 1;
    	        else
    	            trans = brk.rTo / brk.rFrom;
    	        thisIn = brk.In[brk.In_DI] * trans;
    	        instMinX = -1;
    	        instMaxX = -1;
    	        // Optional instantaneous window: instMinX and instMaxX are the screen X of its
    	        // lower and upper tolerance and cap the min and max curves on the right. -1 marks
    	        // it as absent.
    	        if (brk.data2.I3 != null && brk.data2.I3_DI >= 0)
    	        {
    	            // I3_Type 0 stores the instantaneous setting as a current, which is scaled by
    	            // the ratio, and any other type stores it as a multiple of thisIn. Example:
    	            // thisIn 100 and I3 10 give 1000, and with I3_mins 20 instMinX is the screen X
    	            // of 800.
    	            if (brk.data2.I3_Type == 0)
    	                instCurrent = brk.data2.I3[brk.data2.I3_DI] * trans;
    	            else
    	                instCurrent = thisIn * brk.data2.I3[brk.data2.I3_DI];
    	            instMinX = Coordinate.ConvertValueToScreenPos(instCurrent * (1 - (brk.data2.I3_mins[brk.data2.I3_DI] / 100f)), true);
    	            instMaxX = Coordinate.ConvertValueToScreenPos(instCurrent * (1 + (brk.data2.I3_maxs[brk.data2.I3_DI] / 100f)), true);
    	        }
    	        front = -1;
    	        back = -1;
    	        // Finds the min-curve X at the click's height: clipped to instMinX, interpolated
    	        // within a segment, or held at an end point when y lies beyond the table's time
    	        // range.
    	        for (i = 0; i < brk.data2.mincount[0] - 1; i++)
    	        {
    	            // Each table point becomes a screen coordinate: X through thisIn ×
    	            // I1[currDI]/100 × X/100, and Y straight from the table time.
    	            minX1 = Coordinate.ConvertValueToScreenPos(thisIn * brk.data2.I1[currDI] / 100 * brk.data2.minpoints[0, i].X / 100, true);
    	            minY1 = Coordinate.ConvertValueToScreenPos(brk.data2.minpoints[0, i].Y, false);
    	            minX2 = Coordinate.ConvertValueToScreenPos(thisIn * brk.data2.I1[currDI] / 100 * brk.data2.minpoints[0, i + 1].X / 100, true);
    	            minY2 = Coordinate.ConvertValueToScreenPos(brk.data2.minpoints[0, i + 1].Y, false);
    	            // A segment starting at or right of instMinX means the curve has reached the
    	            // instantaneous window, so front is clamped there.
    	            if (instMinX != -1 && instMinX <= minX1)
    	            {
    	                front = (float)instMinX;
    	                break;
    	            }
    	            else if(IsBetween(minY1,minY2,y))
    	            {
    	                front = GetLineValue(minX1, minY1, minX2, minY2, y, false);
    	                if (instMinX != -1 && front > instMinX)
    	                    front = (float)instMinX;
    	                break;
    	            }
    	            else
    	            {
    	                // When y misses the first segment, front settles at the first point only
    	                // if y is at most that point's height; otherwise the scan continues. On
    	                // the last segment a y at or past its end height settles front at the end
    	                // point. If no rule applies, front stays −1.
    	                if (i == 0)
    	                {
    	                    if (y <= minY1)
    	                    {
    	                        front = minX1;
    	                        break;
    	                    }
    	                    else
    	                        continue;
    	                }
    	                else if (i == brk.data2.mincount[0] - 2 && y >= minY2)
    	                {
    	                    front = minX2;
    	                    break;
    	                }
    	            }
    	        }
    	        // Mirror of the min scan, on maxpoints, giving back and clamping it to instMaxX.
    	        for (i = 0; i < brk.data2.maxcount[0] - 1; i++)
    	        {
    	            maxX1 = Coordinate.ConvertValueToScreenPos(thisIn * brk.data2.I1[currDI] / 100 * brk.data2.maxpoints[0, i].X / 100, true);
    	            maxY1 = Coordinate.ConvertValueToScreenPos(brk.data2.maxpoints[0, i].Y, false);
    	            maxX2 = Coordinate.ConvertValueToScreenPos(thisIn * brk.data2.I1[currDI] / 100 * brk.data2.maxpoints[0, i + 1].X / 100, true);
    	            maxY2 = Coordinate.ConvertValueToScreenPos(brk.data2.maxpoints[0, i + 1].Y, false);
    	            if (instMaxX != -1 && instMaxX <= maxX1)
    	            {
    	                back = (float)instMaxX;
    	                break;
    	            }
    	            else if (IsBetween(maxY1, maxY2, y))
    	            {
    	                back = GetLineValue(maxX1, maxY1, maxX2, maxY2, y, false);
    	                if (instMaxX != -1 && back > instMaxX)
    	                    back = (float)instMaxX;
    	                break;
    	            }
    	            else
    	            {
    	                if (i == 0)
    	                {
    	                    if (y <= maxY1)
    	                    {
    	                        back = maxX1;
    	                        break;
    	                    }
    	                    else
    	                        continue;
    	                }
    	                else if (i == brk.data2.maxcount[0] - 2 && y >= maxY2)
    	                {
    	                    back = maxX2;
    	                    break;
    	                }
    	            }
    	        }
    	        // Both bounds must have been found and be positive, since −1 marks a bound that
    	        // was not found.
    	        if (front > 0 && back > 0 && IsBetween(front, back, x))
    	        {
    	            // A bound equal to an instantaneous screen X means the click lies where the
    	            // instantaneous window cut the curve off.
    	            if (front == instMinX || back == instMaxX)
    	                return 6;
    	            else
    	                return 5;
    	        }
    	    }
    	    catch (Exception)
    	    {
    	    }
    	    return 0;
    	}
	}
}
