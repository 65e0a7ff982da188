/*
 * Runs the personal summary report form. m_mthQuery checks the search type and text, then
 * m_mthGetProperRecord asks clsDcl_PersonGatherReport for the person's visit history.
 * m_mthLoadTree lists each visit under one root node and loads the first visit's report straight
 * away. m_mthReport pulls person, result and audition tables for a registration number, writes one
 * DataStore row per result, and copies the store's syntax and state into the viewer's DataWindow.
 * m_mthInit must run before any report loads, because it fills the two static settings read by the
 * report query and the summary fallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pe.ValueObject;
using Sybase.DataWindow;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 个人总检报告表 流程控制类
    /// </summary>
    public class clsCtl_PersonGatherReport : jalmeDor.Base.Gui.clsController_Base
    {
        #region 全局变量

        /// <summary>
        /// Set in Set_GUI_Apperance; every other method reaches the form's controls through it.
        /// </summary>
        private frmPersonGatherReport m_objViewer;
        private clsDcl_PersonGatherReport m_objDomain;

        #endregion


        #region 构造函数

        public clsCtl_PersonGatherReport()
            : base()
        {
            m_objDomain = new clsDcl_PersonGatherReport();
        }

        #endregion


        #region 重写方法

        /// <summary>
        /// 获取窗体实例
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体父类</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPersonGatherReport)frmMDI_Child_Base_in;
        }


        #endregion


        #region 方法

        /// <summary>
        ///  TreeView显示个人历史记录
        /// </summary>
        /// <param name="p_objdt"></param>
        internal void m_mthLoadTree(System.Data.DataTable p_objdt)
        {
            // The tree is rebuilt from nothing on each load: one root, with the visits as its
            // children.
            m_objViewer.m_tvRecord.Nodes.Clear();
            m_objViewer.m_tvRecord.Nodes.Add("体检时间记录");

            // Null or empty input leaves only the root and keeps the previous personal info in the
            // text boxes.
            if (p_objdt == null || p_objdt.Rows.Count == 0)
            {
                return;
            }

            int intCount = p_objdt.Rows.Count;
            System.Windows.Forms.TreeNode z_objTreeNode = null;
            DataRow dr = null;

            for (int i = 0; i < intCount; i++)
            {
                dr = p_objdt.Rows[i];
                // Name, sex, birth date and visit count come from the first row only, so all rows
                // are taken as one person's visits.
                if (i == 0)
                {
                    m_objViewer.m_txtBirthDay.Text = dr["birth_dat"].ToString();
                    m_objViewer.m_txtName.Text = dr["lastname_vchr"].ToString();
                    m_objViewer.m_txtSex.Text = dr["sex_chr"].ToString();
                    m_objViewer.m_txtTimes.Text = dr["regtimes_int"].ToString() + "次";
                }

                z_objTreeNode = new TreeNode();
                z_objTreeNode.Text = dr["regdate_dat"].ToString();
                // The Tag holds the registration number that m_mthReport and m_mthPrint use; the
                // root's Tag stays null, so printing with the root selected does nothing.
                z_objTreeNode.Tag = dr["regno_chr"].ToString();

                m_objViewer.m_tvRecord.Nodes[0].Nodes.Add(z_objTreeNode);
            }
            // Checking the first visit does not select it, and m_mthPrint reads SelectedNode, so
            // the user must still click a visit before printing.
            if (m_objViewer.m_tvRecord.Nodes[0].Nodes.Count > 0)
            {
                m_objViewer.m_tvRecord.ExpandAll();
                m_objViewer.m_tvRecord.Nodes[0].Nodes[0].Checked = true;
                m_mthReport(m_objViewer.m_tvRecord.Nodes[0].Nodes[0].Tag.ToString());
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        internal void m_mthQuery()
        {
            // The tree is cleared before validation, so a rejected query also empties the previous
            // list.
            m_objViewer.m_tvRecord.Nodes.Clear();
        
            if (m_objViewer.m_cboCardType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择查询类型！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.m_txt.Text.Trim()))
            {
                MessageBox.Show("请输入查询条件！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The combo index doubles as the search type code sent to the domain, and the search
            // text is trimmed.
            m_mthGetProperRecord(m_objViewer.m_cboCardType.SelectedIndex, m_objViewer.m_txt.Text.Trim());
        }

        /// <summary>
        /// 加载报告
        /// </summary>
        internal void m_mthReport(string RegNo)
        {
            DataTable dtPerson = new DataTable();
            DataTable dtResult = new DataTable();
            DataTable dtAudition = new DataTable();
            DataStore z_dstrReport = null;
            long lngRes = 0;

            // strCommName holds setting 7005 from m_mthInit and is an empty string before that
            // call.
            lngRes = m_objDomain.m_lngGetReportByRegNo(RegNo, ref dtResult, ref dtAudition, ref dtPerson, strCommName);

            // A report is built only with a positive code, at least one person row and at least
            // one result row; otherwise the viewer keeps whatever it showed before.
            if (lngRes > 0 && dtPerson.Rows.Count > 0 && dtResult.Rows.Count > 0)
            {
                string strLastGroupCode = "";
                string strAudition = "";
                // Only the first person row is used, and its fields repeat on every result row.
                DataRow drPerson = dtPerson.Rows[0];
                z_dstrReport = new DataStore();
                z_dstrReport.LibraryList = clsPePublicMethod.PBLPath;
                z_dstrReport.DataWindowObject = "d_report_a_reult";

                DataView dvewAudition = new DataView(dtAudition);
                DataRow dtrResult;
                int row;

                //赋值
                string strAbnormalSign = "";
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    dtrResult = dtResult.Rows[i];
                    // InsertRow(0) appends after the last row, so store rows keep the order of the
                    // result table.
                    row = z_dstrReport.InsertRow(0);
                    z_dstrReport.SetItemString(row, "regno", drPerson["regno_chr"].ToString());
                    z_dstrReport.SetItemString(row, "cardid", drPerson["patientcardid_chr"].ToString());
                    z_dstrReport.SetItemString(row, "lastname", drPerson["lastname_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "sex", drPerson["sex_chr"].ToString());
                    z_dstrReport.SetItemString(row, "deptid", dtrResult["deptid_chr"].ToString());
                    z_dstrReport.SetItemString(row, "deptname", dtrResult["deptname_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "groupcode", dtrResult["groupcode_chr"].ToString());
                    // An empty date stays empty; otherwise it is formatted as year-month-day, and
                    // Convert.ToDateTime throws on a value that is not a date.
                    string z_strRecDate = string.IsNullOrEmpty(dtrResult["resultdate_dat"].ToString()) ? "" : Convert.ToDateTime(dtrResult["resultdate_dat"]).ToString("yyyy-MM-dd");
                    z_dstrReport.SetItemString(row, "recdate", z_strRecDate);
                    z_dstrReport.SetItemString(row, "doctorid", dtrResult["resultdoctid_chr"].ToString());
                    z_dstrReport.SetItemString(row, "doctorname", dtrResult["lastname_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "groupname", dtrResult["groupname_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "itemname", dtrResult["itemname_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "itemresult", dtrResult["result_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "upper", dtrResult["refupper_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "lower", dtrResult["reflower_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "itemunit", dtrResult["itemunit_vchr"].ToString());
                    z_dstrReport.SetItemString(row, "refresult", dtrResult["refresult_vchr"].ToString());

                    // Flags are trimmed and upper-cased first, so "h" or "DH " both become an up
                    // arrow and "l" or "DL" a down arrow; any other value, an empty one included,
                    // is shown as it is.
                    strAbnormalSign = dtrResult["hint_vchr"].ToString();
                    //判断是否是异常状态,H表示偏高，L表示偏低
                    if (strAbnormalSign.Trim().ToUpper() == "DH" || strAbnormalSign.Trim().ToUpper() == "H")
                    {
                        z_dstrReport.SetItemString(row, "hint", "↑");
                    }
                    else if (strAbnormalSign.Trim().ToUpper() == "DL" || strAbnormalSign.Trim().ToUpper() == "L")
                    {
                        z_dstrReport.SetItemString(row, "hint", "↓");
                    }
                    else
                    {
                        z_dstrReport.SetItemString(row, "hint", strAbnormalSign);
                    }

                    if (strLastGroupCode != dtrResult["groupcode_chr"].ToString())
                    {
                        // The audition row is matched by item code equal to this result's group
                        // code, with the code placed inside single quotes in the filter text.
                        dvewAudition.RowFilter = "itemcode_vchr='" + dtrResult["groupcode_chr"].ToString() + "'";
                        if (dvewAudition.Count == 0 || dvewAudition[0]["itemrecord_chr"].ToString().Trim() == "")
                        {
                            // No matching row, or a blank record, falls back to setting 7002 from
                            // m_mthInit.
                            strAudition = strDefaultAudition;
                        }
                        else
                        {
                            strAudition = dvewAudition[0]["itemrecord_chr"].ToString();
                        }
                    }
                    // When the group check is skipped, the row reuses the summary set for an
                    // earlier row.
                    z_dstrReport.SetItemString(row, "summary", strAudition);
                }
                // Group values are computed once, after every row is in.
                z_dstrReport.CalculateGroups();
            }

            if (z_dstrReport != null)
            {
                // The viewer's DataWindow is recreated from the store's syntax, then given the
                // store's data and row status, then has its own groups recomputed before it is
                // redrawn.
                m_objViewer.m_dwRecord.Create(z_dstrReport.Describe("datawindow.syntax"));
                m_objViewer.m_dwRecord.SetFullState(z_dstrReport.GetFullState());
                m_objViewer.m_dwRecord.CalculateGroups();
                m_objViewer.m_dwRecord.Refresh();
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        internal void m_mthPrint()
        {
            // Nothing is printed unless the selected node carries a registration number.
            if (m_objViewer.m_tvRecord.SelectedNode == null || m_objViewer.m_tvRecord.SelectedNode.Tag == null)
            {
                return;
            }
            //取到体检号
            string strRegNo = m_objViewer.m_tvRecord.SelectedNode.Tag.ToString();
            clsReportPrintI z_objPrintReport = new clsReportPrintI();
            List<clsPE_ReportPrint_Vo> z_lstPrintReport = new System.Collections.Generic.List< 
                jalmeDor.Pe.ValueObject.clsPE_ReportPrint_Vo>();
            jalmeDor.Pe.ValueObject.clsPE_ReportPrint_Vo z_objPrintVo = null;
            // The print request has exactly one entry: the logged-in employee ID, the registration
            // number and the GATHER report type.
            z_objPrintVo = new jalmeDor.Pe.ValueObject.clsPE_ReportPrint_Vo(); z_objPrintVo.m_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            z_objPrintVo.m_strRegNo = strRegNo;
            z_objPrintVo.m_enmReportType = jalmeDor.Pe.ValueObject.m_enumReoportType.GATHER;
            z_lstPrintReport.Add(z_objPrintVo);
            z_objPrintReport.m_mthReportPrint(z_lstPrintReport);
        }

        #endregion


        #region 私有方法

        /// <summary>
        /// 初始化
        /// </summary>
        internal void m_mthInit()
        {
            // The default search type is index 1.
            m_objViewer.m_cboCardType.SelectedIndex = 1;

            // The fields are static, so every instance shares these values until m_mthInit runs
            // again.
            strCommName = clsPePublicMethod.m_strGetSysParameterValue("7005");
            strDefaultAudition = clsPePublicMethod.m_strGetSysParameterValue("7002");
        }

        /// <summary>
        /// 按查询条件获取个人历史检查信息
        /// </summary>
        /// <param name="intType">输入条件类型：0:卡号，1：身份证号，2：个人编号，3：姓名</param>
        /// <param name="p_strCondition"></param>
        /// <returns>大于0：成功，0：无记录，小于0：失败</returns>
        internal long m_mthGetProperRecord(int intType,string p_strCondition)
        {
            long rtn = -1;
            // An empty condition returns 0 with no message and no service call.
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return rtn = 0;
            }
            System.Data.DataTable z_objRecord = null;

            rtn = m_objDomain.m_mthGetProperRecord(intType, p_strCondition, out z_objRecord);
            if (rtn > 0)
            {
                // A positive code with a null or empty table shows nothing and returns the
                // positive code.
                if (z_objRecord != null && z_objRecord.Rows.Count > 0)
                {
                    m_mthLoadTree(z_objRecord);
                }
            }
            else if (rtn == 0)
            {
                MessageBox.Show("未查询到相关记录！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rtn;
            }
            else
            {
                MessageBox.Show("查询失败！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rtn;
            }
            return rtn;
        }
        #endregion

        #region 变量
        /// <summary>
        /// Shared by all instances and empty until m_mthInit reads the system settings.
        /// </summary>
        private static string strCommName = string.Empty;
        private static string strDefaultAudition = string.Empty;
        #endregion 变量
    }
}
