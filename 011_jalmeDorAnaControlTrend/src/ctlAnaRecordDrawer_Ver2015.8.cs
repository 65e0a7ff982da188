/*
 * Handles the trend record picture box's mouse release and sizes the drawing area, and builds
 * print paging data. A release at point p is forwarded to E_MouseHandler; every release resets the
 * drag state, and any drug parameters gathered while dragging are raised as one event. For
 * printing, m_mthInitPrintIndex splits the shift into normal-rate gaps and emergency-record
 * segments and expands them into a list of row timestamps. m_intGetPrintIndex then maps a time
 * onto that list as a fractional row, so it needs the list built first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
	/// <summary>
	/// ctlAnaRecordDrawer_Ver2015 的摘要描述。
	/// </summary>
	internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
	{
        #region Class私有方法
		/// <summary>
		/// 取得代表某個整數在一個字母表中的那個字
		/// </summary>
		/// <param name="p_intIndex"></param>
		/// <param name="p_strBaseString"></param>
		/// <returns></returns>
		private String m_strGetDisplayIndexString(Int32 p_intIndex,String p_strBaseString)
		{
			// Adds index minus one to the character code of the base string: base "A" with index 1
			// gives "A", with index 3 gives "C". Convert.ToChar(string) throws unless the string
			// is exactly one character long.
			return Convert.ToChar(Convert.ToInt32(Convert.ToChar(p_strBaseString)) + p_intIndex - 1).ToString();
		}
		#endregion

        #region Event Handler

		void m_picRecord_MouseUp(object sender, MouseEventArgs e)
		{
			//== Add for plugin for click innovation 20151119
			if(e.Location == p)
            {
				if(E_MouseHandler != null)
                {
					E_MouseHandler(sender, e);
				}
			}

			// -1 is the same "no drag" value that m_mthClearBaseDragMoveOverBasePiont sets.
			m_intDragMoveOverFlag = -1;

			// Down and current points both take the release position, so the next drag measures
			// from here with zero offset.
			m_pntDownPoint.X = e.X;
			m_pntDownPoint.Y = e.Y;

			m_pntCurrentPoint.X = e.X;
			m_pntCurrentPoint.Y = e.Y;

			// Only raises the drag event when at least one parameter was collected; the ArrayList
			// is copied to a typed array for the event argument.
			if (m_arlDrugMoveOverParams.Count > 0)
			{				
				clsParamValueArrArg objParamArg = new clsParamValueArrArg();
				objParamArg.m_objParamValueArr = (clsParamValueArg[])m_arlDrugMoveOverParams.ToArray(typeof(clsParamValueArg));
                this.m_mthPerformTriggerEvent(EnmCustomEventType.e_DrugMoveOverOnParamValue, this, objParamArg);
			}
		}
        #endregion

        #region 繼承父類別

       /// <summary>
       /// 清除拖拉圖示的基準點
       /// </summary>
        public override void m_mthClearBaseDragMoveOverBasePiont()
		{
			this.m_pntDownPoint = new Point(0,0);
			this.m_pntCurrentPoint = new Point(0,0);
			m_intDragMoveOverFlag = -1;
		}

        /// <summary>
        /// 建立初始List
        /// </summary>
		public override void m_mthSetInitValue()
		{
			intUnSignLiquid = 0;
			intSignLiquid = 0;
			intUnSignDrug = 0;
			intSingDrug = 0;
		}

		/// <summary>
		/// 取得繪圖區塊的大小
		/// </summary>
		/// <param name="intShowHours"></param>
		/// <param name="intInterval"></param>
		/// <param name="intGridSize"></param>
		/// <returns></returns>
		public override Size m_szGetReportSize(Int32 intShowHours, Int32 intInterval, float intGridSize)
		{
			// Integer division gives the column count: 24 hours at a 15-minute interval gives 96
			// columns, and width is the description width plus 96 grid sizes. An interval of zero
			// throws DivideByZeroException.
			Int32 intGridCount = intShowHours*60/intInterval;
			Int32 intWidth     = (Int32)(m_intDescWidth+intGridCount*intGridSize);

            Int32 intHeight = (Int32)(22F + intGridSize * m_intGridRowsCount + this.m_IntAllContinueDrugsHeight + m_intSingleDrugHeight + m_intSupplyLiquidHeight + m_intRecycleOutBodyHeight+ m_intTotalDrugsAreaHeight);

			// The total-drugs area is given at least 100 pixels: a 40-pixel area adds 60 to the
			// height, and a 150-pixel area leaves it unchanged.
			Int32 Val = 100;
			if (this.m_IntTotalDrugsAreaHeight >Val)
			{
				Val = this.m_IntTotalDrugsAreaHeight;
			}
          
			return new Size(intWidth,  (intHeight- this.m_IntTotalDrugsAreaHeight + Val));			
		}
		#endregion

        #region 列印使用

		/// <summary>
		/// 列印使用 via 列印分頁
		/// </summary>
		private void m_mthInitPrintIndex(Int32 intDefaultInterval, Int32 intGridCount)		
		{
			// Both lists are rebuilt from scratch. m_objEmergencyRecord must hold at least one
			// record, or the [0] accesses below throw.
			this.m_objPrintDuration.Clear();
			this.m_objPrintIndex.Clear();
			//先加入班表起始至急救起始時間區段

			clsEmergencyRecord objRecord = new clsEmergencyRecord();
			objRecord.StartDate = m_dtmGridStart;
			objRecord.EndDate = this.m_objEmergencyRecord[0].StartDate;
			objRecord.RecordInterval = (Int32)this.m_fltSelectedTime;
			objRecord.ViewInterval = intDefaultInterval * 60;
			this.m_objPrintDuration.Add(objRecord);
			//加入第一個區間
			objRecord = new clsEmergencyRecord();
			objRecord.StartDate = this.m_objEmergencyRecord[0].StartDate;
			objRecord.EndDate = this.m_objEmergencyRecord[0].EndDate;
			objRecord.RecordInterval = this.m_objEmergencyRecord[0].RecordInterval;
			objRecord.ViewInterval = this.m_objEmergencyRecord[0].ViewInterval;
			m_objPrintDuration.Add(objRecord);

            // For each consecutive pair of records, this adds the normal-rate gap between them and
            // then the next emergency segment, so the segments stay in time order.
            for (Int32 i = 0; i < m_objEmergencyRecord.Count - 1; i++)
			{
				objRecord = new clsEmergencyRecord();
				objRecord.StartDate = this.m_objEmergencyRecord[i].EndDate;
				objRecord.EndDate = this.m_objEmergencyRecord[i + 1].StartDate;
				objRecord.RecordInterval = (Int32)this.m_fltSelectedTime;
				objRecord.ViewInterval = intDefaultInterval * 60;
				this.m_objPrintDuration.Add(objRecord);

				objRecord = new clsEmergencyRecord();
				objRecord.StartDate = this.m_objEmergencyRecord[i + 1].StartDate;
				objRecord.EndDate = this.m_objEmergencyRecord[i + 1].EndDate;
				objRecord.RecordInterval = this.m_objEmergencyRecord[i + 1].RecordInterval;
				objRecord.ViewInterval = this.m_objEmergencyRecord[i + 1].ViewInterval;
				this.m_objPrintDuration.Add(objRecord);
			}
			//最後結束加入結束至班表結束時間區段
			objRecord = new clsEmergencyRecord();
			objRecord.StartDate = this.m_objEmergencyRecord[this.m_objEmergencyRecord.Count - 1].EndDate;
			// The last gap ends at m_dtmStart plus the total hours, while the first gap began at
			// m_dtmGridStart.
			objRecord.EndDate = this.m_dtmStart.AddHours(this.m_IntTotalHours);
			objRecord.RecordInterval = (Int32)this.m_fltSelectedTime;
			objRecord.ViewInterval = intDefaultInterval * 60;
			this.m_objPrintDuration.Add(objRecord);

            //計算索引清單
            for (Int32 j = 0; j < m_objPrintDuration.Count; j++)
			{
				this.m_objPrintDuration[j].ViewInterval = (intDefaultInterval * this.m_objPrintDuration[j].ViewInterval * 60) / this.m_objPrintDuration[0].ViewInterval;
				TimeSpan timIntervalTotalSecond = this.m_objPrintDuration[j].EndDate - this.m_objPrintDuration[j].StartDate;
				// Rows are the segment's seconds divided by its view interval, rounded: a 2-hour
				// gap at 900 s gives 8 rows, and a 10-minute record at 60 s gives 10.
				Int32 intRowCount = Convert.ToInt32(timIntervalTotalSecond.TotalSeconds / this.m_objPrintDuration[j].ViewInterval);
				for (Int32 i = 0; i < intRowCount; i++)
				{
					this.m_objPrintIndex.Add(this.m_objPrintDuration[j].StartDate.AddSeconds(i * this.m_objPrintDuration[j].ViewInterval));
				}
			}

			// Pads the list to a multiple of the grid count plus one extra entry. For example, 100
			// entries with 48 per page adds 45, giving 145 (3 × 48 + 1). An exact multiple adds
			// just 1, so the last row has an upper bound.
			Int32 intRemainder = intGridCount - m_objPrintIndex.Count % intGridCount;
			if (intRemainder == intGridCount) intRemainder = 0;
			for (Int32 i = 0; i < intRemainder + 1; i++)
			{
				m_objPrintIndex.Add(m_objPrintIndex[m_objPrintIndex.Count - 1].AddSeconds(this.m_objPrintDuration[0].ViewInterval));
			}
			return;
		}

		/// <summary>
		/// 列印使用
		/// </summary>
		/// <param name="p_dtmStart"></param>
		/// <returns></returns>
		private float m_intGetPrintIndex(DateTime p_dtmStart)
		{
			// Linear search for the bracketing pair. With entries at 10:00 and 10:15, a time of
			// 10:05 returns i + 0.333.
			for (Int32 i = 0; i < m_objPrintIndex.Count - 1; i++)
			{
				if (p_dtmStart >= m_objPrintIndex[i] && p_dtmStart < m_objPrintIndex[i + 1])
				{
					TimeSpan timTotal = m_objPrintIndex[i + 1] - m_objPrintIndex[i];
					TimeSpan timStamp = p_dtmStart - m_objPrintIndex[i];

					float intRate = (float)(timStamp.TotalSeconds / timTotal.TotalSeconds);
					return i + intRate;
				}
			}
			// Times before the first entry, or at or after the last, fall through and return
			// Count.
			return m_objPrintIndex.Count;
		}

		#endregion
	}
}
