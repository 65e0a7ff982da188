/*
 * Draws a chart-style record onto an off-screen bitmap and copies it to the control in one step.
 * Drug, liquid, bypass, parameter, urine, CVP, event and critical-period helpers all share the
 * blnIsEmergency flag, which picks the horizontal mode. When it is true, x comes from
 * m_intGetGridIndex times m_intGridSize; otherwise it is minutes times m_fltGridSizePerMinute.
 * While drawing, several helpers append text lines to lists that m_mthPaintRecord owns. After all
 * bands are drawn, those lists are laid out in columns in a notes block below the grid, with an
 * event list beside it.
 */
using jalmeDor.Pub.Utility;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;


namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
         /// <summary>
        /// 绘制麻醉记录单
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPaintRecord(PaintEventArgs e) 
        {
            // Both are declared before the try so that the finally block can dispose whatever was
            // created, even if creation or drawing throws partway through.
            Image imgBuf = null;
            Graphics g = null;
            try
            {
                // The bitmap matches the control size, and every helper draws into it through g.
                // The screen gets only the finished picture, through the single DrawImage at the
                // end of the try.
                imgBuf = new Bitmap(this.Width, this.Height);
                g = Graphics.FromImage(imgBuf);

                //判断是否有危重状态
                if (m_objEmergencyRecord.Count > 0)
                {
                    // This flag must be set before any helper runs, because each of them reads it
                    // to choose between grid-index and per-minute x positions.
                    blnIsEmergency = true;
                }
                else
                {
                    blnIsEmergency = false;
                }

                int intGridTop = 0, intGridRight = 0, intGridButtom = 0;
                // The bottom returned here in the local intGridButtom anchors the notes block
                // further down. The band helpers instead take the field this.intGridButtom.
                m_mthPaintGrid(g, out intGridTop, out intGridButtom);
                
                //绘制危重
                m_mthPaintEmergency(g);

                //绘制术中事件
                m_mthPaintEvent(g);


                int intSpO2Height = m_intSpO2Height;


                //附记,连续用药,单次用药,补液输血
                ArrayList arlContinueDesc = new ArrayList();//连续用药
                // These lists start empty. The matching helpers below fill them with one display
                // string per item, and the notes block reads them only after all drawing is done.
                ArrayList arlSingleDesc = new ArrayList();//单次用药
                ArrayList arlLiquidDesc = new ArrayList();//补液输血
                // Only m_mthPaintCVP fills this list. In the notes loop it falls through every
                // reference comparison and is labelled "其它:" in black.
                ArrayList arlCVPDesc = new ArrayList();
                //绘制连续用药
                m_mthPaintContinuous(g, arlContinueDesc);
                //绘制单次用药
                m_mthPaintSingle(g, this.intGridButtom, arlSingleDesc);
                //补液输血
                m_mthPaintSupportLiquid(g, this.intGridButtom, arlLiquidDesc);
                //体外循环
                m_mthPaintRecycle(g, this.intGridButtom);
                //绘制生命参数
                m_mthPaintParam(g);
                //绘制尿量
                m_mthPaintUrine(g);
                //绘制CVP
                m_mthPaintCVP(g, arlCVPDesc);


                      //定义固定附记列数
                    //定义每列长度
                {
                    #region 附记描述
                   
                    float intContinueWidth = 200;
                    float intSingleWidth = m_intDescWidth + 600;
                    // This is the vertical extent of the notes region, from the grid bottom to
                    // m_intHeight. It is used as the length of the border and separator lines.
                    float intLiquidWidth = m_intHeight - intGridButtom;
                    // intGridRight is reused from here on as a running y cursor, starting at the
                    // grid bottom.
                    intGridRight = intGridButtom;

                    float width_mark;
                    
                    // The width of one prefix label, less 4 px, becomes the indent for every item
                    // column, so items of all categories line up after their prefixes.
                    width_mark = g.MeasureString("单次用药:", m_fntSmall).Width - 4;
                    
                    // The prefix's height less 2 px is used as the row height for every notes
                    // line.
                    float intHeight_mark = g.MeasureString("单次用药:", m_fntSmall).Height - 2;


                    int columnCount = 3;
                    float columnWidth = 200;

                    // This replaces the preset 3 with as many 200 px columns as fit after the
                    // label strip, prefix and a 200 px reserve. For example, a width of 1200 with
                    // a strip of 60 and a prefix of 56 gives floor(884 / 200) = 4.
                    columnCount = (int)Decimal.Floor((decimal)((((float)m_intWidth - m_intLeftDescWidth) - width_mark - intContinueWidth) / columnWidth));

                    // The cap means that at most six columns are ever laid out, however wide the
                    // control is.
                    if (columnCount > 6)
                    {
                        columnCount = 6;
                    }

                    // This is the right edge of the last item column, and the event list is drawn
                    // from there. With the numbers above, it is 60 + 56 + 4 × 200 = 916.
                    intSingleWidth = m_intLeftDescWidth + width_mark + columnCount * columnWidth;
                    #region 绘制附记线
                    //麻醉附记线
                    g.DrawLine(m_penControlBorder, 0, intGridRight, 0, intGridRight + intLiquidWidth);
                    
                    // This separates the left label strip from the item area. The lines after it
                    // draw the right and bottom borders of the notes region.
                    g.DrawLine(m_penMainLine, m_intLeftDescWidth, intGridRight, m_intLeftDescWidth, intGridRight + intLiquidWidth);

                    g.DrawLine(m_penControlBorder, m_intWidth, intGridRight, m_intWidth, intGridRight + intLiquidWidth);
                    g.DrawLine(m_penControlBorder, 0, intGridRight + intLiquidWidth, m_intWidth, intGridRight + intLiquidWidth);

                    

                    // The section title sits in the left strip at the top of the notes block,
                    // drawn with the m_sfmDV string format.
                    g.DrawString(" 附  记", m_fntSmall, Brushes.Black, 1, intGridRight, m_sfmDV);
                  
                    #endregion

                    //创建列表,遍历添加显示信息
                    
                    
                    //术中附记
                    #region 绘制附记
                    int itemRowIndex = 0;
                    // The row and column counters run across all five lists. Each category
                    // therefore continues downward from where the previous one ended, instead of
                    // restarting at row 0.
                    int itemColumnIndex = 0;
                    // The order of this array fixes the order of the categories in the notes
                    // block. The first four lists are local; the last one, m_arlInducement, is a
                    // field.
                    foreach (ArrayList arlItem in new ArrayList[] { arlContinueDesc, arlSingleDesc, arlLiquidDesc, arlCVPDesc, m_arlInducement })
                    {
                        Brush bruText = Brushes.Black;
                        // An empty list draws no prefix and adds no 3 px gap, so absent categories
                        // take up no space.
                        if (arlItem.Count > 0)
                        {
                            // Each non-empty category pushes the cursor down 3 px. Because the row
                            // offset is added on top of this, the gaps accumulate between
                            // categories.
                            intGridRight += 3;
                            String strPefix = "";
                            
                            #region 确定背景颜色及药物分类类型

                            // The lists are matched by reference, not by content, to choose the
                            // prefix and text colour. Inducement and CVP items keep the default
                            // black brush.
                            if (arlItem == arlContinueDesc)
                            {
                                strPefix = "连续用药:";
                                bruText = Brushes.Blue;
                            }
                            else if (arlItem == arlSingleDesc)
                            {
                                strPefix = "单次用药:";
                                bruText = Brushes.Green;
                            }
                            else if (arlItem == arlLiquidDesc)
                            {
                                strPefix = "补液输血:";
                                bruText = Brushes.HotPink;
                            }
                            else if (arlItem == m_arlInducement)
                            {
                                strPefix = "诱导用药:";
                            }
                            else
                            {
                                strPefix = "其它:";
                            }
                            // The prefix goes in the label column on the category's first row. Its
                            // items start in column 0 of that same row.
                            g.DrawString(strPefix, m_fntSmall, bruText, m_intLeftDescWidth + 1, intGridRight + itemRowIndex * intHeight_mark);
                            
                            #endregion
                            // i is advanced only when an item has been drawn. An item that does
                            // not fit the current row is retried on the next row at column 0.
                            for (int i = 0; i < arlItem.Count; )
                            {
                                String strItem = (string)arlItem[i];
                                // This takes the ceiling of the text width over columnWidth by
                                // negating a floor, giving the number of columns the item spans.
                                // For example, a width of 250 gives -floor(-1.25) = 2 columns.
                                int columnSpace = (int)-Decimal.Floor((decimal)(-g.MeasureString(strItem, m_fntSmall).Width / columnWidth));
                                float left = m_intLeftDescWidth + width_mark + itemColumnIndex * columnWidth;
                                float intTop = intGridRight + itemRowIndex * intHeight_mark;

                                int itemHalfDivideIndex = -1;
                                if (itemHalfDivideIndex < 0)
                                {
                                    itemHalfDivideIndex = strItem.IndexOf("硬外腔", 0);
                                }
                                if (itemHalfDivideIndex < 0)
                                {
                                    itemHalfDivideIndex = strItem.IndexOf("鞘内", 0);
                                }
                                // The item is drawn only if it ends within the row. For example,
                                // with 4 columns, an item spanning 2 at column 3 needs 5, so the
                                // loop moves to a new row first.
                                if (columnSpace + itemColumnIndex <= columnCount)
                                {
                                    g.DrawString(strItem, m_fntSmall, bruText, left, intTop);
                                    i++;
                                    itemColumnIndex += columnSpace;
                                    // Filling the last column exactly wraps to the next row
                                    // immediately, so the next item starts at column 0.
                                    if (itemColumnIndex >= columnCount)
                                    {
                                        itemColumnIndex = 0;
                                        itemRowIndex += 1;
                                    }
                                }
                                else
                                {
                                    // An item wider than the whole row can never satisfy the fit
                                    // test. It is therefore drawn once at column 0 into a
                                    // rectangle one row high and the full row wide, and its text
                                    // is limited to that box.
                                    if (columnSpace > columnCount)
                                    {
                                        if (itemColumnIndex == 0)
                                        {
                                            g.DrawString(strItem, m_fntSmall, bruText, new RectangleF(left, intTop, columnCount * columnWidth, intHeight_mark - 2));
                                            i++;
                                        }
                                    }
                                    // The loop moves to a new row whether or not the item was
                                    // drawn. If it was not drawn, the next pass retries it at
                                    // column 0.
                                    itemColumnIndex = 0;
                                    itemRowIndex += 1;
                                }
                            }

                           
                        }
                        // A partly filled row is closed after each category. The next category's
                        // prefix and items then start on a fresh row.
                        if (itemColumnIndex > 0)
                        {
                            itemRowIndex += 1;
                            itemColumnIndex = 0;
                        }
                    }
                    // The accumulated rows are converted to pixels and added to the cursor, which
                    // already holds the grid bottom plus the 3 px gaps.
                    intGridRight += (int)(itemRowIndex * intHeight_mark);
                    if (itemColumnIndex > 0)
                    {
                        intGridRight += (int)(intGridRight + intHeight_mark);
                    }
                    
                    // The bottom of the notes text plus a 10 px margin is passed to
                    // m_mthIncreaseHeight.
                    m_mthIncreaseHeight(intGridRight + 10);
                    #endregion
                    
                    
                    // The cursor goes back to the grid bottom so that the event list starts at the
                    // same top as the notes block, to the right of the item columns.
                    intGridRight = intGridButtom;

                    //术中事件
                    //附记绘制
                   
                    float x = intSingleWidth;
                    // The first line is the left edge of the event column. The second marks off
                    // its label strip, which is as wide as m_intLeftDescWidth.
                    g.DrawLine(m_penMainLine, x, intGridRight, x, intGridRight + intLiquidWidth);
                    g.DrawLine(m_penMainLine, x + m_intLeftDescWidth, intGridRight, x + m_intLeftDescWidth, intGridRight + intLiquidWidth);


                    g.DrawString(" 术中事件", m_fntSmall, Brushes.Black, x, intGridRight, m_sfmDV);
                    
                    for (int i = 0; i < m_arlEvents.Count; i++)
                    {
                        clsAnaEventInfo objEventInfo = (clsAnaEventInfo)m_arlEvents[i];
                        string strItem = "";
                        // An event with a null or empty ID is listed with placeholder text and
                        // gets a "?" marker instead of its symbol image.
                        if (objEventInfo.m_strID == null || objEventInfo.m_strID == "")
                        {
                            strItem = "待定事件";
                        }
                        else
                        {
                            strItem = objEventInfo.m_strName;
                        }
                        // Each line is a tag from m_strGetTagNO for the 1-based position in style
                        // 5, then the time as HH:mm, then the name.
                        var s = m_strGetTagNO(i + 1, 5) + " " + objEventInfo.m_DtmOperateTime.ToString("HH:mm") + "     " + strItem;
                        g.DrawString(s, m_fntSmall, Brushes.Black, x + m_intLeftDescWidth, intGridRight +5);

                        if (objEventInfo.m_strID == null || objEventInfo.m_strID == "")
                        {
                            g.DrawString("?", m_fntBig, m_bruUnMarkedBrush, x + m_intLeftDescWidth + 60, intGridRight + 5);
                        }
                        else
                        {
                            // The symbol is scaled to 15 × 15, which matches the 15 px the cursor
                            // advances per event.
                            g.DrawImage(objEventInfo.m_imgEventSymbolSmall, x + m_intLeftDescWidth + 60, intGridRight + 5, 15, 15);
                        }
                        intGridRight += 15;
                    }

                    // This is called again with the bottom of the event list plus 10 px, so the
                    // height request also covers a list longer than the notes.
                    m_mthIncreaseHeight(intGridRight + 10);
                    #endregion
                    
                }
                
                
              
                
                
                // This is the last statement in the try. If any earlier step throws, nothing from
                // this pass is copied to the screen.
                e.Graphics.DrawImage(imgBuf, 0, 0);
                
            }
            catch (Exception exp) 
            {
                // Any exception from the painting steps is logged here and not rethrown, so a
                // failed paint does not propagate out of the method.
                new clsLogText().LogDetailError(exp, false);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
                if (imgBuf != null)
                {
                    imgBuf.Dispose();
                }
            }
        }

        /// <summary>
        /// This scans every parameter whose English name, lowercased and trimmed, equals "cvp". It
        /// writes each value in the row directly below the urine row and adds a numbered
        /// "[HH:mm]value cmH2O" line for the notes. The numbering restarts at 1 for each matching
        /// parameter.
        /// </summary>
        private void m_mthPaintCVP(System.Drawing.Graphics g, System.Collections.ArrayList arlCVPDesc)
        {
            
            // The row starts 1 px below the bottom of m_rectUrine, so this row's position depends
            // on where the urine rectangle sits.
            float m_floatTop=m_rectUrine.Bottom+1;
            
            foreach (clsParamTypeInfo objDataInfo in _m_hasParams.Values)
            {
                if (objDataInfo.m_strName_eng.ToLower().Trim() == "cvp")
                {
                    float left = 5;
                    g.DrawString("CVP(cmH", m_fntSmall, Brushes.Black, left, m_floatTop);
                    // The "2" uses the smaller m_fntMini font and is offset 46 px right and 5 px
                    // down, so it reads as a subscript between "CVP(cmH" and "O)".
                    g.DrawString("2", m_fntMini, Brushes.Black, left+46,m_floatTop+5);
                    g.DrawString("O)", m_fntSmall, Brushes.Black, left+50, m_floatTop);
                    
                    int index = 1;
                    for (int j = 0; j < objDataInfo.m_arlValueInfo.Count; j++)
                    {
                        clsParamValueInfo objValueInfo = objDataInfo.m_arlValueInfo[j];
                        float x2;

                        if (blnIsEmergency)
                        {
                            // The text x is shifted left by m_intParamValueSymbolSize. The
                            // position uses m_dtmParamTime, while the description below prints
                            // m_dtmOperateTime.
                            x2 = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objValueInfo.m_dtmParamTime) - m_intParamValueSymbolSize;
                        }
                        else
                        {
                            // For example, with m_intDescWidth 100, 2 px per minute, 30 minutes
                            // and a start offset of 15, the value is written at 100 + 2 × 45 =
                            // 190, minus the symbol size.
                            x2 = m_intDescWidth + m_fltGridSizePerMinute * (objValueInfo.m_intMinutes + m_IntSpaceBetweenStartHour) - m_intParamValueSymbolSize;
                        }
                        g.DrawString(objValueInfo.m_fltValue.ToString().Trim(), m_fntSmall, Brushes.Black, x2, m_floatTop);

                        String s = m_strGetTagNO(index, 1) + "[" + objValueInfo.m_dtmOperateTime.ToString("HH:mm") + "]" + objValueInfo.m_fltValue.ToString() + "cmH2O";
                        arlCVPDesc.Add(s);
                        index++;
                    }
                }
            }
            
           


        }
        /// <summary>
        /// This writes each urine amount in blue at the top of m_rectUrine, at its time position.
        /// The computed point is stored on the item in m_ptPostion.
        /// </summary>
        private void m_mthPaintUrine(System.Drawing.Graphics g)
        {
            float m_floatTop=m_rectUrine.Y;
            for (int i = 0; i < m_arrUrine.Count; i++)
            {
                clsCollectionUrineItem objURineItem = (clsCollectionUrineItem)m_arrUrine[i];
                
                // m_mthSetUrineMinutes receives the item by ref before m_IntMinutes is read below,
                // so the minutes value used for x comes from that call.
                m_mthSetUrineMinutes(ref objURineItem);

                float x;

                if (blnIsEmergency)
                {
                    x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objURineItem.m_dtmOperateDate);
                }
                else
                {
                    // In per-minute mode, x here is m_IntMinutes times the per-minute width, with
                    // no m_IntSpaceBetweenStartHour term added.
                    x = m_intDescWidth + m_fltGridSizePerMinute * objURineItem.m_IntMinutes;
                }
                objURineItem.m_ptPostion = new PointF(x, m_floatTop);
                
                // The format shows up to four decimals and drops trailing zeros, so 12.50 prints
                // as "12.5". A zero amount formats as an empty string and draws nothing.
                g.DrawString(objURineItem.m_dmlUrineAmount.ToString("#########.####"), m_fntSmall, Brushes.Blue, x, m_floatTop);
            }
            
            
        }
        /// <summary>
        /// Entries are read as start and end pairs at even and odd indices. Each pair becomes a 10
        /// px high filled and outlined bar in the band below the continuous drug, single drug and
        /// liquid bands.
        /// </summary>
        private void m_mthPaintRecycle(System.Drawing.Graphics g, int intGridButtom)
        {
            if (m_arlRecycleOutBody.Count > 0)
            {
                // This changes the colour of the shared m_penValueLine. m_mthPaintParam later sets
                // the same pen's colour per parameter before it draws.
                m_penValueLine.Color = Color.Black;
                float intTop = intGridButtom + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight+5;
                float intButtom = intGridButtom + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + 15;

                // The fill colour has an alpha of 200, so grid lines under the bar stay partly
                // visible.
                System.Drawing.Brush objBrush = new SolidBrush(Color.FromArgb(200, 255, 255, 150));
                Pen objPen = m_penValueLine;
                // Integer division pairs up entries. With 5 entries, pairs (0,1) and (2,3) are
                // drawn here, and entry 4 is handled below.
                for (int i = 0; i < m_arlRecycleOutBody.Count / 2; i++)
                {
                    clsRecycleOutBodyInfo objInfoStart = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[i * 2];
                    clsRecycleOutBodyInfo objInfoEnd = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[i * 2 + 1];
                    
                    float intLeft;
                    float intRight;

                    if (blnIsEmergency)
                    {
                        intLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objInfoStart.m_DtmOperateTime);
                        intRight = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objInfoEnd.m_DtmOperateTime);
                    }
                    else
                    {
                        intLeft = m_intDescWidth + m_fltGridSizePerMinute * (objInfoStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        intRight = m_intDescWidth + m_fltGridSizePerMinute * (objInfoEnd.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }

                    // Bars narrower than 3 px, including zero-length ones, are widened to 3 px so
                    // that they stay visible.
                    if (intRight - intLeft < 3)
                    {
                        intRight = intLeft + 3;
                    }

                    g.FillRectangle(objBrush, intLeft, intTop, intRight - intLeft, intButtom - intTop);
                    g.DrawRectangle(objPen, intLeft, intTop, intRight - intLeft, intButtom - intTop);
                }

                //补充最后一段体外循环
                if (m_arlRecycleOutBody.Count % 2 == 1)
                {
                    clsRecycleOutBodyInfo objInfoStart = (clsRecycleOutBodyInfo)m_arlRecycleOutBody[m_arlRecycleOutBody.Count - 1];

                    // A trailing entry that is a start, at or before m_dtmGetMaxEndDate, is drawn
                    // as an open bar running up to that end date. Any other trailing entry gets a
                    // 3 px marker.
                    if (objInfoStart.m_blnIsStartTime && objInfoStart.m_DtmOperateTime <= this.m_dtmGetMaxEndDate())
                    {
                        DateTime objEndDate = this.m_dtmGetMaxEndDate();
                        // Both times are formatted to "yyyy-MM-dd HH:mm" and parsed back, which
                        // drops seconds before subtracting. For example, 08:00:40 to 09:30:10
                        // gives 90 minutes.
                        TimeSpan objSpen = DateTime.Parse(objEndDate.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
                        int intMinutes = (int)objSpen.TotalMinutes;

                        float intLeft;
                        float intRight;

                        if (blnIsEmergency)
                        {
                            intLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objInfoStart.m_DtmOperateTime);
                            intRight = m_intDescWidth + m_intGridSize * m_intGetGridIndex(this.m_dtmGetMaxEndDate());
                        }
                        else
                        {
                            intLeft = m_intDescWidth + m_fltGridSizePerMinute * (objInfoStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                            // In per-minute mode, the right edge uses the minutes from m_dtmStart
                            // to the end date plus the same start offset that the left edge uses.
                            intRight = m_intDescWidth + m_fltGridSizePerMinute * (intMinutes + m_IntSpaceBetweenStartHour);
                        }

                        if (intRight - intLeft < 3)
                        {
                            intRight = intLeft + 3;
                        }


                        g.FillRectangle(objBrush, intLeft, intTop, intRight - intLeft, intButtom - intTop);
                        g.DrawRectangle(objPen, intLeft, intTop, intRight - intLeft, intButtom - intTop);
                    }
                    else
                    {
                        float intLeft;
                        if (blnIsEmergency)
                        {
                            intLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objInfoStart.m_DtmOperateTime);
                        }
                        else
                        {
                            intLeft = m_intDescWidth + m_fltGridSizePerMinute * (objInfoStart.m_IntMinutes + m_IntSpaceBetweenStartHour);
                        }
                        //绘制竖线
                        g.FillRectangle(objBrush, intLeft, intTop, 3, intButtom - intTop);
                        g.DrawRectangle(objPen, intLeft, intTop, 3, intButtom - intTop);
                    }
                }
            }
        }
        /// <summary>
        /// This writes a numbered tag for each liquid entry in the band below the continuous and
        /// single drug bands. Entries without an ID and entries with an ID are counted separately,
        /// so each group numbers from 1. Each tag also adds a notes line.
        /// </summary>
        private void m_mthPaintSupportLiquid(System.Drawing.Graphics g, int intGridButtom, System.Collections.ArrayList arlLiquidDesc)
        {
            int intTop;
            int intTagUnMarked = 0;//每次用药中待定符的个数
            int intTagMarked = 0;//每次用药中已知符的个数
            
            // The band top is the grid bottom plus the continuous drug height plus
            // m_intSingleDrugHeight.
            intTop = intGridButtom + m_IntAllContinueDrugsHeight + m_intSingleDrugHeight;
            if (m_arlSupplyLiquid.Count > 0)
            {

                for (int i = 0; i < m_arlSupplyLiquid.Count; i++)
                {
                    clsAnaSupplyLiquidInfo objLiquidInfo = (clsAnaSupplyLiquidInfo)m_arlSupplyLiquid[i];
                    float left;

                    if (blnIsEmergency)
                    {
                        left = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objLiquidInfo.m_DtmOperateTime);
                    }
                    else
                    {
                        left = m_intDescWidth + m_fltGridSizePerMinute * (objLiquidInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }

                    if ((objLiquidInfo.m_strID == null || objLiquidInfo.m_strID == ""))
                    {
                        intTagUnMarked++;
                        // The tag's y is the band top plus the item's cell count times the grid
                        // size, plus 1. For example, a top of 500, 2 cells and a grid size of 10
                        // give 521.
                        g.DrawString(m_strGetTagNO(intTagUnMarked, 0), m_fntSmall, m_bruUnMarkedBrush, left, intTop + objLiquidInfo.m_IntHeightCellCount * m_IntGridSize + 1);
                        arlLiquidDesc.Add(m_strGetTagNO(intTagUnMarked, 0) + " 待定补液输血");
                    }
                    else
                    {
                        intTagMarked++;
                        g.DrawString(m_strGetTagNO(intTagMarked, 3), m_fntSmall, m_bruMarkedBrush, left, intTop + objLiquidInfo.m_IntHeightCellCount * m_IntGridSize + 1);

                        clsAnaDrugsItemXML objItem = null;
                        // m_objTag caches the parsed clsAnaDrugsItemXML. It is built from
                        // strDescXML only on first use, and later paints reuse it.
                        if (objLiquidInfo.m_objTag == null)
                        {
                            objItem = new clsAnaDrugsItemXML((objLiquidInfo).strDescXML);
                            objLiquidInfo.m_objTag = objItem;
                        }
                        else
                        {
                            objItem = (clsAnaDrugsItemXML)objLiquidInfo.m_objTag;
                        }

                        //添加描述信息
                        arlLiquidDesc.Add(m_strGetTagNO(intTagMarked, 3) + " " + objItem.strItemName + " " + objItem.strRoute);
                    }
                }
            }
        }
        /// <summary>
        /// This writes numbered tags for single-dose entries in the band just below the continuous
        /// drugs and adds one notes line per entry. Entries without an ID use tag style 0 and
        /// entries with an ID use style 1, each numbered separately.
        /// </summary>
        private void m_mthPaintSingle(System.Drawing.Graphics g, int intGridButtom, System.Collections.ArrayList arlSingleDesc)
        {
            int intTop;
            int intTagUnMarked = 0;//每次用药中待定符的个数
            int intTagMarked = 0;//每次用药中已知符的个数
            intTop = intGridButtom + m_IntAllContinueDrugsHeight;

            if (m_arlSingleDrug.Count > 0)
            {
                for (int j = 0; j < m_arlSingleDrug.Count; j++)
                {
                    clsAnaSingleDrugInfo objSingeInfo = (clsAnaSingleDrugInfo)m_arlSingleDrug[j];
                    // The tag is cast directly, so entries with an ID are expected to already hold
                    // a clsAnaDrugsItemXML in m_objTag. This method never builds one.
                    clsAnaDrugsItemXML objItem = (clsAnaDrugsItemXML)objSingeInfo.m_objTag;

                    float left;

                    if (blnIsEmergency)
                    {
                        left = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objSingeInfo.m_DtmOperateTime);
                    }
                    else
                    {
                        left = m_intDescWidth + m_fltGridSizePerMinute * (objSingeInfo.m_IntMinutes + m_IntSpaceBetweenStartHour);
                    }

                    if ((objSingeInfo.m_strID == null || objSingeInfo.m_strID == ""))
                    {
                        intTagUnMarked++;
                        g.DrawString(m_strGetTagNO(intTagUnMarked, 0), m_fntSmall, m_bruUnMarkedBrush, left, intTop + objSingeInfo.m_IntHeightCellCount * m_IntGridSize + 1);
                        arlSingleDesc.Add(m_strGetTagNO(intTagUnMarked, 0) + " 待定用药");
                    }
                    else
                    {
                        intTagMarked++;
                        g.DrawString(m_strGetTagNO(intTagMarked, 1), m_fntSmall, m_bruMarkedBrush, left, intTop + objSingeInfo.m_IntHeightCellCount * m_IntGridSize + 1);
                        //添加描述信息
                        arlSingleDesc.Add(m_strGetTagNO(intTagMarked, 1) + objItem.strItemName + " " + objItem.strRoute);
                    }
                }
            }
        }



         //绘制连续用药
        private void m_mthPaintContinuous(System.Drawing.Graphics g, System.Collections.ArrayList arlContinueDesc)
        {
            // The numbered tags count only drugs whose names are too wide. Short names are added
            // to the notes without a number.
            int intTag = 0;
            for (int i = 0; i < m_arlContinueDrugs.Count; i++)
            {
                //绘制连续用药曲线
                m_mthPaintContinueDrug(i, (clsAnaContinueDrugInfo[])((ArrayList)m_arlContinueDrugs[i]).ToArray(typeof(clsAnaContinueDrugInfo)),g);

                //绘制描述字符串
                clsAnaDrugsItemXML objItem = (clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[0]).m_objTag;
                // The name and route come from the first entry's tag, so each group needs at least
                // one entry whose m_objTag holds a clsAnaDrugsItemXML.
                string s = objItem.strItemName;
                SizeF size = g.MeasureString(s, m_fntSmall);

                string strRate = objItem.strRoute;
                
                int intHalfDivideIndex = -1;
                string strRateItem = "";
                
                for (int j = 0; j < ((ArrayList)m_arlContinueDrugs[i]).Count; j++)
                {
                    if (strRateItem.Trim().Length == 0)
                    {
                        strRateItem += ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag).dmlDosage.ToString() + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag).strDosageUnitName;
                    }
                    else
                    {
                        strRateItem += "→" + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag).dmlDosage.ToString() + ((clsAnaDrugsItemXML)((clsAnaContinueDrugInfo)((ArrayList)m_arlContinueDrugs[i])[j]).m_objTag).strDosageUnitName;
                    }
                }
                // A name wider than intContinueDrugNameMaxWidth gets a numbered tag in front of
                // its notes line. For example, the second over-wide drug gets tag number 2 in
                // style 1.
                if (size.Width > intContinueDrugNameMaxWidth)
                {
                    intTag++;
                    arlContinueDesc.Add(m_strGetTagNO(intTag, 1) + objItem.strItemName + " " + objItem.strRoute);

                }
                else if(intHalfDivideIndex ==-1)
                {
                    // intHalfDivideIndex stays -1, so every name that is not too wide is added as
                    // a plain "name route" line.
                    arlContinueDesc.Add(objItem.strItemName + " " + objItem.strRoute);
                }
            }
        }


        //绘制生命体征数据
        private void m_mthPaintParam(System.Drawing.Graphics g)
        {
            //绘制生命参数
            {
                // This draws a curve for every displayed parameter except SpO2 and CVP, joining
                // successive values with lines and marking each point with a glyph or image. It
                // then writes the ventilation row label and one entry per ventilation record.
                System.Drawing.Font objFont = null;

                foreach (clsParamTypeInfo objDataInfo in _m_hasParams.Values)
                {
                    // Parameters whose ID is not in DisplayedParamID are skipped entirely.
                    if (this.DisplayedParamID.Contains(objDataInfo.m_strParamID))
                    {
                        m_penValueLine.Color = objDataInfo.m_clrSymbol;
                        //SpO2和CVP单独处理
                        if (objDataInfo.m_strName_eng.Trim().ToLower() == c_strSpO2.ToLower())
                        {
                        }
                        else if (objDataInfo.m_strName_eng.Trim().ToLower() == "CVP".ToLower())
                        {
                        }
                        else
                        {
                            // If either symbol image is missing, the shared m_bruCoordinate brush
                            // takes the parameter's colour.
                            if (objDataInfo.m_imgBigSymbol == null || objDataInfo.m_imgSmallSymbol == null)
                            {
                                this.m_bruCoordinate.Color = objDataInfo.m_clrSymbol;
                            }
                            // pf holds the previously drawn point. An X of 0 means there is no
                            // previous point yet, so no connecting line is drawn to the first
                            // value.
                            System.Drawing.PointF pf = new PointF(0, 0);
                            float fltLastX = 0;//上次移动画线时的X坐标
                            for (int j = 0; j < objDataInfo.m_arlValueInfo.Count; j++)
                            {
                                clsParamValueInfo objValueInfo = objDataInfo.m_arlValueInfo[j];

                                #region 判断RR参数是由SpontResp Ventilation Resp PCV Ventilation Resp 决定的
                                if (objDataInfo.m_strName_eng.Trim().ToLower() == "resp")
                                {
                                    if (!this.m_blnRRVisible(objValueInfo))
                                    {
                                        // Resp values rejected by m_blnRRVisible reset pf, so the
                                        // curve breaks there and the next visible value starts a
                                        // new segment.
                                        pf = new PointF(0, 0);
                                        continue;
                                    }
                                }
                                #endregion

                                //计算缩进
                                SizeF sizeSpan;//中间差
                                SizeF sizeFisrt;//第一个点
                                {
                                    // The offsets depend on the parameter's short description.
                                    // sizeSpan moves the start of a connecting line off the
                                    // previous glyph, and sizeFisrt moves its end onto the current
                                    // glyph.
                                    this.m_mthGetParamOffset(objDataInfo.m_strShortDesc.Trim(), out sizeFisrt, out sizeSpan);
                                }
                                //画线的颜色
                                this.m_penValueLine.Color = objDataInfo.m_clrSymbol;
                                this.m_bruParam.Color = objDataInfo.m_clrSymbol;


                                float fltLeft;

                                if (blnIsEmergency)
                                {
                                    //计算横坐标
                                    fltLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objValueInfo.m_dtmParamTime);
                                }
                                else
                                {
                                    //计算横坐标
                                    fltLeft = m_intDescWidth + m_fltGridSizePerMinute * (objValueInfo.m_intMinutes + m_IntSpaceBetweenStartHour);
                                }

                                // fltLastX is the previous point's x, or the current x when there
                                // is no previous point, so the first value always passes the
                                // distance test.
                                if (pf.X == 0)
                                {
                                    fltLastX = fltLeft;
                                }
                                else
                                {
                                    fltLastX = pf.X;
                                }



                                //(22 + m_intFirstLineHeight) 顶头第一行高度
                                //m_fltGetParamHeight(objDataInfo, objValueInfo.m_fltValue, m_IntGridSize) 坐标所在单元格高度（从1开始）
                                float fltTop = 22 + m_intFirstLineHeight + this.m_fltGetParamHeight(objDataInfo, objValueInfo.m_fltValue, m_IntGridSize);


                                //判断前后值的间距是否小于一个grid

                                if (!(fltLastX - fltLeft > m_intGridSize))
                                {
                                    // A value is drawn only when the previous x minus the current
                                    // x is at most one grid. For example, a previous x of 300 and
                                    // a current x of 280 with a grid of 15 gives 20, so the value
                                    // is skipped and pf keeps the older point.
                                    objFont = m_fntBig;
                                    // Each value type moves the anchor up and left by multiples of
                                    // m_intParamValueSymbolSize and picks a font. Logograph moves
                                    // up three sizes, Cross moves only left, and ST and milk move
                                    // up half a size.
                                    switch (objValueInfo.m_intParamType)
                                    {
                                        case (int)clsParamValueInfo.en_ParamType.Logograph:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            fltTop -= m_intParamValueSymbolSize * 3;
                                            objFont = m_fntSmall_Bold;
                                            break;
                                        case (int)clsParamValueInfo.en_ParamType.Cross:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            objFont = m_fntSmall_Bold;
                                            break;
                                        case (int)clsParamValueInfo.en_ParamType.ST:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            fltTop -= m_intParamValueSymbolSize / 2;
                                            objFont = m_fntSmall_Bold;
                                            break;
                                        case (int)clsParamValueInfo.en_ParamType.milk:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            fltTop -= m_intParamValueSymbolSize / 2;
                                            objFont = m_fntMini;
                                            break;
                                        case (int)clsParamValueInfo.en_ParamType.DrawnCurve:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            fltTop -= m_intParamValueSymbolSize;
                                            string strTemp = objDataInfo.m_strShortDesc.Trim();
                                            // For drawn curves, the font depends on the
                                            // parameter's glyph: round and triangle glyphs use
                                            // m_fntMini, the two chevrons use the bold tiny font,
                                            // and anything else uses m_fntTiny.
                                            if (strTemp == "●" || strTemp == "▲")
                                            {
                                                objFont = m_fntMini;
                                            }
                                            else if (strTemp == "∧" || strTemp == "∨")
                                            {
                                                objFont = m_fntTiny_Blod;
                                            }
                                            else
                                            {
                                                objFont = m_fntTiny;
                                            }
                                            break;
                                        case (int)clsParamValueInfo.en_ParamType.String:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            fltTop -= m_intParamValueSymbolSize;
                                            objFont = m_fntTiny;
                                            break;
                                        default:
                                            fltLeft -= m_intParamValueSymbolSize;
                                            fltTop -= m_intParamValueSymbolSize;
                                            objFont = m_fntTiny;
                                            break;
                                    }
                                    PointF pfLocation = new PointF(fltLeft, fltTop);


                                    if (pf.X > 0)
                                    {
                                        // The connecting line runs from the previous anchor plus
                                        // sizeSpan to the current anchor plus sizeFisrt.
                                        g.DrawLine(this.m_penValueLine, pf.X + sizeSpan.Width, pf.Y + sizeSpan.Height, pfLocation.X + sizeFisrt.Width, pfLocation.Y + sizeFisrt.Height);
                                    }


                                    // The shifted anchor, not the raw time position, becomes the
                                    // start of the next connecting line.
                                    pf = pfLocation;
                                    if (objDataInfo.m_imgSmallSymbol == null)
                                    {
                                        if (objValueInfo.m_strShortDesc != null && objValueInfo.m_strShortDesc.ToLower().Trim() == "vt")
                                        {
                                            g.DrawString("vt" + objValueInfo.m_fltValue.ToString(), objFont, this.m_bruParam, pfLocation.X, pfLocation.Y);
                                        }
                                        // A per-value "p" description is drawn with the value
                                        // appended. Any other non-empty per-value description is
                                        // drawn as is, and otherwise the parameter's own short
                                        // description is used.
                                        if (objValueInfo.m_strShortDesc != null && objValueInfo.m_strShortDesc.ToLower().Trim() == "p")
                                        {
                                            g.DrawString("p" + objValueInfo.m_fltValue.ToString(), objFont, this.m_bruParam, pfLocation.X, pfLocation.Y);
                                        }
                                        else if (!string.IsNullOrEmpty(objValueInfo.m_strShortDesc))
                                        {
                                            g.DrawString(objValueInfo.m_strShortDesc, objFont, this.m_bruParam, pfLocation.X, pfLocation.Y);
                                        }
                                        else
                                        {
                                            g.DrawString(objDataInfo.m_strShortDesc, objFont, this.m_bruParam, pfLocation.X, pfLocation.Y);
                                        }
                                    }
                                    else
                                    {
                                        // The image is placed with its centre on the point: half a
                                        // symbol size left of the already shifted x, and half a
                                        // size above the y recomputed from m_fltGetParamHeight.
                                        g.DrawImage(objDataInfo.m_imgSmallSymbol, fltLeft - m_intParamValueSymbolSize / 2, 22 + m_intFirstLineHeight + this.m_fltGetParamHeight(objDataInfo, objValueInfo.m_fltValue, m_IntGridSize) - m_intParamValueSymbolSize / 2, m_intParamValueSymbolSize, m_intParamValueSymbolSize);

                                    }
                                }
                            }
                        }
                    }                    
                }
                //绘制通气参数行文字
                if (m_blnMouseOnAerate)
                {
                    // The label turns blue while m_blnMouseOnAerate is set and is black otherwise,
                    // always inside m_rectAerate.
                    g.DrawString("通气参数", m_fntSmall, Brushes.Blue, m_rectAerate);
                }
                else
                {
                    g.DrawString("通气参数", m_fntSmall, Brushes.Black, m_rectAerate);
                }

                //添加重复参数
                int intparamRepetitionTop = (int)m_rectAerate.Y;
                for (int i = 0; i < m_arrAerate.Count; i++)
                {
                    clsAnaCollectionAerateParam objAerate = (clsAnaCollectionAerateParam)m_arrAerate[i];

                    // Like the urine items, each record is passed by ref to m_mthSetAerateMinutes
                    // before its m_IntMinutes is used for x.
                    m_mthSetAerateMinutes(ref objAerate);
                    float x;

                    if (blnIsEmergency)
                    {
                        x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objAerate.m_dtOperateDate);
                    }
                    else
                    {
                        x = m_intDescWidth + m_fltGridSizePerMinute * objAerate.m_IntMinutes;
                    }
                    objAerate.m_ptPostion = new PointF(x, intparamRepetitionTop);

                    //呼吸类型（自主呼吸、IPPV、SIMV）
                    String breathingType = "";
                    // The first set flag wins, checked in the order Spont, IPPV, SIMV, PCV. A
                    // record with none set passes an empty type to DrawAerate.
                    if (objAerate.m_blnSport)
                    {
                        breathingType = "Spont";
                    }
                    else if (objAerate.m_blnIPPV)
                    {
                        breathingType = "IPPV";
                    }
                    else if (objAerate.m_blnSIMV)
                    {
                        breathingType = "SIMV";
                    }
                    else if (objAerate.m_blnPCV)
                    {
                        breathingType = "PCV";
                    }

                    DrawAerate(new PointF(x, intparamRepetitionTop), m_fntSmall, g, objAerate.m_dmlVT, objAerate.m_dmlF, breathingType);
                }
            }
        }
        /// <summary>
        /// 绘制手术中添加的事件
        /// </summary>
        /// <param name="g"></param>
        private void m_mthPaintEvent(System.Drawing.Graphics g)
        {
            int m_intGridTop = 0;//格子上边界
            

            // The event row starts directly below the parameter grid: the 22 px header plus
            // m_intFirstLineHeight plus the grid rows times the grid size.
            m_intGridTop = 22 + m_intFirstLineHeight + m_IntGridSize * m_IntGridRowsCount;
            g.DrawLine(m_penMainLine, 0, m_intGridTop, m_intWidth, m_intGridTop);
            g.DrawString("术中事件(F9)", m_fntSmall, Brushes.Black, 20, m_intGridTop + 1);


            //绘制事件标识
            for (int i = 0; i < m_arlEvents.Count; i++)
            {
                clsAnaEventInfo objEvent = (clsAnaEventInfo)m_arlEvents[i];
                m_bruSymbol.Color = objEvent.m_clrPrintColor;
                float x;
                if (blnIsEmergency)
                {
                    x = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objEvent.m_DtmOperateTime);
                }
                else
                {
                    x = m_intDescWidth + m_fltGridSizePerMinute * (objEvent.m_IntMinutes + m_IntSpaceBetweenStartHour);
                }
                // The marker is nudged right by 3 px per m_IntHeightCellCount. For example, a
                // count of 2 adds 6 px, which spreads events that share a time.
                x += objEvent.m_IntHeightCellCount * 3;

                if (objEvent.m_strID == null || objEvent.m_strID == "")
                {
                    // Events without an ID get a large "?" in place of their symbol image.
                    g.DrawString("?", m_fntMax, m_bruUnMarkedBrush, x, m_intGridTop);
                }
                else
                {
                    g.DrawImage(objEvent.m_imgEventSymbolSmall, x, m_intGridTop + 2, m_intAnaEventImageGridSize, m_intAnaEventImageGridSize);
                }
            }
        }

        /// <summary>
        /// 绘制危重状态时间
        /// </summary>
        /// <param name="g"></param>
        private void m_mthPaintEmergency(System.Drawing.Graphics g)
        {
            // Nothing is drawn unless blnIsEmergency is set, so every position here comes from
            // m_intGetGridIndex.
            if (blnIsEmergency)
            {
                float intPostionLeft;//圆点,终止时间坐标横坐标
                // All periods are drawn on the same line at y = 11.
                float fltTop = 11;
                float intEndPostionLeft;//线头横坐标
                System.Drawing.Pen objPen = new System.Drawing.Pen(System.Drawing.Color.Red, 0.5f);
                //绘制时间点
                foreach (clsEmergencyRecord objEmergency in m_objEmergencyRecord)
                {
                    // Each period gets a red dot at its start.
                    intPostionLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objEmergency.StartDate);
                    g.FillEllipse(Brushes.Red, intPostionLeft - 2, fltTop - 2, 4, 4);
                    //判断结束时间是否为空
                    if (DateTime.Now >= objEmergency.StartDate && DateTime.Now < objEmergency.EndDate)
                    {
                        // If the current time falls inside the period, the line stops at now and
                        // no end dot is drawn, which marks the period as still open.
                        intEndPostionLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(DateTime.Now);
                    }
                    else
                    {
                        // Otherwise the line runs to EndDate, and that end also gets a dot.
                        intEndPostionLeft = m_intDescWidth + m_intGridSize * m_intGetGridIndex(objEmergency.EndDate);
                        g.FillEllipse(Brushes.Red, intEndPostionLeft - 2, fltTop - 2, 4, 4);
                    }
                    g.DrawLine(objPen, intPostionLeft, fltTop, intEndPostionLeft, fltTop);
                }
            }
        }

    }
}
