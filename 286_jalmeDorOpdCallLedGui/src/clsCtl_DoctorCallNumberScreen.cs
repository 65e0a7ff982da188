/*
 * Drives a two-half doctor call-number screen shown on frmDoctorCallNumberScreen.
 * m_mthSetListViewLine applies the fonts and sizes held in frmDoctorCallNumberCustomSet, then
 * pages through the department plan two doctors at a time, putting each page in p_objDoctorSingle
 * before calling m_FillDoctorCallNumber. That method fetches each shown doctor's patient list from
 * the call service and moves the patient now being seen (taken from the form's dictDotSee) to the
 * top. It then writes m_intViewLineCount rows into the six-column list view, with the left half
 * for the first doctor and the right half for the second. Both methods hold the calling thread
 * with Thread.Sleep between pages, and the form's timers stay halted until a whole pass ends.
 */
using System;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// Keeps only the plan arrays and the row-height image list; every control it changes belongs
    /// to the form passed to the constructor.
    /// </summary>
    public class clsCtl_DoctorCallNumberScreen//医生叫号屏
    {
        public clsCtl_DoctorCallNumberScreen(frmDoctorCallNumberScreen objScreenForm)
        {
            this.m_objViewer = objScreenForm;
        }
        /// <summary>
        /// 屏幕窗口
        /// </summary>
        frmDoctorCallNumberScreen m_objViewer = null;

        /// <summary>
        /// 医生计划
        /// </summary>
        clsDoctorPlanFoxYX_VO[] p_objDoctor = null;

        /// <summary>
        /// The page being shown: up to two plan entries copied from p_objDoctor by
        /// m_mthSetListViewLine and read by m_FillDoctorCallNumber. It must be set before each fill
        /// call.
        /// </summary>
        clsDoctorPlanFoxYX_VO[] p_objDoctorSingle = null;

        /// <summary>
        /// Never given images; only its ImageSize height is set, because a details ListView sizes
        /// its rows to the small image height.
        /// </summary>
        ImageList m_ilPic = new ImageList();
        #region 内部方法
        /// <summary>
        /// Called from each fill after the list is cleared, so the view mode and grid lines are
        /// reapplied on every page.
        /// </summary>
        internal void m_mthIntiListView()
        {
            m_objViewer.m_lsvDocPlan.View = View.Details;
            m_objViewer.m_lsvDocPlan.GridLines = true;
        }
        /// <summary>
        /// 填充 医生计划 叫号
        /// </summary>
        public void m_FillDoctorCallNumber()
        {
            //初始化
            m_objViewer.m_txtDoctorName1.Clear();
            // Every page starts from blank names and zero counts, so a slot with no doctor or no
            // patients shows empty values rather than those of the previous page.
            m_objViewer.m_txtDeptName1.Clear();

            m_objViewer.m_txtDeptName2.Clear();
            m_objViewer.m_txtDoctorName2.Clear();

            m_objViewer.m_lblFinishedCount1.Text = "0";
            m_objViewer.m_lblFinishedCount2.Text = "0";
            m_objViewer.m_lbWaitCount1.Text = "0";
            m_objViewer.m_lbWaitCount2.Text = "0";



            // Works on the current page only. A one-entry page fills the left half, and a page
            // with a null first or second slot falls back to reloading the whole plan.
            clsDoctorPlanFoxYX_VO[] objDoctorPlan = p_objDoctorSingle;//本方法调用的是单一成员列表
            DataTable theDataTable1 = null;
            DataTable theDataTable2 = null;

            if (objDoctorPlan != null)
            {
                // A one-entry page comes from an odd-sized plan. The right half is blanked and
                // only one patient list is fetched, so theDataTable2 stays null.
                if (objDoctorPlan.Length == 1)
                {
                    m_objViewer.m_txtDeptName1.Text = objDoctorPlan[0].strRoomName;
                    m_objViewer.m_txtDoctorName1.Text = objDoctorPlan[0].strDoctorName;
                    m_objViewer.m_txtDoctorName1.Tag = objDoctorPlan[0].strDoctorID;

                    m_objViewer.m_lblFinishedCount1.Text = objDoctorPlan[0].intReccount.ToString();

                    m_objViewer.m_txtDeptName2.Text = "";
                    m_objViewer.m_txtDoctorName2.Text = "";
                    m_objViewer.m_txtDoctorName2.Tag = "";
                    m_objViewer.m_lblFinishedCount2.Text = "0";

                    Inf_clsSvc_CallLed_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                    // Fetches the patient list for this doctor and plan time into theDataTable1,
                    // which feeds the left half.
                    objSvc.m_lngGetPatientListForYX(objDoctorPlan[0].strDoctorID, objDoctorPlan[0].m_strTime, out theDataTable1);
                    objSvc = null;
                }
                else
                {
                    // A null slot means the page was not fully filled. The plan is refetched into
                    // p_objDoctor and used instead, so its first entries decide what is shown.
                    if (objDoctorPlan[0] == null || objDoctorPlan[1] == null)
                    {
                        m_lngGetTodayPlanForYX();
                        objDoctorPlan = p_objDoctor;
                    }
                    if (objDoctorPlan != null)
                    {
                        // Both halves are filled only when the first two entries exist. A longer
                        // plan still shows just its first two doctors, and a null among them
                        // leaves both halves blank.
                        if (objDoctorPlan.Length > 1)
                        {
                            if (objDoctorPlan[0] != null && objDoctorPlan[1] != null)//有两个人
                            {
                                m_objViewer.m_txtDeptName1.Text = objDoctorPlan[0].strRoomName;
                                m_objViewer.m_txtDoctorName1.Text = objDoctorPlan[0].strDoctorName;
                                m_objViewer.m_txtDoctorName1.Tag = objDoctorPlan[0].strDoctorID;
                                m_objViewer.m_lblFinishedCount1.Text = objDoctorPlan[0].intReccount.ToString();

                                m_objViewer.m_txtDeptName2.Text = objDoctorPlan[1].strRoomName;
                                m_objViewer.m_txtDoctorName2.Text = objDoctorPlan[1].strDoctorName;
                                m_objViewer.m_txtDoctorName2.Tag = objDoctorPlan[1].strDoctorID;
                                m_objViewer.m_lblFinishedCount2.Text = objDoctorPlan[1].intReccount.ToString();

                                Inf_clsSvc_CallLed_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                                objSvc.m_lngGetPatientListForYX(objDoctorPlan[0].strDoctorID, objDoctorPlan[0].m_strTime, out theDataTable1);
                                objSvc.m_lngGetPatientListForYX(objDoctorPlan[1].strDoctorID, objDoctorPlan[1].m_strTime, out theDataTable2);
                                objSvc = null;

                            }
                        }
                        else if (objDoctorPlan.Length == 1)
                        {
                            if (objDoctorPlan[0] != null)//只有一个人
                            {
                                m_objViewer.m_txtDeptName1.Text = objDoctorPlan[0].strRoomName;
                                m_objViewer.m_txtDoctorName1.Text = objDoctorPlan[0].strDoctorName;
                                m_objViewer.m_txtDoctorName1.Tag = objDoctorPlan[0].strDoctorID;
                                m_objViewer.m_lblFinishedCount1.Text = objDoctorPlan[0].intReccount.ToString();

                                m_objViewer.m_txtDeptName2.Text = "";
                                m_objViewer.m_txtDoctorName2.Text = "";
                                m_objViewer.m_txtDoctorName2.Tag = "";
                                m_objViewer.m_lblFinishedCount2.Text = "0";

                                Inf_clsSvc_CallLed_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
                                objSvc.m_lngGetPatientListForYX(objDoctorPlan[0].strDoctorID, objDoctorPlan[0].m_strTime, out theDataTable1);
                                objSvc = null;
                            }
                        }
                        else if (objDoctorPlan.Length == 0)//没有人
                        {

                            // An empty plan leaves both halves blank, and no patient list is
                            // fetched.
                            m_objViewer.m_txtDeptName1.Text = "";
                            m_objViewer.m_txtDoctorName1.Text = "";
                            m_objViewer.m_txtDoctorName1.Tag = "";
                            m_objViewer.m_lblFinishedCount1.Text = "0";

                            m_objViewer.m_txtDeptName2.Text = "";
                            m_objViewer.m_txtDoctorName2.Text = "";
                            m_objViewer.m_txtDoctorName2.Tag = "";
                            m_objViewer.m_lblFinishedCount2.Text = "0";
                        }
                    }
                }
                #region 当前就诊病人置顶
                // Row 0 of each table is reserved for the patient now being seen. Example: rows
                // with order_int 3, 4, 5 and a current patient with order number 4. Row 4 is
                // removed, and a new row with that patient's name, status and an empty order_int
                // goes on top, giving [current, 3, 5] and a wait count of 2.
                if (theDataTable1 != null)
                {
                    clsVO_CallInfo objCalled = null;
                    // dictDotSee is keyed by the doctor ID kept in the name box's Tag.
                    if (m_objViewer.m_txtDoctorName1.Tag != null)
                    {
                        string m_strTag = m_objViewer.m_txtDoctorName1.Tag.ToString();

                        if (m_objViewer.dictDotSee.ContainsKey(m_strTag))
                        {
                            objCalled = m_objViewer.dictDotSee[m_strTag];
                        }
                    }

                    if (objCalled != null && objCalled.m_objCurrentPatient != null)
                    {
                        DataRow row = theDataTable1.NewRow();
                        row["order_int"] = "";
                        row["lastname_vchr"] = objCalled.m_objCurrentPatient.m_strPatientName;
                        row["patientState"] = objCalled.m_objCurrentPatient.m_strStatusText;
                        

                        int intAll = theDataTable1.Rows.Count;
                        int intSame = -1;
                        if (intAll > 0)
                        {
                            DataRow tmpRow = null;
                            for (int i = 0; i < intAll; i++)
                            {
                                tmpRow = theDataTable1.Rows[i];
                                // Compares trimmed order numbers; if several rows match, only the
                                // last one found is removed.
                                if (tmpRow["order_int"].ToString().Trim() == objCalled.m_objCurrentPatient.m_strOrderNo.Trim())//查出重复数据
                                {
                                    intSame = i;
                                }
                            }
                            if (intSame != -1)
                            {
                                theDataTable1.Rows.RemoveAt(intSame);
                            }
                        }
                        theDataTable1.Rows.InsertAt(row, 0);
                        // The wait count leaves out the top row, which holds the patient being
                        // seen.
                        m_objViewer.m_lbWaitCount1.Text = Convert.ToString(theDataTable1.Rows.Count - 1);


                    }
                    else
                    {
                        // With no current patient, an all-blank row is still put on top when the
                        // list has rows, so the first real patient sits at index 1 and gets the
                        // prepare label below. An empty list gets no row and keeps a wait count of
                        // 0.
                        if (theDataTable1.Rows.Count > 0)
                        {
                            DataRow row = theDataTable1.NewRow();
                            row["order_int"] = "";
                            row["lastname_vchr"] = "";
                            row["docname"] = "";
                            row["deptname_vchr"] = "";
                            row["patientState"] = "";
                            theDataTable1.Rows.InsertAt(row, 0);

                            m_objViewer.m_lbWaitCount1.Text = Convert.ToString(theDataTable1.Rows.Count - 1);
                        }
                        
                    }

                    objCalled = null;
                }
                if (theDataTable2 != null)
                {
                    // Same handling as above for the right-hand doctor's table.
                    clsVO_CallInfo objCalled = null;
                    if (m_objViewer.m_txtDoctorName2.Tag != null)
                    {
                        string m_strTag = m_objViewer.m_txtDoctorName2.Tag.ToString();

                        if (m_objViewer.dictDotSee.ContainsKey(m_strTag))
                        {
                            objCalled = m_objViewer.dictDotSee[m_strTag];
                        }
                    }

                    if (objCalled != null && objCalled.m_objCurrentPatient != null)
                    {
                        DataRow row = theDataTable2.NewRow();
                        row["order_int"] = "";
                        row["lastname_vchr"] = objCalled.m_objCurrentPatient.m_strPatientName;
                        row["patientState"] = objCalled.m_objCurrentPatient.m_strStatusText;
                        
                        int intAll = theDataTable2.Rows.Count;
                        int intSame = -1;
                        if (intAll > 0)
                        {
                            DataRow tmpRow = null;
                            for (int i = 0; i < intAll; i++)
                            {
                                tmpRow = theDataTable2.Rows[i];
                                if (tmpRow["order_int"].ToString().Trim() == objCalled.m_objCurrentPatient.m_strOrderNo.Trim())//查出重复数据
                                {
                                    intSame = i;
                                }
                            }
                            if (intSame != -1)
                            {
                                theDataTable2.Rows.RemoveAt(intSame);
                            }
                        }
                        theDataTable2.Rows.InsertAt(row, 0);
                        m_objViewer.m_lbWaitCount2.Text = Convert.ToString(theDataTable2.Rows.Count - 1);


                    }
                    else
                    {
                        if (theDataTable2.Rows.Count > 0)
                        {
                            DataRow row = theDataTable2.NewRow();
                            row["order_int"] = "";
                            row["lastname_vchr"] = "";
                            row["docname"] = "";
                            row["deptname_vchr"] = "";
                            row["patientState"] = "";
                            theDataTable2.Rows.InsertAt(row, 0);

                            m_objViewer.m_lbWaitCount2.Text = Convert.ToString(theDataTable2.Rows.Count - 1);
                        }
                    }

                    objCalled = null;
                }
                #endregion
                objDoctorPlan = null;//释放内存
            }

            clsDoctorCallNumberScreen_VO[] p_objCall1 = null;
            clsDoctorCallNumberScreen_VO[] p_objCall2 = null;

            // Turns each table into display objects. Row 0 takes its state from the patientstate
            // column, row 1 gets the fixed prepare label only when it has an order number, and
            // later rows get no state text.
            if (theDataTable1 != null || theDataTable2 != null)//有一个就填充记录
            {
                if (theDataTable1 != null && theDataTable1.Rows.Count > 0)
                {
                    p_objCall1 = new clsDoctorCallNumberScreen_VO[theDataTable1.Rows.Count];
                    DataRow dr = null;
                    for (int intLoop1 = 0; intLoop1 < theDataTable1.Rows.Count; intLoop1++)
                    {
                        dr = theDataTable1.Rows[intLoop1];
                        p_objCall1[intLoop1] = new clsDoctorCallNumberScreen_VO();
                        p_objCall1[intLoop1].strRegisterNum = dr["order_int"].ToString();
                        p_objCall1[intLoop1].strPatientName = dr["lastname_vchr"].ToString();
                        if (intLoop1 == 1 && dr["order_int"].ToString() != string.Empty)
                        {
                            p_objCall1[intLoop1].strPatientState = "请准备";
                        }
                        else if (intLoop1 == 0)
                        {
                            p_objCall1[intLoop1].strPatientState = dr["patientstate"].ToString();
                        }
                        

                    }

                }

                if (theDataTable2 != null && theDataTable2.Rows.Count > 0)
                {
                    p_objCall2 = new clsDoctorCallNumberScreen_VO[theDataTable2.Rows.Count];
                    DataRow dr = null;
                    for (int intLoop1 = 0; intLoop1 < theDataTable2.Rows.Count; intLoop1++)
                    {
                        dr = theDataTable2.Rows[intLoop1];
                        p_objCall2[intLoop1] = new clsDoctorCallNumberScreen_VO();
                        p_objCall2[intLoop1].strRegisterNum = dr["order_int"].ToString();
                        p_objCall2[intLoop1].strPatientName = dr["lastname_vchr"].ToString();
                        if (intLoop1 == 1 && dr["order_int"].ToString() != string.Empty)
                        {
                            p_objCall2[intLoop1].strPatientState = "请准备";
                        }
                        else if (intLoop1 == 0)
                        {
                            p_objCall2[intLoop1].strPatientState = dr["patientstate"].ToString();
                        }

                    }
                }
                //释放内存
                theDataTable1 = null;
                theDataTable2 = null;
            }

            // The list is cleared and set up again on every page, and BeginUpdate suspends
            // repainting until all rows are added.
            m_objViewer.m_lsvDocPlan.Items.Clear();
            m_mthIntiListView();
            m_objViewer.m_lsvDocPlan.Items.Clear();
            m_objViewer.m_lsvDocPlan.BeginUpdate();

            #region 开始填充
            ListViewItem objIlvItem;
            // Always adds exactly m_intViewLineCount rows, so entries beyond that count are not
            // shown and missing ones become blank cells. Each row has six cells: order, name and
            // state for the left doctor, then the same for the right doctor.
            for (int intLoop = 0; intLoop < frmDoctorCallNumberCustomSet.m_intViewLineCount; intLoop++)
            {
                //左
                if (p_objCall1 != null && intLoop < p_objCall1.Length)
                {
                    objIlvItem = new ListViewItem(p_objCall1[intLoop].strRegisterNum);
                    objIlvItem.SubItems.Add(p_objCall1[intLoop].strPatientName);
                    objIlvItem.SubItems.Add(p_objCall1[intLoop].strPatientState);
                }
                else
                {
                    objIlvItem = new ListViewItem("");
                    objIlvItem.SubItems.Add("");
                    objIlvItem.SubItems.Add("");
                }

                //右
                if (p_objCall2 != null && intLoop < p_objCall2.Length)
                {
                    objIlvItem.SubItems.Add(p_objCall2[intLoop].strRegisterNum);
                    objIlvItem.SubItems.Add(p_objCall2[intLoop].strPatientName);
                    objIlvItem.SubItems.Add(p_objCall2[intLoop].strPatientState);
                }
                else
                {
                    objIlvItem.SubItems.Add("");
                    objIlvItem.SubItems.Add("");
                    objIlvItem.SubItems.Add("");
                }

                m_objViewer.m_lsvDocPlan.Items.Add(objIlvItem);
            }
            #endregion

            m_objViewer.m_lsvDocPlan.EndUpdate();
            m_objViewer.m_lsvDocPlan.Refresh();

            if (m_objViewer.m_lsvDocPlan.Items.Count > 0)
            {
                // Row 0 is the current-patient slot in both halves, so it is drawn in red.
                m_objViewer.m_lsvDocPlan.Items[0].ForeColor = Color.Red;//设置颜色
            }
            // DoEvents lets the new rows paint before Thread.Sleep holds the thread for
            // m_intViewTime seconds. The second DoEvents processes messages queued during the
            // wait.
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000 * frmDoctorCallNumberCustomSet.m_intViewTime);
            Application.DoEvents();
        }

        /// <summary>
        /// Reloads the plan for the form's department into p_objDoctor. Nothing is returned, so
        /// callers read that field afterwards.
        /// </summary>
        internal void m_lngGetTodayPlanForYX()
        {
            Inf_clsSvc_CallLed_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_CallLed_Query>();
            objSvc.m_lngGetPlanForYX(m_objViewer.m_strDeptID, out p_objDoctor);
            objSvc = null;
        }

        #endregion


        /// <summary>
        /// Runs one full display pass: it applies the layout settings, shows every page of the
        /// plan, and only then restarts the two form timers.
        /// </summary>
        internal void m_mthSetListViewLine()
        {
            // The display timer is halted for the whole pass, and its interval is set to
            // m_intViewTime in milliseconds, e.g. 5 becomes 5000.
            m_objViewer.objTimer.Stop();
            m_objViewer.objTimer.Interval = frmDoctorCallNumberCustomSet.m_intViewTime * 1000;
            m_objViewer.objTimer.Enabled = false;

            // Row height is the initial height divided by the line count, e.g. 600 / 10 = 60. The
            // image height is then 60 / 1.01 ≈ 59.4, rounded to 59, so the configured number of
            // lines fits. A line count of 0 would make this division throw.
            int intHeight = frmDoctorCallNumberCustomSet.m_intInitHeght / frmDoctorCallNumberCustomSet.m_intViewLineCount;
            m_ilPic.ImageSize = new Size(2, Convert.ToInt32(intHeight / 1.01));
            m_objViewer.m_lsvDocPlan.SmallImageList = m_ilPic;

            Font mFont; 
            #region 全局设置
            //设置科室 医师的字体
            int intSizeTmp = int.Parse(frmDoctorCallNumberCustomSet.m_intRoomSize.ToString());
            // Room and doctor boxes share one bold font taken from the room settings. The header
            // and counter labels below share another font from the top and bottom settings.
            mFont = new Font(frmDoctorCallNumberCustomSet.m_strRoomFont, intSizeTmp, FontStyle.Bold);
            m_objViewer.m_txtDeptName1.Font = mFont;
            m_objViewer.m_txtDeptName2.Font = mFont;
            m_objViewer.m_txtDoctorName1.Font = mFont;
            m_objViewer.m_txtDoctorName2.Font = mFont;

            intSizeTmp = int.Parse(frmDoctorCallNumberCustomSet.m_intTopAndBottomSize.ToString());
            mFont = new Font(frmDoctorCallNumberCustomSet.m_strTopAndBottomFont, intSizeTmp, FontStyle.Bold);
            //设置上下文字的字体
            m_objViewer.m_txtCustomInfo.Font = mFont;
            m_objViewer.m_lblFinishedCount1.Font = mFont;
            m_objViewer.m_lblFinishedCount2.Font = mFont;
            m_objViewer.m_lbWaitCount1.Font = mFont;
            m_objViewer.m_lbWaitCount2.Font = mFont;
            m_objViewer.m_txtReceive1.Font = mFont;
            m_objViewer.m_txtReceive2.Font = mFont;
            m_objViewer.m_txtReceiveCount1.Font = mFont;
            m_objViewer.m_txtReceiveCount2.Font = mFont;
            m_objViewer.m_txtWait1.Font = mFont;
            m_objViewer.m_txtWait2.Font = mFont;
            m_objViewer.m_txtWaitCount1.Font = mFont;
            m_objViewer.m_txtWaitCount2.Font = mFont;

            m_objViewer.m_txtOrder1.Font = mFont;
            m_objViewer.m_txtOrder2.Font = mFont;
            m_objViewer.m_txtName1.Font = mFont;
            m_objViewer.m_txtName2.Font = mFont;
            m_objViewer.m_txtState1.Font = mFont;
            m_objViewer.m_txtState2.Font = mFont;
           

            {
                // Form size comes from the settings, and the middle divider is a 5-pixel-wide
                // panel 77 pixels shorter than the form.
                m_objViewer.Size = new System.Drawing.Size(frmDoctorCallNumberCustomSet.m_intWidth, frmDoctorCallNumberCustomSet.m_intHeight);
                m_objViewer.m_pnlMiddleLine.Size = new Size(5, frmDoctorCallNumberCustomSet.m_intHeight - 77);
                
                int intTmpWidth = m_objViewer.m_pnlMiddleLine.Width;//中线宽度
                int intTmpWidthLeft = (m_objViewer.m_pnlOrder1.Width + m_objViewer.m_pnlName1.Width+m_objViewer.m_pnlState1.Width);//左侧列总宽度
                // Leftover width is the form width minus all six header panels, and half of it
                // widens each order column. Example: form 1000, left panels 150+200+100 = 450,
                // right panels also 450, leftover 100, divider at x = 500, each order column 150 +
                // 50 = 200.
                int intTmpWidthRignt = m_objViewer.Width - (intTmpWidthLeft + m_objViewer.m_pnlOrder2.Width + m_objViewer.m_pnlName2.Width + m_objViewer.m_pnlState2.Width);//剩余宽度

                m_objViewer.m_pnlMiddleLine.Location = new Point(intTmpWidthLeft + intTmpWidthRignt / 2, 0);


                // Column widths follow the header panels so the cells line up under them; the list
                // must already have six columns.
                m_objViewer.m_lsvDocPlan.Columns[0].Width = m_objViewer.m_pnlOrder1.Width + intTmpWidthRignt / 2;
                m_objViewer.m_lsvDocPlan.Columns[1].Width = m_objViewer.m_pnlName1.Width;
                m_objViewer.m_lsvDocPlan.Columns[2].Width = m_objViewer.m_pnlState1.Width;

                m_objViewer.m_lsvDocPlan.Columns[3].Width = m_objViewer.m_pnlOrder2.Width + intTmpWidthRignt / 2;
                m_objViewer.m_lsvDocPlan.Columns[4].Width = m_objViewer.m_pnlName2.Width;
                m_objViewer.m_lsvDocPlan.Columns[5].Width = m_objViewer.m_pnlState2.Width;

                mFont = new Font(frmDoctorCallNumberCustomSet.m_strWaitFont, frmDoctorCallNumberCustomSet.m_intWaitSize, FontStyle.Bold);

                m_objViewer.m_lsvDocPlan.Font = mFont;
                
            }
            #endregion


            #region 填充数据
            // Pages the plan two doctors at a time. Example: 5 doctors give iHalf 2 and iLast 1,
            // so the pages are [0,1], [2,3] and then a one-entry page [4]. Each page stays up for
            // about twice m_intViewTime, since the fill method sleeps that long and this loop
            // sleeps again.
            if (p_objDoctor != null)
            {
                int TwoLast = p_objDoctor.Length;
                int iHalf = TwoLast / 2;
                int iLast = TwoLast % 2;
                int iTimes = 0;
                if (iLast > 0)
                {
                    iTimes = iHalf + 1;
                }
                else
                {
                    iTimes = iHalf;
                }
                int iLoopTimes = 0;
                for (iLoopTimes = 0; iLoopTimes < iHalf; iLoopTimes++)
                {
                    p_objDoctorSingle = null;
                    // A fresh two-slot array is built for each page, because
                    // m_FillDoctorCallNumber treats a null slot in a two-entry page as a reason to
                    // reload the plan.
                    p_objDoctorSingle = new clsDoctorPlanFoxYX_VO[2];//只有两条记录
                    for (int j = 0; j < 2; j++)
                    {
                        if ((j + iLoopTimes * 2) < p_objDoctor.Length)
                            p_objDoctorSingle[j] = p_objDoctor[j + iLoopTimes * 2];
                        else
                            m_lngGetTodayPlanForYX();
                    }

                    m_FillDoctorCallNumber();
                    System.Threading.Thread.Sleep(1000 * frmDoctorCallNumberCustomSet.m_intViewTime);
                }

                // After the loop iLoopTimes equals iHalf, so the odd page picks up the last plan
                // entry, at index 2 × iHalf.
                if (iLast > 0)
                {
                    p_objDoctorSingle = null;
                    p_objDoctorSingle = new clsDoctorPlanFoxYX_VO[iLast];
                    for (int j = 0; j < iLast; j++)
                    {
                        if ((j + iLoopTimes * 2) < p_objDoctor.Length)
                            p_objDoctorSingle[j] = p_objDoctor[j + iLoopTimes * 2];
                        else
                            m_lngGetTodayPlanForYX();
                    }
                    m_FillDoctorCallNumber();
                    System.Threading.Thread.Sleep(1000 * frmDoctorCallNumberCustomSet.m_intViewTime);
                }
            }
            else
            {
                // With no plan loaded yet, this pass only fetches it; nothing is paged until a
                // later call finds p_objDoctor set.
                m_lngGetTodayPlanForYX();//重取数据
            }
            #endregion
            // Both timers restart only after every page has been shown.
            m_objViewer.objTimer.Enabled = true;
            m_objViewer.objTimer.Start();
            
            //重取数据
            m_objViewer.objTimerGetData.Enabled = true;
            m_objViewer.objTimerGetData.Start();

        }
    }
}
