/*
 * A form for batch-printing orders. The user picks an inpatient area and a time window, queries
 * patients into the grid, ticks rows, chooses long or short order printing, and prints. Each user
 * action is forwarded to the clsCtl_OrdersPrint controller created in CreateController, which
 * receives this form through Set_GUI_Apperance. The form itself only keeps the two objects passed
 * to the second constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    public partial class frmOrdersPrint : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Starts empty and is replaced by the caller's dictionary reference in the second
        /// constructor, so both share one instance.
        /// </summary>
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = new Dictionary<string, clsT_aid_bih_ordercate_VO>();
        public jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo = null;
        public frmOrdersPrint()
        {
            InitializeComponent();
        }
        public frmOrdersPrint(Dictionary<string, clsT_aid_bih_ordercate_VO> m_OrderCate, jalmeDor.Base.ValueObject.clsSPECORDERCATE m_SpecateVo)
        {
            InitializeComponent();
            this.m_htOrderCate = m_OrderCate;
            this.m_objSpecateVo = m_SpecateVo;
        }

        /*
         * 创建本地业务控制器对象
         */
        public override void CreateController()
        {
            // Every handler below casts objController to clsCtl_OrdersPrint, so it must stay that
            // type or the casts throw InvalidCastException.
            this.objController = new jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint();
            this.objController.Set_GUI_Apperance(this); 
        }

        private void frmOrdersPrint_Load(object sender, EventArgs e)
        {
            iniTheFrom();
        }
        private void iniTheFrom()
        {
            // Defaults the area to the logged-in user's area: Text carries the name, Tag the ID.
            this.m_txtArea.Text=this.LoginInfo.m_strInpatientAreaName;//病区名称
            this.m_txtArea.Tag=this.LoginInfo.m_strInpatientAreaID;//病区ID
            
            // The default window spans today from 00时00分 to 23时59分, written in the same layout as
            // the date controls' mask.
            this.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            this.m_dtpEndDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
        }

        #region 病区的查询模板：controlText事件
        /*
         * 病区
         */
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).m_txtAreaFindItem(strFindCode,lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).m_txtAreaSelectItem(lviSelected);
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // Empties the text, then sends an Enter keystroke to the focused control so the find
            // box handles an empty entry.
            this.m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // The query runs synchronously on the UI thread, so the wait cursor stays until the
            // controller returns.
            Cursor = Cursors.WaitCursor;
            ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).m_cmdQuery();
            Cursor = Cursors.Default;
        }
        
        private void m_dtvPatients_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) { return; }
            string strRegisterid_chr = "";
            DataGridViewRow drw = this.m_dtvPatients.Rows[e.RowIndex];
            // The register id comes from the hidden column and is the key the controller uses to
            // change this row's tag.
            strRegisterid_chr = drw.Cells["m_colRegisterid_chr"].Value.ToString();
            ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).SetTheSelectTag(strRegisterid_chr);
        }

        private void m_rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being checked and the one being cleared, so
            // only the newly checked one acts. The designer sets m_rdoAll.Checked before attaching
            // this handler, so no call happens at startup.
            if (this.m_rdoAll.Checked == true)
            {
                ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).SetTheSelectAllTag();
            }
        }

        private void m_rdoOther_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_rdoOther.Checked == true)
            {
                ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).SetTheSelectOtherTag();
            }
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ((jalmeDor.Ipd.Nurse.Gui.clsCtl_OrdersPrint)this.objController).PrintList();
            Cursor = Cursors.Default;
        }

        private void frmOrdersPrint_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts work whichever control has focus. The handlers
            // are called with null arguments, which they do not read.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    m_cmdQuery_Click(null, null);
                    break;
                case Keys.F2:
                    m_btnPrint_Click(null, null);
                    break;
            }
        }
    }
}
