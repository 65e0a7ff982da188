/*
 * Shows queues for up to eight configured windows. It looks up a name for each configured window
 * id, splits today's queue rows into one list per window, and draws each list as pages of names
 * plus a status label. The methods share state through fields: m_objSendWindowsList holds names by
 * configured position, m_objList1 to m_objList8 hold the rows, and m_objBmpArr1 to m_objBmpArr8
 * hold the drawn pages. The expected call order is m_mthInitialWindowInfo, then
 * m_mthSendMedPatientList, then m_mthDrawScreen, because drawing indexes the name list and reads
 * the lists loaded last. m_getXMLHjalriria only reads one value from an XML file and touches no
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Data;
using jalmeDor;


using jalmeDor.Base.Gui;
//using jalmeDor.BaseType;
using jalmeDor.Base;
//using jalmeDor.Utility;


namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    /// <summary>
    /// Holds the per-window state between calls. Each method changes fields that the next method
    /// reads, so one instance must live as long as the form it serves. Only the constructor that
    /// takes a form sets objDomain and m_objViewer.
    /// </summary>
    public class clsControllMedStoreLED : clsController_Base
    {
        #region Members
        /// <summary>
        /// Data source for window names and queue rows. It is created only by the constructor that
        /// takes a form, so it is null after the parameterless one.
        /// </summary>
        clsDomainMedStoreLED objDomain;         

        /// <summary>
        /// Pages drawn for the window at configured position 0. m_mthDrawScreen rebuilds this array
        /// on every call, with one bitmap per seven rows, or a single blank bitmap when the list is
        /// empty. Every slot holds a bitmap.
        /// </summary>
        public Bitmap[] m_objBmpArr1;
        public Bitmap[] m_objBmpArr2;
        public Bitmap[] m_objBmpArr3;
        public Bitmap[] m_objBmpArr4;
        /// <summary>
        /// Arrays 5 to 8 follow the same rule as array 1. Each is sized from its own m_pictureN
        /// box.
        /// </summary>
        public Bitmap[] m_objBmpArr5;
        public Bitmap[] m_objBmpArr6;
        public Bitmap[] m_objBmpArr7;
        public Bitmap[] m_objBmpArr8;

        /// <summary>
        /// Rows for configured window position 0, in the order the query returned them.
        /// m_mthSendMedPatientList clears and refills it only when its query succeeds, so after a
        /// failed query it still holds the previous rows.
        /// </summary>
        internal List<clsPatientListVo> m_objList1 = new List<clsPatientListVo>();
        internal List<clsPatientListVo> m_objList2 = new List<clsPatientListVo>();
        internal List<clsPatientListVo> m_objList3 = new List<clsPatientListVo>();
        internal List<clsPatientListVo> m_objList4 = new List<clsPatientListVo>();
        /// <summary>
        /// Lists 5 to 8 are filled in the same way as list 1, for configured positions 4 to 7.
        /// </summary>
        internal List<clsPatientListVo> m_objList5 = new List<clsPatientListVo>();
        internal List<clsPatientListVo> m_objList6 = new List<clsPatientListVo>();
        internal List<clsPatientListVo> m_objList7 = new List<clsPatientListVo>();
        internal List<clsPatientListVo> m_objList8 = new List<clsPatientListVo>();
        /// <summary>
        /// Window names whose entry k belongs to configured id k. m_mthDrawScreen reads entries 0
        /// to 7 by position, so alignment with the configuration matters more than the content of
        /// any single entry.
        /// </summary>
        public List<string> m_objSendWindowsList = new List<string>();

        #endregion

        #region Constructor
        /// <summary>
        /// The form whose configuration, labels, picture boxes, page indices and right-hand form
        /// this class reads and writes. Every method except m_getXMLHjalriria dereferences it
        /// without a null check.
        /// </summary>
        frmLeftScreen m_objViewer;
        /// <summary>
        /// Leaves objDomain and m_objViewer null. Every method except m_getXMLHjalriria needs the
        /// other constructor.
        /// </summary>
        public clsControllMedStoreLED() { }
        /// <summary>
        /// Pairs the controller with one form and creates its data source. Nothing is loaded here;
        /// the caller drives loading and drawing through the internal methods.
        /// </summary>
        public clsControllMedStoreLED(frmLeftScreen m_objViewer1)
        {
            objDomain = new clsDomainMedStoreLED();
            m_objViewer = m_objViewer1;
            
        }

        #endregion
        #region 方法
        //获得取药窗口信息
        internal void m_mthInitialWindowInfo()
        {
            // With no configuration object nothing is queried, and both the name list and the
            // labels stay as they were.
            if (m_objViewer.objConfigVo != null)
            {
                long lngRes = -1;
                DataTable dtbWindowInfo = new DataTable();
                //获取窗口信息
                lngRes = objDomain.m_lngGetWindowInfo(m_objViewer.objConfigVo.m_strMedStoreid, clsConfigvo.p_strHjalririaID, ref dtbWindowInfo);

                // Only a positive result counts as success. Otherwise the method ends without
                // touching the list or any label.
                if (lngRes > 0)
                {
                    //以配置文件中配置的发药窗口为基准显示对应的窗口名称
                    for (int i = 0; i < m_objViewer.objConfigVo.m_strSendWindowIDArr.Length; i++)
                    {
                        // Scans every returned row for the current configured id. Example:
                        // configured ids "A","B" and rows for B only. For id A, the single row
                        // does not match and is the last row, so "" is added. For id B, the row
                        // matches and its name is added. The list becomes ["", nameB], and B keeps
                        // position 1.
                        for (int k = 0; k < dtbWindowInfo.Rows.Count; k++)
                        {
                            // Only the configured id is trimmed. The column value is compared
                            // exactly as the row holds it.
                            if (m_objViewer.objConfigVo.m_strSendWindowIDArr[i].Trim() == dtbWindowInfo.Rows[k]["windowid_chr"].ToString())
                            {
                                m_objSendWindowsList.Add(dtbWindowInfo.Rows[k]["windowname_vchr"].ToString());
                                // Stops at the first matching row, so when rows repeat an id, the
                                // earliest row's name is used.
                                break;
                            }
                            else if (k == dtbWindowInfo.Rows.Count - 1)
                            {
                                // The empty entry keeps later names at the index of their
                                // configured id. When the query returns no rows the inner loop
                                // never runs and nothing is added for any id, so the list stays
                                // empty.
                                m_objSendWindowsList.Add("");
                            }
                        }
                    }
                    //绑定窗口名称
                    for (int i = 0; i < m_objSendWindowsList.Count; i++)
                    {
                        // Binds entry i to label i+1 on both this form and objFrmRightLed. Entries
                        // past the eighth reach the default case and are not shown anywhere.
                        switch (i)
                        {
                            case 0:
                                m_objViewer.m_lblSendwindow1.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow1.Text =m_objSendWindowsList[i];
                                break;
                            case 1:
                                m_objViewer.m_lblSendwindow2.Text =m_objSendWindowsList[i]; 
                                m_objViewer.objFrmRightLed.m_lblSendwindow2.Text = m_objSendWindowsList[i];
                                break;
                            case 2:
                                m_objViewer.m_lblSendwindow3.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow3.Text = m_objSendWindowsList[i];
                                break;
                            case 3:
                                m_objViewer.m_lblSendwindow4.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow4.Text = m_objSendWindowsList[i];
                                break;
                            case 4:
                                m_objViewer.m_lblSendwindow5.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow5.Text = m_objSendWindowsList[i];
                                break;
                            case 5:
                                m_objViewer.m_lblSendwindow6.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow6.Text = m_objSendWindowsList[i];
                                break;
                            case 6:
                                m_objViewer.m_lblSendwindow7.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow7.Text = m_objSendWindowsList[i];
                                break;
                            case 7:
                                m_objViewer.m_lblSendwindow8.Text = m_objSendWindowsList[i];
                                m_objViewer.objFrmRightLed.m_lblSendwindow8.Text = m_objSendWindowsList[i];
                                break;
                            default:
                                break;
                        }
                    }
                    // Blanks the left-form labels that have no entry. Example: three names leave
                    // labels 4 to 8 empty, and eight or more names blank nothing. The right-form
                    // labels are not blanked here; m_mthDrawScreen later copies the left texts
                    // across to them.
                    if (m_objSendWindowsList.Count < 1)
                    {
                        m_objViewer.m_lblSendwindow1.Text = "";
                        m_objViewer.m_lblSendwindow2.Text = "";
                        m_objViewer.m_lblSendwindow3.Text = "";
                        m_objViewer.m_lblSendwindow4.Text = "";
                        m_objViewer.m_lblSendwindow5.Text = "";
                        m_objViewer.m_lblSendwindow6.Text = "";
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 2)
                    {
                        m_objViewer.m_lblSendwindow2.Text = "";
                        m_objViewer.m_lblSendwindow3.Text = "";
                        m_objViewer.m_lblSendwindow4.Text = "";
                        m_objViewer.m_lblSendwindow5.Text = "";
                        m_objViewer.m_lblSendwindow6.Text = "";
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 3)
                    {
                        m_objViewer.m_lblSendwindow3.Text = "";
                        m_objViewer.m_lblSendwindow4.Text = "";
                        m_objViewer.m_lblSendwindow5.Text = "";
                        m_objViewer.m_lblSendwindow6.Text = "";
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 4)
                    {
                        m_objViewer.m_lblSendwindow4.Text = "";
                        m_objViewer.m_lblSendwindow5.Text = "";
                        m_objViewer.m_lblSendwindow6.Text = "";
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 5)
                    {
                        m_objViewer.m_lblSendwindow5.Text = "";
                        m_objViewer.m_lblSendwindow6.Text = "";
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 6)
                    {
                        m_objViewer.m_lblSendwindow6.Text = "";
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 7)
                    {
                        m_objViewer.m_lblSendwindow7.Text = "";
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                    else if (m_objSendWindowsList.Count < 8)
                    {
                        m_objViewer.m_lblSendwindow8.Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// 获取第一次叫号门诊药店患者队列数据
        /// </summary>
        internal void m_mthSendMedPatientList()
        {
            long lngRes = -1;
            DataTable dtbPatient = new DataTable();
            // The query is limited to today's rows, formatted as year-month-day from the local
            // clock. A display left running past midnight switches to the new day on the next
            // call.
            lngRes = objDomain.m_lngGetSendMedPatientList(DateTime.Now.ToString("yyyy-MM-dd"), m_objViewer.objConfigVo.m_strMedStoreid, ref dtbPatient);

            // On failure the lists keep their old rows, so the next m_mthDrawScreen redraws the
            // previous queue.
            if (lngRes > 0)
            {
                // All eight lists are emptied before any refill, so rows no longer returned by the
                // query disappear from every window.
                m_objList1.Clear();
                m_objList2.Clear();
                m_objList3.Clear();
                m_objList4.Clear();
                m_objList5.Clear();
                m_objList6.Clear();
                m_objList7.Clear();
                m_objList8.Clear();
                // Rows are appended in table order. m_mthDrawScreen draws in that order and takes
                // the status label from the last row of each list.
                for (int i = 0; i < dtbPatient.Rows.Count; i++)
                {
                    // Ids are tested in configuration order and the first match wins, so a
                    // duplicate id in the configuration fills only the lower-numbered list. Rows
                    // whose id matches none of the first eight are dropped. Positions past the end
                    // of m_strSendWindowIDArr match no row. Unlike m_mthInitialWindowInfo, the
                    // configured id is not trimmed before comparing.
                    if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(0))
                    {
                        // Each matching row becomes one value object. Convert.ToInt16 throws on a
                        // null database value, which ends the method part way through and leaves
                        // the lists partly filled.
                        clsPatientListVo objVo = new clsPatientListVo();
                        // m_mthDrawScreen treats a pause value of 1 as the normal calling path and
                        // any other value as paused. A current-call value of 1 marks the row that
                        // goes into the announcement text.
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList1.Add(objVo);

                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(1))
                    {
                        // Same field mapping as for the first window. Only the target list
                        // differs, here list 2 for configured position 1.
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList2.Add(objVo);
                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(2))
                    {
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList3.Add(objVo);
                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(3))
                    {
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList4.Add(objVo);
                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(4))
                    {
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList5.Add(objVo);
                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(5))
                    {
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList6.Add(objVo);
                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(6))
                    {
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList7.Add(objVo);
                    }
                    else if (dtbPatient.Rows[i]["sendwindowid_chr"].ToString() == m_strGetSendWindowID(7))
                    {
                        clsPatientListVo objVo = new clsPatientListVo();
                        objVo.m_intPause = Convert.ToInt16(dtbPatient.Rows[i]["pause_int"]);
                        objVo.m_intCalled = Convert.ToInt16(dtbPatient.Rows[i]["called_int"]);
                        objVo.m_intCurrentCall = Convert.ToInt16(dtbPatient.Rows[i]["currentcall_int"]);
                        objVo.m_strPatientName = Convert.ToString(dtbPatient.Rows[i]["lastname_vchr"]);
                        objVo.m_strSendWindowName = Convert.ToString(dtbPatient.Rows[i]["windowname_vchr"]);
                        m_objList8.Add(objVo);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the configured id at a position, or null past the end of the array. This keeps
        /// the eight comparisons from indexing out of range when fewer than eight ids are
        /// configured. It dereferences the configuration object without checking it for null.
        /// </summary>
        private string m_strGetSendWindowID(int intIndex)
        {
            return intIndex < m_objViewer.objConfigVo.m_strSendWindowIDArr.Length ? m_objViewer.objConfigVo.m_strSendWindowIDArr[intIndex] : null;
        }

        //绘制图像
        internal void m_mthDrawScreen()
        {
            #region 窗口1 左屏
            // Renders window 1. It splits the list into pages of seven names laid out left to
            // right, and decides the status text for m_lblSendwindow1 along the way. The other
            // seven blocks repeat this pattern with their own list, label, picture box and
            // window-name index.
            if (m_objList1 != null)
            {

                Bitmap objPicture1 = null;
                Graphics objGraphics1 = null;
                float startHeight1 = 0, startLength1 = 5;
                int intCount1;

                // Gives the number of seven-name pages, rounded up. Example: 15 rows give 15/7 ≈
                // 2.14, so 3 pages. 0 rows give 0 pages, which the empty-list branch below
                // replaces with one blank page.
                intCount1 = (int)Math.Ceiling((Double.Parse(m_objList1.Count.ToString())) / 7);
                m_objBmpArr1 = new Bitmap[intCount1];

                for (int i = 0; i < m_objList1.Count; i++)
                {
                    // The last row decides the final label text. If it is paused, the pause
                    // warning stands. If not, the label shows either the saved announcement or the
                    // plain window name.
                    if (m_objList1[i].m_intPause == 1)
                    {
                        if (m_objList1[i].m_intCurrentCall == 1)
                        {
                            // Tag serves as a holding slot across the loop. A later current-call
                            // row overwrites an earlier one, so the announcement names the last
                            // such row. Because this assignment does not depend on the row's
                            // position, a Tag set while the last row is paused stays on the label
                            // into the next call.
                            m_objViewer.m_lblSendwindow1.Tag= m_objList1[i].m_strSendWindowName + ": " + m_objList1[i].m_strPatientName + ",请领药 ";                           
                        }
                        // The label text is committed once, at the last row, rather than on every
                        // current-call row.
                        if (i == m_objList1.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow1.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow1.Text = m_objViewer.m_lblSendwindow1.Tag.ToString();
                                // Clearing Tag after use means the next call starts without an
                                // announcement unless one of its rows is marked current.
                                m_objViewer.m_lblSendwindow1.Tag = null;
                            }
                            else
                            {
                                // With no current-call row, the label falls back to the window
                                // name carried by the last row.
                                m_objViewer.m_lblSendwindow1.Text = m_objList1[i].m_strSendWindowName;
                            }
                           
                        }
                    }
                    else//暂停叫号
                    {
                        // Needs an entry at index 0 of m_objSendWindowsList, otherwise indexing
                        // throws. m_mthInitialWindowInfo supplies that entry when at least one id
                        // is configured and its query returns rows.
                        m_objViewer.m_lblSendwindow1.Text = m_objSendWindowsList[0] + " " +m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    // Rows 0, 7, 14 and so on each begin a new page.
                    if (i % 7 == 0)
                    {
                        // Each page is created at the picture box's current size, so the names
                        // land where the column steps below place them.
                        objPicture1 = new Bitmap(m_objViewer.m_picture1.Width, m_objViewer.m_picture1.Height);
                        objGraphics1 = Graphics.FromImage(objPicture1);
                        objGraphics1.FillRectangle(Brushes.Transparent, 0, 0, objPicture1.Width, objPicture1.Height);
                        // Centres one line of text vertically. Example: a box 60 high and a glyph
                        // that measures 24 high give 30 − 12 = 18 as the top of the text.
                        startHeight1 = m_objViewer.m_picture1.Height / 2f - (objGraphics1.MeasureString("瑞", m_objViewer.m_lblSendwindow1.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList1[i].m_intCalled == 0)
                        {
                            // Draws the name at the current column position and the page's
                            // vertical offset, in the label's font.
                            objGraphics1.DrawString(m_objList1[i].m_strPatientName, m_objViewer.m_lblSendwindow1.Font, Brushes.Black, startLength1, startHeight1);
                        }
                        else
                        {
                            objGraphics1.DrawString(m_objList1[i].m_strPatientName, m_objViewer.m_lblSendwindow1.Font, Brushes.Black, startLength1, startHeight1);
                        }

                        // Moves to the next column. Example: for a 1000-pixel-wide box the step is
                        // 146, so the seven names start at x = 5, 151, 297, 443, 589, 735 and 881.
                        startLength1 += objPicture1.Width * 0.146f;
                        // The seventh name on a page, at column index 6, resets x to 5 for the
                        // first name of the next page.
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength1 = 5;
                        }
                    }
                    // Row i belongs to page i/7. Example: row 9 lands on page 1. The same bitmap
                    // is stored again for each of its rows, so the slot ends up holding the
                    // finished page.
                    m_objBmpArr1[i / 7] = objPicture1;
                }
               
                // An empty queue still gets one blank page, so the array never has length zero.
                if (m_objList1.Count == 0)
                {
                    // The length guard stops the label from indexing past the end of a short name
                    // list.
                    if (m_objSendWindowsList.Count > 0)
                    {
                        m_objViewer.m_lblSendwindow1.Text = m_objSendWindowsList[0];
                    }
                 
                    objPicture1 = new Bitmap(m_objViewer.m_picture1.Width, m_objViewer.m_picture1.Height);
                    objGraphics1 = Graphics.FromImage(objPicture1);
                    objGraphics1.FillRectangle(Brushes.Transparent, 0, 0, objPicture1.Width, objPicture1.Height);
                    // Replaces the zero-length array made above with a single-slot array.
                    m_objBmpArr1 = new Bitmap[1];
                    m_objBmpArr1[0] = objPicture1;
                }
                // Disposes the drawing surface of the last page built. The bitmap itself stays in
                // the array for display.
                if (objGraphics1 != null)
                {
                    objGraphics1.Dispose();
                }

            }
            #endregion
            #region 窗口2 左屏
            // Renders window 2 from m_objList2 into m_picture2 pages, with m_lblSendwindow2 and
            // window-name index 1.
            if (m_objList2 != null)
            {

                Bitmap objPicture2 = null;
                Graphics objGraphics2 = null;
                float startHeight2 = 0, startLength2 = 5;
                int intCount2;

                // Example: 7 rows give exactly one page and 8 rows give two, the second holding
                // only row 7.
                intCount2 = (int)Math.Ceiling((Double.Parse(m_objList2.Count.ToString())) / 7);
                m_objBmpArr2 = new Bitmap[intCount2];

                for (int i = 0; i < m_objList2.Count; i++)
                {
                    if (m_objList2[i].m_intPause == 1)
                    {
                        if (m_objList2[i].m_intCurrentCall == 1)
                        {
                            m_objViewer.m_lblSendwindow2.Tag = m_objList2[i].m_strSendWindowName + ": " + m_objList2[i].m_strPatientName + ",请领药 ";
                        }
                        if (i == m_objList2.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow2.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow2.Text = m_objViewer.m_lblSendwindow2.Tag.ToString();
                                m_objViewer.m_lblSendwindow2.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow2.Text = m_objList2[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        // Needs an entry at index 1 of the name list. That exists when at least
                        // two ids are configured and the window query returned rows.
                        m_objViewer.m_lblSendwindow2.Text = m_objSendWindowsList[1] +" "+ m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture2 = new Bitmap(m_objViewer.m_picture2.Width, m_objViewer.m_picture2.Height);
                        objGraphics2 = Graphics.FromImage(objPicture2);
                        objGraphics2.FillRectangle(Brushes.Transparent, 0, 0, objPicture2.Width, objPicture2.Height);
                        startHeight2 = m_objViewer.m_picture1.Height / 2f - (objGraphics2.MeasureString("瑞", m_objViewer.m_lblSendwindow2.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList2[i].m_intCalled == 0)
                        {
                            objGraphics2.DrawString(m_objList2[i].m_strPatientName, m_objViewer.m_lblSendwindow2.Font, Brushes.Black, startLength2, startHeight2);
                        }
                        else
                        {
                            objGraphics2.DrawString(m_objList2[i].m_strPatientName, m_objViewer.m_lblSendwindow2.Font, Brushes.Black, startLength2, startHeight2);
                        }


                        // Same column step as window 1. Example: an 800-pixel box gives about
                        // 116.8 pixels per name.
                        startLength2 += objPicture2.Width * 0.146f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength2 = 5;
                        }
                    }
                    m_objBmpArr2[i / 7] = objPicture2;
                }
               
                if (m_objList2.Count == 0)
                {
                    // Only a list with at least two names can supply the label for window 2.
                    if (m_objSendWindowsList.Count > 1)
                    {
                        m_objViewer.m_lblSendwindow2.Text = m_objSendWindowsList[1];
                    }
                    objPicture2 = new Bitmap(m_objViewer.m_picture2.Width, m_objViewer.m_picture2.Height);
                    objGraphics2 = Graphics.FromImage(objPicture2);
                    objGraphics2.FillRectangle(Brushes.Transparent, 0, 0, objPicture2.Width, objPicture2.Height);
                    m_objBmpArr2 = new Bitmap[1];
                    m_objBmpArr2[0] = objPicture2;
                }
                if (objGraphics2 != null)
                {
                    objGraphics2.Dispose();
                }

            }
            #endregion
            #region 窗口3 左屏
            // Renders window 3 from m_objList3 into m_picture3 pages, with m_lblSendwindow3 and
            // window-name index 2.
            if (m_objList3 != null)
            {


                Bitmap objPicture3 = null;
                Graphics objGraphics3 = null;


                float startHeight3 = 0, startLength3 = 5;
                int intCount3;
                intCount3 = (int)Math.Ceiling((Double.Parse(m_objList3.Count.ToString())) / 7);
                m_objBmpArr3 = new Bitmap[intCount3];

                for (int i = 0; i < m_objList3.Count; i++)
                {
                    if (m_objList3[i].m_intPause == 1)
                    {
                        if (m_objList3[i].m_intCurrentCall == 1)
                        {
                            // The announcement text built here has no trailing space after the
                            // final characters, unlike the other seven blocks.
                            m_objViewer.m_lblSendwindow3.Tag = m_objList3[i].m_strSendWindowName + ": " + m_objList3[i].m_strPatientName + ",请领药";
                        }
                        if (i == m_objList3.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow3.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow3.Text = m_objViewer.m_lblSendwindow3.Tag.ToString();
                                m_objViewer.m_lblSendwindow3.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow3.Text = m_objList3[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        m_objViewer.m_lblSendwindow3.Text = m_objSendWindowsList[2] + " " + m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture3 = new Bitmap(m_objViewer.m_picture3.Width, m_objViewer.m_picture3.Height);
                        objGraphics3 = Graphics.FromImage(objPicture3);
                        objGraphics3.FillRectangle(Brushes.Transparent, 0, 0, objPicture3.Width, objPicture3.Height);
                        // Blocks 3 and 4 measure and draw with the form's own Font, while the
                        // other blocks use their label's Font.
                        startHeight3 = m_objViewer.m_picture1.Height / 2f - (objGraphics3.MeasureString("瑞", m_objViewer.Font)).Height / 2;

                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList3[i].m_intCalled == 0)
                        {
                            objGraphics3.DrawString(m_objList3[i].m_strPatientName, m_objViewer.Font, Brushes.Black, startLength3, startHeight3);
                        }
                        else
                        {
                            objGraphics3.DrawString(m_objList3[i].m_strPatientName, m_objViewer.Font, Brushes.Black, startLength3, startHeight3);
                        }
                        startLength3 += objPicture3.Width * 0.146f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength3 = 5;
                        }

                    }
                    m_objBmpArr3[i / 7] = objPicture3;
                }
             
                if (m_objList3.Count == 0)
                {
                    // A name list with three or more entries supplies the label text for window 3.
                    if (m_objSendWindowsList.Count > 2)
                    {
                        m_objViewer.m_lblSendwindow3.Text = m_objSendWindowsList[2];
                    }
                    objPicture3 = new Bitmap(m_objViewer.m_picture3.Width, m_objViewer.m_picture3.Height);
                    objGraphics3 = Graphics.FromImage(objPicture3);
                    objGraphics3.FillRectangle(Brushes.Transparent, 0, 0, objPicture3.Width, objPicture3.Height);
                    m_objBmpArr3 = new Bitmap[1];
                    m_objBmpArr3[0] = objPicture3;
                }
                if (objGraphics3 != null)
                {
                    objGraphics3.Dispose();
                }

            }
            #endregion
            #region 窗口4 左屏
            // Renders window 4 from m_objList4 into m_picture4 pages, with m_lblSendwindow4 and
            // window-name index 3.
            if (m_objList4 != null)
            {


                Bitmap objPicture4 = null;
                Graphics objGraphics4 = null;


                float startHeight4 = 0, startLength4 = 5;
                int intCount4;
                intCount4 = (int)Math.Ceiling((Double.Parse(m_objList4.Count.ToString())) / 7);
                m_objBmpArr4 = new Bitmap[intCount4];

                for (int i = 0; i < m_objList4.Count; i++)
                {
                    if (m_objList4[i].m_intPause == 1)
                    {                       
                        if (m_objList4[i].m_intCurrentCall == 1)
                        {
                            m_objViewer.m_lblSendwindow4.Tag = m_objList4[i].m_strSendWindowName + ": " + m_objList4[i].m_strPatientName + ",请领药 ";
                        }
                        if (i == m_objList4.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow4.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow4.Text = m_objViewer.m_lblSendwindow4.Tag.ToString();
                                m_objViewer.m_lblSendwindow4.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow4.Text = m_objList4[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        // Needs an entry at index 3 of the name list, so at least four configured
                        // ids with a successful window query.
                        m_objViewer.m_lblSendwindow4.Text = m_objSendWindowsList[3]+" "+ m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture4 = new Bitmap(m_objViewer.m_picture4.Width, m_objViewer.m_picture4.Height);
                        objGraphics4 = Graphics.FromImage(objPicture4);
                        objGraphics4.FillRectangle(Brushes.Transparent, 0, 0, objPicture4.Width, objPicture4.Height);
                        startHeight4 = m_objViewer.m_picture1.Height / 2f - (objGraphics4.MeasureString("瑞", m_objViewer.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList4[i].m_intCalled == 0)
                        {
                            objGraphics4.DrawString(m_objList4[i].m_strPatientName, m_objViewer.Font, Brushes.Black, startLength4, startHeight4);
                        }
                        else
                        {
                            objGraphics4.DrawString(m_objList4[i].m_strPatientName, m_objViewer.Font, Brushes.Black, startLength4, startHeight4);
                        }

                        startLength4 += objPicture4.Width * 0.146f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength4 = 5;
                        }
                    }
                    m_objBmpArr4[i / 7] = objPicture4;
                }
                
                if (m_objList4.Count == 0)
                {
                    // A name list with four or more entries supplies the label text for window 4.
                    if (m_objSendWindowsList.Count > 3)
                    {
                        m_objViewer.m_lblSendwindow4.Text = m_objSendWindowsList[3];
                    }
                    objPicture4 = new Bitmap(m_objViewer.m_picture4.Width, m_objViewer.m_picture4.Height);
                    objGraphics4 = Graphics.FromImage(objPicture4);
                    objGraphics4.FillRectangle(Brushes.Transparent, 0, 0, objPicture4.Width, objPicture4.Height);
                    m_objBmpArr4 = new Bitmap[1];
                    m_objBmpArr4[0] = objPicture4;
                }
                if (objGraphics4 != null)
                {
                    objGraphics4.Dispose();
                }

            }
            #endregion
            #region 窗口5 右屏
            // Renders window 5 from m_objList5 into m_picture5 pages, with m_lblSendwindow5 and
            // window-name index 4.
            if (m_objList5 != null)
            {


                Bitmap objPicture5 = null;
                Graphics objGraphics5 = null;


                float startHeight5 = 0, startLength5 = 5;
                int intCount5;
                intCount5 = (int)Math.Ceiling((Double.Parse(m_objList5.Count.ToString())) / 7);
                m_objBmpArr5 = new Bitmap[intCount5];

                for (int i = 0; i < m_objList5.Count; i++)
                {
                    if (m_objList5[i].m_intPause == 1)
                    {                        
                        if (m_objList5[i].m_intCurrentCall == 1)
                        {
                            m_objViewer.m_lblSendwindow5.Tag = m_objList5[i].m_strSendWindowName + ": " + m_objList5[i].m_strPatientName + ",请领药 ";
                        }
                        if (i == m_objList5.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow5.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow5.Text = m_objViewer.m_lblSendwindow5.Tag.ToString();
                                m_objViewer.m_lblSendwindow5.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow5.Text = m_objList5[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        // Needs an entry at index 4 of the name list, so at least five configured
                        // ids.
                        m_objViewer.m_lblSendwindow5.Text = m_objSendWindowsList[4] +" "+ m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture5 = new Bitmap(m_objViewer.m_picture5.Width, m_objViewer.m_picture5.Height);
                        objGraphics5 = Graphics.FromImage(objPicture5);
                        objGraphics5.FillRectangle(Brushes.Transparent, 0, 0, objPicture5.Width, objPicture5.Height);
                        startHeight5 = m_objViewer.m_picture1.Height / 2f - (objGraphics5.MeasureString("瑞", m_objViewer.m_lblSendwindow5.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList5[i].m_intCalled == 0)
                        {
                            objGraphics5.DrawString(m_objList5[i].m_strPatientName, m_objViewer.m_lblSendwindow5.Font, Brushes.Black, startLength5, startHeight5);
                        }
                        else
                        {
                            objGraphics5.DrawString(m_objList5[i].m_strPatientName, m_objViewer.m_lblSendwindow5.Font, Brushes.Black, startLength5, startHeight5);
                        }

                        // Example: with 12 rows, page 0 holds rows 0 to 6, and page 1 holds rows 7
                        // to 11 at x positions starting from 5 again.
                        startLength5 += objPicture5.Width * 0.146f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength5 = 5;
                        }
                    }
                    m_objBmpArr5[i / 7] = objPicture5;
                }
               
                if (m_objList5.Count == 0)
                {
                    if (m_objSendWindowsList.Count > 4)
                    {
                        m_objViewer.m_lblSendwindow5.Text = m_objSendWindowsList[4];
                    }
                    objPicture5 = new Bitmap(m_objViewer.m_picture5.Width, m_objViewer.m_picture5.Height);
                    objGraphics5 = Graphics.FromImage(objPicture5);
                    objGraphics5.FillRectangle(Brushes.Transparent, 0, 0, objPicture5.Width, objPicture5.Height);
                    m_objBmpArr5 = new Bitmap[1];
                    m_objBmpArr5[0] = objPicture5;
                }
                if (objGraphics5 != null)
                {
                    objGraphics5.Dispose();
                }

            }
            #endregion
            #region 窗口6 右屏
            // Renders window 6 from m_objList6 into m_picture6 pages, with m_lblSendwindow6 and
            // window-name index 5.
            if (m_objList6 != null)
            {


                Bitmap objPicture6 = null;
                Graphics objGraphics6 = null;


                float startHeight6 = 0, startLength6 = 5;
                int intCount = (int)Math.Ceiling((Double.Parse(m_objList6.Count.ToString())) / 7);
                m_objBmpArr6 = new Bitmap[intCount];

                for (int i = 0; i < m_objList6.Count; i++)
                {
                    if (m_objList6[i].m_intPause == 1)
                    {
                        if (m_objList6[i].m_intCurrentCall == 1)
                        {
                            m_objViewer.m_lblSendwindow6.Tag = m_objList6[i].m_strSendWindowName + ": " + m_objList6[i].m_strPatientName + ",请领药 ";
                        }
                        if (i == m_objList6.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow6.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow6.Text = m_objViewer.m_lblSendwindow6.Tag.ToString();
                                m_objViewer.m_lblSendwindow6.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow6.Text = m_objList6[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        m_objViewer.m_lblSendwindow6.Text = m_objSendWindowsList[5] +" "+ m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture6 = new Bitmap(m_objViewer.m_picture6.Width, m_objViewer.m_picture6.Height);
                        objGraphics6 = Graphics.FromImage(objPicture6);
                        objGraphics6.FillRectangle(Brushes.Transparent, 0, 0, objPicture6.Width, objPicture6.Height);
                        startHeight6 = m_objViewer.m_picture1.Height / 2f - (objGraphics6.MeasureString("瑞", m_objViewer.m_lblSendwindow6.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList6[i].m_intCalled == 0)
                        {
                            objGraphics6.DrawString(m_objList6[i].m_strPatientName, m_objViewer.m_lblSendwindow6.Font, Brushes.Black, startLength6, startHeight6);
                        }
                        else
                        {
                            objGraphics6.DrawString(m_objList6[i].m_strPatientName, m_objViewer.m_lblSendwindow6.Font, Brushes.Black, startLength6, startHeight6);
                        }

                        // Windows 6 to 8 step by 0.1428 of the width instead of 0.146. Example: a
                        // 1000-pixel box gives 142.8, so the seventh name starts at 5 + 6 × 142.8
                        // = 861.8 instead of 881.
                        startLength6 += objPicture6.Width * 0.1428f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength6 = 5;
                        }
                    }
                    m_objBmpArr6[i / 7] = objPicture6;
                }
               
                if (m_objList6.Count == 0)
                {
                    // A name list with six or more entries supplies the label text for window 6.
                    if (m_objSendWindowsList.Count > 5)
                    {
                        m_objViewer.m_lblSendwindow6.Text = m_objSendWindowsList[5];
                    }
                    objPicture6 = new Bitmap(m_objViewer.m_picture6.Width, m_objViewer.m_picture6.Height);
                    objGraphics6 = Graphics.FromImage(objPicture6);
                    objGraphics6.FillRectangle(Brushes.Transparent, 0, 0, objPicture6.Width, objPicture6.Height);
                    m_objBmpArr6 = new Bitmap[1];
                    m_objBmpArr6[0] = objPicture6;
                }
                if (objGraphics6 != null)
                {
                    objGraphics6.Dispose();
                }

            }
            #endregion
            #region 窗口7 右屏
            // Renders window 7 from m_objList7 into m_picture7 pages, with m_lblSendwindow7 and
            // window-name index 6.
            if (m_objList7 != null)
            {

                Bitmap objPicture7 = null;
                Graphics objGraphics7 = null;
                float startHeight7 = 0, startLength7 = 5;
                int intCount7;
                intCount7 = (int)Math.Ceiling((Double.Parse(m_objList7.Count.ToString())) / 7);
                m_objBmpArr7 = new Bitmap[intCount7];

                for (int i = 0; i < m_objList7.Count; i++)
                {
                    if (m_objList7[i].m_intPause == 1)
                    {
                        if (m_objList7[i].m_intCurrentCall == 1)
                        {
                            m_objViewer.m_lblSendwindow7.Tag = m_objList7[i].m_strSendWindowName + ": " + m_objList7[i].m_strPatientName + ",请领药 ";
                        }
                        if (i == m_objList7.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow7.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow7.Text = m_objViewer.m_lblSendwindow7.Tag.ToString();
                                m_objViewer.m_lblSendwindow7.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow7.Text = m_objList7[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        // Needs an entry at index 6 of the name list, so at least seven configured
                        // ids.
                        m_objViewer.m_lblSendwindow7.Text = m_objSendWindowsList[6] +" "+ m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture7 = new Bitmap(m_objViewer.m_picture7.Width, m_objViewer.m_picture7.Height);
                        objGraphics7 = Graphics.FromImage(objPicture7);
                        objGraphics7.FillRectangle(Brushes.Transparent, 0, 0, objPicture7.Width, objPicture7.Height);
                        startHeight7 = m_objViewer.m_picture1.Height / 2f - (objGraphics7.MeasureString("瑞", m_objViewer.m_lblSendwindow7.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList7[i].m_intCalled == 0)
                        {
                            objGraphics7.DrawString(m_objList7[i].m_strPatientName, m_objViewer.m_lblSendwindow7.Font, Brushes.Black, startLength7, startHeight7);
                        }
                        else
                        {
                            objGraphics7.DrawString(m_objList7[i].m_strPatientName, m_objViewer.m_lblSendwindow7.Font, Brushes.Black, startLength7, startHeight7);
                        }


                        startLength7 += objPicture7.Width * 0.1428f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength7 = 5;
                        }

                    }
                    m_objBmpArr7[i / 7] = objPicture7;
                }
               
                if (m_objList7.Count == 0)
                {
                    if (m_objSendWindowsList.Count > 6)
                    {
                        m_objViewer.m_lblSendwindow7.Text = m_objSendWindowsList[6];
                    }
                    objPicture7 = new Bitmap(m_objViewer.m_picture7.Width, m_objViewer.m_picture7.Height);
                    objGraphics7 = Graphics.FromImage(objPicture7);
                    objGraphics7.FillRectangle(Brushes.Transparent, 0, 0, objPicture7.Width, objPicture7.Height);
                    m_objBmpArr7 = new Bitmap[1];
                    m_objBmpArr7[0] = objPicture7;
                }
                if (objGraphics7 != null)
                {
                    objGraphics7.Dispose();
                }

            }
            #endregion
            #region 窗口8 右屏
            // Renders window 8 from m_objList8 into m_picture8 pages, with m_lblSendwindow8 and
            // window-name index 7.
            if (m_objList8 != null)
            {


                Bitmap objPicture8 = null;
                Graphics objGraphics8 = null;


                float startHeight8 = 0, startLength8 = 5;
                int intCount8;
                intCount8 = (int)Math.Ceiling((Double.Parse(m_objList8.Count.ToString())) / 7);
                m_objBmpArr8 = new Bitmap[intCount8];

                for (int i = 0; i < m_objList8.Count; i++)
                {
                    if (m_objList8[i].m_intPause == 1)
                    {
                        if (m_objList8[i].m_intCurrentCall == 1)
                        {
                            m_objViewer.m_lblSendwindow8.Tag = m_objList8[i].m_strSendWindowName + ": " + m_objList8[i].m_strPatientName + ",请领药 ";
                        }
                        if (i == m_objList8.Count - 1)
                        {
                            if (m_objViewer.m_lblSendwindow8.Tag != null)
                            {
                                m_objViewer.m_lblSendwindow8.Text = m_objViewer.m_lblSendwindow8.Tag.ToString();
                                m_objViewer.m_lblSendwindow8.Tag = null;
                            }
                            else
                            {
                                m_objViewer.m_lblSendwindow8.Text = m_objList8[i].m_strSendWindowName;
                            }

                        }
                    }
                    else
                    {
                        // Needs an entry at index 7 of the name list, so all eight configured
                        // positions filled.
                        m_objViewer.m_lblSendwindow8.Text = m_objSendWindowsList[7] +" "+ m_objViewer.objConfigVo.m_strPauseWarning;
                    }
                    if (i % 7 == 0)
                    {
                        objPicture8 = new Bitmap(m_objViewer.m_picture8.Width, m_objViewer.m_picture8.Height);
                        objGraphics8 = Graphics.FromImage(objPicture8);
                        objGraphics8.FillRectangle(Brushes.Transparent, 0, 0, objPicture8.Width, objPicture8.Height);
                        startHeight8 = m_objViewer.m_picture1.Height / 2f - (objGraphics8.MeasureString("瑞", m_objViewer.m_lblSendwindow8.Font)).Height / 2;
                    }

                    if (i < 7 + (i / 7) * 7)
                    {
                        if (m_objList8[i].m_intCalled == 0)
                        {
                            objGraphics8.DrawString(m_objList8[i].m_strPatientName, m_objViewer.m_lblSendwindow8.Font, Brushes.Black, startLength8, startHeight8);
                        }
                        else
                        {
                            objGraphics8.DrawString(m_objList8[i].m_strPatientName, m_objViewer.m_lblSendwindow8.Font, Brushes.Black, startLength8, startHeight8);
                        }

                        startLength8 += objPicture8.Width * 0.1428f;
                        if (i - (i / 7) * 7 == 6)
                        {
                            startLength8 = 5;
                        }
                    }
                    m_objBmpArr8[i / 7] = objPicture8;
                }
               
                if (m_objList8.Count == 0)
                {
                    // Only a list of eight or more names supplies the label text for window 8.
                    if (m_objSendWindowsList.Count > 7)
                    {
                        m_objViewer.m_lblSendwindow8.Text = m_objSendWindowsList[7];
                    }
                    objPicture8 = new Bitmap(m_objViewer.m_picture8.Width, m_objViewer.m_picture8.Height);
                    objGraphics8 = Graphics.FromImage(objPicture8);
                    objGraphics8.FillRectangle(Brushes.Transparent, 0, 0, objPicture8.Width, objPicture8.Height);
                    m_objBmpArr8 = new Bitmap[1];
                    m_objBmpArr8[0] = objPicture8;
                }
                if (objGraphics8 != null)
                {
                    objGraphics8.Dispose();
                }

            }
            #endregion

            // Copies every left-form label to the right form only after all eight blocks have
            // finished. This includes texts that m_mthInitialWindowInfo blanked on the left only.
            m_objViewer.objFrmRightLed.m_lblSendwindow1.Text = m_objViewer.m_lblSendwindow1.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow2.Text = m_objViewer.m_lblSendwindow2.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow3.Text = m_objViewer.m_lblSendwindow3.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow4.Text = m_objViewer.m_lblSendwindow4.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow5.Text = m_objViewer.m_lblSendwindow5.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow6.Text =m_objViewer.m_lblSendwindow6.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow7.Text = m_objViewer.m_lblSendwindow7.Text;
            m_objViewer.objFrmRightLed.m_lblSendwindow8.Text = m_objViewer.m_lblSendwindow8.Text;

            // Sets each window's page index on the form back to 0. Every array was just rebuilt
            // and each has a page at slot 0, while an old index could point past the end of a
            // shorter new array.
            m_objViewer.m_intIndex1 = 0;
            m_objViewer.m_intIndex2 = 0;
            m_objViewer.m_intIndex3 = 0;
            m_objViewer.m_intIndex4 = 0;
            m_objViewer.m_intIndex5 = 0;
            m_objViewer.m_intIndex6= 0;
            m_objViewer.m_intIndex7 = 0;
            m_objViewer.m_intIndex8 = 0;
        }
        #endregion
        #region 辅助方法

        //获取系统配置文件中的医院ID
        public string m_getXMLHjalriria()
        {
            // Reads the HjalririaID child of the root Hjalriria element from
            // clsConfigvo.XMLPath_HjalririaID. Returns an empty string when the file is absent. If
            // loading or parsing throws, it returns whatever was read before the failure and shows
            // the error in a message box, which blocks until dismissed.
            string strHjalriria = "";
            // The path comes from a static setting on clsConfigvo, so this method needs neither
            // the form nor the data source.
            string strPath = clsConfigvo.XMLPath_HjalririaID;
            if (System.IO.File.Exists(strPath))
            {
                try
                {
                    XmlDocument objXmldocument = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities that the
                    // file refers to.
                    objXmldocument.XmlResolver = null;
                    objXmldocument.Load(strPath);
                    // If the root is not named Hjalriria this is null, and the next line throws a
                    // NullReferenceException that the catch turns into a message box.
                    XmlNode objNode = objXmldocument.SelectSingleNode("Hjalriria");
                    XmlNodeList objNodeList = objNode.ChildNodes;
                    foreach (XmlNode xn in objNodeList)
                    {
                        // A child that is not an element, such as a comment, makes this cast
                        // throw. The catch below then shows the error, and the value keeps
                        // whatever was read before.
                        XmlElement xe = (XmlElement)xn;
                        if (xe.Name == "HjalririaID")
                        {
                            // If HjalririaID appears more than once, the last one wins.
                            strHjalriria = xe.InnerText;
                        }
                    }
                }
                catch (Exception m_objError)
                {
                    // The error is reported only through this dialog and is not rethrown, so the
                    // caller cannot tell a failure from a missing value.
                    MessageBox.Show(m_objError.Message);
                }
            }
            // The caller gets an empty string both when the file is absent and when no HjalririaID
            // element was read before an error.
            return strHjalriria;
        }
        #endregion
    }
}
