/*
 * Lays out and prints the first prenatal follow-up record of one resident through the infPrintTool
 * call sequence. m_mthInitPrintTool creates the shared fonts, pen and brush, and m_mthSetPrintInfo
 * stores the resident and the record. m_mthInitPrintContent then turns the record into twelve
 * clsPrintContent items held by one clsPrintContext. Each m_mthPrintPage call draws the header
 * block and asks that context for lines until the page fills or the content runs out; the vertical
 * position and page count carry over between calls in fields. m_mthDisposePrintTools releases what
 * m_mthInitPrintTool created, so that call has to come first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunitySystem
{
    public class clsFirstInterviewRecordPrintTool:infPrintTool
    {
        #region 字体、颜色等的资源

        /// <summary>
        /// These five drawing objects are null until m_mthInitPrintTool runs and must not be used
        /// after m_mthDisposePrintTools has disposed them.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        #endregion

        //居民初始化，主要是一次随访记录中用来获取居民个人信息
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        //随访记录实体
        private clsFirstInterviewRecord_VO m_objCurrentRecordContent;
        /// <summary>
        /// Built by m_mthSetPrintValue and stays null until m_mthInitPrintContent gets that far, so
        /// content initialisation must come before any page is printed.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        //处理控件列
        private clsPrintContent[] m_objPrintContentArr;
        //声明Y轴每次偏移量
        private int m_intYPos = 210;
        /// <summary>
        /// Number of the page being printed. It is incremented at each page break and set back to 1
        /// after the last page, while m_intYPos returns to its start value 210 (TopY 30 + 180), so
        /// the next print run starts over.
        /// </summary>
        private int m_intPages = 1;

        #region 定义打印页面的矩形区域
        /// <summary>
        /// Page geometry in the Graphics drawing units. Width equals RightX − LeftX (787 − 40 =
        /// 747). Height is the height of the border rectangle, which starts at Y 100 and so ends at
        /// 1110, below BottomY 1090 where content stops. Page numbers sit at Y 1115, under that
        /// border.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// The title is drawn at TopY; content starts again at TopY + 180 = 210 on every page.
            /// </summary>
            TopY = 30,
            /// <summary>
            /// A page break is taken once the running Y reaches this value while lines still
            /// remain.
            /// </summary>
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// Row height; clsPrintContent uses the same 25 as a literal.
            /// </summary>
            RowStep = 25,
            Width = 747,
            Height = 1010
        }
        #endregion

        /// <summary>
        /// Creates the drawing resources and ignores p_objArg. It has to run before any page is
        /// printed and before m_mthDisposePrintTools.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black,1);
            m_slbBrush=new SolidBrush(Color.Black);
        }

        /// <summary>
        /// The record argument is cast to clsFirstInterviewRecord_VO here, so an argument of
        /// another type throws InvalidCastException in this call rather than at print time.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsFirstInterviewRecord_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Content comes only from the record given to m_mthSetPrintInfo, so this call has no
        /// effect.
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Needs a resident stored by m_mthSetPrintInfo. Without one it shows a prompt and leaves
        /// the print content unbuilt.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK) ;
                return ;
            }

            // Rebuilds all twelve items from the current record and replaces any context built
            // earlier.
            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Disposes each resource created by m_mthInitPrintTool. Called before that method, it
        /// throws NullReferenceException because the fields are still null.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Expects the PrintPageEventArgs of a PrintDocument PrintPage event; any other
            // argument fails the cast.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印当前页
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //打印标题
            m_mthPrintTitle(e);

            //是否还有剩余行需要打印
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                //循环打印行
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                //超出页码范围
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Setting HasMorePages makes the PrintDocument raise PrintPage again. That
                    // call comes back here with the saved Y position and page count.
                    e.HasMorePages = true;
                    // The page number goes at X 390, Y 1115, just below the border that ends at
                    // 100 + 1010 = 1110.
                    e.Graphics.DrawString("第" + m_intPages.ToString()+"页", m_fotContentFont, m_slbBrush, 390, 1115);
                    m_intPages++;
                    //页码对其置顶
                    m_intYPos = (int)enmRectangleInfo.TopY + 180;
                    // Returns before the reset at the end so the context keeps its place in the
                    // remaining lines for the next page.
                    return;
                }
            }
            //最后一页
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);

            // Resetting the context, the page count and Y after the last page lets the same tool
            // print the document again from its first line.
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = (int)enmRectangleInfo.TopY + 180;
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The header is redrawn on every page: title at Y 30, name and code at 80, border from
            // 100, and three rows of record fields at 125, 150 and 175. Content then starts below
            // them at 210.
            int _intPosY = (int)enmRectangleInfo.TopY;
            //标题
            string _strTitle = "第1次产前随访服务记录表";
            SizeF _sfoTitleSize = e.Graphics.MeasureString(_strTitle, m_fotTitleFont);
            // Centres the title between LeftX and RightX. Half the span is (787 − 40) / 2 = 373,
            // so a title 300 wide starts at 373 − 150 + 40 = 263.
            int _intSubX = (int)((int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2) - _sfoTitleSize.Width / 2);
            e.Graphics.DrawString(_strTitle, m_fotTitleFont, m_slbBrush, _intSubX+(int)enmRectangleInfo.LeftX, _intPosY);

            //基本信息的标题半高
            _intPosY += 50;

            //列出姓名、编号
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, _intPosY);
            SizeF _sfoCodeTitleSize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the code 20 units inside RightX: a string 150 wide starts at 787 − 150
            // − 20 = 617.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - _sfoCodeTitleSize.Width-20, _intPosY);
            
            //基本信息底部半高
            _intPosY += 20;

            //边框
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(1*(int)enmRectangleInfo.LeftX, _intPosY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
            // The field rows start one row below the top of the border and use fixed columns at X
            // 90, 320 and 540.
            _intPosY += (int)enmRectangleInfo.RowStep;

            //丈夫姓名丈夫年龄丈夫电话
            e.Graphics.DrawString("丈夫姓名：" + m_objCurrentRecordContent.m_strZFXM_VCHR, m_fotContentFont, m_slbBrush, 90, _intPosY);
            e.Graphics.DrawString("丈夫年龄：" + m_objCurrentRecordContent.m_intZFNL_INT.ToString() + "岁", m_fotContentFont, m_slbBrush, 320, _intPosY);
            e.Graphics.DrawString("丈夫电话：" + m_objCurrentRecordContent.m_strZFDH_VCHR, m_fotContentFont, m_slbBrush, 540, _intPosY);
            _intPosY += (int)enmRectangleInfo.RowStep;

            //孕次、产次、末次月经、
            e.Graphics.DrawString("孕    次：" + m_objCurrentRecordContent.m_intYC_INT.ToString(), m_fotContentFont, m_slbBrush, 90, _intPosY);
            e.Graphics.DrawString("产    次：" + m_objCurrentRecordContent.m_intCC_INT.ToString(), m_fotContentFont, m_slbBrush, 320, _intPosY);
            e.Graphics.DrawString("末次月经：" + m_objCurrentRecordContent.m_strMCYJ_DAT, m_fotContentFont, m_slbBrush, 540, _intPosY);
            _intPosY += (int)enmRectangleInfo.RowStep;

            //预产期、随访日期、孕周
            e.Graphics.DrawString("预 产 期：" + m_objCurrentRecordContent.m_strYCQ_DAT, m_fotContentFont, m_slbBrush, 90, _intPosY);
            e.Graphics.DrawString("随访日期：" + m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, 320, _intPosY);
            e.Graphics.DrawString("孕    周：" + m_objCurrentRecordContent.m_strYZ_VCHR, m_fotContentFont, m_slbBrush, 540, _intPosY);
        }

        /// <summary>
        /// 处理需要打印的内容
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //设置12个打印内容项
            m_objPrintContentArr = new clsPrintContent[12];
            // Each slot gets its own clsPrintContent, because every item keeps its own line tool
            // and print state.
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            //设置打印对象
            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] {
                m_objPrintContentArr[0],m_objPrintContentArr[1],m_objPrintContentArr[2],
                m_objPrintContentArr[3],
                m_objPrintContentArr[4],m_objPrintContentArr[5],m_objPrintContentArr[6],m_objPrintContentArr[7],
                m_objPrintContentArr[8],
                m_objPrintContentArr[9],
                m_objPrintContentArr[10],m_objPrintContentArr[11]});

            //既往史
            object[] _objArr;
            // One six-slot array is reused for every item. Slot 0 is the content text, 1 the
            // label, 2 the label X, 3 the content X, 4 the content width, and 5 whether content
            // starts on the line below the label. Reuse works because the m_ObjPrintLineInfo
            // setter copies every slot out when it is assigned.
            _objArr = new object[6];
            // _strJWS_VCHR collects the content of the item being built and _strTitle holds one
            // sub-part at a time; both are reused across all sections.
            string _strJWS_VCHR = string.Empty;
            string _strTitle = string.Empty;
            // The field is read as eight '0'/'1' flags, and any other length prints the label with
            // no text. A '1' in the first position prints only 无 and ignores the rest. For
            // 01010000 the result is 心脏病、肝脏疾病 once the trailing 、 is trimmed.
            if (m_objCurrentRecordContent.m_strJWS_VCHR.Length == 8)
            {
                if (m_objCurrentRecordContent.m_strJWS_VCHR[0] == '1')
                    _strJWS_VCHR += "无";
                else
                {
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[1] == '1')
                        _strJWS_VCHR += "心脏病、";
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[2] == '1')
                        _strJWS_VCHR += "肾脏疾病、";
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[3] == '1')
                        _strJWS_VCHR += "肝脏疾病、";
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[4] == '1')
                        _strJWS_VCHR += "高血压、";
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[5] == '1')
                        _strJWS_VCHR += "贫血、";
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[6] == '1')
                        _strJWS_VCHR += "糖尿病、";
                    // The last flag appends the free-text other entry, or 其他 when that entry is
                    // empty, with no separator after it.
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[7] == '1')
                        _strJWS_VCHR += (m_objCurrentRecordContent.m_strJWSQT_VCHR == string.Empty ? "其他" : m_objCurrentRecordContent.m_strJWSQT_VCHR);
                    _strJWS_VCHR = _strJWS_VCHR.TrimEnd('、');
                }
            }
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "既 往 史：";
            // Label at X 50 and content at X 130 with width 657 (65 * 10 + 7), so the content ends
            // at 130 + 657 = 787, the RightX edge.
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10+7;
            // 0 keeps the content on the label's own row; clsPrintContent moves down before the
            // content only when this is 1.
            _objArr[5] = 0;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = _objArr;

            //家族史
            _strJWS_VCHR = string.Empty;
            // Three flags with no position for "none". With 110 the text is 遗传性疾病史、精神疾病史 after the
            // trim. With 101 the other entry comes last, so no trailing 、 remains to trim.
            if (m_objCurrentRecordContent.m_strJZS_VCHR.Length == 3)
            {
                if (m_objCurrentRecordContent.m_strJZS_VCHR[0] == '1')
                    _strJWS_VCHR += "遗传性疾病史、";
                if (m_objCurrentRecordContent.m_strJZS_VCHR[1] == '1')
                    _strJWS_VCHR += "精神疾病史、";
                if (m_objCurrentRecordContent.m_strJZS_VCHR[2] == '1')
                    _strJWS_VCHR += (m_objCurrentRecordContent.m_strJZSQT_VCHR == string.Empty ? "其他" : m_objCurrentRecordContent.m_strJZSQT_VCHR);
                _strJWS_VCHR = _strJWS_VCHR.TrimEnd('、');
            }
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "家 族 史：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10+7;
            _objArr[5] = 0;
            m_objPrintContentArr[1].m_ObjPrintLineInfo=_objArr;

            //手术史
            _strJWS_VCHR = string.Empty;
 
            // 1 prints 无, and 2 prints the description or 有 when the description is empty. Any
            // other value leaves the item blank.
            if (m_objCurrentRecordContent.m_intSSS_INT == 1)
            {
                _strJWS_VCHR += "无";
            }
            else if (m_objCurrentRecordContent.m_intSSS_INT == 2)
            {
                _strJWS_VCHR += m_objCurrentRecordContent.m_strSSS_VCHR == string.Empty ? "有" : m_objCurrentRecordContent.m_strSSS_VCHR;
            }
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "手 术 史：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;

            m_objPrintContentArr[2].m_ObjPrintLineInfo = _objArr;

            //孕产史
            _strJWS_VCHR = string.Empty;

            // Each non-empty value is appended with a trailing ；, and only the last one is
            // trimmed. If all four are empty, the item prints blank.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strLC_VCHR))
            {
                _strJWS_VCHR += "流产：" + m_objCurrentRecordContent.m_strLC_VCHR + "；";
            }
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strST_VCHR))
            {
                _strJWS_VCHR += "死胎：" + m_objCurrentRecordContent.m_strST_VCHR + "；";
            }
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strSC_VCHR))
            {
                _strJWS_VCHR += "死产：" + m_objCurrentRecordContent.m_strSC_VCHR + "；";
            }
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXSESW_VCHR))
            {
                _strJWS_VCHR += "新生儿死亡：" + m_objCurrentRecordContent.m_strXSESW_VCHR + "；";
            }
            _strJWS_VCHR = _strJWS_VCHR.TrimEnd('；');
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "孕 产 史：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = _objArr;


            //一般情况
            _strJWS_VCHR = string.Empty;

            // Same pattern as the previous item: non-empty measurements are joined with ；, and an
            // empty result leaves the item blank.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strSG_VCHR))
            {
                _strJWS_VCHR += "身高：" + m_objCurrentRecordContent.m_strSG_VCHR + "；";
            }
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strTZ_VCHR))
            {
                _strJWS_VCHR += "体重：" + m_objCurrentRecordContent.m_strTZ_VCHR + "；";
            }
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strTZZS_VCHR))
            {
                _strJWS_VCHR += "体质指数：" + m_objCurrentRecordContent.m_strTZZS_VCHR + "；";
            }
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXY_VCHR))
            {
                _strJWS_VCHR += "血压：" + m_objCurrentRecordContent.m_strXY_VCHR + "；";
            }
            _strJWS_VCHR = _strJWS_VCHR.TrimEnd('；');
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "一般情况：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = _objArr;

            //听诊
            _strJWS_VCHR = string.Empty;
            // Exam codes follow one pattern: 1 means no abnormality, and 2 gives the detail text
            // or a plain 异常. The heart and lung parts are joined with '\n' only when both exist.
            if (m_objCurrentRecordContent.m_intXZ_INT == 1)
                _strJWS_VCHR += "心脏：未见异常";
            else if (m_objCurrentRecordContent.m_intXZ_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXZYC_VCHR))
                    _strJWS_VCHR += "心脏：" + m_objCurrentRecordContent.m_strXZYC_VCHR;
                else
                    _strJWS_VCHR += "心脏：异常";
            }
            
            // _strTitle is still empty from its declaration here, so an unset lung code leaves
            // nothing to join.
            if (m_objCurrentRecordContent.m_intFB_INT == 1)
                _strTitle = "肺部：未见异常";
            else if (m_objCurrentRecordContent.m_intFB_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strFBYC_VCHR))
                    _strTitle = "肺部：" + m_objCurrentRecordContent.m_strFBYC_VCHR;
                else
                    _strTitle = "肺部：异常";
            }

            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n"+_strTitle;
                else
                    _strJWS_VCHR=_strTitle;
            }
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "听    诊：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = _objArr;

            //妇科检查
            _strJWS_VCHR = string.Empty;
            // Cleared because the lung text may still be held in it.
            _strTitle = string.Empty;

            if (m_objCurrentRecordContent.m_intWY_INT == 1)
                _strJWS_VCHR += "外阴：未见异常";
            else if (m_objCurrentRecordContent.m_intWY_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strWYYC_VCHR))
                    _strJWS_VCHR += "外阴：" + m_objCurrentRecordContent.m_strWYYC_VCHR;
                else
                    _strJWS_VCHR += "外阴：异常";
            }
            if (m_objCurrentRecordContent.m_intYD_INT == 1)
                _strTitle += "阴道：未见异常";
            else if (m_objCurrentRecordContent.m_intYD_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYDYC_VCHR))
                    _strTitle += "阴道：" + m_objCurrentRecordContent.m_strYDYC_VCHR;
                else
                    _strTitle += "阴道：异常";
            }

            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n" + _strTitle;
                else
                    _strJWS_VCHR = _strTitle;
            }
            // Each part is built with += into _strTitle, so it must be cleared before every part.
            // Otherwise the previous organ's text would be printed a second time.
            _strTitle = string.Empty;
                if (m_objCurrentRecordContent.m_intGJ_INT == 1)
                _strTitle += "宫颈：未见异常";
            else if (m_objCurrentRecordContent.m_intGJ_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGJYC_VCHR))
                    _strTitle += "宫颈：" + m_objCurrentRecordContent.m_strGJYC_VCHR;
                else
                    _strTitle += "宫颈：异常";
            }

            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n" + _strTitle;
                else
                    _strJWS_VCHR = _strTitle;
            }
            _strTitle = string.Empty;
            if (m_objCurrentRecordContent.m_intZG_INT == 1)
                _strTitle += "子宫：未见异常";
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZGYC_VCHR))
                    _strTitle += "子宫：" + m_objCurrentRecordContent.m_strZGYC_VCHR;
                else
                    _strTitle += "子宫：异常";
            }

            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n" + _strTitle;
                else
                    _strJWS_VCHR = _strTitle;
            }
            _strTitle = string.Empty;
            if (m_objCurrentRecordContent.m_intFJ_INT == 1)
                _strTitle += "附件：未见异常";
            else if (m_objCurrentRecordContent.m_intFJ_INT == 2)
            {
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strFJYC_VCHR))
                    _strTitle += "附件：" + m_objCurrentRecordContent.m_strFJYC_VCHR;
                else
                    _strTitle += "附件：异常";
            }

            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n" + _strTitle;
                else
                    _strJWS_VCHR = _strTitle;
            }
            // Unlike the history items, this exam prints 无 instead of a blank when no part was
            // recorded.
            if (_strJWS_VCHR == string.Empty)
                _strJWS_VCHR = "无";
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "妇科检查：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = _objArr;

            //辅助检查
            _strJWS_VCHR = string.Empty;
            _strTitle = string.Empty;
            // Blood routine values get their units appended. The free-text other entry goes on a
            // new line indented by eight spaces.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXHDBZ_VCHR))
                _strTitle += "血红蛋白值：" + m_objCurrentRecordContent.m_strXHDBZ_VCHR + "g/L；";
            
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBXBJSZ_VCHR))
                _strTitle += "白细胞计数值：" + m_objCurrentRecordContent.m_strBXBJSZ_VCHR + "/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXXBJSZ_VCHR))
                _strTitle += "血小板计数值：" + m_objCurrentRecordContent.m_strXXBJSZ_VCHR + "/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXCGQT_VCHR))
                _strTitle += "\n        其他：" + m_objCurrentRecordContent.m_strXCGQT_VCHR;

            // Only a trailing ； is removed, so when the other entry is present, the ； of the value
            // before its line break stays.
            _strTitle = _strTitle.TrimEnd('；');
            if (_strTitle!=string.Empty )
            {
                // The group name is added only when at least one of its values exists, so empty
                // groups disappear from the item.
                _strJWS_VCHR = "血常规：" + _strTitle;
            }
            
            _strTitle = string.Empty;
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNDB_VCHR))
                _strTitle += "尿蛋白：" + m_objCurrentRecordContent.m_strNDB_VCHR + "；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNT_VCHR))
                _strTitle += "尿糖：" + m_objCurrentRecordContent.m_strNT_VCHR + "；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNTT_VCHR))
                _strTitle += "尿酮体：" + m_objCurrentRecordContent.m_strNTT_VCHR + "；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNQX_VCHR))
                _strTitle += "尿潜血：" + m_objCurrentRecordContent.m_strNQX_VCHR + "；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNCGQT_VCHR))
                _strTitle += "\n        其他：" + m_objCurrentRecordContent.m_strNCGQT_VCHR;

            _strTitle = _strTitle.TrimEnd('；');

            
            // Each later group starts a new line when text is already present; otherwise it starts
            // the text.
            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n尿常规：" + _strTitle;
                else
                    _strJWS_VCHR = "尿常规：" + _strTitle;
            }

            //肝功能
            _strTitle = string.Empty;
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGBZAM_VCHR))
                _strTitle += "血清谷丙转氨酶：" + m_objCurrentRecordContent.m_strXQGBZAM_VCHR + "U/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGCZAM_VCHR))
                _strTitle += "血清谷草转氨酶：" + m_objCurrentRecordContent.m_strXQGCZAM_VCHR + "U/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBDB_VCHR))
                _strTitle += "白蛋白：" + m_objCurrentRecordContent.m_strBDB_VCHR + "g/L；";

            // Total bilirubin begins a new indented line, which splits the five liver values over
            // two lines.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZDHS_VCHR))
                _strTitle += "\n        总胆红素：" + m_objCurrentRecordContent.m_strZDHS_VCHR + "μmol/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strJHDHS_VCHR))
                _strTitle += "结合胆红素：" + m_objCurrentRecordContent.m_strJHDHS_VCHR + "μmol/L；";

            _strTitle = _strTitle.TrimEnd('；');

            
            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n肝功能：" + _strTitle;
                else
                    _strJWS_VCHR = "肝功能：" + _strTitle;
            }

            //肾功能
            _strTitle = string.Empty;
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strSQJG_VCHR))
                _strTitle += "血清肌酐：" + m_objCurrentRecordContent.m_strSQJG_VCHR + "μmol/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXNSD_VCHR))
                _strTitle += "血尿素氮：" + m_objCurrentRecordContent.m_strXNSD_VCHR + "mmol/L；";

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXJND_VCHR))
                _strTitle += "血钾浓度：" + m_objCurrentRecordContent.m_strXJND_VCHR + "mmol/L；";

            // Sodium likewise moves to an indented second line.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXNND_VCHR))
                _strTitle += "\n        血钠浓度：" + m_objCurrentRecordContent.m_strXNND_VCHR + "mmol/L；";

            _strTitle = _strTitle.TrimEnd('；');

            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n肾功能：" + _strTitle;
                else
                    _strJWS_VCHR = "肾功能：" + _strTitle;
            }
            
            //阴道分泌物
            _strTitle = string.Empty;
            // Four flags. Unlike the past-history flags, the first one (未见异常) does not suppress
            // the others, so 1100 prints 未见异常；滴虫.
            if (m_objCurrentRecordContent.m_strYDFMW_VCHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strYDFMW_VCHR[0] == '1')
                    _strTitle += "未见异常；";
                if (m_objCurrentRecordContent.m_strYDFMW_VCHR[1] == '1')
                    _strTitle += "滴虫；";
                if (m_objCurrentRecordContent.m_strYDFMW_VCHR[2] == '1')
                    _strTitle += "霉菌；";
                if (m_objCurrentRecordContent.m_strYDFMW_VCHR[3] == '1')
                    _strTitle += (m_objCurrentRecordContent.m_strYDFMWQT_VCHR == string.Empty ? "其他" : m_objCurrentRecordContent.m_strYDFMWQT_VCHR);
                _strTitle = _strTitle.TrimEnd('；');
            }
            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n阴道分泌物：" + _strTitle;
                else
                    _strJWS_VCHR = "阴道分泌物：" + _strTitle;
            }

            _strTitle = string.Empty;
            // 1 is negative and 2 positive; any other value leaves this line out.
            if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 1)
                _strTitle = "梅毒血清学试验：阴性";
            else if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 2)
                _strTitle = "梅毒血清学试验：阳性";
            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n" + _strTitle;
                else
                    _strJWS_VCHR = _strTitle;
            }
            _strTitle = string.Empty;
            // Same coding as the test above.
            if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 1)
                _strTitle = "HIV抗体检测：阴性";
            else if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 2)
                _strTitle = "HIV抗体检测：阳性";
            if (_strTitle != string.Empty)
            {
                if (_strJWS_VCHR != string.Empty)
                    _strJWS_VCHR += "\n" + _strTitle;
                else
                    _strJWS_VCHR = _strTitle;
            }
            // If every group above was empty, the item prints 无.
            if (_strJWS_VCHR == string.Empty)
                _strJWS_VCHR = "无";
            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "辅助检查：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = _objArr;

            //总体评估
            _strJWS_VCHR = string.Empty;

            // 1 prints 未见异常, and 2 prints the detail or 异常. Other values leave the item blank,
            // with no 无 fallback.
            if (m_objCurrentRecordContent.m_intZTPG_INT == 1)
                _strJWS_VCHR = "未见异常";
            else if (m_objCurrentRecordContent.m_intZTPG_INT == 2)
                _strJWS_VCHR = (m_objCurrentRecordContent.m_strZTPGYC_VCHR == string.Empty ? "异常" : m_objCurrentRecordContent.m_strZTPGYC_VCHR);

            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "总体评估：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = _objArr;

            //转诊
            _strJWS_VCHR = string.Empty;

            if (m_objCurrentRecordContent.m_intZZ_INT == 1)
                _strJWS_VCHR = "无";
            else if (m_objCurrentRecordContent.m_intZZ_INT == 2)
            {
                // With code 2, an empty reason and an empty institution print 有. Otherwise
                // whichever of the two is filled is printed, each on its own line.
                if (m_objCurrentRecordContent.m_strZZYY_VCHR == string.Empty && m_objCurrentRecordContent.m_strZZJG_VCHR == string.Empty)
                    _strJWS_VCHR = "有";
                else
                {
                    if (m_objCurrentRecordContent.m_strZZYY_VCHR != string.Empty)
                        _strJWS_VCHR = "原因：" + m_objCurrentRecordContent.m_strZZYY_VCHR;
                    if (m_objCurrentRecordContent.m_strZZJG_VCHR != string.Empty)
                    {
                        if (_strJWS_VCHR != string.Empty)
                            _strJWS_VCHR += "\n机构及科室：" + m_objCurrentRecordContent.m_strZZJG_VCHR;
                        else
                            _strJWS_VCHR = "机构及科室：" + m_objCurrentRecordContent.m_strZZJG_VCHR;
                    }
                }
            }
            // Any code other than 1 or 2 falls through to 无 here.
            if (_strJWS_VCHR == string.Empty)
                _strJWS_VCHR = "无";

            _objArr[0] = _strJWS_VCHR;
            _objArr[1] = "转    诊：";
            _objArr[2] = 50;
            _objArr[3] = 130;
            _objArr[4] = 65 * 10 + 7;
            _objArr[5] = 0;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = _objArr;

            //下次随访时间
            _objArr[0] = m_objCurrentRecordContent.m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日");
            // The next-visit date and the doctor share one row. The date label is at 290 with
            // content at 395 (290 + 105), width 200; the doctor label is at 540 with content at
            // 615. clsPrintContent moves Y back one row after the date so the doctor lands on that
            // row.
            _objArr[1] = "下次随访日期：";
            _objArr[2] = 290;
            _objArr[3] = 290 + 105;
            _objArr[4] = 200;
            _objArr[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = _objArr;

            //医生
            _objArr[0] = m_objCurrentRecordContent.m_strINTERVIEWDOCTORNAME_VCHR;
            _objArr[1] = "随访医生：";
            _objArr[2] = 540;
            _objArr[3] = 540 + 75;
            _objArr[4] = 100;
            _objArr[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = _objArr;
        }

        /// <summary>
        /// One labelled block of the form. The first call draws the label in bold, and each call
        /// then prints at most one content line through its clsPrintRichTextContext and moves the
        /// shared Y down by 25. The inherited m_blnHaveMoreLine reports to the context whether
        /// content is left.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;//打印功能工具类
            private string m_strTitle;//标题
            private int m_intTitlePosX;//标题X起始点
            private int m_intContentPosX;//内容X起始点
            private int m_intContentWidth;//宽度
            /// <summary>
            /// Set false once the label is drawn and back to true by m_mthReset, so each print run
            /// draws the label once.
            /// </summary>
            private bool m_blnIsFirstPrint = true;//是否首次打印
            /// <summary>
            /// Overwritten by slot 5 of the line info; every item built above passes 0.
            /// </summary>
            private int m_intContentAtNextLine = 1;//影响：Y偏移是否要移动以此行间距，0：不移动

            public clsPrintContent() //构造
            {
                m_objPrintLineTool = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }

            //函数，处理是否需要下一行打印
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                //首次打印
                if (m_blnIsFirstPrint)
                {
                    //使用SimSun，10.5
                    System.Drawing.Font _fntBoldText = new System.Drawing.Font("SimSun", 10.5f, System.Drawing.FontStyle.Bold);

                    // The label is drawn at the current Y before any content, so with
                    // m_intContentAtNextLine 0 the first content line shares the label's row.
                    p_objGrp.DrawString(m_strTitle, _fntBoldText, Brushes.Black, (float)m_intTitlePosX, (float)p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    // An item with no content still takes one row: starting at Y 210, Y becomes
                    // 235 and no content is printed.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // Printing one line per call lets the page loop check the bottom limit after
                    // every line.
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Steps back one row after the next-visit date so the following doctor item
                    // prints on the same row. A date printed at Y 500 leaves Y at 525, which
                    // becomes 500 again.
                    if ("下次随访日期：" == m_strTitle)
                        p_intPosY = p_intPosY - 25;
                }

            }
            //重置
            public override void m_mthReset()
            {
                // Marks the item as unprinted again so a new print run draws its label and
                // content.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                // Rewinds the line tool so the content is printed again from its first line.
                m_objPrintLineTool.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the earlier settings stay in place.
                    if (value != null)
                    {
                        object[] _objArr = (object[])value;
                        m_strTitle = _objArr[1].ToString();
                        // The slots hold boxed ints, which ToString and int.Parse turn back into
                        // numbers; a slot that is not numeric throws FormatException.
                        m_intTitlePosX = int.Parse(_objArr[2].ToString());
                        m_intContentPosX = int.Parse(_objArr[3].ToString());
                        m_intContentWidth = int.Parse(_objArr[4].ToString());
                        m_intContentAtNextLine = int.Parse(_objArr[5].ToString());
                        // Loads the content text from slot 0 into the line tool, with an empty
                        // second argument.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(_objArr[0].ToString(), "");
                    }
                }
            }
        }
    }
}
