/*
 * Declares the shared contracts of the trend record drawer. An internal enum lists the mouse and
 * title events the drawer reports to its owner, and a delegate takes a clsEventSave. The
 * IRecordControl interface covers feeding parameter types, values, anaesthesia items and urine
 * records, plus paging, sizing and printing. A separate interface describes printers for
 * sub-content blocks placed by X/Y, and a display mode enum closes the file. The drawer's click
 * handler calls m_mthAddParams before m_mthAddParmaValue when a parameter ID is not yet present,
 * so a value always has a registered type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// Each kind names a gesture (click, move, double click, drag) and a target area; the drawer
    /// asks its owner whether a kind is handled before triggering it, so an unhandled kind is
    /// silently skipped.
    /// </summary>
    internal enum EnmCustomEventType
    {
        e_ClickOnDateTime,
        e_ClickOnSampleParamsList,
        e_MoveEnterSampleParamsList,
        e_MoveLeaveSampleParamsList,
        e_ClickOnGoods,
        e_ClickOnEvent,
        e_ClickOnParamValue,
        e_MoveOnDateTime,
        e_MoveOnVeinPress,
        e_MoveOnGoods,
        e_MoveOnEvent,
        e_MoveOnParamValue,
        e_DoubleClickOnDateTime,
        e_DoubleClickOnGoods,
        e_DoubleClickOnEvent,
        e_DoubleClickOnParamValue,
        e_DrugMoveOverOnParamValue,
        e_ClickOnOperationTitle,
        e_ClickOnTimeTitle,
        e_ClickOnContinuesDrugTitleArea,
        e_ClickOnSingleDrugTitle,
        e_ClickOnSupplyLiquidTitle,
        e_MoveOnUrine,
        e_ClickOnUrine,
        e_ClickOnUrineTitle,
        e_MoveOnSpO2,
        e_ClickOnSpO2Title,
        e_ClickOnBloodOut,
        e_ClickOnAerateTitle,
        e_ClickOnAerateItem,
        e_MoveOnAerateItem,
        /// <summary>
        /// Raised after a left click turns the mouse position into a value of the selected
        /// parameter, with a clsEventSave holding that value as the event argument. The value is
        /// max times the click's height above the grid bottom over the grid height: max 200 clicked
        /// halfway gives 100. Results of 0 or less, above max, or at a time before the start are
        /// dropped without raising the event.
        /// </summary>
        e_SaveParm,
        e_ClickOnBloodGasTitle,
        e_ClickOnExtendMonitorTitle
    }

    /// <summary>
    /// Signature for receivers of a clsEventSave, such as the one built for e_SaveParm.
    /// </summary>
    public delegate void EventSaveHandl(clsEventSave e);

    public interface IRecordControl
    {
        #region 打印

        void m_mthAddPrinter(clsSubContentPrinter p_objPrinter);
        /// <summary>
        /// Takes the print parameters and the origin point that the page drawing in m_mthToPaint is
        /// given as well.
        /// </summary>
        void m_mthInitPrintData(clsRecordPrintParam p_objPrintParam, System.Drawing.Point ptOrigin);

        /// <summary>
        /// Draws one page, chosen by intPageIndex, into g at ptOrigin, limited to
        /// p_intContentAreaHeight.
        /// </summary>
        void m_mthToPaint(clsRecordPrintParam p_objPrintParam, System.Drawing.Graphics g, System.Drawing.Point ptOrigin, int intPageIndex,int p_intContentAreaHeight);

        #endregion


        int m_intGetPageNum(int intShowHours, int intInterval);//计算打印页数
        /// <summary>
        /// Size depends on the shown hours, the interval and a float grid size, unlike the int-only
        /// page count above.
        /// </summary>
        System.Drawing.Size m_szGetReportSize(int intShowHours, int intInterval, float intGridSize);//打印大小
        int m_intGetTotalHours();
        int m_intGetGridLeft();

        /// <summary>
        /// 添加参数点
        /// </summary>
        /// <param name="p_objParamID"></param>
        /// <param name="p_strShortDesc"></param>
        /// <param name="p_fltValue"></param>
        /// <param name="p_dtmParamTime"></param>
        /// <param name="p_dtmOperateTime"></param>
        /// <param name="p_blnLinePre"></param>
        /// <param name="p_intParamType"></param>
        void m_mthAddParmaValue(object p_objParamID, string p_strShortDesc, float p_fltValue,
            DateTime p_dtmParamTime, DateTime p_dtmOperateTime, bool p_blnLinePre, int p_intParamType);

        /// <summary>
        /// 为指定参数添加生理参数
        /// </summary>
        /// <param name="p_objParamID"></param>
        /// <param name="p_fltMaxValue"></param>
        /// <param name="p_fltMinValue"></param>
        /// <param name="p_clrSymbolColor"></param>
        /// <param name="p_strName_chs"></param>
        /// <param name="p_strName_eng"></param>
        /// <param name="p_strShortDesc"></param>
        /// <param name="p_intTopGrid"></param>
        /// <param name="p_intBottomGrid"></param>
        /// <param name="p_imgBigSymbol"></param>
        /// <param name="p_imgSmallSymbol"></param>
        /// <param name="p_intParamType"></param>
        void m_mthAddParams(object p_objParamID, float p_fltMaxValue,
            float p_fltMinValue,
            Color p_clrSymbolColor,
            string p_strName_chs,
            string p_strName_eng,
            string p_strShortDesc,
            int p_intTopGrid,
            int p_intBottomGrid,
            Image p_imgBigSymbol,
            Image p_imgSmallSymbol,
            int p_intParamType);

        /// <summary>
        /// 为指定参数添加生理参数
        /// </summary>
        /// <param name="p_objParamID"></param>
        /// <param name="p_strShortDesc"></param>
        /// <param name="p_fltMaxValue"></param>
        /// <param name="p_fltMinValue"></param>
        /// <param name="p_clrSymbolColor"></param>
        /// <param name="p_strName_chs"></param>
        /// <param name="p_strName_eng"></param>
        /// <param name="p_imgBigSymbol"></param>
        /// <param name="p_imgSmallSymbol"></param>
        /// <param name="p_intParamType"></param>
        void m_mthAddParams(object p_objParamID, string p_strShortDesc, float p_fltMaxValue,
                   float p_fltMinValue, Color p_clrSymbolColor,
                   string p_strName_chs, string p_strName_eng,
                   Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType);

        /// <summary>
        /// 添加麻醉项
        /// </summary>
        /// <param name="p_objInfo"></param>
        void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo);

        /// <summary>
        /// 添加尿量
        /// </summary>
        /// <param name="objUrine"></param>
        /// <param name="blnRefresh"></param>
        /// <returns></returns>
        long m_lngAddUrineItem(clsCollectionUrineItem objUrine, bool blnRefresh);

        /// <summary>
        /// 是否已初始化
        /// </summary>
        bool m_BlnIsInit { set; get; }
        /// <summary>
        /// The collection end state and its date are exposed as two separate properties, so callers
        /// set them independently.
        /// </summary>
        bool m_BlnCollectionIsEnd { set; get; }
        DateTime m_DtmCollectionEndDate { set; get; }
        DateTime m_DtmStart { set; get; }
        Color m_ClrLine { set; get; }
        Color m_ClrControlBorder { set; get; }

        List<clsEmergencyRecord> m_ObjEmergencyRecord { set; get; }

        //显示原始数据时间间隔
        int m_IntTotalHours { set; get; }

        /// <summary>
        /// Height of the page currently laid out, unlike m_szGetReportSize which is derived from
        /// hours, interval and grid size.
        /// </summary>
        int m_intGetCurrentPageHeight();
    }

    /// <summary>
    /// A printable block of record content: its position is set through m_IntX and m_IntY, its data
    /// through either m_mthSetPrintData overload, and m_IntBottom is read-only.
    /// </summary>
    public interface IRecordSubContentPrinter
    {
        void m_mthPrint(int x, int y);
        /// <summary>
        /// Overload that draws into a Graphics for a given page index instead of at an x/y
        /// position.
        /// </summary>
        void m_mthPrint(System.Drawing.Graphics g, int intPageIndex);
        /// <summary>
        /// Takes the content as a non-generic ICollection; the parameterless overload below has no
        /// content argument.
        /// </summary>
        void m_mthSetPrintData(System.Collections.ICollection p_lstContent);
        void m_mthSetPrintData();

        clsRecordPrintParam m_objPrintParam { set; get; }
        int m_IntX { set; get; }
        int m_IntY { set; get; }
        int m_IntBottom { get; }
    }
    public enum enmDisplayMode
    {
        Point,
        Line,
        Mix,
        Whole
    }
}
