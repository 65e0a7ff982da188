/*
 * Drives the insurer discharge form and its related transfer submissions. m_mthInit sets default
 * picker choices, then overwrites them from the stored registration row for strRegisterId when one
 * exists, keeping that row's SNZZDJH in strSNZZDJH. m_mthOutReg, m_mthChangeReg and
 * m_mthChangeReg_sn copy form values into the viewer's GALRIRAVo and submit them inside
 * Waitting.WaittingForWork with a progress message, while m_mthTurnOutReg cancels by strJYDJH.
 * Local records are updated only after a positive remote result, and m_mthChangeReg_sn needs
 * m_mthInit to have loaded a non-empty SNZZDJH.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public class clsCtl_YBOutRegister : clsController_Base
    {
        private frmYBOutRegister m_objViewer;
        public clsDcl_YB objDomain = new clsDcl_YB();
        /// <summary>
        /// Only m_mthInit fills this, and only when the stored row has a SFSNZY value.
        /// m_mthChangeReg_sn refuses to submit while it is empty.
        /// </summary>
        string strSNZZDJH = string.Empty;
        public clsCtl_YBOutRegister()
        {
        }
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // Every other method reaches the form through this cast reference, so it must run
            // before m_mthInit or any submission.
            this.m_objViewer = ((frmYBOutRegister)frmMDI_Child_Base_in);
        }
        public void m_mthInit()
        {
            DataTable tb = new DataTable();
            objDomain.m_lngGetICD10Data(out tb);
            if (tb.Rows.Count > 0)
            {
                this.m_objViewer.txtDiagnsis.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
				new ctlTextBoxItemSelected.TextBoxFilterColumn("icdcode_chr", "代码", 60),
				new ctlTextBoxItemSelected.TextBoxFilterColumn("icdname_vchr", "ICD名称", 150)});
                this.m_objViewer.txtDiagnsis.ValueMember = "icdcode_chr";
                this.m_objViewer.txtDiagnsis.DisplayMember = "icdname_vchr";
                this.m_objViewer.txtDiagnsis.DataSource = tb;
                this.m_objViewer.txtDiagnsis.IsEnterShow = true;
            }
            // These defaults apply when no stored row exists. Codes are sent as index plus one, so
            // cmbSFSNZY at index 1 submits SFZY "2".
            this.m_objViewer.cmbCYZG.SelectedIndex = 0;
            this.m_objViewer.cmbQK.SelectedIndex = 2;
            this.m_objViewer.cmbSFSNZY.SelectedIndex = 1;
            this.m_objViewer.cmbZYLX.SelectedIndex = 0;
            DataTable dtZYYY = objDomain.m_thGetDICTable("ZYYY");
            if (dtZYYY.Rows.Count > 0)
            {
                this.m_objViewer.cmbZYYY.ValueMember = "code";
                this.m_objViewer.cmbZYYY.DisplayMember = "name";
                this.m_objViewer.cmbZYYY.DataSource = dtZYYY;
                this.m_objViewer.cmbZYYY.SelectedIndex = 0;
            }
            this.m_objViewer.txtName.Text = this.m_objViewer.PatientVO.Name;
            this.m_objViewer.txtZYH.Text = this.m_objViewer.strJYDJH;
            // Here txtSFZH holds the ID number as a value rather than a text box, and the transfer
            // methods copy it into GMSFHM.
            this.m_objViewer.txtSFZH = this.m_objViewer.PatientVO.IdCard;

            //获取出院登记信息
            DataTable dtZYInfo = null;
            // The stored registration replaces the defaults above, and only the first returned row
            // is read.
            objDomain.m_lngGetZYYBRegister(this.m_objViewer.strRegisterId,out dtZYInfo);
            if (dtZYInfo != null && dtZYInfo.Rows.Count>0)
            {
                DataRow dr = dtZYInfo.Rows[0];
                this.m_objViewer.txtZYH.Text = dr["jzjlh_vchr"].ToString();
                this.m_objViewer.txtName.Text = dr["lastname_vchr"].ToString();
               
                if (!string.IsNullOrEmpty(dr["cyrq_dat"].ToString()))
                {
                    this.m_objViewer.dtmInHjalririaDate.Value = Convert.ToDateTime(dr["cyrq_dat"].ToString());
                }
                this.m_objViewer.GALRIRAVo.JZJLH = dr["jzjlh_vchr"].ToString();
                this.m_objViewer.GALRIRAVo.JSFFBZ = dr["JSFFBZ"].ToString();
                this.m_objViewer.txtDiagnsis.Text = dr["CYZD"].ToString();
                this.m_objViewer.txtRYZDGJDM.Text = dr["cyzd_icd10"].ToString();
                this.m_objViewer.txtRYCYZD.Text = dr["cycyzd_vchr"].ToString();
                // Stored codes are 1-based and are converted back to indices: CYQK "2" selects
                // index 1. An empty value keeps the default choice.
                if (dr["CYQK"] != null &&!String.IsNullOrEmpty(dr["CYQK"].ToString()))
                {
                    this.m_objViewer.cmbCYZG.SelectedIndex = Convert.ToInt16(dr["CYQK"].ToString()) - 1;
                }
                this.m_objViewer.txtZWYY.Text = dr["ZWYY"].ToString();
                if (dr["RYQK"] != null && !String.IsNullOrEmpty(dr["RYQK"].ToString()))
                {
                    this.m_objViewer.cmbQK.SelectedIndex = Convert.ToInt16(dr["RYQK"].ToString()) - 1;
                }
                if (dr["SFSNZY"] != null && !String.IsNullOrEmpty(dr["SFSNZY"].ToString()))
                {
                    // A stored SFSNZY value also shows btnSYZZ and captures SNZZDJH, which
                    // m_mthChangeReg_sn later requires.
                    this.m_objViewer.cmbSFSNZY.SelectedIndex = Convert.ToInt16(dr["SFSNZY"].ToString()) - 1;
                    this.m_objViewer.btnSYZZ.Visible = true;
                    strSNZZDJH = dr["SNZZDJH"].ToString();
                }
                if (dr["ZYYY"] != null && !String.IsNullOrEmpty(dr["ZYYY"].ToString()))
                {
                    this.m_objViewer.cmbZYYY.SelectedIndex = Convert.ToInt16(dr["ZYYY"].ToString()) - 1;
                }
                // cmbZYLX is reset to index 0 whatever the stored row holds.
                this.m_objViewer.cmbZYLX.SelectedIndex = 0;

                // An empty status hides labYBCancelReg and "1" shows it. Any other value leaves
                // its visibility unchanged.
                if (String.IsNullOrEmpty(dr["status_chr"].ToString()))
                {
                    this.m_objViewer.labYBCancelReg.Visible = false;
                }
                else
                {
                    if (dr["status_chr"].ToString() == "1")
                    {
                        this.m_objViewer.labYBCancelReg.Visible = true;
                    }
                }
            }
        }
        public void m_mthOutReg()
        {
            // Uses the format yyyyMMddHHmmss, so a time of 14:05:09 on the chosen day yields the
            // date digits followed by 140509.
            this.m_objViewer.GALRIRAVo.CYRQ = this.m_objViewer.dtmInHjalririaDate.Value.ToString("yyyyMMddHHmmss");
            this.m_objViewer.GALRIRAVo.CYZD = this.m_objViewer.txtDiagnsis.Text;
            this.m_objViewer.GALRIRAVo.CYZDGJDM = this.m_objViewer.txtRYZDGJDM.Text;
            this.m_objViewer.GALRIRAVo.CYZD1 = this.m_objViewer.txtRYCYZD.Text;
            this.m_objViewer.GALRIRAVo.CYQK = (this.m_objViewer.cmbCYZG.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.RYQK = (this.m_objViewer.cmbQK.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZWYY = this.m_objViewer.txtZWYY.Text;
            this.m_objViewer.GALRIRAVo.SFZY = (this.m_objViewer.cmbSFSNZY.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZYLX = (this.m_objViewer.cmbZYLX.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZYYY = (this.m_objViewer.cmbZYYY.SelectedIndex + 1).ToString();
            string strJSSXH = string.Empty;
            // The submission runs through Waitting.WaittingForWork with the message and viewer
            // passed after the delegate. The returned number is stored as both strCYDJH and
            // GALRIRAVo.SNZZDJH before the local update, so the saved record carries it.
            Waitting.WaittingForWork(delegate(Waitting.WaittingForWorkObject o)
            {
                if (clsYBPublic.m_lngFun2046(this.m_objViewer.GALRIRAVo, out strJSSXH) > 0L)
                {
                    this.m_objViewer.strCYDJH = strJSSXH;
                    this.m_objViewer.GALRIRAVo.SNZZDJH = strJSSXH;
                    System.Windows.Forms.MessageBox.Show("医保出院登记成功 ", "系统提示");
                    this.objDomain.m_lngUpdateYBZYOutRegInfo(this.m_objViewer.strRegisterId, this.m_objViewer.strJYDJH, this.m_objViewer.GALRIRAVo);
                }
            }, null, "正在进行出院登记，请稍后...", this.m_objViewer);
            
        }
        public void m_mthTurnOutReg()
        {
            // On success the local status for this register ID and JYDJH pair is set to "0".
            Waitting.WaittingForWork(delegate(Waitting.WaittingForWorkObject o)
            {
                if (clsYBPublic.m_lngFun2010(this.m_objViewer.strJYDJH) > 0L)
                {
                    System.Windows.Forms.MessageBox.Show("医保出院登记撤销成功 ", "系统提示");
                    this.objDomain.m_lngUpdateYBZYRegStatus(this.m_objViewer.strRegisterId, this.m_objViewer.strJYDJH, "0");
                }
            }, null, "正在撤销出院登记，请稍后...", this.m_objViewer);
        }
        public void m_mthChangeReg()
        {
            this.m_objViewer.GALRIRAVo.GMSFHM = this.m_objViewer.txtSFZH;
            this.m_objViewer.GALRIRAVo.CYZD = this.m_objViewer.txtDiagnsis.Text;
            this.m_objViewer.GALRIRAVo.GRCBH = this.m_objViewer.txtZYH.Text;
            this.m_objViewer.GALRIRAVo.CYZDGJDM = this.m_objViewer.txtRYZDGJDM.Text;
            // Here CYQK comes from cmbZYLB's index plus one.
            this.m_objViewer.GALRIRAVo.CYQK = (this.m_objViewer.cmbZYLB.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.RYQK = (this.m_objViewer.cmbQK.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZWYY = this.m_objViewer.txtZWYY.Text;
            string strZYSPH = string.Empty;
            Waitting.WaittingForWork(delegate(Waitting.WaittingForWorkObject o)
            {
                // After a positive return, the local record is updated with the same GALRIRAVo
                // that was submitted.
                if (clsYBPublic.m_lngFun2040(this.m_objViewer.GALRIRAVo, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out strZYSPH) > 0L)
                {
                    System.Windows.Forms.MessageBox.Show("医保转院登记成功 ", "系统提示");
                    this.objDomain.m_lngUpdateYBZYOutRegInfo(this.m_objViewer.strRegisterId, this.m_objViewer.strJYDJH, this.m_objViewer.GALRIRAVo);
                }
            }, null, "正在进行转院登记，请稍后...", this.m_objViewer);
        }

        public void m_mthChangeReg_sn()
        {
            // strSNZZDJH is set only by m_mthInit from a stored row. Without one, this shows a
            // warning and sends nothing.
            if (string.IsNullOrEmpty(strSNZZDJH))
            {
                UtilTools.ShowWarn("市内转诊号为空，请确认");
                return;
            }
            this.m_objViewer.GALRIRAVo.GMSFHM = this.m_objViewer.txtSFZH;
            this.m_objViewer.GALRIRAVo.CYZD = this.m_objViewer.txtDiagnsis.Text;
            this.m_objViewer.GALRIRAVo.GRCBH = this.m_objViewer.txtZYH.Text;
            this.m_objViewer.GALRIRAVo.CYZDGJDM = this.m_objViewer.txtRYZDGJDM.Text;
            this.m_objViewer.GALRIRAVo.CYQK = (this.m_objViewer.cmbZYLB.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.RYQK = (this.m_objViewer.cmbQK.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZWYY = this.m_objViewer.txtZWYY.Text;
            // Unlike m_mthChangeReg, this also sends SNZZDJH, ZYLX and ZYYY, with each picker code
            // sent as index plus one.
            this.m_objViewer.GALRIRAVo.SNZZDJH = strSNZZDJH;
            this.m_objViewer.GALRIRAVo.ZYLX = (this.m_objViewer.cmbZYLX.SelectedIndex + 1).ToString();
            this.m_objViewer.GALRIRAVo.ZYYY = (this.m_objViewer.cmbZYYY.SelectedIndex + 1).ToString();
            Waitting.WaittingForWork(delegate(Waitting.WaittingForWorkObject o)
            {
                // Success only shows a message; no local record is written here.
                if (clsYBPublic.m_lngFun2053(this.m_objViewer.GALRIRAVo, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) > 0L)
                {
                    System.Windows.Forms.MessageBox.Show("市内转诊修改成功 ", "系统提示");
                }
            }, null, "正在进行市内转诊修改，请稍后...", this.m_objViewer);
        }
    }
}
