using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 床位安排(frmBedAdmin)的控制器: 病区的床位与病人、待床的病人; 安排、转床、预出院
    /// </summary>
    public class clsCtl_BedAdmin : clsController_Base
    {
        private frmBedAdmin m_objViewer;
        private readonly clsDcl_BedAdmin m_objDomain = new clsDcl_BedAdmin();
        private DataTable m_dtbBed;
        private DataTable m_dtbWait;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmBedAdmin)frmMDI_Child_Base_in;
        }

        private string AreaID
        {
            get { return m_objViewer.m_cboArea.SelectedValue == null ? "" : m_objViewer.m_cboArea.SelectedValue.ToString(); }
        }

        internal void m_mthInit()
        {
            DataTable dtb;
            if (new jalmeDor.Ipd.Base.Gui.clsDcl_Charge().m_lngGetDeptArea(out dtb, 2) > 0)
            {
                m_objViewer.m_cboArea.DisplayMember = "deptname_vchr";
                m_objViewer.m_cboArea.ValueMember = "deptid_chr";
                m_objViewer.m_cboArea.DataSource = dtb;
            }
        }

        /// <summary>
        /// 病区的床位(床号、空床/占用、住院号、姓名), 空床列入“空床”, 待床的病人列在下面
        /// </summary>
        internal void m_mthLoad()
        {
            m_objViewer.m_lsvBed.Items.Clear();
            m_objViewer.m_lsvWait.Items.Clear();
            m_objViewer.m_cboEmptyBed.Items.Clear();
            if (AreaID == "") return;
            if (new jalmeDor.Ipd.Base.Gui.clsDcl_Charge().m_lngGetBedinfoByNurseUnit(AreaID, 0, out m_dtbBed) > 0 && m_dtbBed != null)
            {
                foreach (DataRow dr in m_dtbBed.Rows)
                {
                    bool blnEmpty = s_blnIsEmpty(dr);
                    ListViewItem item = new ListViewItem(new string[] { dr["code_chr"].ToString(), blnEmpty ? "空床" : "占用", dr["inpatientid_chr"].ToString(), dr["lastname_vchr"].ToString() });
                    item.Tag = dr;
                    m_objViewer.m_lsvBed.Items.Add(item);
                    if (blnEmpty) m_objViewer.m_cboEmptyBed.Items.Add(new clsBedItem(dr));
                }
            }
            if (m_objDomain.m_lngGetUnArrangeBedPatient(AreaID, out m_dtbWait) > 0 && m_dtbWait != null)
            {
                foreach (DataRow dr in m_dtbWait.Rows)
                {
                    ListViewItem item = new ListViewItem(new string[] { dr["inpatientid_chr"].ToString(), dr["lastname_vchr"].ToString(), dr["sex_chr"].ToString(),
                        dr["deptname_vchr"].ToString(), dr["inpatient_dat"].ToString() });
                    item.Tag = dr;
                    m_objViewer.m_lsvWait.Items.Add(item);
                }
            }
        }

        private static bool s_blnIsEmpty(DataRow p_dr)
        {
            string strStatus = p_dr["status_int"].ToString();
            return p_dr["registerid_chr"].ToString() == "" && (strStatus == "1" || strStatus == "6");
        }

        private string TargetBedID
        {
            get { return m_objViewer.m_cboEmptyBed.SelectedItem == null ? "" : ((clsBedItem)m_objViewer.m_cboEmptyBed.SelectedItem).m_strBedID; }
        }

        private static DataRow s_drSelected(ListView p_lsv)
        {
            return p_lsv.SelectedItems.Count == 0 ? null : (DataRow)p_lsv.SelectedItems[0].Tag;
        }

        /// <summary>
        /// 选中的床上病人(床位表中有病人的一行)
        /// </summary>
        private DataRow InBedPatient
        {
            get
            {
                DataRow dr = s_drSelected(m_objViewer.m_lsvBed);
                return dr == null || dr["registerid_chr"].ToString() == "" ? null : dr;
            }
        }

        /// <summary>
        /// 安排: 待床的病人与空床都须选中
        /// </summary>
        internal void m_mthArrange()
        {
            DataRow drPatient = s_drSelected(m_objViewer.m_lsvWait);
            string strMsg = m_strArrange(drPatient == null ? "" : drPatient["registerid_chr"].ToString(), drPatient == null ? "" : drPatient["deptid_chr"].ToString(), AreaID, TargetBedID);
            m_mthShow(strMsg, "安排床位成功！");
        }

        public string m_strArrange(string p_strRegisterID, string p_strDeptID, string p_strAreaID, string p_strBedID)
        {
            if (p_strRegisterID == "") return "请选择待床的病人！";
            if (p_strBedID == "") return "请选择空床！";
            long lngRes = m_objDomain.m_lngArrangeBed(new clsT_Opr_Bih_Transfer_VO { m_strREGISTERID_CHR = p_strRegisterID, m_strTARGETDEPTID_CHR = p_strDeptID,
                m_strTARGETAREAID_CHR = p_strAreaID, m_strTARGETBEDID_CHR = p_strBedID, m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR });
            return lngRes > 0 ? "" : "安排床位失败！";
        }

        /// <summary>
        /// 转床: 床上的病人与空床都须选中
        /// </summary>
        internal void m_mthTurn()
        {
            DataRow drBed = InBedPatient;
            m_mthShow(m_strTurn(drBed == null ? "" : drBed["registerid_chr"].ToString(), AreaID, drBed == null ? "" : drBed["bedid_chr"].ToString(), TargetBedID), "转床成功！");
        }

        public string m_strTurn(string p_strRegisterID, string p_strAreaID, string p_strSourceBedID, string p_strBedID)
        {
            if (p_strRegisterID == "") return "请选择床上的病人！";
            if (p_strBedID == "") return "请选择空床！";
            clsT_Opr_Bih_Register_VO objRegister;
            if (m_objDomain.m_lngGetRegister(p_strRegisterID, out objRegister) <= 0 || objRegister == null) return "读取病人入院登记失败！";
            long lngRes = m_objDomain.m_lngTurnBed(new clsT_Opr_Bih_Transfer_VO { m_strREGISTERID_CHR = p_strRegisterID, m_strSOURCEDEPTID_CHR = objRegister.m_strDEPTID_CHR,
                m_strSOURCEAREAID_CHR = p_strAreaID, m_strSOURCEBEDID_CHR = p_strSourceBedID, m_strTARGETDEPTID_CHR = objRegister.m_strDEPTID_CHR,
                m_strTARGETAREAID_CHR = p_strAreaID, m_strTARGETBEDID_CHR = p_strBedID, m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR });
            return lngRes > 0 ? "" : "转床失败！";
        }

        /// <summary>
        /// 预出院: 床上的病人须选中
        /// </summary>
        internal void m_mthPreLeave()
        {
            DataRow drBed = InBedPatient;
            m_mthShow(m_strPreLeave(drBed == null ? "" : drBed["registerid_chr"].ToString(), AreaID, drBed == null ? "" : drBed["bedid_chr"].ToString()), "预出院成功！");
        }

        public string m_strPreLeave(string p_strRegisterID, string p_strAreaID, string p_strBedID)
        {
            if (p_strRegisterID == "") return "请选择床上的病人！";
            clsT_Opr_Bih_Register_VO objRegister;
            if (m_objDomain.m_lngGetRegister(p_strRegisterID, out objRegister) <= 0 || objRegister == null) return "读取病人入院登记失败！";
            long lngRes = m_objDomain.m_lngPreLeave(new clsT_Opr_Bih_Leave_VO { m_strREGISTERID_CHR = p_strRegisterID, m_strOUTDEPTID_CHR = objRegister.m_strDEPTID_CHR,
                m_strOUTAREAID_CHR = p_strAreaID, m_strOUTBEDID_CHR = p_strBedID, m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                m_strOUTHJALRIRIA_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), m_strDIAGNOSE_VCHR = objRegister.m_strMZDIAGNOSE_VCHR });
            return lngRes > 0 ? "" : "预出院失败！";
        }

        private void m_mthShow(string p_strMsg, string p_strDone)
        {
            if (p_strMsg != "")
            {
                MessageBox.Show(p_strMsg);
                return;
            }
            m_mthLoad();
            m_objViewer.m_lblResult.Text = p_strDone;
            MessageBox.Show(p_strDone);
        }

        /// <summary>
        /// “空床”下拉的一项: 床号, 床位 ID
        /// </summary>
        private class clsBedItem
        {
            internal readonly string m_strBedID;
            private readonly string m_strCode;
            internal clsBedItem(DataRow p_dr)
            {
                m_strBedID = p_dr["bedid_chr"].ToString();
                m_strCode = p_dr["code_chr"].ToString();
            }
            public override string ToString()
            {
                return m_strCode;
            }
        }
    }
}
