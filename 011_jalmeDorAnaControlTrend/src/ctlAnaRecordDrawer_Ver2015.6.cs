/*
 * Draws and edits an anaesthesia record control in Windows Forms, keeping separate lists of
 * events, continuous drugs, single drugs, fluid/transfusion items and bypass items. New items go
 * through m_mthAddAnaItem. It first calls m_mthSetDisplayProperty to compute each item's minute
 * offset, grid column and free row against the items already listed, then hands the item to the
 * per-kind add method. The height properties and the add methods recompute the control's pixel
 * size and repaint. Mouse handlers keep a selection rectangle from the press point, and either
 * report drags or hovers to m_mthHandleMouseEvent.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 气氛式麻醉记录单控件
    /// </summary>
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// Builds a multi-line tooltip: a header that depends on the item's runtime type, the item
        /// name, the time to the second, then a speed, concentration or quantity line. The drug
        /// details come from m_objTag when it is set; otherwise they are parsed from the item's
        /// strDescXML. The tooltip is attached to the control itself, replacing any earlier text.
        /// </summary>
        private void m_mthShowAnaItemToolTip(int p_intIndex, clsAnaPublicInfo p_objInfo)
        {
            //处理工具提示

            jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objTemp = null;

            // When m_objTag is set it must be a clsAnaDrugsItemXML, because the direct cast throws
            // InvalidCastException for any other type.
            if (p_objInfo.m_objTag != null)
            {
                objTemp = (jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML)p_objInfo.m_objTag;
            }
            // Fallback header for a type matched by none of the branches below: the zero-based
            // index shown one-based, so index 0 gives "1".
            string strKey = System.Convert.ToInt32(p_intIndex + 1).ToString();
            if (p_objInfo is clsAnaEventInfo)
            {
                strKey = "麻醉事件" + System.Convert.ToInt32(p_intIndex + 1).ToString();
                // An event with a null or empty ID is shown under a fixed pending-event name
                // instead of m_strName.
                if (p_objInfo.m_strID == null || p_objInfo.m_strID == "")
                {
                    strKey = strKey + "\r\n项目名称：" + "待定事件";
                }
                else
                {
                    strKey = strKey + "\r\n项目名称：" + p_objInfo.m_strName;
                }
            }
            else if (p_objInfo is clsAnaContinueDrugInfo)
            {
                if (objTemp == null)
                {
                    objTemp = new jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML(((clsAnaContinueDrugInfo)p_objInfo).strDescXML);
                }
                strKey = c_strContinueDrugSignDesc + System.Convert.ToInt32(p_intIndex + 1).ToString();
                strKey = strKey + "\r\n项目名称：" + objTemp.strItemName;
            }
            else if (p_objInfo is clsAnaSupplyLiquidInfo)
            {
                if (objTemp == null)
                {
                    objTemp = new jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML(((clsAnaSupplyLiquidInfo)p_objInfo).strDescXML);
                }
                // Unlike the single-drug check further down, this ID is not trimmed, so an ID made
                // only of spaces counts as set here. A pending item gets a fixed header with no
                // index.
                if (p_objInfo.m_strID == null || p_objInfo.m_strID == "")
                {
                    strKey = "补液输血： " + "待定补液输血";
                }
                else
                {
                    // Passes the one-based index and a marker character to
                    // m_strGetDisplayIndexString, and prefixes the result with the supply-liquid
                    // sign text.
                    strKey = c_strSupplyLiquidSignDesc + m_strGetDisplayIndexString(p_intIndex + 1, "㈠");
                }
                strKey = strKey + "\r\n项目名称：" + objTemp.strItemName;
            }
            else if (p_objInfo is clsAnaSingleDrugInfo)
            {
                if (objTemp == null)
                {
                    objTemp = new jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)p_objInfo).strDescXML);
                }
                if (p_objInfo.m_strID == null || p_objInfo.m_strID.Trim() == "")
                {
                    strKey = "单次用药： " + "待定用药";
                }
                else
                {
                    strKey = c_strSingleDrugSignDesc + m_strGetDisplayIndexString(p_intIndex + 1, "⑴");
                }
                strKey = strKey + "\r\n项目名称：" + objTemp.strItemName;
            }
            // Every kind gets the operate time formatted with seconds, e.g. 08:05:30, after its
            // name line.
            strKey = strKey + "\r\n时　　间：" + p_objInfo.m_DtmOperateTime.ToString("HH:mm:ss");
            if (p_objInfo is clsAnaContinueDrugInfo)
            {
                // The first branch has already filled objTemp for continuous drugs, so this parse
                // only matters if that earlier step changes.
                if (objTemp == null)
                {
                    objTemp = new jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML(((clsAnaContinueDrugInfo)p_objInfo).strDescXML);
                }
                // The flag is compared after trimming. "3" shows m_dmlGetChroma(0) as a
                // concentration; any other value shows dmlDosage with its unit as a speed.
                if (objTemp.strFlag.Trim() == "3")
                {
                    strKey = strKey + "\r\n浓        度：" + objTemp.m_dmlGetChroma(0).ToString();
                }
                else
                {
                    strKey = strKey + "\r\n速        度：" + objTemp.dmlDosage.ToString() + objTemp.strDosageUnitName;

                }
            }
            else if (p_objInfo is clsAnaSupplyLiquidInfo)
            {
                // The quantity and unit are read from the supply-liquid object itself, not from
                // the parsed drug XML.
                strKey = strKey + "\r\n用        量：" + ((clsAnaSupplyLiquidInfo)p_objInfo).fltQuantity.ToString() + ((clsAnaSupplyLiquidInfo)p_objInfo).strUnit;
            }
            else if (p_objInfo is clsAnaSingleDrugInfo)
            {
                if (objTemp == null)
                {
                    objTemp = new jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)p_objInfo).strDescXML);
                }
                strKey = strKey + "\r\n用        量：" + objTemp.dmlDosage.ToString() + objTemp.strDosageUnitName;
            }
            this.m_ttpTextInfo.SetToolTip(this, strKey);


        }

        /// <summary>
        /// A single click is reported as Click and a double click as DoubleClick. Any other click
        /// count, such as a triple click, is dropped.
        /// </summary>
        private void m_mthMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks == 1)
            {
                this.m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.Click);
            }
            else if (e.Clicks == 2)
            {
                this.m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.DoubleClick);
            }
            else
            {
                return;
            }
        }

        private void m_mthMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            this.m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.MoveOn);
        }

        /// <summary>
        /// Every press resets the selection: it clears the collected drug list, sets the drag flag
        /// and puts both the down point and the current point at the press location, so the
        /// selection rectangle starts at zero size. Then it dispatches the click and stores the
        /// location in p.
        /// </summary>
        private void m_picRecord_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //清空已经被圈定包含的药品项目的数组，用于事件拖动
            this.m_arlDrugMoveOverParams.Clear();
            //存放当前事件是用于事件拖动还是多个事件框选
            this.m_intDragMoveOverFlag = 1;
            ////鼠标左键的起始坐标
            this.m_pntDownPoint = new System.Drawing.Point(e.X, e.Y);
            //鼠标的当前坐标
            this.m_pntCurrentPoint = new System.Drawing.Point(e.X, e.Y);
            this.m_mthMouseDown(e);
            this.p = e.Location;
        }

        /// <summary>
        /// Normalises the selection to a top-left base point plus a size, whatever the drag
        /// direction. Example: down (50,40) and current (20,70) give base (20,40), end (50,70) and
        /// size 30×30. The current point used here is the one from the previous move, because
        /// m_mthDragMoveOver updates it only afterwards.
        /// </summary>
        private void m_picRecord_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            //记录当前圈定范围的基准点，该点应为坐上所在的点
            this.m_pntDrugMoveOverBasePoint.X = this.m_pntDownPoint.X;
            this.m_pntDrugMoveOverBasePoint.Y = this.m_pntDownPoint.Y;
            if (this.m_pntCurrentPoint.X < this.m_pntDownPoint.X)
            {
                this.m_pntDrugMoveOverBasePoint.X = this.m_pntCurrentPoint.X;
            }
            if (this.m_pntCurrentPoint.Y < this.m_pntDownPoint.Y)
            {
                this.m_pntDrugMoveOverBasePoint.Y = this.m_pntCurrentPoint.Y;
            }
            //记录当前圈定范围的的结束点，该点应为右下角所在的点
            this.m_pntDrugMoveOverEndPoint.X = this.m_pntDrugMoveOverBasePoint.X + System.Math.Abs(this.m_pntCurrentPoint.X - this.m_pntDownPoint.X);
            this.m_pntDrugMoveOverEndPoint.Y = this.m_pntDrugMoveOverBasePoint.Y + System.Math.Abs(this.m_pntCurrentPoint.Y - this.m_pntDownPoint.Y);
            //计算圈定范围的矩形区域大小（尺寸）
            this.m_sizDrugMoveOverRetangleArea = new System.Drawing.Size(System.Math.Abs(this.m_pntCurrentPoint.X - this.m_pntDownPoint.X), System.Math.Abs(this.m_pntCurrentPoint.Y - this.m_pntDownPoint.Y));
            // In this file the flag is only ever set, to 1, on mouse down. A positive flag routes
            // moves to the drag path; zero or less routes them to the plain hover handling.
            if (this.m_intDragMoveOverFlag > 0)
            {
                this.m_mthDragMoveOver(e);
            }
            else
            {
                this.m_mthMouseMove(e);
            }
        }

        /// <summary>
        /// Records the new current point, reports the drag to the shared handler, then invalidates
        /// so the selection is repainted.
        /// </summary>
        private void m_mthDragMoveOver(System.Windows.Forms.MouseEventArgs e)
        {
            this.m_pntCurrentPoint = new System.Drawing.Point(e.X, e.Y);
            this.m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.DragMoveOver);
            this.Invalidate();
        }



        /// <summary>
        /// Removes every tooltip once the pointer leaves, so stale item text is not shown when it
        /// comes back.
        /// </summary>
        private void m_picRecord_MouseLeave(object sender, System.EventArgs e)
        {
            this.m_ttpTextInfo.RemoveAll();
        }

        /// <summary>
        /// F1 shows a fixed message box; every other key is ignored.
        /// </summary>
        private void ctlAnaesthesiaRecord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                System.Windows.Forms.MessageBox.Show("hello");
            }
        }

        /// <summary>
        /// 将画该控件的数据以数组的形式传递给此控件
        /// </summary>
        /// <returns></returns>
        public override ArrayList m_mthGetPrintContent()
        {
            // Creates a new list on each call, holding five entries in a fixed order: events,
            // continuous drugs, single drugs, supply liquids, then _m_hasParams. The collections
            // are added by reference, so later changes to them show through.
            arlPrintContent = new ArrayList();
            arlPrintContent.Add(this.m_arlEvents);
            arlPrintContent.Add(this.m_arlContinueDrugs);
            arlPrintContent.Add(this.m_arlSingleDrug);
            arlPrintContent.Add(this.m_arlSupplyLiquid);
            arlPrintContent.Add(_m_hasParams);
            return arlPrintContent;

        }


        /// <summary>
        /// 麻醉事件区域的高度
        /// </summary>
        [Description("获取和设置麻醉事件区域的高度")]
        public override int m_IntAnaEventHeight
        {
            get { return this.m_intAnaEventHeight; }
            // A value of zero or less is ignored. Otherwise the setter recomputes the total height
            // and a width of description width plus grid count times grid width. Pixels per minute
            // become grid width over the interval in minutes, e.g. 15 px per cell with a 3-minute
            // interval gives 5 px/min. The control is then resized with the width offset and
            // repainted.
            set
            {
                if (value > 0)
                {
                    this.m_intAnaEventHeight = value;
                    this.m_intHeight = this.m_intGetIntHeight();
                    this.m_intWidth = this.m_intDescWidth + this.m_intGridCount * this.m_intGridSize_X;
                    this.m_fltGridSizePerMinute = (float)this.m_intGridSize_X / (float)(int)this.m_enmInterval;
                    this.Height = this.m_intHeight;
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 当前行显示满的时候获得该属性，目的为了保证至少可以显示4行药剂
        /// </summary>
        public override int m_IntAllContinueDrugsHeight
        {
            // Reserves room for at least four rows. With 2 drugs at 20 px each it still returns 4
            // × 20 = 80.
            get
            {
                int count = this.m_arlContinueDrugs.Count;
                if (count < 4)
                {
                    count = 4;
                }
                return (count * this.m_intEachContinueDrugHeight);
            }
        }

        /// <summary>
        /// 药品标记区域的高度
        /// </summary>
        public override int m_IntTotalDrugsAreaHeight
        {
            get
            {
                return this.m_intTotalDrugsAreaHeight;
            }
            // Only stores the value; unlike the other height setters it does not recompute the
            // size or repaint.
            set
            {
                this.m_intTotalDrugsAreaHeight = value;
            }
        }
        /// <summary>
        /// 单次用药药剂的高度
        /// </summary>
        [Description("获取和设置单次用药标记区域的高度")]
        public override int m_IntSingleDrugHeight
        {
            get { return this.m_intSingleDrugHeight; }
            // Same rule as the event-height setter: values of zero or less are ignored, and a
            // valid value resizes and repaints the whole control.
            set
            {
                if (value > 0)
                {
                    this.m_intSingleDrugHeight = value;
                    this.m_intHeight = this.m_intGetIntHeight();
                    this.m_intWidth = this.m_intDescWidth + this.m_intGridCount * this.m_intGridSize_X;
                    this.m_fltGridSizePerMinute = (float)this.m_intGridSize_X / (float)(int)this.m_enmInterval;
                    this.Height = this.m_intHeight;
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 补液输血区域的高度
        /// </summary>
        [Description("获取和设置补液输血标记区域的高度")]
        public override int m_IntSupplyLiquidHeight
        {
            get { return this.m_intSupplyLiquidHeight; }
            // Follows the same resize-and-repaint rule as the other band-height setters, ignoring
            // values of zero or less.
            set
            {
                if (value > 0)
                {
                    this.m_intSupplyLiquidHeight = value;
                    this.m_intHeight = this.m_intGetIntHeight();
                    this.m_intWidth = this.m_intDescWidth + this.m_intGridCount * this.m_intGridSize_X;
                    this.m_fltGridSizePerMinute = (float)this.m_intGridSize_X / (float)(int)this.m_enmInterval;
                    this.Height = this.m_intHeight;
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 体外循环区域的高度
        /// </summary>
        [Description("获取和设置体外循环区域的高度")]
        public override int m_IntRecycleOutBodyHeight
        {
            // Reading overwrites the backing field: it becomes C_INT_WIDTH_OFFSET when any bypass
            // item exists and 0 otherwise. A value stored through the setter therefore does not
            // survive the next read.
            get
            {
                if (this.m_arlRecycleOutBody.Count > 0)
                {
                    this.m_intRecycleOutBodyHeight = C_INT_WIDTH_OFFSET;
                }
                else
                {
                    this.m_intRecycleOutBodyHeight = 0;
                }

                return this.m_intRecycleOutBodyHeight;
            }
            set
            {
                if (value > 0)
                {
                    this.m_intRecycleOutBodyHeight = value;
                    this.m_intHeight = this.m_intGetIntHeight();
                    this.m_intWidth = this.m_intDescWidth + this.m_intGridCount * this.m_intGridSize_X;
                    this.m_fltGridSizePerMinute = (float)this.m_intGridSize_X / (float)(int)this.m_enmInterval;
                    this.Height = this.m_intHeight;
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 药痂性质（诱导药）
        /// </summary>
        public override string P_strInducement
        {
            // Write-only. The list is always cleared, and the raw, untrimmed value is added back
            // only if it holds non-blank text, so an empty or whitespace value just clears it.
            set
            {
                this.m_arlInducement.Clear();
                string strTemp = value;
                if (strTemp.Trim().Length > 0)
                {
                    this.m_arlInducement.Add(value);
                }
            }
        }

        /// <summary>
        /// The setter keeps the previous limit for zero or negative values and triggers no resize.
        /// </summary>
        [Description("控键最大支持记录小时数")]
        public override int m_IntMaxTotalSupportHours
        {
            get
            {
                return this.m_intMaxTotalSupportHours;
            }
            set
            {
                if (value > 0)
                {
                    this.m_intMaxTotalSupportHours = value;
                }
            }
        }

        /// <summary>
        /// 添加一个项目信息
        /// </summary>
        public override void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo)
        {
            // Dispatch uses the simple name of the runtime type. A subclass with a different name
            // falls to the default branch and is silently not added.
            string enumType = p_objInfo.GetType().Name;
            enmOperationAnaItem enmItemType;
            switch (enumType)
            {

                case "clsAnaEventInfo":
                    enmItemType = enmOperationAnaItem.AnaEvent;
                    break;
                case "clsAnaSingleDrugInfo":
                    enmItemType = enmOperationAnaItem.SingleDrug;
                    break;
                case "clsAnaContinueDrugInfo":
                    enmItemType = enmOperationAnaItem.ContinueDrugs;
                    break;
                case "clsAnaSupplyLiquidInfo":
                    enmItemType = enmOperationAnaItem.SupplyLiquid;
                    break;
                case "clsRecycleOutBodyInfo":
                    enmItemType = enmOperationAnaItem.RecycleOutBody;
                    break;
                default:
                    return;
            }
            // Layout is computed before the item joins its list, so the free-row search compares
            // it only against items that are already there.
            this.m_mthSetDisplayProperty(p_objInfo, enmItemType);
            switch (enmItemType)
            {
                case enmOperationAnaItem.AnaEvent:
                    this.m_mthAddAnaEvent((clsAnaEventInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.SingleDrug:
                    this.m_mthAddSingleDrug((clsAnaSingleDrugInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.ContinueDrugs:
                    this.m_mthAddContinueDrug((clsAnaContinueDrugInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.SupplyLiquid:
                    this.m_mthAddSupplyLiquid((clsAnaSupplyLiquidInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.RecycleOutBody:
                    // The bypass time is determined before the item is added; the order of these
                    // two calls is kept as written.
                    this.m_mthDeterminRecycleTime((clsRecycleOutBodyInfo)p_objInfo);
                    this.m_mthAddRecycleOutBody((clsRecycleOutBodyInfo)p_objInfo);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 修改体外循环的时间
        /// </summary>
        /// <param name="p_objRecycle"></param>
        /// <param name="p_dtmChangedTime"></param>
        public override void m_mthModifyRecycleEvent(clsRecycleOutBodyInfo p_objRecycle, DateTime p_dtmChangedTime)
        {
            // ArrayList.IndexOf matches by Equals. An item that is not in the list leaves
            // everything unchanged and nothing is repainted.
            int rowIndex = this.m_arlRecycleOutBody.IndexOf(p_objRecycle);
            if (rowIndex < 0)
            {
                return;
            }
            // The start is cut to whole minutes but the new time is not, and the cast truncates.
            // Start 08:00:45 and new 08:30:20 give 30.33, so 30 minutes. With
            // m_IntSpaceBetweenStartHour 15 and a 3-minute interval the column is (30+15)/3 = 15.
            // Both the list entry and the passed object are updated.
            TimeSpan ts = p_dtmChangedTime - DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"));//这里去掉毫秒是为了后续计算的方便
            int intMinutes = (int)ts.TotalMinutes;
            ((clsAnaPublicInfo)((clsRecycleOutBodyInfo)this.m_arlRecycleOutBody[rowIndex])).m_DtmOperateTime = p_dtmChangedTime;
            ((clsAnaPublicInfo)((clsRecycleOutBodyInfo)this.m_arlRecycleOutBody[rowIndex])).m_IntWidthCellCount = (intMinutes + this.m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
            ((clsAnaPublicInfo)((clsRecycleOutBodyInfo)this.m_arlRecycleOutBody[rowIndex])).m_IntMinutes = intMinutes;
            (p_objRecycle).m_DtmOperateTime = p_dtmChangedTime;
            (p_objRecycle).m_IntWidthCellCount = (intMinutes + this.m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
            (p_objRecycle).m_IntMinutes = intMinutes;
            // Re-sorts with the items' own comparison so the list order follows the changed time.
            this.m_arlRecycleOutBody.Sort();
            this.Invalidate();
        }

        /// <summary>
        /// 修改一个麻醉事件
        /// </summary>
        /// <param name="p_objOldInfo"></param>
        /// <param name="p_arlNewInfo"></param>
        public override void m_mthModifyAnaEvent(clsAnaEventInfo p_objOldInfo, System.Collections.ArrayList p_arlNewInfo)
        {
            // p_arlNewInfo[0] must be a DateTime and [1] a clsImage. Convert.ToDateTime would also
            // accept a parsable string, but the direct unboxing cast further down needs a boxed
            // DateTime. The old entry takes the new image, ID, name and time, and then every event
            // is laid out again.
            System.Collections.ArrayList arlTemp;
            int rowIndex = this.m_arlEvents.IndexOf(p_objOldInfo);
            if (rowIndex < 0)
            {
                return;
            }
            // Both times are cut to whole minutes before subtracting. A new time of 09:07:50
            // against a start of 08:00:30 gives 67 minutes.
            TimeSpan ts = DateTime.Parse(Convert.ToDateTime(p_arlNewInfo[0]).ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"));//这里去掉毫秒是为了后续计算的方便
            int intMinutes = (int)ts.TotalMinutes;
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_strID = ((clsImage)p_arlNewInfo[1]).strImageID;
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_clrPrintColor = p_objOldInfo.m_clrPrintColor;
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_strName = ((clsImage)p_arlNewInfo[1]).strImageDesc;
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_DtmOperateTime = Convert.ToDateTime(p_arlNewInfo[0]);
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_imgEventSymbol = ((clsImage)p_arlNewInfo[1]).imgImage;
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_imgEventSymbolSmall = ((clsImage)p_arlNewInfo[1]).imgImage_S;
            ((clsAnaEventInfo)this.m_arlEvents[rowIndex]).m_IntMinutes = intMinutes;
            ((clsAnaEventInfo)p_objOldInfo).m_strID = ((clsImage)p_arlNewInfo[1]).strImageID;
            ((clsAnaEventInfo)p_objOldInfo).m_DtmOperateTime = (System.DateTime)p_arlNewInfo[0];
            p_objOldInfo.m_imgEventSymbol = ((clsImage)p_arlNewInfo[1]).imgImage;
            ((clsAnaEventInfo)p_objOldInfo).m_strName = ((clsImage)p_arlNewInfo[1]).strImageDesc;
            this.m_arlEvents.Sort();
            // Rebuilds the layout. A sorted copy is taken and the list emptied, then each event is
            // re-added through m_mthAddAnaItem, so rows and columns are recomputed in time order.
            // The band height can also grow.
            arlTemp = (ArrayList)this.m_arlEvents.Clone();
            this.m_arlEvents.Clear();
            for (int i = 0; i < arlTemp.Count; i++)
            {
                this.m_mthAddAnaItem((clsAnaEventInfo)arlTemp[i]);
            }
            // The list is replaced by a copy of the sorted snapshot. It holds the same objects, so
            // the recomputed layout values stay on them.
            this.m_arlEvents = (ArrayList)arlTemp.Clone();
            arlTemp.Clear();
            this.m_mthGetEventLine();
        }


        /// <summary>
        /// 设置麻醉项目显示到记录单上的属性
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <param name="p_enmItem"></param>
        public override void m_mthSetDisplayProperty(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem)
        {
            // Picks the list for the item kind; an unknown kind returns at once, before any hours
            // or layout fields are touched.
            System.Collections.ArrayList array = null;

            switch (p_enmItem)
            {
                case enmOperationAnaItem.AnaEvent:
                    array = this.m_arlEvents;
                    break;
                case enmOperationAnaItem.SingleDrug:
                    array = this.m_arlSingleDrug;
                    break;
                case enmOperationAnaItem.ContinueDrugs:
                    array = this.m_arlContinueDrugs;
                    break;
                case enmOperationAnaItem.SupplyLiquid:
                    array = this.m_arlSupplyLiquid;
                    break;
                case enmOperationAnaItem.RecycleOutBody:
                    array = this.m_arlRecycleOutBody;
                    break;
                default:
                    return;
            }

            DateTime dtmOperateTime = p_objInfo.m_DtmOperateTime;
            // Extends the control's hour range first, so an item past the current end still gets a
            // place on the grid.
            this.m_mthChangeTotalContainHours(dtmOperateTime);
            TimeSpan ts = DateTime.Parse(p_objInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"));//这里去掉毫秒是为了后续计算的方便

            p_objInfo.m_IntMinutes = (int)ts.TotalMinutes;
            if (p_enmItem == enmOperationAnaItem.ContinueDrugs)
            {
                // Continuous drugs use the hour offset and the real interval for their column,
                // always 2 description cells and row 0, with no free-row search.
                p_objInfo.m_IntWidthCellCount = (p_objInfo.m_IntMinutes + this.m_IntSpaceBetweenStartHour) / (int)this.m_enmInterval;//处理到上一个小时，因为在画到微分上的时候，右上角的大小问题
                p_objInfo.m_IntDescCellCount = 2;
                p_objInfo.m_IntHeightCellCount = 0;
                return;
            }

            if (p_enmItem == enmOperationAnaItem.AnaEvent)
            {
                // Events use a fixed 3-minute column whatever the interval, so 67 minutes gives
                // column 22. Description cells are the event image size divided by the grid width,
                // using integer division.
                p_objInfo.m_IntWidthCellCount = (int)(p_objInfo.m_IntMinutes / 3);//处理到上一个小时，因为在画到微分上的时候，右上角的大小问题
                p_objInfo.m_IntDescCellCount = m_intAnaEventImageGridSize / m_intGridSize_X;
                p_objInfo.m_IntHeightCellCount = this.m_mthGetHeight(p_objInfo, p_enmItem);
                return;
            }
            p_objInfo.m_IntWidthCellCount = (int)(p_objInfo.m_IntMinutes / 3);//处理到上一个小时，因为在画到微分上的时候，右上角的大小问题
            // Description cells equal the digit count of the next ordinal: with 9 items listed,
            // "10" has 2 digits, so 2 cells.
            p_objInfo.m_IntDescCellCount = Convert.ToInt32((array.Count + 1)).ToString().Length;
            p_objInfo.m_IntHeightCellCount = this.m_mthGetHeight(p_objInfo, p_enmItem);
        }


        /// <summary>
        /// 获取指定项目应该被显示到哪一行
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <param name="p_enmItem"></param>
        /// <returns></returns>
        private int m_mthGetHeight(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem)
        {
            System.Collections.ArrayList arlTemp = null;
            int intTempTotalHeight = 0;
            int intTempEachHeight = 0;

            switch (p_enmItem)
            {
                case enmOperationAnaItem.AnaEvent:
                    return this.m_intGetEventOffsetCellCount((clsAnaEventInfo)p_objInfo);
                case enmOperationAnaItem.SingleDrug:
                    arlTemp = this.m_arlSingleDrug;
                    intTempTotalHeight = this.m_intSingleDrugHeight;
                    intTempEachHeight = (int)(intTempTotalHeight / this.m_intGridSize_Y);
                    break;
                case enmOperationAnaItem.ContinueDrugs:
                    arlTemp = this.m_arlContinueDrugs;
                    intTempTotalHeight = this.m_intEachContinueDrugHeight;
                    intTempEachHeight = (int)(intTempTotalHeight / this.m_intGridSize_Y);
                    break;
                case enmOperationAnaItem.SupplyLiquid:
                    arlTemp = this.m_arlSupplyLiquid;
                    intTempTotalHeight = this.m_intSupplyLiquidHeight;
                    intTempEachHeight = (int)(intTempTotalHeight / this.m_intGridSize_Y);
                    break;
                default:
                    break;
            }
            int[] arlHeight = new int[intTempEachHeight];
            for (int j = 0; j < intTempEachHeight; j++)
            {
                foreach (clsAnaPublicInfo p_objTemp in arlTemp)
                {
                    if (arlHeight[j] != 0)
                    {
                        break;
                    }
                    if (p_objTemp.m_IntHeightCellCount == j)
                    {
                        if (p_objTemp.m_IntWidthCellCount == p_objInfo.m_IntWidthCellCount)
                        {
                            arlHeight[j] = 1;
                            break;
                        }
                        else if (p_objInfo.m_DtmOperateTime - p_objTemp.m_DtmOperateTime < new TimeSpan(0, (int)this.m_enmInterval, 0))
                        {
                            arlHeight[j] = 1;
                            break;
                        }
                    }
                }
            }
            // When every row is taken, the loop ends with i equal to the row count, so the item is
            // placed one row past the band.
            int i = 0;
            for (i = 0; i < intTempEachHeight; i++)
            {
                if (arlHeight[i] == 0)
                {
                    return i;
                }
            }
            return i;
        }

        /// <summary>
        /// 改变控键能容纳的小时数
        /// </summary>
        /// <param name="p_dtmOperateTime"></param>
        private void m_mthChangeTotalContainHours(DateTime p_dtmOperateTime)
        {
            // Grows the hour range only when the time lies beyond grid start plus the current
            // total hours. The new count is measured from the grid start cut to the whole hour.
            if (p_dtmOperateTime > m_dtmGridStart.AddHours(this.m_IntTotalHours))
            {
                this.m_IntTotalHours = this.m_intCalcDiffHours(Convert.ToDateTime(m_dtmGridStart.ToString("yyyy-MM-dd HH:00:00")), p_dtmOperateTime);
                this.m_mthCheckDateTime(p_dtmOperateTime);
            }
        }

        /// <summary>
        /// 添加一个麻醉事件
        /// </summary>
        /// <param name="p_objInfo"></param>
        public override void m_mthAddAnaEvent(clsAnaEventInfo p_objInfo)
        {
            // When the assigned row's top reaches the band height, the band grows by one image
            // step, e.g. row 3 × 20 px = 60 ≥ 60 gives 80. That setter already resizes and
            // repaints. Only one step is added, however far the row lies beyond.
            if ((p_objInfo.m_IntHeightCellCount * this.m_intAnaEventImageGridSize) >= this.m_IntAnaEventHeight)
            {
                this.m_IntAnaEventHeight = this.m_IntAnaEventHeight + this.m_intAnaEventImageGridSize;
            }
            this.m_intHeight = this.m_intGetIntHeight();
            this.m_arlEvents.Add(p_objInfo);
            // The list is re-sorted on every add, and the control is resized and repainted so the
            // new event appears at once.
            this.m_arlEvents.Sort();
            this.Height = this.m_intHeight;
            this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
            this.Invalidate();
        }
    }
}
