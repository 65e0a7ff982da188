/*
 * Form code for a report filtered by ward, query mode, order type and status check boxes, shown in
 * the DataWindow dw_1. CreateController stores a clsCtl_Report_d_bih_mainline in objController,
 * and every handler casts objController back to that type and hands the real work to it. Nearly
 * every filter change ends in m_cmdQuery_Click, so changing any radio button, check box or type
 * filter reruns the query at once. The m_blnIsLoading flag lets Load change those filters without
 * running queries before m_intData has set up the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public partial class frmReport_d_bih_mainline : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region variables

        /// <summary>
        /// Holds the first ';'-separated part of the string passed to ShowWithParm.
        /// </summary>
        internal string m_strORDERID_VCHR;
        /// <summary>
        /// While true, m_cmdQuery_Click returns at once, so filter changes made during Load don't
        /// run a query.
        /// </summary>
        private bool m_blnIsLoading = false;
        internal Hashtable m_hasRegId = new Hashtable();
        #endregion

        #region Constructor
        public frmReport_d_bih_mainline()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region Implement

        // 按参数显示界面
        public void ShowWithParm(string p_str)
        {
            // Example: "X01;2" gives order id "X01" and printer type 2. With no ';' only the order
            // id is set. If the second part isn't a number, TryParse writes 0 into
            // m_intPrinterType.
            string[] strParm = p_str.Split(';');
            m_strORDERID_VCHR = strParm[0];
            if (strParm.Length > 1)
            {
                int.TryParse(strParm[1], out ((clsCtl_Report_d_bih_mainline)objController).m_intPrinterType);
            }
            this.Show();
        }
        #endregion

        /// <summary>
        /// Called by the base form to supply the controller. The casts in the handlers below expect
        /// exactly this type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_Report_d_bih_mainline();
            objController.Set_GUI_Apperance(this);
        }

        #region 事件

        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.AM))
            {
                // Set before m_rdoLong.Checked, because checking it fires m_rdCheckedChanged,
                // which would otherwise start a query too early.
                m_blnIsLoading = true;
                m_rdoLong.Checked = true;
                dtpExecuteTime.Value = DateTime.Today.Date;
            }
            else
            {
                dtpExecuteTime.Value = DateTime.Today.Date;
            }
            
            ((clsCtl_Report_d_bih_mainline)objController).m_intData();
            m_blnIsLoading = false;
        }

        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_mainline)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_mainline)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_mainline)objController).m_txtAreaSelectItem(lviSelected);
        }

        #endregion

        // 查询
        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            if (m_blnIsLoading) return;
            // The finally block restores the cursor and closes the animation even if the query
            // throws.
            Cursor = Cursors.WaitCursor;            
            clsBIHPublic.PlayAvi("findFILE.avi", "正在生成清单信息，请稍候...");
            try
            {
                ((clsCtl_Report_d_bih_mainline)objController).m_lngGetBihTreatBill();
            }
            finally
            {
                Cursor = Cursors.Default;
                clsBIHPublic.CloseAvi();
            }
        }

        // 取消事件
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_mainline)objController).ViewTheDataWindow();
        }

        // 退出
        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //迭次执行开始日期查询事件

        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_dtpEndDate.Focus();
            }
        }

        // 日期查询
        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_cmdQuery.Focus();
            }
        }

        // 功能快捷键设置
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form gets these keys before the focused
            // control. Escape closes the form whatever modifiers are held.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    buttonXP3_Click(null, null);
                    break;
            }
            // This needs exactly Ctrl. Ctrl+Shift+F, for example, does nothing here.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:
                        m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        m_btnBed_Click(null, null);
                        break;
                }
            }
        }

        #region private function

        // 查询病区床位
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            ArrayList arrBedId = new ArrayList();
            frmBedPatientListNursing frmTemp = new frmBedPatientListNursing();
            frmTemp.m_txtArea.Tag = m_txtArea.Tag;
            frmTemp.m_txtArea.Text = m_txtArea.Text;
            if (frmTemp.ShowDialog() == DialogResult.OK)
            {
                arrBedId = frmTemp.m_arrBedId;
                string strTemp = "";
                // Builds a quoted, comma-separated list. Beds A and B give "'A',", then
                // "'A','B',", and TrimEnd leaves "'A','B'". No beds gives an empty string.
                for (int i = 0; i < arrBedId.Count; i++)
                {
                    strTemp = strTemp + "'" + arrBedId[i] + "',";
                }
                strTemp = strTemp.TrimEnd(",".ToCharArray());
                m_txtBedId.Text = strTemp;
                m_cmdQuery_Click(null, null);
            }
        }

        // 按医嘱类型查询
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            // Two radio buttons raise CheckedChanged on each switch, the one turning off and the
            // one turning on. Only the newly checked one queries, so each switch runs one query.
            if ((sender as RadioButton).Checked)
            {
                m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// 床位输入
        /// </summary>
        private void  m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_mainline)objController).BedList();
        }
     

        #endregion

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_mainline)objController).ViewTheDataWindow();
        }


        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            // Writes the chosen execution date into the DataWindow text object t_exetime before
            // printing, so the printed page shows it.
            this.dw_1.Modify("t_exetime.text='" + this.dtpExecuteTime.Value.ToString("yyyy-MM-dd") + "'");
            this.dw_1.Refresh();
            ((clsCtl_Report_d_bih_mainline)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        //选择查询方式
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_mainline)objController).SelectType();
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // Clears the ward text and sends Enter to the focused control, so a double click acts
            // like pressing Enter with an empty ward code.
            m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Also handles m_cboHis, so toggling either check box reruns the query.
        /// </summary>
        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }

        private void cboTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cmdQuery_Click(null, null);
        }


       

    }
}
