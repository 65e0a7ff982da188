/*
 * Defines the abstract contract for a Windows Forms picture-box control that draws an anaesthesia
 * record chart. The contract covers grid geometry, colours, the recorded time range, monitor
 * parameter values, events, drugs, liquids, ventilation, urine, blood gas results and printed
 * pages. The one concrete member turns a start and end time into a whole number of chart hours.
 * Every other member is abstract, so callers holding this base type reach all state and drawing
 * through a subclass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Collections;

using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// Inherits PictureBox, so any implementation is a control that can be placed on a form. It is
    /// internal, so only code in the same assembly can derive from it or hold it as this type.
    /// </summary>
    internal abstract class ctlAnaRecordDrawerBase : PictureBox
    {
        /// <summary>
        /// Set-only, so code holding the base type can hand over the record control but cannot read
        /// it back.
        /// </summary>
        public abstract ctlAnaesthesiaRecord AnaRecord { set; }

        /// <summary>
        /// Counts the hours from p_dtmStart to p_dtmEnd, rounding any fraction up and never
        /// returning fewer than 4. For example, 09:00 to 14:20 is 5.33 hours, which becomes 6.
        /// Exactly 7 hours stays 7. A span of 2 hours is raised to 4.
        /// </summary>
        public int m_intCalcDiffHours(DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            TimeSpan Diff = p_dtmEnd.Subtract(p_dtmStart);

            // The cast truncates toward zero, so 5.33 becomes 5 and -1.5 becomes -1.
            int intTotalHours = (int)Diff.TotalHours;
            // The int is compared with the double, so any leftover fraction, even a fraction of a
            // second, adds a whole hour.
            if (intTotalHours != Diff.TotalHours)
            {
                intTotalHours = intTotalHours + 1;
            }

            // The 4-hour floor also catches zero and negative spans. For example, an end 1.5 hours
            // before the start gives -1, then 0 after rounding, and then 4.
            if (intTotalHours < 4)
            {
                intTotalHours = 4;
            }

            return intTotalHours;
        }

        public abstract Hashtable m_hasParams
        {
            get;
        }
        public abstract float m_FltSelectedTime
        {
            get;
            set;
        }
        public abstract List<clsEmergencyRecord> m_ObjEmergencyRecord
        {
            get;
            set;
        }
        public abstract List<clsEmergencyRecord> m_ObjDurationlist
        {
            get;
        }
        /// <summary>
        /// A single value serves as both the width and the height of each grid cell.
        /// </summary>
        [Description(@"数值格子的边长，即格子的高度和宽度")]
        public abstract int m_IntGridSize
        {

            get;
            set;
        }

        [Description(@"数值格子的行数")]
        public abstract int m_IntGridRowsCount
        {
            get;
            set;
        }
        [Description(@"边框颜色")]
        public abstract Color m_ClrControlBorder
        {

            get;
            set;

        }

        [Description(@"线的颜色")]
        public abstract Color m_ClrLine
        {


            get;
            set;
        }

        [Description(@"文字颜色")]
        public abstract Color m_ClrText
        {

            get;
            set;
        }
        [Description(@"未作标记的文字颜色的获取和设置")]
        public abstract Color m_ClrUnMarkedText
        {

            get;
            set;
        }

        [Description(@"已作标记的文字颜色的获取和设置")]
        public abstract Color m_ClrMarkedText
        {

            get;
            set;
        }

        [Description(@"文字颜色")]
        public abstract Color m_ClrCoordinate
        {

            get;
            set;
        }

        [Description(@"开始记录时间")]
        public abstract DateTime m_DtmStart
        {
            get;
            set;
        }

        [Description(@"监护仪参数显示模式")]
        public abstract enmDisplayMode m_EnmDisplayMode
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only, unlike most layout values here, so callers can query this value but not
        /// change it.
        /// </summary>
        public abstract int m_IntSpaceBetweenStartHour
        {
            get;
        }

        [Description(@"总共记录的小时数")]
        public abstract int m_IntTotalHours
        {
            get;
            set;
        }

        public abstract int m_intGetDefaultHours();

        [Description(@"返回和设置记录数据的间隔")]
        public abstract ctlAnaesthesiaRecord.enmRecordInterval m_EnmInterval
        {
            get;
            set;
        }

        [Browsable(false)]
        public abstract System.Windows.Forms.Control m_ctlBinded
        {
            get;
        }

        /// <summary>
        /// 出血量（单位g）
        /// </summary>
        public abstract decimal m_dmlBloodOut
        {
            get;
            set;
        }
        /// <summary>
        /// 尿液量（单位g）
        /// </summary>
        public abstract decimal M_dmlUrineOut
        {
            get;
            set;
        }

        /// <summary>
        /// 历史纪录选中的参数绘制高亮色的参数
        /// </summary>
        public abstract clsParamTypeInfo M_objSelectParm
        {
            get;
            set;
        }

        [Description(@"报表当前页的高度")]
        public abstract int m_intGetCurrentPageHeight();

        public abstract string m_strGetStarHourString(DateTime dtmStar);

        /// <summary>
        /// Registers a monitor parameter with its value range, symbol colour and names. In this
        /// overload the short description comes second.
        /// </summary>
        public abstract void m_mthAddParams(object p_objParamID, string p_strShortDesc, float p_fltMaxValue, float p_fltMinValue, Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng, Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType);
        /// <summary>
        /// Unlike the first overload, this one places the short description after the two names and
        /// adds top and bottom grid positions. Both overloads take several strings in a row, so
        /// swapping them will still compile but puts the wrong text into each field.
        /// </summary>
        public abstract void m_mthAddParams(object p_objParamID, float p_fltMaxValue, float p_fltMinValue,
           Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng, string p_strShortDesc, int p_intTopGrid,
           int p_intBottomGrid, Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType);

        /// <summary>
        /// 控制是否过滤SPO2参数
        /// </summary>
        public abstract bool m_blnFilterSPO2Param
        {
            get;
            set;
        }

        /* 添加监护参数的值 */
        public abstract void m_mthAddParmaValue(object p_objParamID, string p_strShortDesc, float p_fltValue,
            DateTime p_dtmParamTime, DateTime p_dtmOperateTime, bool p_blnLinePre, int p_intParamType);
        /// <summary>
        /// Takes both the current and the new operate time and parameter time, plus a value and a
        /// changed value, so one call can move a point in time and change its value together.
        /// </summary>
        public abstract void m_mthUpdateParmaValue(object p_objParamID, DateTime p_dtmOperateTime, DateTime p_dtmNewOperateTime,
          DateTime p_dtmParamTime, DateTime p_dtmNewParamTime, float p_fltValue, float p_fltChangeValue, bool p_blnLinePre);
        /// <summary>
        /// A value to delete is identified only by parameter id, parameter time and value. No
        /// operate time is passed.
        /// </summary>
        public abstract void m_mthDeleteParmaValue(object p_objParamID, DateTime p_dtmParamTime, float p_fltValue);

        /* 添加事件 */
        public abstract void m_mthAddEvent(Color p_clrEventSymbol, DateTime p_dtmOperateTime, string p_strDesc, Image p_imgEventSymbol);
        /* 获取事件连线 */
        public abstract void m_mthGetEventLine();
        /* 获取药物连线 */
        public abstract void m_mthGetDrugLine(enmOperateUseThing p_enmAnaItem);
        /// <summary>
        /// Takes the original operate time and a changed time, so an event can be moved as well as
        /// having its symbol or text updated.
        /// </summary>
        public abstract void m_mthUpdateEvent(DateTime p_dtmOperateTime, DateTime p_dtmChangeTime, Color p_clrEventSymbol, string p_strDesc, Image p_imgEventSymbol);
        /// <summary>
        /// An event to delete is identified by its operate time together with its description.
        /// </summary>
        public abstract void m_mthDeleteEvent(DateTime p_dtmOperateTime, string p_strDesc);

        /* 清除所有的值 */
        public abstract void m_mthClearAllValue();

        /* 清除所有监护参数，麻醉事件 */
        public abstract void m_mthClearAll();

        /*设置参数，记录图谱间隔*/
        public abstract void m_mthSetInterval(int p_intInterval);

        /*获取打印的内容*/
        public abstract ArrayList m_mthGetPrintContent();


        [Description(@"获取和设置麻醉事件区域的高度")]
        public abstract int m_IntAnaEventHeight
        {
            get;
            set;
        }
        public abstract int m_IntAllContinueDrugsHeight
        {
            get;
        }

        public abstract int m_IntTotalDrugsAreaHeight
        {
            get;
            set;
        }

        [Description(@"获取和设置单次用药标记区域的高度")]
        public abstract int m_IntSingleDrugHeight
        {
            get;
            set;
        }

        [Description(@"获取和设置补液输血标记区域的高度")]
        public abstract int m_IntSupplyLiquidHeight
        {
            get;
            set;
        }

        [Description(@"获取和设置体外循环区域的高度")]
        public abstract int m_IntRecycleOutBodyHeight
        {
            get;
            set;
        }

        public abstract string P_strInducement
        {
            set;
        }

        public abstract void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo);

        public abstract void m_mthSetDisplayProperty(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem);

        #region 事件处理

        [Description(@"控键最大支持记录小时数")]
        public abstract int m_IntMaxTotalSupportHours
        {
            get;
            set;
        }

        public abstract void m_mthAddAnaEvent(clsAnaEventInfo p_objInfo);

        /// <summary>
        /// The old event info is passed together with an ArrayList of replacement info, so one edit
        /// may lead to more than one new entry.
        /// </summary>
        public abstract void m_mthModifyAnaEvent(clsAnaEventInfo p_objOldInfo, ArrayList p_arlNewInfo);
        public abstract void m_mthModifyRecycleEvent(clsRecycleOutBodyInfo p_objRecycle, DateTime p_dtmChangedTime);
        /// <summary>
        /// Takes a drug, its index and an old width, so an implementation can place the mark again
        /// after a layout change.
        /// </summary>
        public abstract void m_mthLocateEventPosition(clsAnaSingleDrugInfo p_objDrugInfo, int intDrugIndex, int intOldWidth);

        public abstract void m_mthDelEveng(clsAnaEventInfo p_objEvent);

        public abstract void m_mthDelDrug(clsGoodsArg p_objGoodsInfo);

        public abstract void m_mthModifyDrug(clsGoodsArg p_objGoodsInfo, List<object> p_arlNewInfo);

        public abstract void m_mthAddContinueDrug(clsAnaContinueDrugInfo p_objInfo);

        public abstract void m_mthAddSingleDrug(clsAnaSingleDrugInfo p_objInfo);

        public abstract void m_mthAddSupplyLiquid(clsAnaSupplyLiquidInfo p_objInfo);
        /// <summary>
        /// This is the only member in the event region that returns a value, a long, where the
        /// others return void.
        /// </summary>
        public abstract long m_mthDeterminRecycleTime(clsRecycleOutBodyInfo p_objInfo);
        public abstract void m_mthAddRecycleOutBody(clsRecycleOutBodyInfo p_objInfo);
        public abstract void m_mthDelRecycle(clsRecycleOutBodyInfo p_objRecycle);


        #endregion

        public abstract void m_mthClearAllParams();

        public abstract void m_mthClearBaseDragMoveOverBasePiont();

        public abstract void m_mthSetInitValue();

        /// <summary>
        /// Takes the grid size as a float, while m_IntGridSize is an int, so a printed report can
        /// be sized with fractional cells.
        /// </summary>
        public abstract Size m_szGetReportSize(int intShowHours, int intInterval, float intGridSize);

        public abstract int m_IntDescRow { get; }

        public abstract DateTime M_dtMaxDateTime { get; set; }

        /// <summary>
        /// Uses the same hours and interval inputs as m_szGetReportSize, so the page count and the
        /// report size are worked out from matching values.
        /// </summary>
        public abstract int m_intGetPageNum(int intShowHours, int intInterval);

        public abstract int m_intGetTotalHours();
        public abstract int m_intGetGridLeft();

        #region 麻醉记录血气分析结果

        /// <summary>
        /// Applies a whole batch in one call: records to add, records to modify, and the sequence
        /// ids of records to delete. p_blnIsRefresh chooses whether to redraw straight away.
        /// </summary>
        public abstract void m_mthSetBloodGasAnalysis(clsVO_BloodGasAnalysis[] p_objAddBGAArr,
           clsVO_BloodGasAnalysis[] p_objModifyBGAArr, string[] p_strDeleteBGASeqIdArr, bool p_blnIsRefresh);

        #endregion

        #region 麻醉记录-扩展数据分析

        /// <summary>
        /// Follows the same add, modify and delete-by-sequence-id batch pattern as the blood gas
        /// method, for extended monitor data.
        /// </summary>
        public abstract void m_mthSetExtendMonitorAnalysis(clsVO_ExtendMonitorAnalysis[] p_objAddEMAArr,
          clsVO_ExtendMonitorAnalysis[] p_objModifyEMAArr, string[] p_strDeleteEMASeqIdArr, bool p_blnIsRefresh);

        #endregion


        #region 通气管理

        /// <summary>
        /// 添加通气信息
        /// </summary>
        public abstract long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate, bool blnRefresh);
        /// <summary>
        /// 清除通气信息
        /// </summary>
        public abstract long m_lngClearAllAerateItem(bool blnRefresh);
        /// <summary>
        /// 添加通气信息
        /// </summary>
        public abstract long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate);
        /// <summary>
        /// 修改通气信息
        /// </summary>
        public abstract long m_lngSetAreateItem(clsAnaCollectionAerateParam objAerate);
        /// <summary>
        /// 删除通气信息
        /// </summary>
        public abstract long m_lngDelAerateItem(clsAnaCollectionAerateParam objAerate);

        #endregion

        #region 尿液管理
        /// <summary>
        /// 添加
        /// </summary>
        public abstract long m_lngAddUrineItem(clsCollectionUrineItem objUrine, bool blnRefresh);
        /// <summary>
        /// 清除
        /// </summary>
        public abstract long m_lngClearAllItem(bool blnRefresh);
        /// <summary>
        /// 添加
        /// </summary>
        public abstract long m_lngAddUrineItem(clsCollectionUrineItem objUrine);
        /// <summary>
        /// 修改
        /// </summary>
        public abstract long m_lngSetUrineItem(clsCollectionUrineItem objUrine);
        /// <summary>
        /// 删除
        /// </summary>
        public abstract long m_lngDelUrineItem(clsCollectionUrineItem objUrine);


        #endregion

        #region 持续用药汇总

        /// <summary>
        /// Returns an untyped ArrayList, so callers must cast its items themselves.
        /// </summary>
        public abstract ArrayList m_arlGetCoutinuesDrug();

        #endregion


        #region 出量信息

        /// <summary>
        /// These getters return totals as decimal, matching the decimal blood and urine properties
        /// above.
        /// </summary>
        public abstract decimal m_dmlGetUrineAmount();
        public abstract decimal m_dmlGetBloodAmount();
        public abstract decimal m_dmlGetLiquidAmount();
        public abstract string m_strGetBodyState();

        /// <summary>
        /// These flags and the end date describe whether data collection has started and whether it
        /// has ended, and when.
        /// </summary>
        public abstract bool m_BlnIsStart { get; set; }
        public abstract bool m_BlnCollectionIsEnd { get; set; }
        public abstract DateTime m_DtmCollectionEndDate { get; set; }

        /// <summary>
        /// A single switch that turns updating on or off.
        /// </summary>
        public abstract void EnableUpdate(bool blnCanUpdate);

        /// <summary>
        /// Each summary method returns one category of record data as a string.
        /// </summary>
        public abstract string m_strGetSummary_SingleDrug();
        public abstract string m_strGetSummary_ContinueDrug();
        public abstract string m_strGetSummary_LiquidDrug();
        public abstract string m_strGetSummary_AnaEvents();

        #endregion

        /// <summary>
        /// Adds a sub-content printer.
        /// </summary>
        public abstract void m_mthAddPrinter(clsSubContentPrinter p_objPrinter);

        /// <summary>
        /// Takes the print parameters together with the point where drawing starts.
        /// </summary>
        public abstract void m_mthInitPrintData(clsRecordPrintParam p_objPrintParam, Point ptOrigin);

        /// <summary>
        /// Draws one page onto any Graphics at ptOrigin. The page is chosen by intPageIndex, and
        /// the hours, interval and grid size give its scale, the same inputs m_szGetReportSize and
        /// m_intGetPageNum take.
        /// </summary>
        public abstract void m_mthToPaint(Graphics g, Point ptOrigin, int intShowHours, int intInterval, float intGridSize, int intPageIndex, int p_intContentAreaHeight);

        /// <summary>
        /// Gettable and settable flag for whether the drawer counts as initialised.
        /// </summary>
        public abstract bool m_BlnIsInit { get; set; }

        #region m_lstGet..
        /// <summary>
        /// Each getter returns one kind of recorded item as a typed list, unlike the ArrayList from
        /// m_arlGetCoutinuesDrug.
        /// </summary>
        public abstract List<clsAnaCollectionAerateParam> m_lstGetAerateParam();

        public abstract List<clsCollectionUrineItem> m_lstGetUrine();

        public abstract List<clsAnaEventInfo> m_lstGetEvent();

        public abstract List<clsAnaSingleDrugInfo> m_lstGetSingle();

        public abstract List<clsAnaContinueDrugInfo> m_lstGetContinuous();

        public abstract List<clsAnaSupplyLiquidInfo> m_lstGetLiquid();

        /// <summary>
        /// Returns the monitor parameter values as collected equipment values.
        /// </summary>
        public abstract List<clsAna_CollectionEqpParamValue> m_lstGetLifeParam();
        #endregion

        /// <summary>
        /// Both gettable and settable, so callers can swap the whole list of displayed parameter
        /// ids.
        /// </summary>
        public abstract List<string> DisplayedParamID { get; set; }

        /// <summary>
        /// This method and m_mthStopMouseClick come as a pair that switches mouse-click handling on
        /// and off.
        /// </summary>
        public abstract void m_mthUseMouseClick();
        public abstract void m_mthStopMouseClick();
    }
}
