/*
 * Places anaesthesia-record items on a time grid, lays out the control's bands and handles mouse
 * and tooltip input for the drawing area. Items enter through m_mthAddAnaItem, which maps the
 * item's runtime type name to an enmOperationAnaItem value. m_mthSetDisplayProperty then computes
 * minutes from the record start, a column cell, a description width and a free row from
 * m_mthGetHeight. Only after that is the item stored in its per-kind ArrayList. Mouse down records
 * the drag origin and raises the drag flag, and mouse move rebuilds a normalized selection
 * rectangle and sends either a drag or a hover event to m_mthHandleMouseEvent. The height setters
 * each recompute total height, width and the grid-per-minute ratio, then resize and repaint; the
 * per-kind lists are shared state read by layout, tooltips and printing.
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
    /// 术记录绘制区域类
    /// </summary>
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        #region Method

        #region 鼠标处理

        /// <summary>
        /// 根据给定的信息显示标注
        /// </summary>
        /// <param name="p_intIndex">给定的项目信息</param>
        /// <param name="p_objInfo">给定的项目信息</param>
        private void m_mthShowAnaItemToolTip(int p_intIndex, clsAnaPublicInfo p_objInfo)
        {
            // The descriptor comes from the item's tag when one is set, since that tag is cast
            // straight to clsAnaDrugsItemXML; otherwise each drug branch parses it lazily from the
            // item's description XML.
            clsAnaDrugsItemXML objDrugDesc = null;

            if (p_objInfo.m_objTag != null)
            {
                objDrugDesc = (clsAnaDrugsItemXML)p_objInfo.m_objTag;
            }

            // The default tip is the 1-based index, e.g. index 0 gives "1"; it survives only when
            // the item is none of the four kinds tested below.
            string strTip = Convert.ToInt32(p_intIndex + 1).ToString();

            if (p_objInfo is clsAnaEventInfo)
            {//如果是麻醉事件
                strTip = "麻醉事件" + Convert.ToInt32(p_intIndex + 1).ToString();

                // A null or empty ID marks a pending event, shown with a placeholder name instead
                // of m_strName.
                if (p_objInfo.m_strID == null || p_objInfo.m_strID == "")
                {
                    strTip = strTip + "\r\n项目名称：" + "待定事件";
                }
                else
                {//如果是非待定项目
                    strTip = strTip + "\r\n项目名称：" + p_objInfo.m_strName;
                }
            }
            else if (p_objInfo is clsAnaContinueDrugInfo)
            {//如果是持续用药项目
                if ((object)objDrugDesc == null)
                {
                    // A continuous drug without a tag gets its descriptor parsed from strDescXML,
                    // so the item name below is never read from a null descriptor.
                    objDrugDesc = new clsAnaDrugsItemXML(((clsAnaContinueDrugInfo)p_objInfo).strDescXML);
                }

                strTip = c_strContinueDrugSignDesc + Convert.ToInt32(p_intIndex + 1).ToString();

                strTip = strTip + "\r\n项目名称：" + objDrugDesc.strItemName;
            }
            else if (p_objInfo is clsAnaSupplyLiquidInfo)
            {//如果是补液输血项目
                if (p_objInfo.m_strID == null || p_objInfo.m_strID == "")
                {
                    strTip = "补液输血： " + "待定补液输血";
                }
                else
                {
                    // Fluid and blood items pass the 1-based index to m_strGetDisplayIndexString
                    // with "㈠" as the second argument, while events use plain digits.
                    strTip = c_strSupplyLiquidSignDesc + m_strGetDisplayIndexString(p_intIndex + 1, "㈠");
                }

                strTip = strTip + "\r\n项目名称：" + p_objInfo.m_strName;
            }
            else if (p_objInfo is clsAnaSingleDrugInfo)
            {//如果是单次用药项目
                if ((object)objDrugDesc == null)
                {
                    objDrugDesc = new clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)p_objInfo).strDescXML);
                }

                // Here the ID is trimmed, so an ID of only spaces also counts as a pending drug;
                // the event and fluid checks accept only null or empty.
                if (p_objInfo.m_strID == null || p_objInfo.m_strID.ToString().Trim() == "")
                {
                    strTip = "单次用药： " + "待定用药";
                }
                else
                {
                    strTip = c_strSingleDrugSignDesc + m_strGetDisplayIndexString(p_intIndex + 1, "⑴");
                }

                strTip = strTip + "\r\n项目名称：" + objDrugDesc.strItemName;
            }

            // Every tip gets the operate time down to the second, even though grid placement uses
            // whole minutes.
            strTip = strTip + "\r\n时　　间：" + p_objInfo.m_DtmOperateTime.ToString("HH:mm:ss");

            if (p_objInfo is clsAnaContinueDrugInfo)
            {//如果是持续用药项目

                if ((object)objDrugDesc == null)
                {
                    objDrugDesc = new clsAnaDrugsItemXML(((clsAnaContinueDrugInfo)p_objInfo).strDescXML);
                }

                // A trimmed flag of "3" selects a concentration line from m_dmlGetChroma(0); any
                // other flag shows the dosage value with its unit as a rate.
                if (objDrugDesc.strFlag.Trim() == "3")//如果是三组分
                {
                    strTip = strTip + "\r\n浓        度：" +
                        objDrugDesc.m_dmlGetChroma(0).ToString();
                }
                else
                {
                    strTip = strTip + "\r\n速        度：" +
                        objDrugDesc.dmlDosage.ToString() +
                        objDrugDesc.strDosageUnitName;
                }
            }
            else if (p_objInfo is clsAnaSupplyLiquidInfo)
            {//如果是补液输血项目
                strTip = strTip + "\r\n用        量：" +
                    ((clsAnaSupplyLiquidInfo)p_objInfo).fltQuantity.ToString() +
                    ((clsAnaSupplyLiquidInfo)p_objInfo).strUnit;
            }
            else if (p_objInfo is clsAnaSingleDrugInfo)
            {//如果是单次用药项目

                if ((object)objDrugDesc == null)
                {
                    objDrugDesc = new clsAnaDrugsItemXML(((clsAnaSingleDrugInfo)p_objInfo).strDescXML);
                }

                strTip = strTip + "\r\n用        量：" +
                    objDrugDesc.dmlDosage.ToString() +
                    objDrugDesc.strDosageUnitName;
            }

            // The tip is attached to the whole control, so each call replaces the previous text;
            // m_picRecord_MouseLeave removes it again.
            m_ttpTextInfo.SetToolTip(this, strTip);
        }

        #region Mouse Processer

        /// <summary>
        /// 鼠标按下事件处理.
        /// </summary>
        /// <param name="e">表示鼠标按下的事件</param>
        private void m_mthMouseDown(MouseEventArgs e)
        {
            // One click maps to Click and two to DoubleClick; higher click counts raise no event.
            if (e.Clicks == 1)
            {
                m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.Click);
            }
            else if (e.Clicks == 2)
            {
                m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.DoubleClick);
            }
        }

        /// <summary>
        /// 鼠标移动事件处理.
        /// </summary>
        /// <param name="e">表示鼠标事件</param>
        private void m_mthMouseMove(MouseEventArgs e)
        {
            // Hover is forwarded as MoveOn; the move handler reaches this only while the drag flag
            // is not positive.
            m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.MoveOn);
        } 
        #endregion

        /// <summary>
        /// 麻醉记录单的绘制面板的鼠标按下事件,这里有对选择象素点的处理,如果选择象素点均落在某药品的区域内,可认为该
        /// 药品被选中为用药批量.
        /// </summary>
        private void m_picRecord_MouseDown(object sender, MouseEventArgs e)
        {
            #region 象素点的选择处理
            // Each press starts a new selection, so the drugs covered by the previous drag are
            // forgotten.
            this.m_arlDrugMoveOverParams.Clear();

            // While this flag is positive, m_picRecord_MouseMove treats every move as a drag and
            // skips hover handling.
            this.m_intDragMoveOverFlag = 1;

            // Down and current points both start at the press position, so the selection rectangle
            // has zero size until the first drag move.
            m_pntDownPoint = new Point(e.X, e.Y);
            m_pntCurrentPoint = new Point(e.X, e.Y);
            #endregion

            #region 鼠标处理

            m_mthMouseDown(e);
            #endregion

                p = (e.Location);
        }

        /// <summary>
        /// 记录单的绘制面板的鼠标事件.
        /// </summary>
        private void m_picRecord_MouseMove(object sender, MouseEventArgs e)
        {
            #region 象素点选择处理区

            // The rectangle is normalized to its top-left corner: down (100,50) with current
            // (60,80) gives base (60,50), size (40,30) and end (100,80). It uses the current point
            // stored by the previous move, because m_mthDragMoveOver updates it only afterwards.
            m_pntDrugMoveOverBasePoint.X = m_pntDownPoint.X;
            m_pntDrugMoveOverBasePoint.Y = m_pntDownPoint.Y;
            if (m_pntCurrentPoint.X < m_pntDownPoint.X)
            {
                m_pntDrugMoveOverBasePoint.X = m_pntCurrentPoint.X;
            }
            if (m_pntCurrentPoint.Y < m_pntDownPoint.Y)
            {
                m_pntDrugMoveOverBasePoint.Y = m_pntCurrentPoint.Y;
            }

            m_pntDrugMoveOverEndPoint.X = m_pntDrugMoveOverBasePoint.X + Math.Abs(m_pntCurrentPoint.X - m_pntDownPoint.X);
            m_pntDrugMoveOverEndPoint.Y = m_pntDrugMoveOverBasePoint.Y + Math.Abs(m_pntCurrentPoint.Y - m_pntDownPoint.Y);

            m_sizDrugMoveOverRetangleArea.Width = Math.Abs(m_pntCurrentPoint.X - m_pntDownPoint.X);
            m_sizDrugMoveOverRetangleArea.Height = Math.Abs(m_pntCurrentPoint.Y - m_pntDownPoint.Y);

            #endregion

            #region 鼠标相关事件处理区
            //如果是拖拽移动.那么响应拖拽事件
            if (m_intDragMoveOverFlag > 0)
            {
                // The return keeps a drag from also producing a MoveOn hover event.
                m_mthDragMoveOver(e);
                return;
            }
            m_mthMouseMove(e);
            #endregion
        }

        /// <summary>
        /// 麻醉记录单的绘制面板上处理拖拽事件.
        /// </summary>
        /// <param name="e"></param>
        private void m_mthDragMoveOver(MouseEventArgs e)
        {
            // The current point is stored before the hit handling, so the next move event builds
            // its rectangle from this position.
            m_pntCurrentPoint = new Point(e.X, e.Y);

            //显示选区域
            m_mthHandleMouseEvent(e.X, e.Y, enmMouseEventType.DragMoveOver);

            // Repainting the whole control lets the updated selection area be drawn.
            this.Invalidate();
        }

        private void m_picRecord_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the drawing area removes all tooltip text set by m_mthShowAnaItemToolTip.
            m_ttpTextInfo.RemoveAll();
        }
        #endregion
        private void ctlAnaesthesiaRecord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                MessageBox.Show("hello");
            }
            
        }


        #endregion

        /// <summary>
        /// 获取打印原始数据
        /// </summary>
        /// <returns>打印原始数据</returns>
        public override ArrayList m_mthGetPrintContent()
        {
            // A new list is built on each call. It holds references to the live lists in a fixed
            // order: events, continuous drugs, single drugs, fluids, then the parameter table, and
            // readers depend on positions 0 to 4.
            arlPrintContent = new ArrayList();
            arlPrintContent.Add(m_arlEvents);
            arlPrintContent.Add(m_arlContinueDrugs);
            arlPrintContent.Add(m_arlSingleDrug);
            arlPrintContent.Add(m_arlSupplyLiquid);
            arlPrintContent.Add(_m_hasParams);

            return arlPrintContent;
        }

        #region Property

        //本类在外界访问的属性

        /// <summary>
        /// 获取和设置麻醉事件区域的高度
        /// </summary>
        [Description("获取和设置麻醉事件区域的高度")]
        public override int m_IntAnaEventHeight
        {
            get
            {
                return m_intAnaEventHeight;
            }
            set
            {
                // Zero or negative values are ignored, leaving layout and size unchanged.
                if (value > 0)
                {
                    m_intAnaEventHeight = value;

                    //设置总高度
                    this.m_intHeight = m_intGetIntHeight();

                    // Width is the description column plus the grid columns, e.g. 100 + 48 × 10 =
                    // 580 pixels; the control then gets C_INT_WIDTH_OFFSET added on top.
                    this.m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize;

                    //计算高度与分钟的比值
                    m_fltGridSizePerMinute = (float)m_intGridSize / (int)m_enmInterval;

                    //设置本控件的高度
                    this.Height = m_intHeight;

                    //设置本控件的宽度
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;

                    //重绘
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取连续用药区域的高度
        /// </summary>
        public override int m_IntAllContinueDrugsHeight
        {
            get 
            {
                // At least three rows are always reserved: with a row height of 20, two drugs
                // still give 60 and five drugs give 100.
                if (this.m_arlContinueDrugs.Count <= 3)
                {
                    return this.m_intEachContinueDrugHeight * 3;
                }

                return this.m_arlContinueDrugs.Count * this.m_intEachContinueDrugHeight;
            }
        }

        /// <summary>
        /// 获取和设置总的用药区域的高度
        /// </summary>
        public override int m_IntTotalDrugsAreaHeight
        {
            get
            {
                return this.m_intTotalDrugsAreaHeight;
            }
            set
            {
                // Unlike the other height setters, this one has no range check, no resize and no
                // repaint.
                this.m_intTotalDrugsAreaHeight = value;
            }
        }

        /// <summary>
        /// 获取和设置单次用药标记区域的高度
        /// </summary>
        [Description("获取和设置单次用药标记区域的高度")]
        public override int m_IntSingleDrugHeight
        {
            get
            {
                return m_intSingleDrugHeight;
            }
            set
            {
                if (value > 0)
                {
                    // As with the event-height setter, the new height only takes effect on screen
                    // through the recomputed total height, resize and Invalidate that follow.
                    m_intSingleDrugHeight = value;

                    //设置总高度
                    this.m_intHeight = m_intGetIntHeight();

                    this.m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize;

                    //计算高度与分钟的比值
                    m_fltGridSizePerMinute = (float)m_intGridSize / (int)m_enmInterval;

                    //设置本控件的高度
                    this.Height = m_intHeight;

                    //设置本控件的宽度
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;

                    //重绘
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取和设置补液输血标记区域的高度
        /// </summary>
        [Description("获取和设置补液输血标记区域的高度")]
        public override int m_IntSupplyLiquidHeight
        {
            get
            {
                return m_intSupplyLiquidHeight;
            }
            set
            {
                if (value > 0)
                {
                    // Positive values only; the same recompute, resize and repaint sequence as the
                    // other band setters follows.
                    m_intSupplyLiquidHeight = value;

                    //设置总高度
                    this.m_intHeight = m_intGetIntHeight();

                    this.m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize; ;

                    //计算高度与分钟的比值
                    m_fltGridSizePerMinute = (float)m_intGridSize / (int)m_enmInterval;

                    //设置本控件的高度
                    this.Height = m_intHeight;

                    //设置本控件的宽度
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;

                    //重绘
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取和设置体外循环区域的高度
        /// </summary>
        [Description("获取和设置体外循环区域的高度")]
        public override int m_IntRecycleOutBodyHeight
        {
            get
            {
                // The getter overwrites the stored field on every read, so the height depends only
                // on whether the list has items; a value given to the setter does not last past
                // the next read.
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
                    // The stored value feeds m_intGetIntHeight right away, before any later getter
                    // read replaces it.
                    m_intRecycleOutBodyHeight = value;

                    //设置总高度
                    this.m_intHeight = m_intGetIntHeight();

                    this.m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize;

                    //计算高度与分钟的比值
                    m_fltGridSizePerMinute = (float)m_intGridSize / (int)m_enmInterval;

                    //设置本控件的高度
                    this.Height = m_intHeight;

                    //设置本控件的宽度
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;

                    //重绘
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 诱导方式
        /// </summary>
        public override string P_strInducement
        {
            set
            {
                // Clearing first means the list holds at most one inducement; an empty or
                // whitespace-only value leaves it empty, and a null value throws at Trim.
                m_arlInducement.Clear();

                string strValue = value;

                if (strValue.Trim().Length != 0)
                {
                    m_arlInducement.Add(strValue);
                }
            }
        }

        #endregion

        #region 新版本存储数据区函数

        /// <summary>
        /// 添加表示麻醉项目的标识对象
        /// </summary>
        /// <param name="p_objInfo"></param>
        public override void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo)
        {
            // Dispatch uses the exact runtime class name without namespace, so a subclass of a
            // listed type hits the default branch and the item is dropped without error.
            string strSignName = p_objInfo.GetType().Name;

            // This initial value is always overwritten, because every non-returning case assigns
            // the sign.
            enmOperationAnaItem p_enmSign = enmOperationAnaItem.AnaEvent;

            switch (strSignName)
            {
                case "clsAnaEventInfo":
                    p_enmSign = enmOperationAnaItem.AnaEvent;
                    break;
                case "clsAnaSingleDrugInfo":
                    p_enmSign = enmOperationAnaItem.SingleDrug;
                    break;
                case "clsAnaContinueDrugInfo":
                    p_enmSign = enmOperationAnaItem.ContinueDrug;
                    break;
                case "clsAnaSupplyLiquidInfo":
                    p_enmSign = enmOperationAnaItem.SupplyLiquid;
                    break;
                case "clsRecycleOutBodyInfo":
                    p_enmSign = enmOperationAnaItem.RecycleOutBody;
                    break;
                default:
                    return;
            }

            //设置显示的一些基本属性
            m_mthSetDisplayProperty(p_objInfo, p_enmSign);

            switch (p_enmSign)
            {
                case enmOperationAnaItem.AnaEvent:
                        m_mthAddAnaEvent((clsAnaEventInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.SingleDrug:
                        m_mthAddSingleDrug((clsAnaSingleDrugInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.ContinueDrug:
                        m_mthAddContinueDrug((clsAnaContinueDrugInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.SupplyLiquid:
                        m_mthAddSupplyLiquid((clsAnaSupplyLiquidInfo)p_objInfo);
                    break;
                case enmOperationAnaItem.RecycleOutBody:
                        // The recycle time is worked out before the item is stored, so the add
                        // sees the determined time.
                        m_mthDeterminRecycleTime((clsRecycleOutBodyInfo)p_objInfo);
                        m_mthAddRecycleOutBody((clsRecycleOutBodyInfo)p_objInfo);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置对象的显示属性
        /// </summary>
        /// <param name="p_objInfo">给定数据项对象</param>
        /// <param name="p_enmItem">给定的项目类型</param>
        public override void m_mthSetDisplayProperty(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem)
        {
            ArrayList arlTempItem = null;

            switch (p_enmItem)
            {
                case enmOperationAnaItem.AnaEvent:
                    arlTempItem = m_arlEvents;
                    break;
                case enmOperationAnaItem.SingleDrug:
                    arlTempItem = m_arlSingleDrug;
                    break;
                case enmOperationAnaItem.ContinueDrug:
                    arlTempItem = m_arlContinueDrugs;
                    break;
                case enmOperationAnaItem.SupplyLiquid:
                    arlTempItem = m_arlSupplyLiquid;
                    break;
                case enmOperationAnaItem.RecycleOutBody:
                    arlTempItem = m_arlRecycleOutBody;
                    break;
                default:
                    return;
            }

            //1.得到事件发生的时间
            DateTime dtmTempTime = p_objInfo.m_DtmOperateTime;

            //2.判断是否是添加大于最大界限的时间,如果大于最大界限的时间需要重新计算最大的支持时间
            m_mthChangeTotalContainHours(dtmTempTime);

            //3.计算出触发事件距离记录单开始的总的分钟数
            TimeSpan tmsDiff = (((DateTime.Parse(p_objInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm"))) -
                (DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm")))));

            // Both times are cut to whole minutes before subtracting: start 08:00:50 and operate
            // 08:17:10 give 17. Times before the start give a negative count.
            p_objInfo.m_IntMinutes = (int)tmsDiff.TotalMinutes;

            if (p_enmItem == enmOperationAnaItem.ContinueDrug)
            {//如果是持续用药
                // Continuous drugs are placed by interval: 17 minutes, a start-hour offset of 5
                // and an interval of 5 give (17 + 5) / 5 = 4. They always take two description
                // cells and row 0.
                p_objInfo.m_IntWidthCellCount = (p_objInfo.m_IntMinutes + this.m_IntSpaceBetweenStartHour) / (int)this.m_enmInterval;
                p_objInfo.m_IntDescCellCount = 2;
                p_objInfo.m_IntHeightCellCount = 0;
            }
            else if (p_enmItem == enmOperationAnaItem.AnaEvent)
            {//如果是麻醉事件
                // Event columns are three minutes wide, so 17 minutes gives cell 5; the
                // description width is the image size in grid cells, e.g. 30 / 10 = 3.
                p_objInfo.m_IntWidthCellCount = (p_objInfo.m_IntMinutes) / 3;

                p_objInfo.m_IntDescCellCount = this.m_intAnaEventImageGridSize / this.m_IntGridSize;

                p_objInfo.m_IntHeightCellCount = this.m_mthGetHeight(p_objInfo, p_enmItem);
            }
            else
            {
                // Single drugs and fluids use the same three-minute column as events.
                p_objInfo.m_IntWidthCellCount = (p_objInfo.m_IntMinutes) / 3;

                // The description width is the digit count of the next 1-based index: with 9 items
                // already stored, index 10 has two digits, giving 2.
                p_objInfo.m_IntDescCellCount = Convert.ToInt32(arlTempItem.Count + 1).ToString().Length;

                p_objInfo.m_IntHeightCellCount = this.m_mthGetHeight(p_objInfo, p_enmItem);
            }
        }

        /// <summary>
        /// 获取整个可用的高度使得使得绘制对象不会发生覆盖
        /// </summary>
        /// <param name="p_objInfo"></param>
        /// <returns></returns>
        private int m_mthGetHeight(clsAnaPublicInfo p_objInfo, enmOperationAnaItem p_enmItem)
        {
            ArrayList arlTempItem = null;

            int intHeight = 0; ;

            switch (p_enmItem)
            {
                case enmOperationAnaItem.AnaEvent:
                    //假如是麻醉事件那么直接返回偏移量
                    return this.m_intGetEventOffsetCellCount((clsAnaEventInfo)p_objInfo);
                case enmOperationAnaItem.SingleDrug:
                        arlTempItem = this.m_arlSingleDrug;
                        intHeight = this.m_intSingleDrugHeight / this.m_intGridSize;
                    break;
                case enmOperationAnaItem.ContinueDrug:
                        arlTempItem = this.m_arlContinueDrugs;
                        intHeight = this.m_intEachContinueDrugHeight / this.m_intGridSize;
                    break;
                case enmOperationAnaItem.SupplyLiquid:
                        arlTempItem = this.m_arlSupplyLiquid;
                        intHeight = this.m_intSupplyLiquidHeight / this.m_intGridSize;
                    break;
                default:
                    return 0;
            }

            // There is one slot per row of the band, found by integer division, e.g. 45 / 10 = 4
            // rows; a zero result means no slots and a return of 0.
            int[] arryBlockBuffer = new int[intHeight];

            // A row is marked taken when any stored item on it shares the new item's column or was
            // operated less than one interval before it. Items at or after the new time give a
            // negative difference and so also block the row.
            for (int i = 0; i < intHeight; i++)
            {
                foreach (clsAnaPublicInfo objInfo in arlTempItem)
                {
                    // Once a row is marked taken, the other items need not be checked for it.
                    if (arryBlockBuffer[i] != 0)
                    {
                        break;
                    }

                    // Only items already placed on row i are compared, using the row each item
                    // received when it was added.
                    if (objInfo.m_IntHeightCellCount == i)
                    {
                        //2.如果当前项目对象的描述信息的宽度与以前的项目不冲突,那么应该寻找宽度之外的第一个位置(求出可用的游标)
                        if (objInfo.m_IntWidthCellCount == p_objInfo.m_IntWidthCellCount ||
                        p_objInfo.m_DtmOperateTime - objInfo.m_DtmOperateTime < new TimeSpan(0, (int)m_enmInterval, 0))
                        {
                            arryBlockBuffer[i] = 1;
                            break;
                        }
                    }
                }
            }

            // The first free row is returned; when every row is taken the result equals the row
            // count, one past the last row.
            intHeight = 0;

            for (; intHeight < arryBlockBuffer.Length; intHeight++)
            {
                if (arryBlockBuffer[intHeight] == 0)
                {
                    return intHeight;
                }
            }

            return intHeight;
        }

        /// <summary>
        /// 控键最大支持记录小时数,用来控制界面上显示的时间坐标
        /// </summary>
        [Description("控键最大支持记录小时数")]
        public override int m_IntMaxTotalSupportHours
        {
            get
            {
                return m_intMaxTotalSupportHours;
            }
            set
            {
                // Non-positive values are ignored and the previous maximum is kept.
                if (value > 0)
                {
                    m_intMaxTotalSupportHours = value;
                }
            }
        }

        /// <summary>
        /// 修改记录单中的横坐标(让其支持以天数计算的记录时间)
        /// </summary>
        /// <param name="p_dtmOperateTime"></param>
        private void m_mthChangeTotalContainHours(DateTime p_dtmOperateTime)
        {
            // The time axis is extended only when the item falls after the grid start plus the
            // current total hours.
            if (p_dtmOperateTime > this.m_dtmGridStart.AddHours(this.m_IntTotalHours))
            {//如果事件时间大于最大界限的时间

                // The new total is taken from the grid start cut to the whole hour up to the
                // item's time, and m_mthCheckDateTime is then given the same time.
                this.m_IntTotalHours = (this.m_intCalcDiffHours(Convert.ToDateTime(
                        this.m_dtmGridStart.ToString("yyyy-MM-dd HH:00:00")), p_dtmOperateTime));

                this.m_mthCheckDateTime(p_dtmOperateTime);
            }
        }

        /// <summary>
        /// 添加麻醉事件的标识对象
        /// </summary>
        /// <param name="p_objInfo"></param>
        public override void m_mthAddAnaEvent(clsAnaEventInfo p_objInfo)
        {
            //如果该事件的高度超过了分配给毒品图片区域的高度那么就增加毒品区域的高度
            if (p_objInfo.m_IntHeightCellCount * m_intAnaEventImageGridSize >= m_IntAnaEventHeight)
            {
                // When the event's row reaches the band height, one image row is added, e.g. row 3
                // × 20 = 60 ≥ 60 grows the band to 80. The property setter also resizes and
                // repaints.
                m_IntAnaEventHeight += m_intAnaEventImageGridSize;
            }

            //重新设置整个绘图区域的高度
            this.m_intHeight = m_intGetIntHeight();

            // ArrayList.Sort uses each item's IComparable implementation, so events stay in that
            // order after every add.
            m_arlEvents.Add(p_objInfo);

            m_arlEvents.Sort();

            //设置本控件的总高度
            this.Height = this.m_intHeight;

            //设置本控件的总宽度
            this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;

            //重新绘制
            this.Invalidate();
        }

        /// <summary>
        /// 更改麻醉事件的图标
        /// </summary>
        /// <param name="p_objOldInfo">需要修改的麻醉事件对象</param>
        /// <param name="p_arlNewInfo">新的事件时间与图标信息</param>
        public override void m_mthModifyAnaEvent(clsAnaEventInfo p_objOldInfo, ArrayList p_arlNewInfo)
        {
            // The event is found with IndexOf, which uses Equals; if it is not found, nothing
            // changes.
            int intFindIndex = m_arlEvents.IndexOf(p_objOldInfo);

            if (intFindIndex < 0)
            {
                return;
            }

            //3.计算出触发事件距离记录单开始的总的分钟数
            TimeSpan tmsDiff = (((DateTime.Parse(Convert.ToDateTime(p_arlNewInfo[0]).ToString("yyyy-MM-dd HH:mm"))) -
                (DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm")))));

            // p_arlNewInfo must hold the new time at index 0 and a clsImage at index 1; the time
            // is cut to whole minutes before taking the offset from the start.
            int intMinutes = (int)tmsDiff.TotalMinutes;

            //4.更新隐藏对象中的标识对象
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_strID = ((clsImage)p_arlNewInfo[1]).strImageID;
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_clrPrintColor = ((clsAnaEventInfo)p_objOldInfo).m_clrPrintColor;
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_strName = ((clsImage)p_arlNewInfo[1]).strImageDesc;
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_DtmOperateTime = Convert.ToDateTime(p_arlNewInfo[0]);
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_imgEventSymbol = ((clsImage)p_arlNewInfo[1]).imgImage;
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_imgEventSymbolSmall = ((clsImage)p_arlNewInfo[1]).imgImage_S;
            ((clsAnaEventInfo)m_arlEvents[intFindIndex]).m_IntMinutes = intMinutes;

            //更新用作输入的参数对象.
            p_objOldInfo.m_strID = ((clsImage)p_arlNewInfo[1]).strImageID;
            // Here index 0 is unboxed directly, so it must be a boxed DateTime; the stored copy
            // above goes through Convert.ToDateTime instead.
            p_objOldInfo.m_DtmOperateTime = (DateTime)p_arlNewInfo[0];
            p_objOldInfo.m_imgEventSymbol = ((clsImage)p_arlNewInfo[1]).imgImage;
            p_objOldInfo.m_strName = ((clsImage)p_arlNewInfo[1]).strImageDesc;

            // Events are sorted by the new times before being re-added, so rows are recomputed in
            // time order, each against only the events added before it.
            m_arlEvents.Sort();

            // The clone is shallow, so re-adding through m_mthAddAnaItem updates the minutes,
            // cells and rows on the same event objects.
            ArrayList arlTemp = (ArrayList)m_arlEvents.Clone();
            //重新添加麻醉事件
            m_arlEvents.Clear();

            for (int i = 0; i < arlTemp.Count; i++)
            {
                this.m_mthAddAnaItem((clsAnaEventInfo)arlTemp[i]);
            }

            // The list is replaced by a clone of the sorted items, holding the same objects as the
            // re-added list.
            m_arlEvents = (ArrayList)arlTemp.Clone();

            // Clearing the temporary list does not affect m_arlEvents, which is a separate clone.
            arlTemp.Clear();

            //重新计算线的区间
            this.m_mthGetEventLine();
        }

        /// <summary>
        /// 修改体外循环区域的数据
        /// </summary>
        /// <param name="p_objRecycle"></param>
        /// <param name="p_dtmChangedTime"></param>
        public override void m_mthModifyRecycleEvent(clsRecycleOutBodyInfo p_objRecycle, DateTime p_dtmChangedTime)
        {
            // IndexOf uses Equals; an item not in the list is ignored.
            int intFindIndex = m_arlRecycleOutBody.IndexOf(p_objRecycle);

            if (intFindIndex < 0)
            {
                return;
            }

            //3.计算出触发事件距离记录单开始的总的分钟数
            TimeSpan tmsDiff = (p_dtmChangedTime -
                (DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"))));

            // Only the start is cut to the minute; the new time keeps its seconds and the cast
            // truncates, so start 08:00 and 08:17:40 give 17.
            int intMinutes = (int)tmsDiff.TotalMinutes;

            ((clsRecycleOutBodyInfo)this.m_arlRecycleOutBody[intFindIndex]).m_DtmOperateTime = p_dtmChangedTime;
            ((clsRecycleOutBodyInfo)this.m_arlRecycleOutBody[intFindIndex]).m_IntWidthCellCount = (intMinutes + this.m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
            ((clsRecycleOutBodyInfo)this.m_arlRecycleOutBody[intFindIndex]).m_IntMinutes = intMinutes;

            p_objRecycle.m_DtmOperateTime = p_dtmChangedTime;
            // The column uses the interval rule of continuous drugs, (minutes + start-hour offset)
            // / interval, e.g. (17 + 5) / 5 = 4.
            p_objRecycle.m_IntWidthCellCount = (intMinutes + this.m_IntSpaceBetweenStartHour) / (int)this.m_EnmInterval;
            p_objRecycle.m_IntMinutes = intMinutes;

            //重新排一下序
            m_arlRecycleOutBody.Sort();

            //重绘
            this.Invalidate();
        }
        #endregion
    }
}
