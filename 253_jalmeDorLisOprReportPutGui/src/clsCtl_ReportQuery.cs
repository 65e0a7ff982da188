/*
 * Drives the report query form. It fills the category, department and doctor pickers, turns the
 * filter controls into a query condition, lists the matching applications and passes preview and
 * print requests to one shared report printer. Set_GUI_Apperance must run first, since every
 * method reads controls through the stored form. m_mthGetAllCheckCategory must bind the category
 * picker before m_mthQuery reads its value. The print methods leave their outcome in
 * m_btnPrintSucdess for the form to read afterwards.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Login.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 报告查询Controller
    /// </summary>
    public class clsCtl_ReportQuery : clsController_Base
    {
        /// <summary>
        /// 报告查询视图
        /// </summary>
        private frmReportQuery m_objViewer = null;

        /// <summary>
        /// 报告查询领域层
        /// </summary>
        private clsDcl_ReportQuery m_objDomain = null;

        /// <summary>
        /// 打印工具
        /// </summary>
        internal clsPrintLisReport m_objPrinter;

        /// <summary>
        /// Only casts and stores the form; a form of another type throws InvalidCastException.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmReportQuery)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Outcome of the latest print call. It is false before each print and afterwards holds
        /// what the printer reports about updating the print status.
        /// </summary>
        internal bool m_btnPrintSucdess = false;

        public clsCtl_ReportQuery()
        {
            m_objDomain = new clsDcl_ReportQuery();
            // One printer instance serves every preview and print call of this controller.
            m_objPrinter = new clsPrintLisReport();
        }

        /// <summary>
        /// 取得所有检验类别
        /// </summary>
        public void m_mthGetAllCheckCategory()
        {
            DataTable dtbCheckCategory = null;

            long lngRes = 0L;

            lngRes = m_objDomain.m_lngGetAllCheckCategory(out dtbCheckCategory);

            // On a result that is not positive the picker stays unbound, and m_mthQuery then fails
            // when it reads SelectedValue.
            if (lngRes > 0L)
            {
                // The "全部" row with an empty ID goes first, so choosing it sends an empty category
                // string in m_mthQuery.
                DataRow row = dtbCheckCategory.NewRow();

                row["check_category_id_chr"] = "";
                row["check_category_desc_vchr"] = "全部";

                dtbCheckCategory.Rows.InsertAt(row, 0);

                this.m_objViewer.m_cboCheckCategory.DisplayMember = "check_category_desc_vchr";

                this.m_objViewer.m_cboCheckCategory.ValueMember = "check_category_id_chr";

                this.m_objViewer.m_cboCheckCategory.DataSource = dtbCheckCategory;
            }
        }

        /// <summary>
        /// 通过检索条件搜索符合的申请单信息
        /// </summary>
        public void m_mthQuery()
        {

            clsLISApplicationSchVO p_objCondition = new clsLISApplicationSchVO();
            //设置查询Condition
            p_objCondition.m_strPatientName = this.m_objViewer.m_txtPatientNameQuery.Text;
            p_objCondition.m_strInhospNO = this.m_objViewer.m_txtInhospNO.Text;
            p_objCondition.m_strPatientCardNO = this.m_objViewer.m_txtPatientCardNO.Text;
            p_objCondition.m_strBedNO = this.m_objViewer.m_txtBedNO.Text;

            // Only the two listed texts set a confirm state: "已审核" gives "2" and "未审核" gives "1".
            // Any other text leaves the condition unset.
            switch (this.m_objViewer.m_cboConfirmState.Text)
            {
                case "已审核": p_objCondition.m_strConfirmState = "2"; break;
                case "未审核": p_objCondition.m_strConfirmState = "1"; break;
            }

            // Likewise, "未打印" sends "0" and "已打印" sends "1"; any other text leaves the print state
            // unset.
            switch (this.m_objViewer.m_cboPrintState.Text)
            {
                case "未打印": p_objCondition.m_strIfPrint = "0"; break;
                case "已打印": p_objCondition.m_strIfPrint = "1"; break;
            }

            // These values come from the bindings made in m_mthInit: the department ID and the
            // employee ID.
            p_objCondition.m_strAppDoct = this.m_objViewer.m_txtAppDoct.SelectedValue;
            p_objCondition.m_strAppDept = this.m_objViewer.m_txtAppDept.SelectedValue;

            p_objCondition.m_strAppCategory = this.m_objViewer.m_cboCheckCategory.SelectedValue.ToString();

            // The same two date pickers filter either the confirmed date or the verify date,
            // depending on the checked option, each widened to whole days. With neither option
            // checked, no date filter is set.
            if (this.m_objViewer.m_rabAcceptDate.Checked)
            {
                p_objCondition.m_strConfirmedDateBegin = this.m_objViewer.m_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:00");
                p_objCondition.m_strConfirmedDateEnd = this.m_objViewer.m_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59");
            }
            if (this.m_objViewer.m_rabConfimDate.Checked)
            {
                p_objCondition.m_strVerifyDateBegin = this.m_objViewer.m_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:00");
                p_objCondition.m_strVerifyDateEnd = this.m_objViewer.m_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59");
            }

            long lngRes = 0L;
            clsLisApplicationInfo[] objInfo = null;

            string strColumns = null;

            lngRes = m_objDomain.m_lngGetAppInfoByCondition(strColumns, p_objCondition, out objInfo);

            // Rows are only added, never cleared here, so the caller must clear the list before a
            // new search or old rows remain. A failed or empty query adds nothing and shows no
            // message.
            if ((lngRes > 0) && (objInfo != null) && objInfo.Length != 0)
            {
                ListViewItem item = null;

                for (int i = 0; i < objInfo.Length; i++)
                {
                    item = new ListViewItem(objInfo[i].m_strCheckNo);

                    item.SubItems.Add(objInfo[i].m_strPatintName);
                    item.SubItems.Add(objInfo[i].m_strCheckItem);
                    item.SubItems.Add(objInfo[i].m_strInHjalririaNo);
                    item.SubItems.Add(objInfo[i].m_strBedNo);
                    item.SubItems.Add(objInfo[i].m_strAppDept);
                    item.SubItems.Add(objInfo[i].m_strAppDoctor);
                    item.SubItems.Add(objInfo[i].m_strAppDate);
                    item.SubItems.Add(objInfo[i].m_strVerifyDate);
                    // Verified and printed states show as "√" columns; printed means any print
                    // status above 0.
                    if (objInfo[i].m_enuReportStatus == LisReportStatus.VERIFYED)
                    {
                        item.SubItems.Add("√");
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }

                    if (objInfo[i].m_intPrintStatus > 0)
                    {
                        item.SubItems.Add("√");
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }

                    // Critical results (flag equal to 1) are drawn in red and all others in black.
                    if (objInfo[i].m_intIsCritical_num == 1)
                    {
                        item.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        item.ForeColor = System.Drawing.Color.Black;
                    }

                    // The whole record is kept in Tag so later handlers can read it back from the
                    // selected row.
                    item.Tag = (clsLisApplicationInfo)objInfo[i];
                    this.m_objViewer.m_lsvReportList.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 查询检验明细分管专业
        /// </summary>
        /// <param name="p_strApplicationID">申请单ID</param>
        /// <returns>处理结果 大于0成功 小于0失败</returns>
        public long m_lngQueryAppUnit(string p_strApplicationID, out DataTable p_dtResult)
        {
            long lngRes = 0L;
            p_dtResult = null;
            // Passes straight through to the domain object; the caller checks the result for a
            // value above 0.
            lngRes = this.m_objDomain.m_lngQueryAppUnit(p_strApplicationID, out p_dtResult);
            return lngRes;
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void m_mthSelectAll()
        {
            if (this.m_objViewer.m_lsvReportList.Items.Count > 0)
            {
                for (int i = 0; i < this.m_objViewer.m_lsvReportList.Items.Count; i++)
                {
                    // Selecting items one by one raises the list's selection-change event for each
                    // item.
                    this.m_objViewer.m_lsvReportList.Items[i].Selected = true;
                }
            }
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        public void m_mthNotSelectAll()
        {
            if (this.m_objViewer.m_lsvReportList.Items.Count > 0)
            {
                for (int i = 0; i < this.m_objViewer.m_lsvReportList.Items.Count; i++)
                {
                    this.m_objViewer.m_lsvReportList.Items[i].Selected = false;
                }
            }
        }

        /// <summary>
        /// 预览报告
        /// </summary>
        public void m_mthPreview(string p_strApplicationID)
        {
            this.m_objPrinter.m_mthPrintPreview(p_strApplicationID);
        }

        /// <summary>
        /// 打印报告
        /// </summary>
        public void m_mthPrint(string p_strApplicationID)
        {
            // Cleared first, so an exception in the printer leaves false rather than the previous
            // print's result.
            m_btnPrintSucdess = false;
            this.m_objPrinter.m_mthPrint(p_strApplicationID);

            m_btnPrintSucdess = m_objPrinter.m_blnHasUpdatePrintStatus;
        }

        #region 根据明细预览打印
        /// <summary>
        /// 根据明细预览打印
        /// </summary>
        /// <param name="p_strApplicationID">申请单ID</param>
        /// <param name="p_strAppUnitID">申请明细ID</param>
        internal void m_mthPreviewByAppUnitID(string p_strApplicationID, string p_strAppUnitID)
        {
            // Like m_mthPreview, but limited to one application unit of the application.
            this.m_objPrinter.m_mthPrintPreview(p_strApplicationID, p_strAppUnitID);
        }

        internal void m_mthPrintByAppUnitID(string p_strApplicationID, string p_strAppUnitID)
        {
            // Same reset-then-read pattern as m_mthPrint, for one application unit.
            m_btnPrintSucdess = false;
            this.m_objPrinter.m_mthPrint(p_strApplicationID, p_strAppUnitID);

            m_btnPrintSucdess = m_objPrinter.m_blnHasUpdatePrintStatus;
        }
        #endregion

        /// <summary>
        /// 初始化表单下接变量
        /// </summary>
        public void m_mthInit()
        {
            DataTable dtbResult = null;

            long lngRes = 0L;

            clsDcl_HandInputReport objDomain = new clsDcl_HandInputReport();

            // Departments and employees are loaded through clsDcl_HandInputReport. Each picker is
            // bound whenever its table is non-null, whatever lngRes holds.
            lngRes = objDomain.m_lngGetDeptMentInfo(out dtbResult);
            if (dtbResult != null)
            {
                // Department filter columns are ID, name, pinyin code and code. The third argument
                // is 0 for the ID column and 120 for the rest. Columns are appended on every call,
                // so this should run once per form.
                m_objViewer.m_txtAppDept.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] { new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 120), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 120) });

                m_objViewer.m_txtAppDept.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAppDept.ValueMember = "deptid_chr";
                m_objViewer.m_txtAppDept.DataSource = dtbResult;
            }
            lngRes = objDomain.m_lngGetAllEmployee(out dtbResult);
            if (dtbResult != null)
            {
                // The employee picker filters by ID, name, staff number, pinyin and wubi code. Its
                // value member empid_chr is what m_mthQuery sends as the requesting doctor.
                m_objViewer.m_txtAppDoct.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] { new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "员工ID", 0), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "员工名称", 120), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工工号", 120), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 120), new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 120) });

                m_objViewer.m_txtAppDoct.DisplayMember = "lastname_vchr";
                m_objViewer.m_txtAppDoct.ValueMember = "empid_chr";
                m_objViewer.m_txtAppDoct.DataSource = dtbResult;
            }
        }
    }
}
