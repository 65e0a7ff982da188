/*
 * Paints continuous-drug lines and labels on a chart. It keeps parameter values placed by pixel
 * height and by minutes from the chart start, and keeps events placed in time columns. It also
 * works out the height of the event and drug rows, clears stored data, and turns mouse hits into
 * custom events through m_mthPerformTriggerEvent. Parameter definitions live in _m_hasParams,
 * keyed by the ID object, and events live in m_arlEvents. The value and event methods measure
 * positions against m_dtmStart, m_dtmGridStart and m_IntTotalHours. A parameter must be added
 * before values for its ID, because the value methods return silently when the ID is not found.
 * Each change to stored data ends with Invalidate, so the next paint shows it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        #region 属性/公共方法

        #region 绘图公共方法
        /// <summary>
        /// 画图公共方法
        /// </summary>
        /// <param name="p_intDrugIndex"></param>
        /// <param name="p_objInfoArr"></param>
        /// <param name="g"></param>
        private void m_mthPaintContinueDrug(int p_intDrugIndex, clsAnaContinueDrugInfo[] p_objInfoArr, System.Drawing.Graphics g)
        {
            // Each returned point carries a screen position, a flag (1, 0, -1 or -2 are tested
            // below) and the quantity text shown beside it.
            clsContinueDrugPaint[] llst_arrPoints = m_pntGetContinueDrugPointArr(p_intDrugIndex, p_objInfoArr);
            //处理画图时的顺序知道2010-5-31
            ArrayList p_arlInfo = new ArrayList();
            // Builds a list the same length as the input. When two neighbouring points both have
            // flag 1, the second is swapped for a flag-0 point at its own X but the previous
            // point's Y. The drawing loop then runs a horizontal segment to it. Example:
            // (10,50,f1),(40,60,f1) becomes (10,50,f1),(40,50,f0).
            for (int i = 0; i < llst_arrPoints.Length; i++)
            {
                //第一个点直接加入
                if (i == 0)
                {
                    p_arlInfo.Add(llst_arrPoints[i]);
                }
                else
                {
                    //处理连续的两个点为PrintPointFlag=1
                    if (llst_arrPoints[i - 1].m_IntPointFlag == 1 && llst_arrPoints[i].m_IntPointFlag == 1)
                    {
                        // The Y comes from the original previous point, not from any swapped
                        // point. So three flag-1 points A(10,50), B(40,60), C(70,80) become A,
                        // then (40,50,f0), then (70,60,f0).
                        clsContinueDrugPaint point = new clsContinueDrugPaint(llst_arrPoints[i].m_PntPoint.X, llst_arrPoints[i - 1].m_PntPoint.Y);
                        point.m_IntPointFlag = 0;
                        p_arlInfo.Add(point);
                    }
                    else
                    {
                        // Any point not forming a flag-1 pair is kept unchanged, including the
                        // first point, which was added above.
                        p_arlInfo.Add(llst_arrPoints[i]);
                    }
                }

            }

            // With a single point no segment is drawn, but the label loop below still labels it.
            if (llst_arrPoints.Length > 1)
            {
                //生成最终绘制用的Point数组
                clsContinueDrugPaint[] llst_arrPointsEx = (clsContinueDrugPaint[])p_arlInfo.ToArray(typeof(clsContinueDrugPaint));

                // Each segment starts at point i-1 and depends on its flag. From flag 0 a straight
                // line goes to the next point, whatever that point's flag. From flag 1 a line goes
                // only when the next flag is 0, or, for -1, horizontally to the next X. Points
                // with flag -1 or -2 start no segment.
                for (int i = 1; i < llst_arrPointsEx.Length; i++)
                {
                    if (llst_arrPointsEx[i - 1].m_IntPointFlag == 1)
                    {
                        if (llst_arrPointsEx[i].m_IntPointFlag == 0)
                        {
                            g.DrawLine(m_penContinueDrugLine, llst_arrPointsEx[i - 1].m_PntPoint,
                                       llst_arrPointsEx[i].m_PntPoint);
                        }
                        else if (llst_arrPointsEx[i].m_IntPointFlag == -1)
                        {
                            //线到终点然后停止
                            g.DrawLine(m_penContinueDrugLine, llst_arrPointsEx[i - 1].m_PntPoint,
                                       new PointF(llst_arrPointsEx[i].m_PntPoint.X, llst_arrPointsEx[i - 1].m_PntPoint.Y));
                        }
                        else if (llst_arrPointsEx[i].m_IntPointFlag == 1)
                        {
                            //先不做画线
                        }
                    }
                    else if (llst_arrPointsEx[i - 1].m_IntPointFlag == 0)
                    {
                        // After a flag-0 point the line goes to the next point whatever that
                        // point's flag is, so a chain of flag-0 points draws a joined polyline.
                        g.DrawLine(m_penContinueDrugLine, llst_arrPointsEx[i - 1].m_PntPoint,
                                   llst_arrPointsEx[i].m_PntPoint);
                    }
                }
            }

            // The loop leaves the tag of the last entry in p_objInfoArr, so that entry's dosage
            // unit name is used on every label below.
            clsAnaDrugsItemXML llst_strDrugUnit = null;
            for (int i = 0; i < p_objInfoArr.Length; i++)
            {
                llst_strDrugUnit = (clsAnaDrugsItemXML)p_objInfoArr[i].m_objTag;
            }

            for (int j = 0; j < llst_arrPoints.Length; j++)
            {
                m_bruSymbol = new SolidBrush(Color.Blue);
                String s = null;
                s = llst_arrPoints[j].strQuantity + " " + llst_strDrugUnit.strDosageUnitName;
                // Flag -2 shows only the quantity, in the small font 1 px right of the point. Flag
                // -1 gets no label. Every other flag shows quantity plus unit in the tiny font 2
                // px left. All labels sit 6 px above the point.
                if (llst_arrPoints[j].m_IntPointFlag == -2)
                {
                    s = llst_arrPoints[j].strQuantity;
                    g.DrawString(s, m_fntSmall, m_bruSymbol, llst_arrPoints[j].m_PntPoint.X + 1, llst_arrPoints[j].m_PntPoint.Y - 6);
                }
                else if (llst_arrPoints[j].m_IntPointFlag != -1)
                {
                    s = llst_arrPoints[j].strQuantity + " " + llst_strDrugUnit.strDosageUnitName;
                    g.DrawString(s, m_fntTiny, m_bruSymbol, llst_arrPoints[j].m_PntPoint.X - 2, llst_arrPoints[j].m_PntPoint.Y - 6);
                }
            }
        }
        #endregion

        /// <summary>
        /// 把患者参数类型添加到参数哈希表，存取方便以及显示区域
        /// </summary>
        /// <param name="p_objParamID">参数的标识</param>
        /// <param name="p_strShortDesc">参数的简短描述</param>
        /// <param name="p_fltMaxValue">参数内容最大内容</param>
        /// <param name="p_fltMinValue">参数内容最小内容</param>
        /// <param name="p_clrSymbolColor">参数描绘的颜色</param>
        /// <param name="p_strName_chs">参数的中文名称</param>
        /// <param name="p_strName_eng">参数的英文名称</param>
        /// <param name="p_imgBigSymbol">参数的对应大图片标识符</param>
        /// <param name="p_imgSmallSymbol">参数的对应小图片标识符</param>
        /// <param name="p_intParamType">参数类型 0表示真实 1表示虚假</param>
        public override void m_mthAddParams(object p_objParamID, string p_strShortDesc, float p_fltMaxValue, float p_fltMinValue, Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng
                                            , Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType)
        {
            // Passes top row 1 and bottom row m_intGridRowsCount, so the parameter's area spans
            // every grid row.
            m_mthAddParams(p_objParamID, p_fltMaxValue, p_fltMinValue, p_clrSymbolColor, p_strName_chs, p_strName_eng, p_strShortDesc, 1, m_intGridRowsCount, p_imgBigSymbol, p_imgSmallSymbol, p_intParamType);
        }

        /// <summary>
        /// 把患者参数类型添加到参数哈希表，存取方便以及显示区域
        /// </summary>
        /// <param name="p_objParamID">参数的标识</param>
        /// <param name="p_fltMaxValue">参数内容最大内容</param>
        /// <param name="p_fltMinValue">参数内容最小内容</param>
        /// <param name="p_clrSymbolColor">参数描绘的颜色</param>
        /// <param name="p_strName_chs">参数的中文名称</param>
        /// <param name="p_strName_eng">参数的英文名称</param>
        /// <param name="p_strShortDesc">参数的简短描述</param>
        /// <param name="p_intTopGrid">参数相应区域的起始行</param>
        /// <param name="p_intBottomGrid">参数相应区域的截至行</param>
        /// <param name="p_imgBigSymbol">参数的对应大图片标识符</param>
        /// <param name="p_imgSmallSymbol">参数的对应小图片标识符</param>
        /// <param name="p_intParamType">参数类型 0表示真实 1表示虚假</param>
        public override void m_mthAddParams(object p_objParamID, float p_fltMaxValue, float p_fltMinValue, Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng,
                                           string p_strShortDesc, int p_intTopGrid, int p_intBottomGrid, Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamType)
        {
            // The definition gets the value range, the colour, the names, the row range and both
            // images, together with the total row count.
            clsParamTypeInfo lobj_ParamInfo = new clsParamTypeInfo(p_fltMaxValue, p_fltMinValue, m_intGridRowsCount,
                p_clrSymbolColor, p_strName_chs, p_strName_eng, p_strShortDesc, p_intTopGrid, p_intBottomGrid, p_imgBigSymbol, p_imgSmallSymbol, p_intParamType);
            // The ID is kept as text on the definition. The collection key is still the ID object
            // itself, so value, update and delete calls must pass an equal key.
            lobj_ParamInfo.m_strParamID = p_objParamID.ToString();
            _m_hasParams.Add(p_objParamID, lobj_ParamInfo);
            // Queues a repaint so the new parameter shows on the next paint.
            Invalidate();
        }
        /// <summary>
        /// 显示和隐藏病人呼吸频率为0的参数界面
        /// </summary>
        public override bool m_blnFilterSPO2Param
        {
            get
            {
                // Plain pass-through to the backing field. Setting it does not repaint by itself.
                return _m_blnFilterSPO2Param;
            }
            set
            {
                _m_blnFilterSPO2Param = value;
            }
        }
        /// <summary>
        /// 在参数区域中的某个事件添加一个值
        /// </summary>
        /// <param name="p_objParamID">参数的标识</param>
        /// <param name="p_strShortDesc">参数的简短描述</param>
        /// <param name="p_fltValue">参数要添加的值</param>
        /// <param name="p_dtmParamTime">参数数据产生的时间</param>
        /// <param name="p_dtmOperateTime">参数数据操作的时间</param>
        /// <param name="p_blnLinePre">参数值是否同前一个数值曲线连接起来</param>
        /// <param name="p_intParamType">参数类型 0表示真实 1表示虚假</param>
        public override void m_mthAddParmaValue(object p_objParamID, string p_strShortDesc, float p_fltValue, DateTime p_dtmParamTime, DateTime p_dtmOperateTime, bool p_blnLinePre, int p_intParamType)
        {
            // The parameter must already be registered through m_mthAddParams. An unknown ID
            // yields no definition and the value is dropped.
            clsParamTypeInfo lobj_ParamInfo = (clsParamTypeInfo)_m_hasParams[p_objParamID];

            if (lobj_ParamInfo == null)
            {
                return;
            }
            //控件无法显示当前参数时间,退出
            if (p_dtmParamTime < m_dtmStart)
            {
                return;
            }

            m_mthCheckDateTime(p_dtmParamTime);
            // A value past the grid end widens the chart. m_IntTotalHours is recalculated from the
            // grid start, cut down to the whole hour, up to the value's time. Example: grid start
            // 08:25 with 4 hours ends at 12:25, so a value at 14:10 recalculates the hours from
            // 08:00 to 14:10.
            if (p_dtmParamTime > m_dtmGridStart.AddHours(m_IntTotalHours))
            {
                //ParamTime有错误
                m_IntTotalHours = m_intCalcDiffHours(Convert.ToDateTime(m_dtmGridStart.ToString("yyyy-MM-dd HH:00:00")), p_dtmParamTime);
            }

            //控件可以显示当前参数时间
            clsParamValueInfo lobj_Value = new clsParamValueInfo();
            // The raw value is kept because the update and delete methods find entries by exact
            // float equality with it.
            lobj_Value.m_fltValue = p_fltValue;//供消除参数用

            // Values at or beyond the limits are placed at the top or bottom of the
            // parameter's own area, the rows from m_intTopGrid onward.
            if (p_fltValue >= lobj_ParamInfo.m_fltMaxValue)
            {
                lobj_Value.m_fltValueHeight = (lobj_ParamInfo.m_intTopGrid - 1) * m_intGridSize_Y;
            }
            else if (p_fltValue <= lobj_ParamInfo.m_fltMinValue)
            {
                lobj_Value.m_fltValueHeight = ((lobj_ParamInfo.m_fltMaxValue - lobj_ParamInfo.m_fltMinValue) / lobj_ParamInfo.m_fltValuePerGrid + lobj_ParamInfo.m_intTopGrid - 1) * m_intGridSize_Y;
            }
            else
            {
                // Height in pixels from the top of the chart: rows below the parameter's top row,
                // times row height. Example: max 200, value per grid 20, top grid 1, row height
                // 10, value 120 gives ((200-120)/20 + 0)*10 = 40. A value of 200 or more gives 0.
                // With min 0, a value of 0 or less uses min in place of the value and gives 100.
                lobj_Value.m_fltValueHeight = ((lobj_ParamInfo.m_fltMaxValue - p_fltValue) / lobj_ParamInfo.m_fltValuePerGrid + lobj_ParamInfo.m_intTopGrid - 1) * m_intGridSize_Y;
            }
            TimeSpan lspan_ts = p_dtmParamTime.Subtract(m_dtmStart);
            // Minutes are exact and include seconds. Example: start 08:00:00 and value at 08:15:30
            // give 15.5.
            lobj_Value.m_intMinutes = (float)lspan_ts.TotalMinutes;
            lobj_Value.m_dtmOperateTime = p_dtmOperateTime;
            lobj_Value.m_dtmParamTime = p_dtmParamTime;
            lobj_Value.m_intParamType = p_intParamType;
            lobj_Value.m_blnLinePre = p_blnLinePre;
            lobj_Value.m_strShortDesc = p_strShortDesc;
            lobj_ParamInfo.m_arlValueInfo.Add(lobj_Value);
            // Sorting after every insert keeps the list ordered by parameter time, then operate
            // time, whatever order values arrive in.
            lobj_ParamInfo.m_arlValueInfo.Sort(Sort);
            Invalidate();

        }

        //实现有效数据显示点的排序
        private int Sort(clsParamValueInfo SortA, clsParamValueInfo SortB)
        {
            // Orders by parameter time first. Only equal parameter times fall back to operate
            // time, and entries equal on both compare as 0.
            if (SortA.m_dtmParamTime.CompareTo(SortB.m_dtmParamTime) != 0)
                return SortA.m_dtmParamTime.CompareTo(SortB.m_dtmParamTime);
            return SortA.m_dtmOperateTime.CompareTo(SortB.m_dtmOperateTime);
        }
        /// <summary>
        /// 在参数区域中的某个事件更新一个值
        /// </summary>
        /// <param name="p_objParamID">参数的标识</param>
        /// <param name="p_dtmOperateTime">参数值的操作时间</param>
        /// <param name="p_dtmNewOperateTime">参数值新的操作时间</param>
        /// <param name="p_dtmParamTime">参数值的记录时间</param>
        /// <param name="p_dtmNewParamTime">参数值新的记录时间</param>
        /// <param name="p_fltValue">参数原来的值</param>
        /// <param name="p_fltChangeValue">参数改变后的值</param>
        /// <param name="p_blnLinePre">参数值是否同前一个数值曲线连接起来</param>
        public override void m_mthUpdateParmaValue(object p_objParamID, DateTime p_dtmOperateTime, DateTime p_dtmNewOperateTime,
                                                   DateTime p_dtmParamTime, DateTime p_dtmNewParamTime, float p_fltValue, float p_fltChangeValue, bool p_blnLinePre)
        {
            clsParamTypeInfo lobj_ParamInfo = (clsParamTypeInfo)_m_hasParams[p_objParamID];
            if (lobj_ParamInfo == null)
            {
                return;
            }

            //控件无法显示当前参数时间退出
            if (p_dtmNewParamTime < m_dtmStart || p_dtmNewParamTime > m_dtmStart.AddHours(m_IntTotalHours))
            {
                return;
            }
            // Both times go through a "yyyy-MM-dd HH:mm" string, which drops seconds. Example:
            // start 08:00:40 and new time 08:15:10 give 15 whole minutes here, where the add
            // method would store 14.5.
            TimeSpan lspan_ts = DateTime.Parse(p_dtmNewParamTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));

            int lintMinutes = (int)lspan_ts.TotalMinutes;
            //控件可以显示当前参数时间
            for (int i = 0; i < lobj_ParamInfo.m_arlValueInfo.Count; i++)
            {
                clsParamValueInfo lobj_Value = (clsParamValueInfo)lobj_ParamInfo.m_arlValueInfo[i];
                // Matches on the old operate time and exact old value. Only the first match is
                // changed, and if none matches nothing changes and no repaint happens.
                if (lobj_Value.m_dtmOperateTime == p_dtmOperateTime && lobj_Value.m_fltValue == p_fltValue)
                {
                    lobj_Value.m_fltValue = p_fltChangeValue;
                    lobj_Value.m_blnLinePre = p_blnLinePre;
                    lobj_Value.m_intMinutes = lintMinutes;
                    lobj_Value.m_dtmOperateTime = p_dtmNewOperateTime;
                    lobj_Value.m_dtmParamTime = p_dtmNewParamTime;
                    // Height is recomputed from the new value with the same clamped formula the
                    // add method uses.
                    if (p_fltChangeValue >= lobj_ParamInfo.m_fltMaxValue)
                    {
                        lobj_Value.m_fltValueHeight = (lobj_ParamInfo.m_intTopGrid - 1) * m_intGridSize_Y;
                    }
                    else if (p_fltChangeValue <= lobj_ParamInfo.m_fltMinValue)
                    {
                        lobj_Value.m_fltValueHeight = ((lobj_ParamInfo.m_fltMaxValue - lobj_ParamInfo.m_fltMinValue) / lobj_ParamInfo.m_fltValuePerGrid + lobj_ParamInfo.m_intTopGrid - 1) * m_intGridSize_Y;
                    }
                    else
                    {
                        lobj_Value.m_fltValueHeight = ((lobj_ParamInfo.m_fltMaxValue - p_fltChangeValue) / lobj_ParamInfo.m_fltValuePerGrid + lobj_ParamInfo.m_intTopGrid - 1) * m_intGridSize_Y;
                    }
                    // Re-sorting is needed because the parameter and operate times may have moved.
                    lobj_ParamInfo.m_arlValueInfo.Sort(Sort);
                    Invalidate();
                    return;
                }
            }
        }
        /// <summary>
        /// 在参数区域中的某个事件删除一个值
        /// </summary>
        /// <param name="p_objParamID">参数的标识</param>
        /// <param name="p_dtmParamTime">要删除的参数值的记录时间</param>
        /// <param name="p_fltValue">要删除的参数值</param>
        public override void m_mthDeleteParmaValue(object p_objParamID, DateTime p_dtmParamTime, float p_fltValue)
        {
            // Same lookup as for adding. An unregistered ID leaves everything unchanged.
            clsParamTypeInfo lobj_ParamInfo = (clsParamTypeInfo)_m_hasParams[p_objParamID];
            if (lobj_ParamInfo == null)
            {
                return;
            }

            //控件无法显示当前参数时间退出
            if (p_dtmParamTime < m_dtmStart || p_dtmParamTime > m_dtmStart.AddHours(m_IntTotalHours))
            {
                return;
            }

            //控件可以显示当前参数时间
            for (int i = 0; i < lobj_ParamInfo.m_arlValueInfo.Count; i++)
            {
                clsParamValueInfo lobj_Value = (clsParamValueInfo)lobj_ParamInfo.m_arlValueInfo[i];
                // Matches on exact parameter time and exact float value. Only the first match is
                // removed, and when there is no match nothing is repainted.
                if (lobj_Value.m_dtmParamTime == p_dtmParamTime && lobj_Value.m_fltValue == p_fltValue)
                {
                    lobj_ParamInfo.m_arlValueInfo.RemoveAt(i);
                    Invalidate();
                    return;
                }
            }
        }

        /// <summary>
        /// 显示患者某时刻发生的系统记录单事件
        /// </summary>
        /// <param name="p_clrEventSymbol">代表事件的符号绘画颜色</param>
        /// <param name="p_dtmOperateTime">事件发生的时间</param>
        /// <param name="p_strDesc">事件的说明</param>
        /// <param name="p_imgEventSymbol">发生事件的符号</param>
        public override void m_mthAddEvent(Color p_clrEventSymbol, DateTime p_dtmOperateTime, String p_strDesc, Image p_imgEventSymbol)
        {
            //事件显示需要注意：明白事件发生时间相对记录单起始时间的距离
            //1/若果事件时间小于记录单起始时间返回
            //2/如果事件时间大于记录单显示的时间范围，就按事件时间重新计算显示的总小时数
            //3/如果事件时间在记录单起始时间和记录单显示持续时间之间，直接显示即可
            //判断该事件是否在记录单起始时间处
            if (p_dtmOperateTime < m_dtmStart)
            {
                return;
            }
            //判断该事件是否在记录单起始时间和记录单显示持续时间之间
            if (p_dtmOperateTime > m_DtmStart.AddHours(m_IntTotalHours) && p_dtmOperateTime > m_dtmGridStart.AddHours(m_IntTotalHours))
            {
                //ParamTime有错误
                m_IntTotalHours = m_intCalcDiffHours(Convert.ToDateTime(m_dtmGridStart.ToString("yyyy-MM-dd HH:00:00")), p_dtmOperateTime);
            }

            //获取当前麻醉事件在记录单上出现的位置
            m_mthCheckDateTime(p_dtmOperateTime);
            // Column index of the event on the time axis, derived from its minute offset below.
            int lintValueIndex; //记录值
            clsAnaEventInfo lobj_Info = new clsAnaEventInfo();
            lobj_Info.m_clrPrintColor = p_clrEventSymbol;
            lobj_Info.m_DtmOperateTime = p_dtmOperateTime;
            // Both times are cut down to the minute before subtracting, so an event's m_IntMinutes
            // is a whole number of minutes from the start minute.
            TimeSpan lspan_ts = DateTime.Parse(p_dtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            lobj_Info.m_IntMinutes = (int)lspan_ts.TotalMinutes;    //测出当前时间点到开始时间有多少分钟
            //计算图标的位置,显示对应时刻的图标
            lintValueIndex = (lobj_Info.m_IntMinutes + m_IntSpaceBetweenStartHour) / (int)m_enmInterval;
            // Example for the column index set above: 95 minutes, m_IntSpaceBetweenStartHour 20
            // and an interval value of 15 give (95+20)/15 = 7 by integer division.
            lobj_Info.m_strName = p_strDesc;
            // The description size is its character count, not a measured width.
            lobj_Info.m_IntDescCellCount = p_strDesc.Length;
            lobj_Info.m_imgEventSymbol = p_imgEventSymbol;
            lobj_Info.m_IntWidthCellCount = lintValueIndex;
            m_arlEvents.Add(lobj_Info);
            // Sorts with the default ordering of clsAnaEventInfo so later lookups and paints see
            // events in that order.
            m_arlEvents.Sort();
            Invalidate();
        }

        /// <summary>
        /// Sizes the event band from the tallest stacking level among the events.
        /// </summary>
        public override void m_mthGetEventLine()
        {
            // Starting at -1 means an empty event list falls into the single-row case below.
            int lint_MaxValue = -1;
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo lobj_Info = (clsAnaEventInfo)this.m_arlEvents[i];
                if (lobj_Info.m_IntHeightCellCount > lint_MaxValue)
                {
                    lint_MaxValue = lobj_Info.m_IntHeightCellCount;
                }
            }

            // With no events, or a largest level of 0 or less, the band is one image cell high.
            if (lint_MaxValue <= 0)
            {
                m_IntAnaEventHeight = m_intAnaEventImageGridSize;
            }
            else
            {
                // Otherwise one cell per level plus one. Example: largest level 2 with a cell size
                // of 16 gives 48.
                m_IntAnaEventHeight = m_intAnaEventImageGridSize * (lint_MaxValue + 1);
            }
        }


        /// <summary>
        /// Sets the row height of the single-drug or supply-liquid band. Any other value of
        /// p_enmAnaItem changes nothing.
        /// </summary>
        public override void m_mthGetDrugLine(enmOperateUseThing p_enmAnaItem)
        {
            // A band is at least 2 grid rows high even when its list is empty.
            int top = 2;

            if (p_enmAnaItem == enmOperateUseThing.SingleDrug)
            {
                for (int i = 0; i < m_arlSingleDrug.Count; i++)
                {
                    clsAnaSingleDrugInfo lobj_Info = (clsAnaSingleDrugInfo)m_arlSingleDrug[i];
                    if (lobj_Info.m_IntHeightCellCount + 1 > top)
                    {
                        // An item at level n needs n+1 rows. Example: levels 0 and 3 give 4 rows,
                        // which is 4 times m_intGridSize_Y pixels.
                        top = lobj_Info.m_IntHeightCellCount + 1;
                    }
                }
                m_IntSingleDrugHeight = top * m_intGridSize_Y;
            }
            else if (p_enmAnaItem == enmOperateUseThing.SupplyLiquid)
            {
                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    clsAnaSupplyLiquidInfo lobj_Info = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                    if (lobj_Info.m_IntHeightCellCount + 1 > top)
                    {
                        top = lobj_Info.m_IntHeightCellCount + 1;
                    }
                }
                m_IntSupplyLiquidHeight = top * m_intGridSize_Y;
            }
        }
        /// <summary>
        /// 更新患者某时刻发生的系统记录单事件
        /// </summary>
        /// <param name="p_dtmOperateTime">事件的发生时间</param>
        /// <param name="p_dtmChangeTime">事件要更改的时间</param>
        /// <param name="p_clrEventSymbol">代表事件的符号绘画颜色</param>
        /// <param name="p_strDesc">事件要更改的说明</param>
        /// <param name="p_imgEventSymbol">发生事件的要更改的符号</param>
        public override void m_mthUpdateEvent(DateTime p_dtmOperateTime, DateTime p_dtmChangeTime, Color p_clrEventSymbol, String p_strDesc, Image p_imgEventSymbol)
        {
            // Both times go through a seconds-resolution string. A positive difference means the
            // new time lies before the chart start, and the update is dropped.
            TimeSpan lspan_tStart = DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm:ss")) - DateTime.Parse(p_dtmChangeTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (Convert.ToInt32(lspan_tStart.TotalSeconds) > 0)
            {
                //控件无法显示当前参数时间退出
                return;
            }
            // A new time after start plus m_IntTotalHours is also dropped. Unlike adding, updating
            // never widens the chart.
            TimeSpan lspan_tEnd = DateTime.Parse(m_dtmStart.AddHours(m_IntTotalHours).ToString("yyyy-MM-dd HH:mm:ss")) - DateTime.Parse(p_dtmChangeTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (Convert.ToInt32(lspan_tEnd.TotalSeconds) < 0)
            {
                //控件无法显示当前参数时间退出
                return;
            }
            //控件可以显示当前参数时间
            TimeSpan lspan_tsOld = DateTime.Parse(p_dtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            // The old time's whole-minute offset is what identifies the event to change.
            int lintMinutes = (int)lspan_tsOld.TotalMinutes;

            TimeSpan lspan_ts = DateTime.Parse(p_dtmChangeTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            int lintMinutesNew = (int)lspan_ts.TotalMinutes;

            // The event found at the old minute takes the new time, colour, description and
            // symbol, even when the new time falls in the same minute.
            {
                for (int i = 0; i < m_arlEvents.Count; i++)
                {
                    clsAnaEventInfo lobj_Info = (clsAnaEventInfo)m_arlEvents[i];
                    // Only the minute is compared, not the description. The first event at that
                    // minute, in the current sorted order, is the one changed.
                    if (lobj_Info.m_IntMinutes == lintMinutes)
                    {
                        lobj_Info.m_DtmOperateTime = p_dtmChangeTime;
                        lobj_Info.m_clrPrintColor = p_clrEventSymbol;
                        lobj_Info.m_strName = p_strDesc;
                        // Column uses the same formula as when adding: (minutes +
                        // m_IntSpaceBetweenStartHour) divided by the interval value, with integer
                        // division.
                        lobj_Info.m_IntWidthCellCount = (lintMinutesNew + m_IntSpaceBetweenStartHour) / (int)m_EnmInterval;
                        lobj_Info.m_IntDescCellCount = p_strDesc.Length;
                        lobj_Info.m_imgEventSymbol = p_imgEventSymbol;
                        lobj_Info.m_IntMinutes = lintMinutesNew;
                        // Re-sorting is needed because the time may have moved. The loop stops
                        // right after, so at most one event changes.
                        m_arlEvents.Sort();
                        break;
                    }
                }
            }
            // The repaint is queued even when no event matched.
            Invalidate();
        }

        /// <summary>
        /// 删除患者某时刻发生的系统记录单事件
        /// </summary>
        /// <param name="p_dtmOperateTime">事件的发生时间</param>
        /// <param name="p_strDesc">事件要更改的说明</param>
        public override void m_mthDeleteEvent(DateTime p_dtmOperateTime, String p_strDesc)
        {
            //控件无法显示当前参数时间退出
            if (p_dtmOperateTime < m_dtmStart || p_dtmOperateTime > m_dtmStart.AddHours(m_IntTotalHours))
            {
                // Events outside the shown range are not searched.
                return;
            }

            //获取当前麻醉事件在记录单上出现的位置
            TimeSpan lspan_ts = DateTime.Parse(p_dtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
            // Whole-minute offset, computed the same way as when the event was added, so it can be
            // compared to m_IntMinutes.
            int lintMinutes = (int)lspan_ts.TotalMinutes;
            //控件可以显示当前参数时间
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo lobj_Info = (clsAnaEventInfo)m_arlEvents[i];
                // Both the minute and the exact description must match. Only the first such event
                // is removed.
                if (lobj_Info.m_IntMinutes == lintMinutes && lobj_Info.m_strName.Equals(p_strDesc))
                {
                    m_arlEvents.RemoveAt(i);
                    m_arlEvents.Sort();
                    Invalidate();
                    return;
                }
            }
        }
        /// <summary>
        ///删除显示单界面的所有值
        /// </summary>
        public override void m_mthClearAllValue()
        {
            //需要清空参数中所有的值
            foreach (object obj in _m_hasParams.Values)
            {
                ((clsParamTypeInfo)obj).m_arlValueInfo.Clear();
            }
            // Values of every parameter and all events are cleared. Parameter definitions and the
            // drug, liquid and other lists are kept.
            m_arlEvents.Clear();
            Invalidate();
        }

        /// <summary>
        /// 删除显示单界面的所有值和界面显示样式
        /// </summary>
        public override void m_mthClearAll()
        {
            // Removes the parameter definitions themselves, so value calls for the old IDs are
            // ignored until m_mthAddParams registers them again.
            _m_hasParams.Clear();
            m_intSPO2Param = 0;
            //需要清空参数中所有的值
            foreach (object obj in _m_hasParams.Values)
            {
                ((clsParamTypeInfo)obj).m_arlValueInfo.Clear();
            }
            // Empties every data list the drawer keeps.
            m_arlEvents.Clear();
            m_arlContinueDrugs.Clear();
            m_arlContinueDrugsName.Clear();
            m_arlRecycleOutBody.Clear();
            m_arlSingleDrug.Clear();
            m_arlSupplyLiquid.Clear();
            m_lstBGA.Clear();
            m_arrAerate.Clear();
            m_arrUrine.Clear();
            m_objEmergencyRecord.Clear();
            m_objDurationlist.Clear();

            //初始化回路信息
            m_intRecycleOutBodyHeight = 0;
            // Reset to DateTime.MinValue so that any later date compares as greater.
            m_dtMaxDateTime = DateTime.MinValue;

            // The time span returns to the default hour count.
            m_IntTotalHours = m_intGetDefaultHours();
        }

        /// <summary>
        ///切换显示记录单的时间轴显示方式
        /// </summary>
        /// <param name="p_intInterval">时间轴的间隔</param>
        public override void m_mthSetInterval(int p_intInterval)
        {
            // The int is cast with no range check. Its numeric value becomes the divisor applied
            // to minutes when events are placed into columns.
            m_EnmInterval = (ctlAnaesthesiaRecord.enmRecordInterval)p_intInterval;
        }

        /// <summary>
        /// 判断当前点坐标是否在指定区域内。
        /// </summary>
        /// <param name="p_intPosX">当前点坐标的x值</param>
        /// <param name="p_intPosY">当前点坐标的y值</param>
        /// <param name="p_fltRectX">矩形区域的左上角x值</param>
        /// <param name="p_fltRectY">矩形区域的左上角y值</param>
        /// <param name="p_fltRectWidth">矩形区域的宽度</param>
        /// <param name="p_fltRectHeight">矩形区域的高度</param>
        /// <returns>在区域内范围返回true，否则返回false</returns>
        private bool m_blnPointInRect(int p_intPosX, int p_intPosY, float p_fltRectX, float p_fltRectY, float p_fltRectWidth, float p_fltRectHeight)
        {
            // Both edges are inclusive. Example: rect x 10, width 20 gives true for x 10 and x 30
            // and false for x 31, with the same rule applying on Y.
            if (p_intPosX >= p_fltRectX && p_intPosY >= p_fltRectY && p_intPosX <= p_fltRectX + p_fltRectWidth &&
                p_intPosY <= p_fltRectY + p_fltRectHeight)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断当前点坐标是否在指定区域内-供体征区域使用。
        /// </summary>
        /// <param name="p_fltPosX">当前点坐标的x值</param>
        /// <param name="p_fltPosY">当前点坐标的y值</param>
        /// <param name="p_fltRectX">矩形区域的左上角x值</param>
        /// <param name="p_fltRectY">矩形区域的左上角y值</param>
        /// <param name="p_fltRectWidth">矩形区域的宽度</param>
        /// <param name="p_fltRectHeight">矩形区域的高度</param>
        /// <returns>在区域内范围返回true，否则返回false</returns>
        private bool m_blnPointInRectParam(float p_fltPosX, float p_fltPosY, float p_fltRectX, float p_fltRectY,
                                           float p_fltRectWidth, float p_fltRectHeight)
        {
            // Same inclusive test as m_blnPointInRect, but with float point coordinates for the
            // parameter area.
            if (p_fltPosX >= p_fltRectX && p_fltPosY >= p_fltRectY && p_fltPosX <= p_fltRectX + p_fltRectWidth &&
                p_fltPosY <= p_fltRectY + p_fltRectHeight)
            {
                return true;
            }
            return false;
        }

        //处理并抛出鼠标在物品区域上发生事件的参数
        private void m_mthRaiseGoodsMouseEvent(clsAnaPublicInfo p_objPublicInfo, enmOperateUseThing p_enmUseThingType, enmMouseEventType p_enmEventType)
        {
            // Common fields come from the shared base info. The name, quantity and typed item are
            // then filled per goods type, and other types leave them unset.
            clsGoodsArg lobj_MouseArg = new clsGoodsArg();
            lobj_MouseArg.m_clrGoodsSymbol = p_objPublicInfo.m_clrPrintColor;
            lobj_MouseArg.m_dtmOperateTime = p_objPublicInfo.m_DtmOperateTime;
            lobj_MouseArg.m_enmUseThing = p_enmUseThingType;
            lobj_MouseArg.m_objGoodsID = p_objPublicInfo.m_strID;
            lobj_MouseArg.m_intHeightCellCount = p_objPublicInfo.m_IntHeightCellCount;
            if (p_enmUseThingType == enmOperateUseThing.SingleDrug)
            {
                lobj_MouseArg.m_strGoodsDesc = ((clsAnaSingleDrugInfo)p_objPublicInfo).m_strName;
                lobj_MouseArg.m_fltValue = ((clsAnaSingleDrugInfo)p_objPublicInfo).fltQuantity;
                lobj_MouseArg.m_objAnaSingleDrugInfo = (clsAnaSingleDrugInfo)p_objPublicInfo;
            }
            else if (p_enmUseThingType == enmOperateUseThing.SupplyLiquid)
            {
                lobj_MouseArg.m_strGoodsDesc = ((clsAnaSupplyLiquidInfo)p_objPublicInfo).m_strName;
                lobj_MouseArg.m_fltValue = ((clsAnaSupplyLiquidInfo)p_objPublicInfo).fltQuantity;
                lobj_MouseArg.m_objAnaSupplyLiquidInfo = (clsAnaSupplyLiquidInfo)p_objPublicInfo;
            }
            else if (p_enmUseThingType == enmOperateUseThing.Drop)
            {
                // The Drop branch reads name and quantity through the single-drug type and stores
                // the item in the continue-drug field of the argument.
                lobj_MouseArg.m_strGoodsDesc = ((clsAnaSingleDrugInfo)p_objPublicInfo).m_strName;
                lobj_MouseArg.m_fltValue = ((clsAnaSingleDrugInfo)p_objPublicInfo).fltQuantity;
                lobj_MouseArg.m_objAnaContinueDrugInfo = (clsAnaContinueDrugInfo)p_objPublicInfo;
            }

            // Click and DoubleClick raise their goods events directly. MoveOn first sets the
            // tooltip and then raises its event. Other mouse event types do nothing.
            switch (p_enmEventType)
            {
                case enmMouseEventType.Click:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnGoods, this, lobj_MouseArg);
                    break;
                case enmMouseEventType.DoubleClick:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnGoods, this, lobj_MouseArg);
                    break;
                case enmMouseEventType.MoveOn:
                    //尝试设置提示信息.
                    string lstr_ToolTipMessage = "操作时间:" + lobj_MouseArg.m_dtmOperateTime.ToLongTimeString() + "\r\n药品:" + lobj_MouseArg.m_strGoodsDesc + "\r\n用量:" + lobj_MouseArg.m_fltValue;
                    // Tooltip shows the operate time, the drug name and the quantity on three
                    // lines.
                    m_ttpTextInfo.SetToolTip(this, lstr_ToolTipMessage);
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnGoods, this, lobj_MouseArg);
                    break;
                default:
                    break;
            }
        }

        private void m_mthRaiseEventMouseEvent(clsAnaEventInfo p_objInfo, enmMouseEventType p_enmEventType)
        {
            // Copies the event's time, colour, ID, description, image and the info object itself
            // into the argument passed to handlers.
            clsEventArg lobj_MouseArg = new clsEventArg();
            lobj_MouseArg.m_dtmOperateTime = p_objInfo.m_DtmOperateTime;
            lobj_MouseArg.m_clrEventSymbol = p_objInfo.m_clrPrintColor;
            lobj_MouseArg.m_strEventID = p_objInfo.m_strID;
            lobj_MouseArg.m_strEventDesc = p_objInfo.m_strName;
            lobj_MouseArg.m_imgEventSymbol = p_objInfo.m_imgEventSymbol;
            lobj_MouseArg.m_objAnaesthesicEventInfo = p_objInfo;
            // Same mapping as for goods: Click and DoubleClick raise events, MoveOn sets the
            // tooltip before raising, and anything else is ignored.
            switch (p_enmEventType)
            {
                case enmMouseEventType.Click:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnEvent, this, lobj_MouseArg);
                    break;
                case enmMouseEventType.DoubleClick:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnEvent, this, lobj_MouseArg);
                    break;
                case enmMouseEventType.MoveOn:
                    //尝试设置提示信息
                    string lstr_ToolTipMessage = lobj_MouseArg.m_dtmOperateTime.ToLongTimeString() + ": " + lobj_MouseArg.m_strEventDesc;
                    m_ttpTextInfo.SetToolTip(this, lstr_ToolTipMessage);
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnEvent, this, lobj_MouseArg);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Raises an event only for Click, with empty EventArgs. Any exception from the handlers is
        /// caught and discarded.
        /// </summary>
        private void m_mthClickOnSampleParamsListEvent(enmMouseEventType p_enmEventType)
        {
            try
            {
                System.EventArgs lobj_MouseArg = new System.EventArgs();
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSampleParamsList, this, lobj_MouseArg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as the sample-list handler: Click only, with exceptions discarded.
        /// </summary>
        private void m_mthClickOnOperationTitle(enmMouseEventType p_enmEventType)
        {
            try
            {
                System.EventArgs lobj_MouseArg = new System.EventArgs();
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnOperationTitle, this, lobj_MouseArg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Click on the continue-drug title area, with the same Click-only, exceptions-discarded
        /// pattern.
        /// </summary>
        private void m_mthClickOnContinueDrugTitleArea(enmMouseEventType p_enmEventType)
        {
            try
            {
                System.EventArgs lobj_MouseArg = new System.EventArgs();
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnContinuesDrugTitleArea, this, lobj_MouseArg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Click on the single-drug title, with the same Click-only, exceptions-discarded pattern.
        /// </summary>
        private void m_mthClickOnSingleDrugTitle(enmMouseEventType p_enmEventType)
        {
            try
            {
                System.EventArgs lobj_MouseArg = new System.EventArgs();
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSingleDrugTitle, this, lobj_MouseArg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Click on the supply-liquid title, with the same Click-only, exceptions-discarded
        /// pattern.
        /// </summary>
        private void m_mthClickOnSupplyLiquidTitle(enmMouseEventType p_enmEventType)
        {
            try
            {
                System.EventArgs lobj_MouseArg = new System.EventArgs();
                if (p_enmEventType == enmMouseEventType.Click)
                {
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnSupplyLiquidTitle, this, lobj_MouseArg);
                }
            }
            catch
            {
            }
        }

        private void m_mthRaiseDateTimeEvent(enmMouseEventType p_enmEventType)
        {
            // The argument carries only the chart start time, m_dtmStart.
            clsDateTimeArg lobj_MouseArg = new clsDateTimeArg();
            lobj_MouseArg.m_dtmStartTime = m_dtmStart;
            switch (p_enmEventType)
            {
                case enmMouseEventType.Click:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_ClickOnDateTime, this, lobj_MouseArg);
                    break;
                case enmMouseEventType.DoubleClick:
                    m_mthPerformTriggerEvent(EnmCustomEventType.e_DoubleClickOnDateTime, this, lobj_MouseArg);
                    break;
                case enmMouseEventType.MoveOn:
                    //尝试设置提示信息
                    string lstr_ToolTipMessage;
                    lstr_ToolTipMessage = "开始时间:" + lobj_MouseArg.m_dtmStartTime.ToLongTimeString();
                    m_ttpTextInfo.SetToolTip(this, lstr_ToolTipMessage);
                    // For MoveOn only, a handler exception is shown in a message box with its
                    // stack trace instead of being passed on. Click and DoubleClick are not
                    // wrapped.
                    try
                    {
                        m_mthPerformTriggerEvent(EnmCustomEventType.e_MoveOnDateTime, this, lobj_MouseArg);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString() + " \r\n" + ex.StackTrace.ToString());
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

    }
}
