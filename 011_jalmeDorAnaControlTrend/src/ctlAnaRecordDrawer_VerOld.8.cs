/*
 * Builds the print layout for a trend record: the report page size, and a list of time marks in
 * m_objPrintIndex that maps any time to a fractional grid column. The time marks come from
 * alternating gap and record durations, each with its own step, padded to whole rows.
 * m_mthInitPrintIndex must fill m_objPrintIndex before m_intGetPrintIndex can look times up in it.
 * The mouse-up handler ends a drag by resetting the drag state and passes any collected drug
 * move-over parameters on as a custom event.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// 拖拽结束后,获取或设置获取拖拽结束位置用的基准点.
        /// </summary>
        public override void m_mthClearBaseDragMoveOverBasePiont()
        {
            // Both points go back to the origin and the flag to -1, the same flag value the
            // mouse-up handler sets, so no drag counts as in progress.
            this.m_pntDownPoint = new Point(0, 0);
            this.m_pntCurrentPoint = new Point(0, 0);
            this.m_intDragMoveOverFlag = -1;
        }

        /// <summary>
        /// 初始化成员变量数值.
        /// </summary>
        public override void m_mthSetInitValue()
        {
            intUnSignLiquid = 0;
            intSignLiquid = 0;
            intUnSignDrug = 0;
            intSingDrug = 0;
        }

        /// <summary>
        /// 获取报表打印纸的大小.
        /// </summary>
        /// <param name="intShowHours">总的时间.</param>
        /// <param name="intInterval">记录间隔时间.</param>
        /// <param name="intGridSize">每一行的高度.</param>
        /// <returns>打印纸的大小.</returns>
        public override Size m_szGetReportSize(int intShowHours, int intInterval, float intGridSize)
        {
            int intTotalHeight;
            int intWidth;
            int intRes;
            int intCount;

            // Column count is the minutes shown divided by the interval, using integer division:
            // 24 hours at 5 minutes gives 288 columns. intInterval must not be zero.
            intCount = (intShowHours * 60) / intInterval;
            intWidth = (int)(this.m_intDescWidth + intCount * intGridSize);
            // A fixed 22 is added on top of the grid rows and every area height.
            intTotalHeight = (int)(22 + intGridSize * this.m_intGridRowsCount + this.m_IntAllContinueDrugsHeight
                + this.m_intSingleDrugHeight + this.m_intSupplyLiquidHeight + this.m_intRecycleOutBodyHeight
                + this.m_intTotalDrugsAreaHeight);
            // The drug-area share is floored at 100: m_IntTotalDrugsAreaHeight is taken off the
            // sum and the larger of it and 100 is added back. A value of 60 adds 40 to the height,
            // while 150 leaves it unchanged.
            intRes = 100;

            if (this.m_IntTotalDrugsAreaHeight > intRes)
            {
                intRes = this.m_IntTotalDrugsAreaHeight;
            }

            return new Size(intWidth, intTotalHeight - this.m_IntTotalDrugsAreaHeight + intRes);
        }

        /// <summary>
        /// 初始化打印 时间序列.
        /// </summary>
        /// <param name="intDefaultInterval">默认记录间隔时间.</param>
        /// <param name="intGridCount">报表打印每行的格子个数.</param>
        private void m_mthInitPrintIndex(int intDefaultInterval, int intGridCount)
        {
            // Both lists are rebuilt from scratch. m_objEmergencyRecord must hold at least one
            // record, because its first and last entries are read directly.
            this.m_objPrintDuration.Clear();
            this.m_objPrintIndex.Clear();
            TimeSpan ts;
            int intTimeLen;
            int intRem;

            //初始化打印的时间周期
            clsEmergencyRecord objEmergencyRecord = new clsEmergencyRecord();
            // The first duration is the gap from the grid start to the first record, stepped by
            // the selected record time and the default view interval in seconds. The duration list
            // then alternates gaps and record copies in time order.
            objEmergencyRecord.StartDate = this.m_dtmGridStart;
            objEmergencyRecord.EndDate = this.m_objEmergencyRecord[0].StartDate;
            objEmergencyRecord.RecordInterval = (int)this.m_fltSelectedTime;
            objEmergencyRecord.ViewInterval = intDefaultInterval * 60;
            this.m_objPrintDuration.Add(objEmergencyRecord);

            objEmergencyRecord = new clsEmergencyRecord();
            objEmergencyRecord.StartDate = this.m_objEmergencyRecord[0].StartDate;
            objEmergencyRecord.EndDate = this.m_objEmergencyRecord[0].EndDate;
            objEmergencyRecord.RecordInterval = this.m_objEmergencyRecord[0].RecordInterval;
            objEmergencyRecord.ViewInterval = this.m_objEmergencyRecord[0].ViewInterval;
            this.m_objPrintDuration.Add(objEmergencyRecord);

            //遍历所有的时间周期.
            for (int intIndex = 0; intIndex < this.m_objEmergencyRecord.Count - 1; intIndex++)
            {
                // Each consecutive pair adds the gap from one record's end to the next record's
                // start, then a copy of the next record with its own intervals.
                objEmergencyRecord = new clsEmergencyRecord();
                objEmergencyRecord.StartDate = this.m_objEmergencyRecord[intIndex].EndDate;
                objEmergencyRecord.EndDate = this.m_objEmergencyRecord[intIndex + 1].StartDate;
                objEmergencyRecord.RecordInterval = (int)this.m_fltSelectedTime;
                objEmergencyRecord.ViewInterval = intDefaultInterval * 60;
                this.m_objPrintDuration.Add(objEmergencyRecord);
                objEmergencyRecord = new clsEmergencyRecord();
                objEmergencyRecord.StartDate = this.m_objEmergencyRecord[intIndex + 1].StartDate;
                objEmergencyRecord.EndDate = this.m_objEmergencyRecord[intIndex + 1].EndDate;
                objEmergencyRecord.RecordInterval = this.m_objEmergencyRecord[intIndex + 1].RecordInterval;
                objEmergencyRecord.ViewInterval = this.m_objEmergencyRecord[intIndex + 1].ViewInterval;
                this.m_objPrintDuration.Add(objEmergencyRecord);
            }

            objEmergencyRecord = new clsEmergencyRecord();
            objEmergencyRecord.StartDate = this.m_objEmergencyRecord[this.m_objEmergencyRecord.Count - 1].EndDate;
            // The closing gap runs from the last record's end to m_dtmStart plus the total hours.
            objEmergencyRecord.EndDate = this.m_dtmStart.AddHours(this.m_IntTotalHours);
            objEmergencyRecord.RecordInterval = (int)this.m_fltSelectedTime;
            objEmergencyRecord.ViewInterval = intDefaultInterval * 60;
            this.m_objPrintDuration.Add(objEmergencyRecord);

            //依据所有记录周期,获取所有的打印索引.
            for (int intIndex = 0; intIndex < this.m_objPrintDuration.Count; intIndex++)
            {
                // Each ViewInterval is scaled by intDefaultInterval*60 over the first duration's
                // ViewInterval. The first duration holds intDefaultInterval*60 itself, so it is
                // handled first and keeps its value, and the divisor stays the same for the rest.
                this.m_objPrintDuration[intIndex].ViewInterval = intDefaultInterval
                    * this.m_objPrintDuration[intIndex].ViewInterval * 60 / this.m_objPrintDuration[0].ViewInterval;
                ts = this.m_objPrintDuration[intIndex].EndDate - this.m_objPrintDuration[intIndex].StartDate;
                // Convert.ToInt32 rounds the quotient to the nearest whole number to give the mark
                // count. A 30-minute gap at 300 seconds gives 6 marks from StartDate, and any
                // remainder beyond the last mark is not marked.
                intTimeLen = Convert.ToInt32(ts.TotalSeconds / this.m_objPrintDuration[intIndex].ViewInterval);

                for (int intIndex1 = 0; intIndex1 < intTimeLen; intIndex1++)
                {
                    this.m_objPrintIndex.Add
                        (this.m_objPrintDuration[intIndex].StartDate.AddSeconds(intIndex1 * this.m_objPrintDuration[intIndex].ViewInterval));
                }
            }

            //最后保证 时间序列占整行.
            intRem = intGridCount - this.m_objPrintIndex.Count % intGridCount;

            // intRem is how many marks are missing from the last full row. With 24 per row and 50
            // marks, 50 % 24 is 2 and intRem is 22; an exact multiple yields 24, which is reset to
            // 0.
            if (intRem == intGridCount)
            {
                intRem = 0;
            }

            // This adds intRem+1 marks using the first duration's step, so the count becomes a
            // multiple of intGridCount plus one. In the example that is 73, and the extra mark
            // closes the last cell for the lookup. At least one mark must already exist.
            for (int intIndex = 0; intIndex < intRem + 1; intIndex++)
            {
                this.m_objPrintIndex.Add(
                    this.m_objPrintIndex[this.m_objPrintIndex.Count - 1].AddSeconds(this.m_objPrintDuration[0].ViewInterval));
            }
        }

        /// <summary>
        /// 将当前日期时间 映射到 打印的网格位置计数上.
        /// </summary>
        /// <returns>The Position.</returns>
        private float m_intGetPrintIndex(DateTime p_dtmStart)
        {
            TimeSpan ts;
            TimeSpan ts1;

            // Linear search for the cell with mark[i] <= time < mark[i+1]. The fraction is
            // relative to that cell's own length, so cells with different steps still map evenly:
            // marks at 10:00 and 10:05 put 10:02 at i+0.4.
            for (int intIndex = 0; intIndex < this.m_objPrintIndex.Count - 1; intIndex++)
            {
                if (p_dtmStart >= this.m_objPrintIndex[intIndex] && p_dtmStart < this.m_objPrintIndex[intIndex + 1])
                {
                    ts = this.m_objPrintIndex[intIndex + 1] - this.m_objPrintIndex[intIndex];
                    ts1 = p_dtmStart - this.m_objPrintIndex[intIndex];
                    float t = (float)(ts1.TotalSeconds / ts.TotalSeconds);

                    return intIndex + t;
                }
            }

            // A time before the first mark, or at or after the last, maps to Count.
            return this.m_objPrintIndex.Count;
        }

        private string m_strGetDisplayIndexString(int p_intIndex, string p_strBaseString)
        {
            // The base string must be a single character. Index 1 returns that character and each
            // step moves one code point on, so "A" with index 3 gives "C".
            return Convert.ToChar(Convert.ToInt32(Convert.ToChar(p_strBaseString)) - 1 + p_intIndex).ToString();
        }

        private void m_picRecord_MouseUp(object sender, MouseEventArgs e)
        {
            // E_MouseHandler is raised only when the release location equals p.
            if (e.Location == this.p)
            {
                if (this.E_MouseHandler != null)
                {
                    this.E_MouseHandler(sender, e);
                }
            }

            // The drag flag is cleared and both points are moved to the release location.
            this.m_intDragMoveOverFlag = -1;
            this.m_pntDownPoint.X = e.X;
            this.m_pntDownPoint.Y = e.Y;
            this.m_pntCurrentPoint.X = e.X;
            this.m_pntCurrentPoint.Y = e.Y;

            // The collected parameters are copied into a typed array, so every element must be a
            // clsParamValueArg. They are then raised as e_DrugMoveOverOnParamValue.
            if (this.m_arlDrugMoveOverParams.Count > 0)
            {
                clsParamValueArrArg objTmpArrArg = new clsParamValueArrArg();
                objTmpArrArg.m_objParamValueArr = (clsParamValueArg[])this.m_arlDrugMoveOverParams.ToArray(typeof(clsParamValueArg));
                this.m_mthPerformTriggerEvent(EnmCustomEventType.e_DrugMoveOverOnParamValue, this, objTmpArrArg);
            }
        }
    }
}
