/*
 * Hosts an anaesthesia record chart in a scrollable user control and forwards nearly all of its
 * public surface to one drawer control. The constructor runs the designer setup, then
 * m_mthAddDrawer picks a drawer type from the anaesthesia record version, sizes it, adds it as the
 * only child and gives it a reference back to this control. Properties and methods here keep no
 * state of their own: reads, writes and calls go straight to that drawer, so any ordering rules
 * belong to the drawer. In the other direction, internal helpers let code in the same assembly
 * raise this control's public events by type, or ask first whether a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 麻醉记录单绘制控件
    /// </summary>
    public partial class ctlAnaesthesiaRecord : UserControl, IRecordControl
    {
        #region 枚举

        /// <summary>
        /// 定时记录数据的间隔
        /// </summary>
        public enum enmRecordInterval
        {
            /// <summary>
            /// 1分钟
            /// </summary>
            One_Minute = 1,

            /// <summary>
            /// 3分钟
            /// </summary>
            Three_Minutes = 3,
            /// <summary>
            /// 5分钟
            /// </summary>
            Five_Minutes = 5,

            /// <summary>
            /// 10分钟
            /// </summary>
            Ten_Minutes = 10,

            /// <summary>
            /// 15分钟
            /// </summary>
            Fifteen_Minutes = 15,

            /// <summary>
            /// 30分钟
            /// </summary>
            Thirty_Minutes = 30,
            /// <summary>
            /// These aliases reuse the same underlying values, so enm5MinPerCell == Five_Minutes is
            /// true and either name works wherever this enum is expected. Each value is the
            /// interval's minute count, so (int)Ten_Minutes gives 10. Because several names share
            /// one value, Enum.ToString on such a value may return any of those names. Code that
            /// stores or compares intervals should therefore use the numeric value, not the name
            /// text.
            /// </summary>
            enm1MinPerCell = One_Minute,
            enm3MinPerCell = Three_Minutes,
            enm5MinPerCell = Five_Minutes,
            enm10MinPerCell = Ten_Minutes,
            enm15MinPerCell = Fifteen_Minutes,
            enm30MinPerCell = Thirty_Minutes,
            /// <summary>
            /// FifteenMinutes is a third name for 15, so casting the integer 15 to this enum gives
            /// a value equal to Fifteen_Minutes, enm15MinPerCell and FifteenMinutes alike.
            /// </summary>
            FifteenMinutes = Fifteen_Minutes
        }
        #endregion

        #region 成员
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose. The drawer is
        /// added to Controls, not to this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single drawer that holds all chart data and does all drawing. m_mthAddDrawer assigns
        /// it once during construction and nothing in this class reassigns it, so every forwarding
        /// member depends on the constructor having finished. Its concrete type is one of two
        /// version-specific drawers, and callers only see it through the base type's members.
        /// </summary>
        private ctlAnaRecordDrawerBase _picDrawer;
        #endregion

        #region 事件

        #region 接口事件

        #region DESC=单击显示监护参数列表的事件
        /// <summary>
        /// 单击显示监护参数列表的事件
        /// </summary>
        [Description("单击显示监护参数列表的事件上")]
        public event EventHandler e_ClickOnSampleParamsList;
        #endregion

        #region DESC=鼠标移至监护参数列表的事件
        /// <summary>
        /// 鼠标移至监护参数列表的事件
        /// </summary>
        [Description("鼠标移至监护参数列表的事件上")]
        public event EventHandler e_MoveEnterSampleParamsList;
        #endregion

        #region DESC=鼠标离开监护参数列表的事件
        /// <summary>
        /// 鼠标离开监护参数列表的事件
        /// </summary>
        [Description("鼠标离开监护参数列表的事件上")]
        public event EventHandler e_MoveLeaveSampleParamsList;
        #endregion

        #region DESC=单击开始事件的点上
        /// <summary>
        /// 单击开始事件的点上
        /// </summary>
        [Description("单击开始事件的点上")]
        public event EventHandler e_ClickOnDateTime;
        #endregion

        #region DESC=单击物资的点上
        /// <summary>
        /// 单击物资的点上
        /// </summary>
        [Description("单击物资的点上")]
        public event EventHandler e_ClickOnGoods;
        #endregion

        #region DESC=单击事件的点上
        /// <summary>
        /// 单击事件的点上
        /// </summary>
        [Description("单击事件的点上")]
        public event EventHandler e_ClickOnEvent;
        #endregion

        #region DESC=单击数值的点上
        /// <summary>
        /// 单击数值的点上
        /// </summary>
        [Description("单击数值的点上")]
        public event EventHandler e_ClickOnParamValue;
        #endregion

        #region DESC=移动开始事件的点上
        /// <summary>
        /// 移动开始事件的点上
        /// </summary>
        [Description("移动开始事件的点上")]
        public event EventHandler e_MoveOnDateTime;
        #endregion

        #region DESC=移动到静脉压的点上
        /// <summary>
        /// 移动到静脉压的点上
        /// </summary>
        [Description("移动到静脉压的点上")]
        public event EventHandler e_MoveOnVeinPress;
        #endregion

        #region DESC=移动到物资的点上
        /// <summary>
        /// 移动到物资的点上
        /// </summary>
        [Description("移动到物资的点上")]
        public event EventHandler e_MoveOnGoods;
        #endregion

        #region DESC=移动到事件的点上
        /// <summary>
        /// 移动到事件的点上
        /// </summary>
        [Description("移动到事件的点上")]
        public event EventHandler e_MoveOnEvent;
        #endregion

        #region DESC=移动到数值的点上
        /// <summary>
        /// 移动到数值的点上
        /// </summary>
        [Description("移动到数值的点上")]
        public event EventHandler e_MoveOnParamValue;
        #endregion

        #region DESC=双击开始事件的点上
        /// <summary>
        /// 双击开始事件的点上
        /// </summary>
        [Description("双击开始事件的点上")]
        public event EventHandler e_DoubleClickOnDateTime;
        #endregion

        #region DESC=双击物资的点上
        /// <summary>
        /// 双击物资的点上
        /// </summary>
        [Description("双击物资的点上")]
        public event EventHandler e_DoubleClickOnGoods;
        #endregion

        #region DESC=双击事件的点上
        /// <summary>
        /// 双击事件的点上
        /// </summary>
        [Description("双击事件的点上")]
        public event EventHandler e_DoubleClickOnEvent;
        #endregion

        #region DESC=双击数值的点上
        /// <summary>
        /// 双击数值的点上
        /// </summary>
        [Description("双击数值的点上")]
        public event EventHandler e_DoubleClickOnParamValue;
        #endregion

        #region DESC=滑选中数值的点上
        /// <summary>
        /// 滑选中数值的点上
        /// </summary>
        [Description("滑选中数值的点上")]
        public event EventHandler e_DrugMoveOverOnParamValue;
        #endregion

        #region DESC=点击术中事件标记区域的事件
        /// <summary>
        /// 点击术中事件标记区域的事件
        /// </summary>
        [Description("点击术中事件标记区域的事件")]
        public event EventHandler e_ClickOnOperationTitle;
        #endregion

        #region DESC=点击时间标记区域的事件
        /// <summary>
        /// 点击时间标记区域的事件
        /// </summary>
        [Description("点击时间标记区域的事件")]
        public event EventHandler e_ClickOnTimeTitle;
        #endregion

        #region DESC=点击连续用药标记区域的事件
        /// <summary>
        /// 点击连续用药标记区域的事件
        /// </summary>
        [Description("点击连续用药标记区域的事件")]
        public event EventHandler e_ClickOnContinuesDrugTitleArea;
        #endregion

        #region DESC=点击单次用药标记区域的事件
        /// <summary>
        /// 点击单次用药标记区域的事件
        /// </summary>
        [Description("点击单次用药标记区域的事件")]
        public event EventHandler e_ClickOnSingleDrugTitle;
        #endregion

        #region DESC=点击补液输血标记区域的事件
        /// <summary>
        /// 点击补液输血标记区域的事件
        /// </summary>
        [Description("点击补液输血标记区域的事件")]
        public event EventHandler e_ClickOnSupplyLiquidTitle;
        #endregion

        #region DESC=鼠标移到尿量上事件
        /// <summary>
        /// 鼠标移到尿量上事件
        /// </summary>
        [Description("鼠标移到尿量上事件")]
        public event EventHandler e_MoveOnUrine;
        #endregion

        #region DESC=鼠标单击尿量事件
        /// <summary>
        /// 鼠标单击尿量事件
        /// </summary>
        [Description("鼠标单击尿量事件")]
        public event EventHandler e_ClickOnUrine;
        #endregion

        #region DESC=鼠标单击尿量标题
        /// <summary>
        /// 鼠标单击尿量标题
        /// </summary>
        [Description("鼠标单击尿量标题")]
        public event EventHandler e_ClickOnUrineTitle;
        #endregion

        #region DESC=鼠标移至SpO2数据
        /// <summary>
        /// 鼠标移至SpO2数据
        /// </summary>
        [Description("鼠标移至SpO2数据")]
        public event EventHandler e_MoveOnSpO2;
        #endregion

        #region DESC=鼠标单击SpO2标题
        /// <summary>
        /// 鼠标单击SpO2标题
        /// </summary>
        [Description("鼠标单击SpO2标题")]
        public event EventHandler e_ClickOnSpO2Title;
        #endregion

        #region DESC=单击出血量
        /// <summary>
        /// 单击出血量
        /// </summary>
        [Description("单击出血量")]
        public event EventHandler e_ClickOnBloodOut;
        #endregion

        #region DESC=单击通气参数
        /// <summary>
        /// 单击通气参数
        /// </summary>
        [Description("单击通气参数")]
        public event EventHandler e_ClickOnAerateTitle;
        #endregion

        #region DESC=单击血气分析
        /// <summary>
        /// 单击血气分析
        /// </summary>
        [Description("单击血气分析")]
        public event EventHandler e_ClickOnBloodGasTitle;
        #endregion

        #region DESC=单击扩展监测
        /// <summary>
        /// 单击扩展监测
        /// </summary>
        [Description("单击扩展监测")]
        public event EventHandler e_ClickOnExtendMonitorTitle;
        #endregion

        #region DESC=单击自主呼吸
        /// <summary>
        /// 单击自主呼吸
        /// </summary>
        [Description("单击自主呼吸")]
        public event EventHandler e_ClickOnAerateItem;
        #endregion

        #region DESC=鼠标自主呼吸
        /// <summary>
        /// 鼠标自主呼吸
        /// </summary>
        [Description("鼠标自主呼吸")]
        public event EventHandler e_MoveOnAerateItem;
        #endregion

        #region DESC=保存参数事件
        /// <summary>
        /// 保存参数事件
        /// </summary>
        [Description("保存参数事件")]
        public event EventSaveHandl e_SaveParm;
        #endregion

        #endregion

        #region 自定义的事件判断

        /// <summary>
        /// 判断是否有注册事件
        /// </summary>
        /// <param name="eventType">事件类型</param>
        /// <returns>True表示有注册事件</returns>
        internal bool m_blnIsHaveEvent(EnmCustomEventType eventType)
        {
            // Check mode: with the first argument true, m_mthTriggerEvent only tests whether a
            // handler is attached, so the null sender and arguments never reach any handler.
            // Example: with one handler on e_ClickOnGoods, asking about
            // EnmCustomEventType.e_ClickOnGoods returns true and raises nothing.
            bool blnIsHaveEvent = false;
            this.m_mthTriggerEvent(true, eventType, null, null, out blnIsHaveEvent);

            // False when the event has no subscriber, or when the type has no case in
            // m_mthTriggerEvent's switch.
            return blnIsHaveEvent;
        }

        /// <summary>
        /// 触发指定的事件
        /// </summary>
        /// <param name="eventType">事件类型</param>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件的参数</param>
        internal void m_mthOnTriggerEvent(EnmCustomEventType eventType, Object sender, EventArgs e)
        {
            // The out parameter is required by the shared signature, but this method does not use
            // its value. A caller that needs to know whether anything was raised can call
            // m_blnIsHaveEvent first.
            bool blnIsHaveEvent = false;
            // Raise mode: if the matching event has subscribers, they receive sender and e
            // unchanged. An event type with no subscriber is skipped without raising anything and
            // without throwing.
            this.m_mthTriggerEvent(false, eventType, sender, e, out blnIsHaveEvent);
        }

        /// <summary>
        /// 触发指定的事件
        /// </summary>
        /// <param name="blnCheckIsHaveEvent">是否为检测是否有注册该事件 True：是</param>
        /// <param name="eventType">事件类型</param>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件的参数</param>
        /// <param name="p_blnIsHaveEvent">（输出参数）是否有事件 True：有事件</param>
        private void m_mthTriggerEvent(bool blnCheckIsHaveEvent, EnmCustomEventType eventType, Object sender, EventArgs e,out bool p_blnIsHaveEvent)
        {
            // Cleared first so every path, including the default branch and events with no
            // subscriber, leaves a defined false result.
            p_blnIsHaveEvent = false;

            // There is one case for each event type this control raises, and each case reads its
            // own event field. A new event therefore needs both a public declaration and a
            // matching case here. Without the case it is never raised by m_mthOnTriggerEvent and
            // m_blnIsHaveEvent always reports false for it.
            switch (eventType)
            {
                // Every case below except e_SaveParm follows the same pattern. A null field means
                // no subscribers. Otherwise the handlers run only in raise mode, and the flag is
                // set in both modes.
                case EnmCustomEventType.e_ClickOnDateTime:
                    if (null != this.e_ClickOnDateTime)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            // Invoke calls every attached handler in the order they were added, on
                            // the caller's thread. If a handler throws, the remaining handlers do
                            // not run and the exception propagates out through m_mthOnTriggerEvent
                            // to whoever triggered it.
                            this.e_ClickOnDateTime.Invoke(sender, e);
                        }
                        // Set outside the inner test so check mode can report a subscriber without
                        // raising the event.
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnSampleParamsList:
                    if (null != this.e_ClickOnSampleParamsList)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnSampleParamsList.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveEnterSampleParamsList:
                    if (null != this.e_MoveEnterSampleParamsList)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveEnterSampleParamsList.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveLeaveSampleParamsList:
                    if (null != this.e_MoveLeaveSampleParamsList)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveLeaveSampleParamsList.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnGoods:
                    if (null != this.e_ClickOnGoods)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnGoods.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnEvent:
                    if (null != this.e_ClickOnEvent)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnEvent.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnParamValue:
                    if (null != this.e_ClickOnParamValue)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnParamValue.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                // Mouse-move events use the same check-and-raise logic as clicks. Nothing here
                // throttles or filters repeated moves; every trigger call with a subscriber raises
                // the event again.
                case EnmCustomEventType.e_MoveOnDateTime:
                    if (null != this.e_MoveOnDateTime)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnDateTime.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnVeinPress:
                    if (null != this.e_MoveOnVeinPress)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnVeinPress.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnGoods:
                    if (null != this.e_MoveOnGoods)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnGoods.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnEvent:
                    if (null != this.e_MoveOnEvent)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnEvent.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnParamValue:
                    if (null != this.e_MoveOnParamValue)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnParamValue.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_DoubleClickOnDateTime:
                    if (null != this.e_DoubleClickOnDateTime)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_DoubleClickOnDateTime.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_DoubleClickOnGoods:
                    if (null != this.e_DoubleClickOnGoods)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_DoubleClickOnGoods.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_DoubleClickOnEvent:
                    if (null != this.e_DoubleClickOnEvent)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_DoubleClickOnEvent.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_DoubleClickOnParamValue:
                    if (null != this.e_DoubleClickOnParamValue)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_DoubleClickOnParamValue.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                // The slide-select event also follows the shared pattern. This switch does not
                // inspect mouse button or drag state; the caller decides when to trigger it.
                case EnmCustomEventType.e_DrugMoveOverOnParamValue:
                    if (null != this.e_DrugMoveOverOnParamValue)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_DrugMoveOverOnParamValue.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnOperationTitle:
                    if (null != this.e_ClickOnOperationTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnOperationTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnTimeTitle:
                    if (null != this.e_ClickOnTimeTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnTimeTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnContinuesDrugTitleArea:
                    if (null != this.e_ClickOnContinuesDrugTitleArea)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnContinuesDrugTitleArea.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnSingleDrugTitle:
                    if (null != this.e_ClickOnSingleDrugTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnSingleDrugTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnSupplyLiquidTitle:
                    if (null != this.e_ClickOnSupplyLiquidTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnSupplyLiquidTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnUrine:
                    if (null != this.e_MoveOnUrine)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnUrine.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnUrine:
                    if (null != this.e_ClickOnUrine)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnUrine.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnUrineTitle:
                    if (null != this.e_ClickOnUrineTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnUrineTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnSpO2:
                    if (null != this.e_MoveOnSpO2)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnSpO2.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnSpO2Title:
                    if (null != this.e_ClickOnSpO2Title)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnSpO2Title.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnBloodOut:
                    if (null != this.e_ClickOnBloodOut)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnBloodOut.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnAerateTitle:
                    if (null != this.e_ClickOnAerateTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnAerateTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;

                // The blood-gas, extended-monitoring and aerate cases below repeat the same logic;
                // only the event field differs.
                case EnmCustomEventType.e_ClickOnBloodGasTitle:
                    if (null != this.e_ClickOnBloodGasTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnBloodGasTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnExtendMonitorTitle:
                    if (null != this.e_ClickOnExtendMonitorTitle)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnExtendMonitorTitle.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_ClickOnAerateItem:
                    if (null != this.e_ClickOnAerateItem)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_ClickOnAerateItem.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                case EnmCustomEventType.e_MoveOnAerateItem:
                    if (null != this.e_MoveOnAerateItem)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            this.e_MoveOnAerateItem.Invoke(sender, e);
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                // e_SaveParm differs from every other case. Its delegate type is EventSaveHandl,
                // and it is called with the clsEventSave argument alone, so no sender reaches the
                // handler.
                case EnmCustomEventType.e_SaveParm:
                    if (null != this.e_SaveParm)
                    {
                        if (!blnCheckIsHaveEvent)
                        {
                            // Only a clsEventSave argument reaches the handler. A null e, or any
                            // other EventArgs type, is dropped without raising anything.
                            // p_blnIsHaveEvent still becomes true, because a subscriber exists
                            // even when nothing was delivered.
                            if (e is clsEventSave)
                            {
                                clsEventSave objEvent = e as clsEventSave;
                                this.e_SaveParm(objEvent);
                            }
                        }
                        p_blnIsHaveEvent = true;
                    }
                    break;
                // Event types with no case leave p_blnIsHaveEvent false and raise nothing.
                default:
                    break;
            }
        }
        #endregion

        #endregion

        #region 属性
        /// <summary>
        /// Returns whatever the drawer's parameter table property returns. This control has no
        /// setter, so callers cannot replace the table through it.
        /// </summary>
        public Hashtable m_hasParams
        {
            get { return _picDrawer.m_hasParams; }
        }


        /// <summary>
        /// Forwards the selected time in both directions. This control applies no range check, so
        /// any float the caller sets reaches the drawer unchanged.
        /// </summary>
        public float m_FltSelectedTime {

            get { return _picDrawer.m_FltSelectedTime; }
            set { _picDrawer.m_FltSelectedTime = value; }
        }

        /// <summary>
        /// The setter hands the caller's list straight to the drawer. There is no null check on
        /// this side, so handling of a null list is left to the drawer.
        /// </summary>
        public List<clsEmergencyRecord> m_ObjEmergencyRecord
        {
            get { return _picDrawer.m_ObjEmergencyRecord; }
            set { _picDrawer.m_ObjEmergencyRecord = value; }
        }
        /// <summary>
        /// Read-only pass-through. The list is produced by the drawer, not built here.
        /// </summary>
        public List<clsEmergencyRecord> m_ObjDurationlist
        {
            get { return _picDrawer.m_ObjDurationlist; }
        }
        /// <summary>
        /// 格子大小
        /// </summary>
        [Description("数值格子的边长，即格子的高度和宽度")]
        public int m_IntGridSize
        {
            // No validation happens here: zero or negative sizes go straight to the drawer, which
            // alone decides how they affect layout and painting.
            get { return _picDrawer.m_IntGridSize; }
            set { _picDrawer.m_IntGridSize = value; }
        }

        /// <summary>
        /// 格子行数
        /// </summary>
        [Description("数值格子的行数")]
        public int m_IntGridRowsCount
        {
            // The row count is forwarded without bounds checking, in the same way as the grid
            // size.
            get { return _picDrawer.m_IntGridRowsCount; }
            set { _picDrawer.m_IntGridRowsCount = value; }
        }
        
        /// <summary>
        /// 边框颜色
        /// </summary>
        [Description("边框颜色")]
        public Color m_ClrControlBorder
        {
            // This and the colour properties below hold nothing locally. Each get and set goes to
            // the drawer property of the same name.
            get { return _picDrawer.m_ClrControlBorder; }
            set { _picDrawer.m_ClrControlBorder = value; }
        }

        /// <summary>
        /// 线的颜色
        /// </summary>
        [Description("线的颜色")]
        public Color m_ClrLine
        {
            get { return _picDrawer.m_ClrLine; }
            set { _picDrawer.m_ClrLine = value; }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        [Description("文字颜色")]
        public Color m_ClrText
        {
            get { return _picDrawer.m_ClrText; }
            set { _picDrawer.m_ClrText = value; }
        }

        #region  未作标记
        /// <summary>
        /// 未作标记的文字颜色的获取和设置
        /// </summary>
        [Description("未作标记的文字颜色的获取和设置")]
        public Color m_ClrUnMarkedText
        {
            // Unmarked and marked text colours are two separate drawer properties. Setting one
            // does not change the other, nor m_ClrText.
            get { return _picDrawer.m_ClrUnMarkedText; }
            set { _picDrawer.m_ClrUnMarkedText = value; }
        }
        #endregion

        #region  已作标记
        /// <summary>
        /// 已作标记的文字颜色的获取和设置
        /// </summary>
        [Description("已作标记的文字颜色的获取和设置")]
        public Color m_ClrMarkedText
        {
            get { return _picDrawer.m_ClrMarkedText; }
            set { _picDrawer.m_ClrMarkedText = value; }
        }
        #endregion

        /// <summary>
        /// 文字颜色
        /// </summary>
        [Description("文字颜色")]
        public Color m_ClrCoordinate
        {
            // Maps to the drawer's m_ClrCoordinate, a property separate from m_ClrText, so the two
            // can be set to different colours.
            get { return _picDrawer.m_ClrCoordinate; }
            set { _picDrawer.m_ClrCoordinate = value; }
        }

        /// <summary>
        /// 开始记录时间
        /// </summary>
        [Description("开始记录时间")]
        public DateTime m_DtmStart
        {
            // The record start time is forwarded unchanged. m_intCalcDiffHours and
            // m_strGetStarHourString take their own DateTime argument rather than reading this
            // property.
            get { return _picDrawer.m_DtmStart; }
            set { _picDrawer.m_DtmStart = value; }
        }

        /// <summary>
        /// 监护仪参数显示模式
        /// </summary>
        [Description("监护仪参数显示模式")]
        public enmDisplayMode m_EnmDisplayMode
        {
            // The display mode enum is passed through without conversion.
            get { return _picDrawer.m_EnmDisplayMode; }
            set { _picDrawer.m_EnmDisplayMode = value; }
        }
      
        /// <summary>
        /// Read-only. The value is held or computed by the drawer and cannot be set through this
        /// control.
        /// </summary>
        public int m_IntSpaceBetweenStartHour
        {
            get { return _picDrawer.m_IntSpaceBetweenStartHour; }
        }


        /// <summary>
        /// 总共记录的小时数
        /// </summary>
        [Description("总共记录的小时数")]
        public int m_IntTotalHours
        {
            // Setting the total hours here and reading m_intGetTotalHours both go to the drawer,
            // but they are separate drawer members. Any link between them is the drawer's.
            get { return _picDrawer.m_IntTotalHours; }
            set { _picDrawer.m_IntTotalHours = value; }
        }

        /// <summary>
        /// Delegates directly to the drawer. Nothing in this control ties its result to
        /// m_IntTotalHours.
        /// </summary>
        public int m_intGetDefaultHours()
        {
            return _picDrawer.m_intGetDefaultHours();
        }
        /// <summary>
        /// 返回和设置记录数据的间隔
        /// </summary>
        [Description("返回和设置记录数据的间隔")]
        public enmRecordInterval m_EnmInterval
        {
            // The typed interval goes to the drawer as it is. m_mthSetInterval below takes a plain
            // int instead, and this class does no conversion between the two.
            get { return _picDrawer.m_EnmInterval; }
            set { _picDrawer.m_EnmInterval = value; }
        }

        /// <summary>
        /// Browsable(false) keeps this out of the designer's property grid. It is read-only and
        /// returns the drawer's bound control.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.Control m_ctlBinded
        {
            get { return _picDrawer.m_ctlBinded; }
        }
        /// <summary>
        /// 设置和获取出血量
        /// </summary>
        public decimal m_dmlBloodOut
        {
            // The stored blood loss value is forwarded in both directions. The running total comes
            // from the separate drawer call m_dmlGetBloodAmount.
            get { return _picDrawer.m_dmlBloodOut; }
            set { _picDrawer.m_dmlBloodOut = value; }
        }

        /// <summary>
        /// 设置和获取尿量
        /// </summary>
        public decimal M_dmlUrineOut
        {
            // The stored urine volume is forwarded in both directions. The accumulated figure
            // comes from m_dmlGetUrineAmount instead.
            get { return _picDrawer.M_dmlUrineOut; }
            set { _picDrawer.M_dmlUrineOut = value; }
        }

        /// <summary>
        /// m_objSelectParm
        /// </summary>
        public clsParamTypeInfo M_objSelectParm
        {
            // The currently selected parameter description is held by the drawer. Setting it here
            // replaces the drawer's value directly.
            get { return _picDrawer.M_objSelectParm; }
            set { _picDrawer.M_objSelectParm = value; }

        }

        #endregion

        #region 方法

        #region 得到页高
        /// <summary>
        /// 报表当前页的高度
        /// </summary>
        [Description("报表当前页的高度")]
        public int m_intGetCurrentPageHeight()
        {
            // The page height is computed by the drawer each time it is asked; this control caches
            // nothing.
            return _picDrawer.m_intGetCurrentPageHeight();

        }
        #endregion

        #region 得到开始时间字符串
        public string m_strGetStarHourString(DateTime dtmStar)
        {
            // Formatting of the start hour is done entirely by the drawer, and the given DateTime
            // is passed through untouched.
            return _picDrawer.m_strGetStarHourString(dtmStar);
        }

        #endregion

        /// <summary>
        /// 计算两个时间相差的小时数
        /// </summary>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        public int m_intCalcDiffHours(DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            // The drawer computes the hour difference. Arguments keep the start-then-end order, so
            // swapping them passes the times reversed.
            return _picDrawer.m_intCalcDiffHours(p_dtmStart, p_dtmEnd);
        }


        #region 启动Params参数的记录---有参数名标记
        /// <summary>
        /// 增加Params参数的集合
        /// </summary>
        /// <param name="p_objParamID">参数ID</param>
        /// <param name="p_strShortDesc">短标志</param>
        /// <param name="p_fltMaxValue">最大值</param>
        ///<param name="p_fltMinValue">最小值</param>
        /// <param name="p_clrSymbolColor">符号颜色</param>
        /// <param name="p_strName_chs">中文名称</param>
        /// <param name="p_strName_eng">英文名称</param>
        /// <param name="p_imgBigSymbol">大图</param>
        /// <param name="p_imgSmallSymbol">小图</param>
        /// <param name="p_intParamType">监护参数类型</param>
        public void m_mthAddParams(object p_objParamID, string p_strShortDesc, float p_fltMaxValue, float p_fltMinValue,
            Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng, Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType)
        {
            // This overload takes the short description second and no grid bounds. The drawer then
            // decides where the parameter's scale sits on the grid.
            _picDrawer.m_mthAddParams(p_objParamID, p_strShortDesc, p_fltMaxValue, p_fltMinValue,
            p_clrSymbolColor, p_strName_chs, p_strName_eng, p_imgBigSymbol, p_imgSmallSymbol,p_intParamType);
        }
        #endregion

        /// <summary>
        /// 增加Params参数的集合
        /// </summary>
        /// <param name="p_objParamID">参数ID</param>
        /// <param name="p_fltMaxValue">最大值</param>
        ///<param name="p_fltMinValue">最小值</param>
        /// <param name="p_clrSymbolColor">符号颜色</param>
        /// <param name="p_strName_chs">中文名称</param>
        /// <param name="p_strName_eng">英文名称</param>
        ///<param name="p_strShortDesc">短标志</param>
        /// <param name="p_imgBigSymbol">大图</param>
        /// <param name="p_imgSmallSymbol">小图</param>
        /// <param name="p_intParamType">监护参数类型</param>
        public void m_mthAddParams(object p_objParamID, float p_fltMaxValue, float p_fltMinValue,
            Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng, string p_strShortDesc, int p_intTopGrid, int p_intBottomGrid,
            Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType)
        {
            // This overload moves the short description after the two names and adds top and
            // bottom grid rows. Because the three descriptive arguments are all strings, mixing up
            // the two overloads' argument orders still compiles and silently swaps names and short
            // labels.
            _picDrawer.m_mthAddParams(p_objParamID, p_fltMaxValue, p_fltMinValue,
            p_clrSymbolColor, p_strName_chs, p_strName_eng, p_strShortDesc, p_intTopGrid, p_intBottomGrid, p_imgBigSymbol, p_imgSmallSymbol,p_intParamType);
        }
 
 

        /// <summary>
        /// 麻醉自动时间是否过滤SPO2的数据
        /// </summary>
        public bool m_blnFilterSPO2Param
        {
            // The SpO2 filter flag is forwarded in both directions with no side effect in this
            // control.
            get { return _picDrawer.m_blnFilterSPO2Param; }
            set { _picDrawer.m_blnFilterSPO2Param = value; }
        }

        #region 增加Params参数名及值
        /// <summary>
        /// 增加Params参数名及值
        /// </summary>
        /// <param name="p_objParamID">参数ID</param>
        /// <param name="p_strShortDesc">值所属的参数项简写描述</param>
        /// <param name="p_fltValue">参数值</param>
        /// <param name="p_dtmParamTime">发生时间的查询结果</param>
        /// <param name="p_dtmOperateTime">操作时间</param>
        /// <param name="p_blnLinePre">内膜的小标记</param>
        ///<param name="p_intParamType">监护参数类型</param>
        public void m_mthAddParmaValue(object p_objParamID,string p_strShortDesc, float p_fltValue, DateTime p_dtmParamTime, DateTime p_dtmOperateTime,  bool p_blnLinePre,int p_intParamType)
        {
            // The sampling time and the operate time are distinct arguments. Neither is derived
            // from the other here, and all seven values reach the drawer in the same order.
            this._picDrawer.m_mthAddParmaValue(p_objParamID,p_strShortDesc, p_fltValue, p_dtmParamTime, p_dtmOperateTime, p_blnLinePre,p_intParamType);
        }
        #endregion 

        #region 更新Params参数名及值
        /// <summary>
        /// 更新Params参数名及值
        /// </summary>
        /// <param name="p_objParamID">参数ID</param>
        /// <param name="p_dtmOperateTime">要修改的操作时间</param>
        /// <param name="p_dtmNewOperateTime">修改后的操作时间</param>
        /// <param name="p_dtmParamTime">要修改的发生时间</param>
        /// <param name="p_dtmNewParamTime">修改后的发生时间</param>
        /// <param name="p_fltValue">要修改的值</param>
        /// <param name="p_blnLinePre">内膜的小标记</param>
        /// <param name="p_fltChangeValue">修改后的值</param>
        public void m_mthUpdateParmaValue(object p_objParamID, DateTime p_dtmOperateTime, DateTime p_dtmNewOperateTime, DateTime p_dtmParamTime, DateTime p_dtmNewParamTime, float p_fltValue, float p_fltChangeValue, bool p_blnLinePre)
        {
            // The existing point is given by ID, old times and old value, followed by the
            // replacements. Old and new values alternate for each time, so the four DateTime
            // arguments must be passed in exactly this sequence, since swapping two of them still
            // compiles.
            this._picDrawer.m_mthUpdateParmaValue(p_objParamID, p_dtmOperateTime, p_dtmNewOperateTime, p_dtmParamTime,
                p_dtmNewParamTime, p_fltValue, p_fltChangeValue, p_blnLinePre);
        }
        #endregion 

        #region 删除Params参数名及值
        /// <summary>
        /// 删除Params参数名及值
        /// </summary>
        /// <param name="p_objParamID">参数ID</param>
        /// <param name="p_dtmParamTime">要修改的发生时间</param>
        /// <param name="p_fltValue">要修改的值</param>
        public void m_mthDeleteParmaValue(object p_objParamID, DateTime p_dtmParamTime, float p_fltValue)
        {
            // Deletion is keyed by ID, time and value together. No result reports whether a
            // matching point was found.
            this._picDrawer.m_mthDeleteParmaValue(p_objParamID, p_dtmParamTime, p_fltValue);
        }
        #endregion 


        #region 增加事件
        /// <summary>
        /// 增加事件
        /// </summary>
        /// <param name="p_clrEventSymbol">事件的颜色</param>
        /// <param name="p_dtmOperateTime">操作时间</param>
        /// <param name="p_strDesc">事件文本</param>
        /// <param name="p_imgEventSymbol">事件小图</param>
        public void m_mthAddEvent(Color p_clrEventSymbol, DateTime p_dtmOperateTime, string p_strDesc, Image p_imgEventSymbol)
        {
            // Colour, time, text and image are passed unchanged; how the event is placed on the
            // chart is up to the drawer.
            _picDrawer.m_mthAddEvent(p_clrEventSymbol, p_dtmOperateTime, p_strDesc, p_imgEventSymbol);
        }

        public void m_mthGetEventLine()
        {
            // Has no return value; whatever it computes stays inside the drawer.
            _picDrawer.m_mthGetEventLine();
        }

        public void m_mthGetDrugLine(enmOperateUseThing p_enmAnaItem)
        {
            // Also returns nothing; the item kind chooses which drug line the drawer works on.
            _picDrawer.m_mthGetDrugLine(p_enmAnaItem);
        }
       
        #endregion

        #region 修改事件
        /// <summary>
        /// 修改事件
        /// </summary>
        /// <param name="p_dtmOperateTime">要修改的操作时间</param>
        /// <param name="p_dtmChangeTime">修改后的时间</param>
        /// <param name="p_clrEventSymbol">要修改的事件颜色</param>
        /// <param name="p_strDesc">要修改的事件内容</param>
        /// <param name="p_imgEventSymbol">完全修改后的事件符号小图</param>
        public void m_mthUpdateEvent(DateTime p_dtmOperateTime, DateTime p_dtmChangeTime, Color p_clrEventSymbol, string p_strDesc, Image p_imgEventSymbol)
        {
            // The event to change is found by its original operate time; the new time, colour,
            // text and image replace it inside the drawer.
            _picDrawer.m_mthUpdateEvent(p_dtmOperateTime, p_dtmChangeTime, p_clrEventSymbol, p_strDesc, p_imgEventSymbol);
        }
        #endregion

        #region 删除事件
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="p_dtmOperateTime">要删除事件的发生时间</param>
        /// <param name="p_strDesc">要删除事件的内容</param>
        public void m_mthDeleteEvent(DateTime p_dtmOperateTime, string p_strDesc)
        {
            // Deletion is keyed by time and text together; there is no result to say whether
            // anything matched.
            _picDrawer.m_mthDeleteEvent(p_dtmOperateTime, p_strDesc);
        }
        #endregion

        #region 清除所有数值
        /// <summary>
        /// 清除所有数值
        /// </summary>
        public void m_mthClearAllValue()
        {
            // Clears values only. m_mthClearAll below is a separate drawer call with its own
            // scope.
            _picDrawer.m_mthClearAllValue();
        }
        #endregion

        #region 重设记录
        /// <summary>
        /// 重设数值
        /// </summary>
        public void m_mthClearAll()
        {
            // A separate drawer call from m_mthClearAllValue; this control adds no extra reset of
            // its own.
            _picDrawer.m_mthClearAll();
        }
        #endregion

        public void m_mthSetInterval(int p_intInterval)
        {
            // Takes the interval as a plain int. Unlike m_EnmInterval, nothing here checks that
            // the number is one of the enum's values, such as 1, 3, 5, 10, 15 or 30.
            _picDrawer.m_mthSetInterval(p_intInterval);
        }

        #region 获取打印内容描述
        /// <summary>
        /// 获取打印内容描述

        /// </summary>
        /// <returns>内容列表</returns>
        public ArrayList m_mthGetPrintContent()
        {
            // The content list is built by the drawer and returned as an untyped ArrayList, so
            // callers must know its element types.
            return _picDrawer.m_mthGetPrintContent();
        }
        #endregion
        #endregion

        #region 获取和设置麻醉事件区域的高度
        /// <summary>
        /// 获取和设置麻醉事件区域的高度
        /// </summary>
        [Description("获取和设置麻醉事件区域的高度")]
        public int m_IntAnaEventHeight
        {
            set 
            {
                // The event area height is forwarded in both directions; changing it has no effect
                // in this control beyond the drawer call.
                this._picDrawer.m_IntAnaEventHeight = value;
            }
            get
            {

                return this._picDrawer.m_IntAnaEventHeight;
            }
        }
        #endregion

        #region 连续用药区域总高度
        public int m_IntAllContinueDrugsHeight
        {
            // Read-only total height of the continuous-drug area, supplied by the drawer.
            get { return _picDrawer.m_IntAllContinueDrugsHeight; }
           
        }
        #endregion

        public int m_IntTotalDrugsAreaHeight
        {
            // Unlike m_IntAllContinueDrugsHeight, this drug area height can also be set.
            set { this._picDrawer.m_IntTotalDrugsAreaHeight = value; }
            get { return this._picDrawer.m_IntTotalDrugsAreaHeight; }
        }

        #region 获取和设置单次用药标记区域的高度
        /// <summary>
        /// 获取和设置单次用药标记区域的高度
        /// </summary>
        [Description("获取和设置单次用药标记区域的高度")]
        public int m_IntSingleDrugHeight
        {
            set
            {
                // The single-drug area height is forwarded in both directions without range
                // checks.
                this._picDrawer.m_IntSingleDrugHeight = value;
            }
            get
            {

                return this._picDrawer.m_IntSingleDrugHeight;
            }
        }
        #endregion

        #region 获取和设置补液输血标记区域的高度
        /// <summary>
        /// 获取和设置补液输血标记区域的高度
        /// </summary>
        [Description("获取和设置补液输血标记区域的高度")]
        public int m_IntSupplyLiquidHeight
        {
            set
            {
                // The fluid and transfusion area height is forwarded in both directions without
                // range checks.
                this._picDrawer.m_IntSupplyLiquidHeight = value;
            }
            get
            {

                return this._picDrawer.m_IntSupplyLiquidHeight;
            }
        }
        #endregion

        #region 获取和设置体外循环区域的高度
        /// <summary>
        /// 获取和设置体外循环区域的高度
        /// </summary>
        [Description("获取和设置体外循环区域的高度")]
        public int m_IntRecycleOutBodyHeight
        {
            get 
            {
                // The extracorporeal circulation area height is forwarded in both directions
                // without range checks.
                return this._picDrawer.m_IntRecycleOutBodyHeight;
            }
            set 
            {
                this._picDrawer.m_IntRecycleOutBodyHeight = value;
            }
        }
        #endregion

        #region 麻醉状态
        public string P_strInducement
        {
            set {
                // Write-only: this control has no getter, so the value can only be read through
                // the drawer.
                _picDrawer.P_strInducement = value;
            }
        } 
        #endregion

        #region Add新的方法
        /// <summary>
        /// 自定义参数统一调用一个方法：统一隐藏 药物改变用这个事件
        /// </summary>
        public void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo)
        {
            // A single entry point for adding items described by clsAnaPublicInfo; which area the
            // item lands in is decided by the drawer.
            _picDrawer.m_mthAddAnaItem(p_objInfo);
        }


        /// <summary>
        /// 设置事件的统一属性
        /// </summary>
        public void m_mthSetDisplayProperty(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem)
        {
            // The item kind and the info object both go to the drawer, which applies the display
            // settings.
            _picDrawer.m_mthSetDisplayProperty(p_objInfo, p_enmItem);
        }        
        #endregion


        #region 控件最大支援记录小时数

        /// <summary>
        /// 控键最大支持记录小时数
        /// </summary>
        [Description("控键最大支持记录小时数")]
        public int m_IntMaxTotalSupportHours
        {
            set
            {
                // Zero and negative values are ignored rather than rejected. Setting 0 or -4 keeps
                // the previous maximum and raises nothing, while setting 12 passes 12 to the
                // drawer.
                if (value > 0)
                {
                    _picDrawer.m_IntMaxTotalSupportHours = value;
                }
                 
            }
            // Returns the drawer's current maximum, which stays at its earlier value after an
            // ignored set.
            get { return _picDrawer.m_IntMaxTotalSupportHours; }
        }
        #endregion

        #region 麻醉事件
        /// <summary>
        /// 增加麻醉中的术中事件
        /// </summary>
        /// <param name="p_objInfo">术中事件的对象信息</param>
        public void m_mthAddAnaEvent(clsAnaEventInfo p_objInfo)
        {
            // The intraoperative event object is handed to the drawer as it is.
            _picDrawer.m_mthAddAnaEvent(p_objInfo);
        }

        /// <summary>
        /// 修改麻醉中的术中事件
        /// </summary>
        /// <param name="p_objOldInfo">原术中事件的信息</param>
        /// <param name="p_arlNewInfo">要修改的术中事件信息
        ///                 arlList[0]：事件名
        ///                 arlList[1]：事件图片
        ///                 arlList[2]：事件发生时间
        /// </param>
        public void m_mthModifyAnaEvent(clsAnaEventInfo p_objOldInfo, ArrayList p_arlNewInfo)
        {
            // The ArrayList layout described above (name, image and time at indexes 0, 1 and 2) is
            // passed without any check here. A list of the wrong length or element types fails
            // only inside the drawer.
            _picDrawer.m_mthModifyAnaEvent(p_objOldInfo, p_arlNewInfo);
        }


        /// <summary>
        /// 修改体外循环
        /// </summary>
        public void m_mthModifyRecycleEvent(clsRecycleOutBodyInfo p_objRecycle, DateTime p_dtmChangedTime)
        {
            // The circulation record and its new time go to the drawer, which moves the point.
            _picDrawer.m_mthModifyRecycleEvent(p_objRecycle, p_dtmChangedTime);
        }

        /// <summary>
        /// 刷新药品的位置
        /// </summary>
        public void m_mthLocateEventPosition(clsAnaSingleDrugInfo p_objDrugInfo, int intDrugIndex, int intOldWidth)
        {
            // The drug, its index and its previous width are passed through so the drawer can
            // reposition the marker.
            _picDrawer.m_mthLocateEventPosition(p_objDrugInfo, intDrugIndex, intOldWidth);
        }


        /// <summary>
        /// 删除事件
        /// </summary>
        public void m_mthDelEveng(clsAnaEventInfo p_objEvent)
        {
            // Removal of the given event object is done by the drawer.
            _picDrawer.m_mthDelEveng(p_objEvent);
        }
         

        /// <summary>
        /// 删除药物或体液数据
        /// </summary>
        public void m_mthDelDrug(clsGoodsArg p_objGoodsInfo)
        {
            // Removal of the given drug or fluid entry is done by the drawer.
            _picDrawer.m_mthDelDrug(p_objGoodsInfo);
        }

        /// <summary>
        /// 修改后调服务端保存后更新显示信息
        /// </summary>
        public void m_mthModifyDrug(clsGoodsArg p_objGoodsInfo, List<object> p_arlNewInfo)
        {
            // The new values arrive as an untyped List<object>, so their order and types must
            // match what the drawer expects.
            _picDrawer.m_mthModifyDrug(p_objGoodsInfo, p_arlNewInfo);
        }

        /// <summary>
        /// 增加持续性用药标记
        /// </summary>
        /// <param name="p_objInfo">要持续性用药的信息</param>
        public void m_mthAddContinueDrug(clsAnaContinueDrugInfo p_objInfo)
        {
            // Adds a continuous-drug marker; no result is returned.
            _picDrawer.m_mthAddContinueDrug(p_objInfo);
        }

        /// <summary>
        /// 增加单次用药标记
        /// </summary>
        /// <param name="p_objInfo">单次用药的信息</param>
        public void m_mthAddSingleDrug(clsAnaSingleDrugInfo p_objInfo)
        {
            // Adds a single-dose marker; no result is returned.
            _picDrawer.m_mthAddSingleDrug(p_objInfo);
        }

        /// <summary>
        /// 增加补液
        /// </summary>
        /// <param name="p_objInfo">补液</param>
        public void m_mthAddSupplyLiquid(clsAnaSupplyLiquidInfo p_objInfo)
        {
            // Adds a fluid entry; no result is returned.
            _picDrawer.m_mthAddSupplyLiquid(p_objInfo);
        }

        /// <summary>
        /// 确定体外循环时间
        /// </summary>
        /// <param name="p_objInfo">体外循环</param>
        public long m_mthDeterminRecycleTime(clsRecycleOutBodyInfo p_objInfo)
        {
            // Returns the drawer's long result for the given circulation record unchanged.
            return _picDrawer.m_mthDeterminRecycleTime(p_objInfo);

        }
        /// <summary>
        /// 增加体外循环
        /// </summary>
        /// <param name="p_objInfo">体外循环</param>
        public void m_mthAddRecycleOutBody(clsRecycleOutBodyInfo p_objInfo)
        {

            // Adds the circulation record; no result is returned, unlike m_mthDeterminRecycleTime.
            _picDrawer.m_mthAddRecycleOutBody(p_objInfo);
           
        }

        /// <summary>
        /// 删除体外循环的点
        /// </summary>
        public void m_mthDelRecycle(clsRecycleOutBodyInfo p_objRecycle)
        {
            // Removal of the circulation point is done by the drawer.
            _picDrawer.m_mthDelRecycle(p_objRecycle);
        }
        /// <summary>
        /// 清除所有特殊参数
        /// </summary>
        public void m_mthClearAllParams()
        {
            // Clearing of the special parameters is done by the drawer.
            _picDrawer.m_mthClearAllParams();
        }

     
        /// <summary>
        /// 清除所有特殊参数
        /// </summary>
        public void m_mthClearBaseDragMoveOverBasePiont()
        {
            // Calls a different drawer member from m_mthClearAllParams, despite sharing its
            // summary text.
            _picDrawer.m_mthClearBaseDragMoveOverBasePiont();
        }
       
        /// <summary>
        /// 程序数据清空
        /// </summary>
        public void m_mthSetInitValue()
        {
            // Resetting the drawer's data to its initial values is done entirely in the drawer.
            _picDrawer.m_mthSetInitValue();
        }

        public Size m_szGetReportSize(int intShowHours, int intInterval,float intGridSize)
        {
            // The size is computed by the drawer from hours, interval and grid size. Grid size is
            // a float here, while m_IntGridSize is an int.
            return _picDrawer.m_szGetReportSize(intShowHours, intInterval, intGridSize);
        }

        public int m_IntDescRow
        {
            // Read-only row value supplied by the drawer.
            get { return _picDrawer.m_IntDescRow; }
            
        }

        public DateTime M_dtMaxDateTime
        {
            // The latest allowed time is forwarded in both directions without comparison to
            // m_DtmStart.
            get { return _picDrawer.M_dtMaxDateTime; }

            set { _picDrawer.M_dtMaxDateTime = value; }
        }

        public int m_intGetPageNum(int intShowHours, int intInterval)
        {
            // The page count for the given hours and interval is computed by the drawer.
            return _picDrawer.m_intGetPageNum(intShowHours, intInterval);
        }


        /// <summary>
        /// 获取总小时数
        /// </summary>
        public int m_intGetTotalHours()
        {
            // Total hours as the drawer reports them.
            return _picDrawer.m_intGetTotalHours();
        }


        /// <summary>
        /// 格子左
        /// </summary>
        public int m_intGetGridLeft()
        {
            // The left edge of the grid as the drawer reports it, useful for aligning with the
            // drawn grid.
            return _picDrawer.m_intGetGridLeft();
        }

        /// <summary>
        /// 增加血气分析
        /// </summary>
        /// <param name="p_objAddBGAArr">新增的血气分析</param>
        /// <param name="p_objModifyBGAArr">修改的血气分析</param>
        /// <param name="p_strDeleteBGASeqIdArr">删除的血气分析序号</param>
        /// <param name="p_blnIsRefresh">是否刷新</param>
        public void m_mthSetBloodGasAnalysis(
            clsVO_BloodGasAnalysis[] p_objAddBGAArr,
            clsVO_BloodGasAnalysis[] p_objModifyBGAArr,
            string[] p_strDeleteBGASeqIdArr,
            bool p_blnIsRefresh)
        {
            // The add, modify and delete sets travel together with the refresh flag in one call,
            // so the caller can pass empty or null sets for the kinds it does not change, as the
            // drawer permits.
            this._picDrawer.m_mthSetBloodGasAnalysis(p_objAddBGAArr, p_objModifyBGAArr, p_strDeleteBGASeqIdArr, p_blnIsRefresh);
        }


        /// <summary>
        /// 添加扩展监测
        /// </summary>
        /// <param name="p_objAddEMAArr">新增的扩展监测信息</param>
        /// <param name="p_objModifyEMAArr">修改的扩展监测信息</param>
        /// <param name="p_strDeleteEMASeqIdArr">删除的扩展监测序号</param>
        /// <param name="p_blnIsRefresh">是否刷新</param>
        public void m_mthSetExtendMonitorAnalysis(
            clsVO_ExtendMonitorAnalysis[] p_objAddEMAArr,
            clsVO_ExtendMonitorAnalysis[] p_objModifyEMAArr,
            string[] p_strDeleteEMASeqIdArr,
            bool p_blnIsRefresh)
        {
            // Follows the same add, modify and delete pattern as the blood-gas call, for extended
            // monitoring data.
            this._picDrawer.m_mthSetExtendMonitorAnalysis(p_objAddEMAArr, p_objModifyEMAArr, p_strDeleteEMASeqIdArr, p_blnIsRefresh);
        }

        /// <summary>
        /// 增加一条自主和辅助通气记录
        /// </summary>
        /// <param name="objAerate">一条通气参数</param>
        /// <param name="blnRefresh">[true-增加数据，则立即刷新显示] [false-不立即刷新显示] </param>
        public long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate, bool blnRefresh)
        {
            // With blnRefresh false, the caller can add many rows before a single redraw. The
            // one-argument overload below leaves that choice to the drawer.
            return _picDrawer.m_lngAddAerateItem(objAerate, blnRefresh);
        }


        /// <summary>
        /// 清除全部自主通气数据
        /// </summary>
        public long m_lngClearAllAerateItem(bool blnRefresh)
        {
            // Returns the drawer's long result; the flag controls whether the view redraws
            // immediately.
            return _picDrawer.m_lngClearAllAerateItem(blnRefresh);
        }


        /// <summary>
        /// 增加一条自主和辅助通气记录
        /// </summary>
        /// <param name="objAerate">一条通气参数</param>
        public long m_lngAddAerateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Overload without a refresh flag; the drawer decides whether to redraw.
            return _picDrawer.m_lngAddAerateItem(objAerate);
        }

        /// <summary>
        /// 设置已保存的通气参数
        /// </summary>
        public long m_lngSetAreateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Marks an aeration row as already saved. The drawer's long result comes back
            // unchanged.
            return _picDrawer.m_lngSetAreateItem(objAerate);

        }


        /// <summary>
        /// 删除一条通气数据
        /// </summary>
        public long m_lngDelAerateItem(clsAnaCollectionAerateParam objAerate)
        {
            // Deletion of a single aeration row, returning the drawer's result code.
            return _picDrawer.m_lngDelAerateItem(objAerate);
        }


        /// <summary>
        /// 增加一条尿量记录
        /// </summary>
        /// <param name="objUrine">一条尿量数据</param>
        /// <param name="blnRefresh">[true-增加数据，则立即刷新显示] [false-不立即刷新显示] </param>
        public long m_lngAddUrineItem(clsCollectionUrineItem objUrine, bool blnRefresh)
        {
            // Same refresh choice as the aeration overload, but for urine rows.
            return _picDrawer.m_lngAddUrineItem(objUrine, blnRefresh);
        }


        /// <summary>
        /// 清除全部尿量数据
        /// </summary>
        public long m_lngClearAllItem(bool blnRefresh)
        {
            // Clears urine data only, in contrast with m_lngClearAllAerateItem for aeration rows.
            return _picDrawer.m_lngClearAllItem(blnRefresh);
        }


        /// <summary>
        /// 增加一条尿量记录
        /// </summary>
        /// <param name="objUrine">一条尿量数据</param>
        public long m_lngAddUrineItem(clsCollectionUrineItem objUrine)
        {
            // Overload without a refresh flag; the drawer decides whether to redraw.
            return _picDrawer.m_lngAddUrineItem(objUrine);
        }

        /// <summary>
        /// 设置已保存的尿量数据
        /// </summary>
        public long m_lngSetUrineItem(clsCollectionUrineItem objUrine)
        {
            // Marks a urine row as already saved and returns the drawer's result.
            return _picDrawer.m_lngSetUrineItem(objUrine);

        }


        /// <summary>
        /// 删除一条尿量数据
        /// </summary>
        public long m_lngDelUrineItem(clsCollectionUrineItem objUrine)
        {
            // Deletion of a single urine row, returning the drawer's result code.
            return _picDrawer.m_lngDelUrineItem(objUrine);
        }

        /// <summary>
        /// 持续性药信息
        /// </summary>
        public ArrayList m_arlGetCoutinuesDrug()
        {
            // Returns an untyped ArrayList. m_lstGetContinuous below returns a typed list from a
            // separate drawer call.
            return _picDrawer.m_arlGetCoutinuesDrug();
        }

        /// <summary>
        /// 获取尿量累计
        /// </summary>
        public decimal m_dmlGetUrineAmount()
        {
            // The urine total is calculated by the drawer, separately from the stored
            // M_dmlUrineOut.
            return _picDrawer.m_dmlGetUrineAmount();
        }


        /// <summary>
        /// 获取出血量累计
        /// </summary>
        public decimal m_dmlGetBloodAmount()
        {
            // The blood total is calculated by the drawer, separately from the stored
            // m_dmlBloodOut.
            return _picDrawer.m_dmlGetBloodAmount();
        }

        /// <summary>
        /// 获取入量
        /// </summary>
        public decimal m_dmlGetLiquidAmount()
        {
            // The intake total is calculated by the drawer.
            return  _picDrawer.m_dmlGetLiquidAmount();
        }

        /// <summary>
        /// 手术状态
        /// </summary>
        public string m_strGetBodyState()
        {
            // The body-state text is produced by the drawer.
            return _picDrawer.m_strGetBodyState();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 是否开始
        /// </summary>
        public bool m_BlnIsStart
        {
            // The start flag is forwarded in both directions; setting it here triggers nothing in
            // this control.
            get { return this._picDrawer.m_BlnIsStart; }
            set { this._picDrawer.m_BlnIsStart = value; }
        }

        /// <summary>
        /// 麻醉是否已经结束
        /// </summary>
        public bool m_BlnCollectionIsEnd
        {
            get
            {
                // The end flag lives in the drawer.
                return this._picDrawer.m_BlnCollectionIsEnd;
            }
            set
            {
                // Setting the end flag does not set m_DtmCollectionEndDate; the two are written
                // separately.
                this._picDrawer.m_BlnCollectionIsEnd = value;
            }
        }


        /// <summary>
        /// 麻醉结束时间
        /// </summary>
        public DateTime m_DtmCollectionEndDate
        {
            // The end time is forwarded as it is, with no check against the start time.
            get { return this._picDrawer.m_DtmCollectionEndDate; }
            set { this._picDrawer.m_DtmCollectionEndDate = value; }
        }
        #endregion

        #region EnableUpdate

        public void EnableUpdate(bool blnCanUpdate)
        {
            // Passes the update switch to the drawer, which decides what updating is suppressed
            // while it is off.
            _picDrawer.EnableUpdate(blnCanUpdate);
        }
        #endregion

        
        #region 总结

        /// <summary>
        /// 获取单次用药信息
        /// </summary>
        public string m_strGetSummary_SingleDrug()
        {
            // This and the other summary methods below return text built entirely by the drawer.
            return _picDrawer.m_strGetSummary_SingleDrug();
        }


        /// <summary>
        /// 获取连续用药信息
        /// </summary>
        public string m_strGetSummary_ContinueDrug()
        {
            return _picDrawer.m_strGetSummary_ContinueDrug();
        }


        /// <summary>
        /// 获取出入量信息
        /// </summary>
        public string m_strGetSummary_LiquidDrug()
        {
            return _picDrawer.m_strGetSummary_LiquidDrug();
        }


        /// <summary>
        /// 麻醉事件
        /// </summary>
        public string m_strGetSummary_AnaEvents()
        {
            return _picDrawer.m_strGetSummary_AnaEvents();
        }
        #endregion

        public void m_mthAddPrinter(clsSubContentPrinter p_objPrinter)
        {
            // The sub-content printer is registered with the drawer.
            _picDrawer.m_mthAddPrinter(p_objPrinter);
        }

        /// <summary>
        /// 初始化打印数据

        /// </summary>
        public void m_mthInitPrintData(clsRecordPrintParam p_objPrintParam, Point ptOrigin)
        {
            // Passes the whole print parameter object and the origin. m_mthToPaint below unpacks
            // fields instead.
            _picDrawer.m_mthInitPrintData(p_objPrintParam, ptOrigin);
        }


        /// <summary>
        /// 执行打印


        /// </summary>
        public void m_mthToPaint(clsRecordPrintParam p_objPrintParam, Graphics g, Point ptOrigin, int intPageIndex, int p_intContentAreaHeight)
        {
            // Hours, interval and grid size are read from p_objPrintParam, so a null parameter
            // object throws NullReferenceException here before the drawer is reached. The Graphics
            // object is passed first, followed by the origin and the three fields. The page index
            // and content height are passed unchanged.
            _picDrawer.m_mthToPaint(g, ptOrigin, p_objPrintParam.IntShowHours, p_objPrintParam.IntInterval, p_objPrintParam.IntGridSize, intPageIndex,p_intContentAreaHeight);
        }

        public bool m_BlnIsInit
        {
            // The init flag is forwarded in both directions.
            get { return _picDrawer.m_BlnIsInit; }
            set { _picDrawer.m_BlnIsInit = value; }
        }
  

        public List<clsAnaCollectionAerateParam> m_lstGetAerateParam()
        {
            // The aeration list comes from the drawer; this and the getters below build nothing
            // locally.
            return  _picDrawer.m_lstGetAerateParam();
        }

        public List<clsCollectionUrineItem> m_lstGetUrine()
        {
            return _picDrawer.m_lstGetUrine();
        }

        public List<clsAnaEventInfo> m_lstGetEvent()
        {
           return  _picDrawer.m_lstGetEvent();
        }

        public List<clsAnaSingleDrugInfo> m_lstGetSingle()
        {
            return _picDrawer.m_lstGetSingle();
        }


        public List<clsAnaContinueDrugInfo> m_lstGetContinuous()
        {
            return _picDrawer.m_lstGetContinuous();
        }


        public List<clsAnaSupplyLiquidInfo> m_lstGetLiquid()
        {
            return _picDrawer.m_lstGetLiquid();
        }

        public List<clsAna_CollectionEqpParamValue> m_lstGetLifeParam()
        {
            // Monitor parameter values come back as the drawer supplies them.
            return _picDrawer.m_lstGetLifeParam();
        }


        public List<string> DisplayedParamID
        {
            get { 
            // The displayed parameter ID list is passed through in both directions; the setter
            // hands over the caller's list reference.
            return _picDrawer.DisplayedParamID ;}
            set { _picDrawer.DisplayedParamID = value; }
        }

        public void m_mthUseMouseClick()
        {
            // Turns mouse click handling on in the drawer; m_mthStopMouseClick is its counterpart.
            _picDrawer.m_mthUseMouseClick();
        }

        public void m_mthStopMouseClick()
        {
            // Turns mouse click handling off in the drawer.
            _picDrawer.m_mthStopMouseClick();
        }

        #region 设计器生成的方法

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not on the finaliser
            // path.
            if (disposing)
            {
                // components is null if InitializeComponent never ran, so the check avoids a
                // NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Control.Dispose also disposes child controls, including the drawer added to
            // Controls, so the drawer needs no separate release here.
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ctlAnaesthesiaRecord
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Name = "ctlAnaesthesiaRecord";
            this.Size = new System.Drawing.Size(448, 280);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region 构造方法
        /// <summary>
        /// The order matters: designer setup first, then the drawer. Every forwarding member needs
        /// _picDrawer, which exists only after both steps.
        /// </summary>
        public ctlAnaesthesiaRecord()
        {
            //
            // 必须的设计器支持
            //
            InitializeComponent();
            // Runs after InitializeComponent, so the drawer is added to a control that already has
            // AutoScroll on and is sized 448 by 280.
            m_mthAddDrawer();
        }
        #endregion

        private void m_mthAddDrawer()
        {

            // The version is read from the global hjalriria id once, at construction. Changing that
            // setting afterwards does not swap the drawer of a control that already exists; only
            // controls created later pick up the new version.
            EnmAnaRecordVersion objEnmVersion = clsPublic.s_strGetAnaRecordVersion(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only Version_2015 gets the 2015 drawer. Every other value returned for the hjalriria
            // falls back to the old drawer, so an unrecognised version never leaves _picDrawer
            // unset.
            if (objEnmVersion == EnmAnaRecordVersion.Version_2015)
            {
                // The 2015 drawer.
                _picDrawer = new ctlAnaRecordDrawer_Ver2015();
            }
            else
            {
                // The old drawer, used for every version other than Version_2015.
                _picDrawer = new ctlAnaRecordDrawer_VerOld();
            }

            ((System.ComponentModel.ISupportInitialize)(_picDrawer)).BeginInit();
            // The drawer starts at the origin with the same 448 by 280 size the designer gives
            // this control. If the drawer later grows beyond the client area, AutoScroll shows
            // scroll bars instead of clipping it.
            _picDrawer.Location = new System.Drawing.Point(0, 0);
            _picDrawer.Name = "m_picRecord";
            _picDrawer.Size = new System.Drawing.Size(448, 280);
            _picDrawer.TabIndex = 0;
            // With TabStop false, tabbing does not move focus onto the drawer.
            _picDrawer.TabStop = false;
            ((System.ComponentModel.ISupportInitialize)(_picDrawer)).EndInit();

            // Adding the drawer to Controls shows it, and it is disposed together with this
            // control.
            this.Controls.Add(_picDrawer);

            // Gives the drawer a reference back to this control, a route by which it can reach the
            // internal event helpers above.
            this._picDrawer.AnaRecord = this;
        }
    }
}
