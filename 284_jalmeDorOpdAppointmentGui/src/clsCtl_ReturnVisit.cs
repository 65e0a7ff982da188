/*
 * Controls the phone follow-up (return visit) form. It binds the department and doctor pickers,
 * runs a paged, filtered query of visit records, and prints the grid's rows through a DataWindow.
 * Saving, updating and deleting visits are passed straight through to an appointment domain
 * object, and its long result is returned unchanged. Paging state lives in the public fields
 * m_PageNum, m_PageSize and m_TotalCount, which the query method reads and writes and which
 * setPageInfo shows on labels. Set_GUI_Apperance must run before Inint, the query or the print
 * methods, because they all reach controls through m_objViewer.
 */
namespace jalmeDor.Opd.Appointment.Gui
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Sybase.DataWindow;
    using System.Windows.Forms;

    using jalmeDor.Opd.ValueObject;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.Gui;
    using jalmeDor.Pub.PrintPreview;
    using jalmeDor.Base.Control.ctlTextBoxItemSelected;
    using jalmeDor.Base.Global.Info;

    public class clsCtl_ReturnVisit : clsController_Base
    {
        /// <summary>
        /// 电话回访界面层
        /// </summary>
        private frmReturnVisit m_objViewer = null;

        /// <summary>
        /// 设置界面属性
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The viewer is cast and stored before the base setup runs. A form of another type
            // makes the cast throw.
            this.m_objViewer = (frmReturnVisit)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 当前页号
        /// </summary>
        public int m_PageNum = 1;
        /// <summary>
        /// 每页显示数量
        /// </summary>
        public int m_PageSize = 13;
        /// <summary>
        /// 分页数量
        /// </summary>
        public int m_TotalCount = 0;
        /// <summary>
        /// 预约实体对象
        /// </summary>
        private clsDcl_Appointment m_objDomain = null;

        /// <summary>
        /// One domain object per controller serves every lookup, query, save, update and delete.
        /// </summary>
        public clsCtl_ReturnVisit()
		{
            this.m_objDomain = new clsDcl_Appointment();
		}

        /// <summary>
        /// 调用实体保存回访记录
        /// </summary>
        /// <param name="p_lstVisitVO">回访记录集合</param>
        /// <returns></returns>
        public long m_lngSaveVisits(List<clsVisit_VO> p_lstVisitVO)
        {
            //传列表值到实体类
            return this.m_objDomain.m_lngSaveVisits(p_lstVisitVO);
        }

        /// <summary>
        /// Like the other wrapper methods, this hands the value object to the domain layer and
        /// returns its result without checking it.
        /// </summary>
        public long m_lngUpdateVisits(clsVisit_VO p_lstVisitVO)
        {
            //传列表值到实体类
            return this.m_objDomain.m_lngUpdateVisits(p_lstVisitVO);
        }

        public long m_lngUpdateVisitStatus(clsVisit_VO p_lstVisitVO)
        {
            return this.m_objDomain.m_lngUpdateVisitStatus(p_lstVisitVO);
        }

        public long m_lngUpdateVisitVo(clsVisit_VO p_lstVisitVO)
        {
            return this.m_objDomain.m_lngUpdateVisitVO(p_lstVisitVO);

        }

        public long m_lngUpdateVisitVo(List<clsVisit_VO> p_lstVisitVO)
        {
            return this.m_objDomain.m_lngUpdateVisitVO(p_lstVisitVO);

        }

        /// <summary>
        /// The department picker is bound first, then the doctor picker. Both read m_objViewer, so
        /// this must run after Set_GUI_Apperance.
        /// </summary>
        public void Inint()
        {
            this.m_lngGetDeptMent();
            this.m_lngGetDoctor();
        }

        /// <summary>
        /// When the domain returns a null or empty table, nothing is bound and both department
        /// controls stay as they were.
        /// </summary>
        public void m_lngGetDeptMent()
        {
            DataTable deptListTable = null;
            this.m_objDomain.m_lngGetDeptMent(out deptListTable);

            //comboBoxEdit 部分的绑定
            if (deptListTable != null && deptListTable.Rows.Count > 0)
            {
                // The filter text box shows id, name, pinyin and wubi columns. It returns
                // deptid_chr as its value and shows deptname_vchr.
                this.m_objViewer.ctlTxtBoxSelect.Columns.AddRange(
                    new TextBoxFilterColumn[] {
                        new TextBoxFilterColumn("deptid_chr", "科室ID", 100),
                        new TextBoxFilterColumn("deptname_vchr", "科室", 120),
                        new TextBoxFilterColumn("pycode_chr", "拼音码", 70),
                        new TextBoxFilterColumn("wbcode_chr", "五笔", 70) });
                this.m_objViewer.ctlTxtBoxSelect.ValueMember = "deptid_chr";
                this.m_objViewer.ctlTxtBoxSelect.DisplayMember = "deptname_vchr";
                this.m_objViewer.ctlTxtBoxSelect.DataSource = deptListTable;
                this.m_objViewer.ctlTxtBoxSelect.IsEnterShow = true;

                //listview 部分的绑定
                foreach (DataRow dr in deptListTable.Rows)
                {

                    // The list view is filled with the department name as item text and the id as
                    // a subitem, and is then hidden until the form shows it.
                    this.m_objViewer.lstViewDept.Items.Clear(); //先清理

                    this.m_objViewer.lstViewDept.BeginUpdate();
                    DataView view = deptListTable.DefaultView;

                    deptListTable = view.ToTable();

                    foreach (DataRow drv in deptListTable.Rows)
                    {
                        ListViewItem vitem = new ListViewItem(drv["deptname_vchr"].ToString().Trim()); //text
                        vitem.SubItems.Add(drv["deptid_chr"].ToString().Trim());
                        this.m_objViewer.lstViewDept.Items.Add(vitem);
                    }
                    this.m_objViewer.lstViewDept.EndUpdate();

                    //设置默认不显示
                    this.m_objViewer.lstViewDept.Visible = false;
                }
            }
        }

        /// <summary>
        /// Doctors are sorted by employee id through a DataView before binding. ToTable copies the
        /// rows in that order, so the picker lists them by id.
        /// </summary>
        public void m_lngGetDoctor()
        {
            DataTable deptListTable = null;
            this.m_objDomain.m_lngGetDoctor(out deptListTable);

            //医生按照工号顺序查询

            if (deptListTable != null && deptListTable.Rows.Count > 0)
            {
                DataView view = new DataView(deptListTable);
                //需要对view进行升序显示   

                view.Sort = " empid_chr ";
                deptListTable = view.ToTable();
            }

            //comboBoxEdit 部分的绑定
            if (deptListTable != null && deptListTable.Rows.Count > 0)
            {
                // The picker returns empid_chr as its value and shows lastname_vchr.
                this.m_objViewer.ctlCbxDoctor.Columns.AddRange(
                    new TextBoxFilterColumn[] {
                        new TextBoxFilterColumn("empid_chr", "医生ID", 100),
                        new TextBoxFilterColumn("lastname_vchr", "医生", 120),
                        new TextBoxFilterColumn("pycode_chr", "拼音码ID", 70),
                        new TextBoxFilterColumn("pycode_chr", "五笔", 70) });
                this.m_objViewer.ctlCbxDoctor.ValueMember = "empid_chr";
                this.m_objViewer.ctlCbxDoctor.DisplayMember = "lastname_vchr";
                this.m_objViewer.ctlCbxDoctor.DataSource = deptListTable;
                this.m_objViewer.ctlCbxDoctor.IsEnterShow = true;

                //listview 部分的绑定
                foreach (DataRow dr in deptListTable.Rows)
                {

                    // The doctor list view is filled with the name as item text and the employee
                    // id as a subitem.
                    this.m_objViewer.lstViewDoc.Items.Clear(); //先清理

                    this.m_objViewer.lstViewDoc.BeginUpdate();
                    DataView view = deptListTable.DefaultView;

                    deptListTable = view.ToTable();

                    foreach (DataRow drv in deptListTable.Rows)
                    {
                        ListViewItem vitem = new ListViewItem(drv["lastname_vchr"].ToString().Trim()); //text
                        vitem.SubItems.Add(drv["empid_chr"].ToString().Trim());
                        this.m_objViewer.lstViewDoc.Items.Add(vitem);
                    }
                    this.m_objViewer.lstViewDoc.EndUpdate();
                }
            }
        }

        public void m_lngQueryVisits(out DataTable dt)
        {
            // The begin date gets 00:00:00 and the end date gets 23:59:59, so records from both
            // whole end days are included in the range.
            string m_strBegin = this.m_objViewer.dtpBegin.Value.ToString("yyyy-MM-dd").Trim() + " 00:00:00";//获得且格式化开始查询日期
            string m_strEnd = this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd").Trim() + " 23:59:59";//获得且格式化结授查询日期

            //取得确认的值
            //还没有处理 为0值
            int m_intStatus = -2;
            // Status index 0 gives -2. Any other index gives index minus 1, except index 5, which
            // gives -1. For example, index 3 gives 2.
            if (this.m_objViewer.cbxStatusQuery.SelectedIndex != 0)
            {
                 m_intStatus = this.m_objViewer.cbxStatusQuery.SelectedIndex - 1;
                if (this.m_objViewer.cbxStatusQuery.SelectedIndex == 5)
                {
                    m_intStatus = -1;
                }
            }

            //在查询之前先把预约转到住院上的日期置位
            this.m_objDomain.m_lngUpdateStatus(m_strBegin, m_strEnd);


            int m_intFROM = -1;
            // Source index 0 gives -1, and any other index gives index minus 1. For example, index
            // 2 gives 1.
            if (this.m_objViewer.cbxFrom.SelectedIndex != 0)
            {
                m_intFROM = this.m_objViewer.cbxFrom.SelectedIndex - 1;
            }

            String m_strDeptID = this.m_objViewer.ctlTxtBoxSelect.SelectedValue;
            String m_strVariousDeptID = "";
            String m_strName = this.m_objViewer.txtName.Text;
            String m_strCardID = this.m_objViewer.txtCardID.Text;
            String m_strDocID = this.m_objViewer.ctlCbxDoctor.SelectedValue;

            dt = null;
            int totalDictionaryCount = 0;

            int statrNum = 0;
            int endNum = 0;
            // statrNum is the current page number times the page size. For example, page 2 at 13
            // rows per page gives 26.
            statrNum = m_PageNum * m_PageSize;

            this.m_objDomain.m_lngQueryVisits(m_strDocID, m_strBegin, m_strEnd,
              m_strCardID, m_strVariousDeptID, m_strDeptID, m_strName, m_intFROM, m_intStatus, 
              out dt, statrNum, endNum, out totalDictionaryCount);

            //计算总页号
            if (totalDictionaryCount % this.m_PageSize == 0)
            {
                m_TotalCount = totalDictionaryCount / this.m_PageSize;
            }
            else
            {
                m_TotalCount = totalDictionaryCount / this.m_PageSize + 1;
            }
            // The page labels are refreshed after every query, so they match the new total.
            setPageInfo();
        }

        /// <summary>
        /// The current page number and the total page count are written to their two labels.
        /// </summary>
        public void setPageInfo()
        {
            setPageIndex(m_PageNum);
            setPageCount(m_TotalCount);
        }

        public void setPageIndex(int index)
        {
            this.m_objViewer.lblIndex.Text = "第" + index.ToString() + "页";
        }

        public void setPageCount(int count)
        {
            this.m_objViewer.lbltotal.Text = "共" + count.ToString() + "页";
        }

        public void PrintRecord()
        {
            // A new DataStore is built from the configured library and report object, filled with
            // one row per grid row, and shown in a print dialog.
            DataStore it = new DataStore();
            it.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            it.DataWindowObject = "r_returnvisitrecord";

            if (this.m_objViewer.dgvClientInfo.Rows.Count > 0)
            {
                int id = 0;
                for (int i = 0; i < this.m_objViewer.dgvClientInfo.Rows.Count; i++)
                {
                    DataGridViewRow dgr = this.m_objViewer.dgvClientInfo.Rows[i];
                    // Grid rows whose PatientCard cell is null or empty are skipped, so they never
                    // reach the report.
                    if (dgr.Cells["PatientCard"].Value == null)
                    {
                        continue;
                    }
                    else if (string.IsNullOrEmpty(dgr.Cells["PatientCard"].Value.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        // InsertRow returns the number of the new row, and the SetItemString calls
                        // that follow write into that row.
                        id = it.InsertRow(0);
                        try
                        {
                            if (dgr.Cells["VisitDate"].Value != null)
                            {
                                // Only the first ten characters of the visit date text are kept.
                                // The try block with an empty catch means a short or failing value
                                // leaves the column unset and does not stop the row.
                                it.SetItemString(id, "huifangdat", m_mthObjToString(dgr.Cells["VisitDate"].Value.ToString().Substring(0, 10)));
                            }
                        }
                        catch { }
                        // The PatientCard cell goes into the report's phone column. Each cell
                        // passes through m_mthObjToString, so null cells become empty strings.
                        it.SetItemString(id, "phone", m_mthObjToString(dgr.Cells["PatientCard"].Value));
                        it.SetItemString(id, "name", m_mthObjToString(dgr.Cells["pName"].Value));
                        it.SetItemString(id, "sex", m_mthObjToString(dgr.Cells["pSex"].Value));
                        it.SetItemString(id, "zhenduan", m_mthObjToString(dgr.Cells["pDiagno"].Value));
                        it.SetItemString(id, "deptname", m_mthObjToString(dgr.Cells["pDeptName"].Value));
                        it.SetItemString(id, "docname", m_mthObjToString(dgr.Cells["pDocName"].Value));
                        it.SetItemString(id, "status", m_mthObjToString(dgr.Cells["pstatus"].Value));
                        it.SetItemString(id, "remark", m_mthObjToString(dgr.Cells["pRemark"].Value));
                        it.SetItemString(id, "from", m_mthObjToString(dgr.Cells["pFrom"].Value));
                        it.SetItemString(id, "custtype", m_mthObjToString(dgr.Cells["pClientType"].Value));
                        try
                        {
                            if (dgr.Cells["recordDate"].Value != null)
                            {
                                it.SetItemString(id, "jiuezhendat", m_mthObjToString(dgr.Cells["recordDate"].Value.ToString().Substring(0, 10)));
                            }
                        }
                        catch { }
                    }
                }
                // The dialog opens only when the grid has rows. An empty grid shows nothing.
                frmPrintDialog frm = new frmPrintDialog(it);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// This does the same fill as PrintRecord, but into the form's own DataWindow control,
        /// which is reset first, and then prints it directly. The flag is passed straight to Print.
        /// </summary>
        public void PrintRecord2(bool flag)
        {
            this.m_objViewer.dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            this.m_objViewer.dwc.DataWindowObject = "r_returnvisitrecord";

            if (this.m_objViewer.dgvClientInfo.Rows.Count > 0)
            {
                int id = 0;
                // Reset clears rows from any earlier print, so each call prints only the current
                // grid contents.
                this.m_objViewer.dwc.Reset();
                for (int i = 0; i < this.m_objViewer.dgvClientInfo.Rows.Count; i++)
                {
                    DataGridViewRow dgr = this.m_objViewer.dgvClientInfo.Rows[i];
                    if (dgr.Cells["PatientCard"].Value == null)
                    {
                        continue;
                    }
                    else if (string.IsNullOrEmpty(dgr.Cells["PatientCard"].Value.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        id = this.m_objViewer.dwc.InsertRow(0);
                        try
                        {
                            if (dgr.Cells["VisitDate"].Value != null)
                            {
                                this.m_objViewer.dwc.SetItemString(id, "huifangdat", m_mthObjToString(dgr.Cells["VisitDate"].Value.ToString().Substring(0, 10)));
                            }
                        }
                        catch { }
                        this.m_objViewer.dwc.SetItemString(id, "phone", m_mthObjToString(dgr.Cells["PatientCard"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "name", m_mthObjToString(dgr.Cells["pName"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "sex", m_mthObjToString(dgr.Cells["pSex"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "zhenduan", m_mthObjToString(dgr.Cells["pDiagno"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "deptname", m_mthObjToString(dgr.Cells["pDeptName"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "docname", m_mthObjToString(dgr.Cells["pDocName"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "status", m_mthObjToString(dgr.Cells["pstatus"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "remark", m_mthObjToString(dgr.Cells["pRemark"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "from", m_mthObjToString(dgr.Cells["pFrom"].Value));
                        this.m_objViewer.dwc.SetItemString(id, "custtype", m_mthObjToString(dgr.Cells["pClientType"].Value));
                        try
                        {
                            if (dgr.Cells["recordDate"].Value != null)
                            {
                                this.m_objViewer.dwc.SetItemString(id, "jiuezhendat", m_mthObjToString(dgr.Cells["recordDate"].Value.ToString().Substring(0, 10)));
                            }
                        }
                        catch { }
                    }
                }
                // The control is refreshed after all rows are inserted and before printing.
                this.m_objViewer.dwc.Refresh();
                if (flag)
                {
                    this.m_objViewer.dwc.Print(true);
                }
                else
                {
                    this.m_objViewer.dwc.Print(false);
                }
            }
        }

        /// <summary>
        /// Null values and values whose text is empty both give an empty string. Anything else
        /// gives its trimmed text.
        /// </summary>
        public string m_mthObjToString(object o)
        {
            if (o == null)
            {
                return "";
            }
            else if (string.IsNullOrEmpty(o.ToString()))
            {
                return "";
            }
            return o.ToString().Trim();
        }

        /// <summary>
        /// Passes the record index id and the patient id to the domain delete and returns its
        /// result.
        /// </summary>
        public long m_thDelVisitInfo(string m_strIdxID, string m_strPatientid)
        {
            return this.m_objDomain.m_lngDelVisitInfo(m_strIdxID, m_strPatientid);
        }


    }
}
