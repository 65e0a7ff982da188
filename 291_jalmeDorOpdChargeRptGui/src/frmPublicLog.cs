/*
 * Lets the user pick charge-time or settlement-time mode, a date range and an issuing employee,
 * then hands these to the controller to fill the data window. m_mthShow must run before the form
 * is shown so that the eight filter lists are stored. On load, the employee picker is filled with
 * an all-employees row on top, and the report library and object are set. CreateController
 * supplies the clsCtl_ShowBill instance that the query handler casts and calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmPublicLog : frmDataWindowReportBase
    {
        /// <summary>
        /// Holds eight lists, one per argument of m_mthShow, in argument order. It stays null until
        /// m_mthShow runs and is passed unchanged to the controller on every query.
        /// </summary>
        private List<ArrayList> m_lstCalcType; //接收费用类型过来的筛选条件

        public frmPublicLog()
        {
            InitializeComponent();
        }

        public long m_lngGetAllEmpInfo(string strHjalririaId, out System.Data.DataTable p_dtbEmp)
        {
            p_dtbEmp = new System.Data.DataTable();
            p_dtbEmp.Columns.Add("工  号");
            p_dtbEmp.Columns.Add("员 工 姓 名");
            p_dtbEmp.Columns.Add("拼 音 码");
            p_dtbEmp.Columns.Add("ID");

            // The first row "全部" has an empty ID and stands for all employees; Load shows this
            // text in the picker by default.
            p_dtbEmp.Rows.Add(new object[]{
                "0000",
                "全部",
                "QB",
                ""
            });

            System.Data.DataTable dtbEmpInfo = null;
            long lngRes = new clsOpdBase().m_lngGetAllEmp(strHjalririaId, "", out dtbEmpInfo);

            // If the lookup returns no rows, the table holds only the "全部" row, and the lookup's
            // result code is still returned.
            if (dtbEmpInfo != null && dtbEmpInfo.Rows.Count > 0)
            {
                foreach (System.Data.DataRow drowEmpInfo in dtbEmpInfo.Rows)
                {
                    p_dtbEmp.Rows.Add(new object[]{
                        drowEmpInfo["empno_chr"].ToString().Trim(),
                        drowEmpInfo["lastname_vchr"].ToString().Trim(),
                        drowEmpInfo["pycode_chr"].ToString().Trim(),
                        drowEmpInfo["empid_chr"].ToString().Trim()
                    });
                }

                p_dtbEmp.AcceptChanges();
            }

            return lngRes;
        }

        private void frmPublicLog_Load(object sender, EventArgs e)
        {
            System.Data.DataTable dtbEmpInfo = null;
            this.m_lngGetAllEmpInfo(this.LoginInfo.m_strHjalririaId, out dtbEmpInfo);

            // The picker searches this table; the query later reads its Tag and displayed text.
            this.ctbDocList.m_GetDataTable = dtbEmpInfo;
            this.ctbDocList.txtValuse = "全部";

            // The library and data window object must be set before any query so the controller
            // has a report to fill.
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_cs_pulicitemlog";
            this.rdbByRecDate.Checked = true;

        }


        /// <summary>
        /// 调用接口读取数据
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast relies on CreateController having set a clsCtl_ShowBill. A checked
                // rdbByBanDate selects settlement time; unchecked means charge time.
                this.Cursor = Cursors.WaitCursor;
                (objController as clsCtl_ShowBill).m_mthGetIncomeLogData(LoginInfo.m_strHjalririaId,
                    this.m_lstCalcType,
                    this.dtpStart.Value,
                    this.dtpEnd.Value,
                    this.ctbDocList.Tag,
                    this.ctbDocList.txtValuse,
                    this.rdbByBanDate.Checked,
                    this.DataWindowControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查找失败！错误信息：" + ex.Message,
                    "错误提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void m_mthShow(string parm1, string parm2, string parm3,
           string parm4, string parm5, string parm6, string param7, string param8)
        {
            // Each argument is split on '*': "a*b" gives ["a","b"], and an empty string gives one
            // empty element.
            List<ArrayList> lstCalcType = new List<ArrayList>();
            ArrayList arylstData = new ArrayList(parm1.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(parm2.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(parm3.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(parm4.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(parm5.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(parm6.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(param7.Split('*'));
            lstCalcType.Add(arylstData);
            arylstData = new ArrayList(param8.Split('*'));
            lstCalcType.Add(arylstData);
            this.m_lstCalcType = lstCalcType; 
            // Show comes last so that the filters are already in place before the user can query.
            this.Show();
        }

        public override void CreateController()
        {
            objController = new clsCtl_ShowBill();
            objController.Set_GUI_Apperance(this);
        }
       
    }
}
