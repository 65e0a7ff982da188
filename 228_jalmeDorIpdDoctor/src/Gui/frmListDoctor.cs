using System;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入左侧面板：医生名下的在院病人列表。选中一行即把该病人设为医嘱录入界面的当前病人。
    /// DoctorID/DoctorName 由医嘱录入界面在打开面板前设置(空则取登录员工)。
    /// </summary>
    public partial class frmListDoctor : Form
    {
        /// <summary>
        /// 列出其病人的医生ID
        /// </summary>
        public static string DoctorID = "";
        /// <summary>
        /// 列出其病人的医生姓名
        /// </summary>
        public static string DoctorName = "";

        private bool m_blnSetting = false;

        public frmListDoctor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按医生重新读取病人列表
        /// </summary>
        public void lsvPatientItemSelected()
        {
            string strDoctorID = string.IsNullOrEmpty(DoctorID) ? clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID : DoctorID;
            string strDoctorName = string.IsNullOrEmpty(DoctorID) ? clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName : DoctorName;
            m_lblDoctor.Text = "医生：" + strDoctorName;

            clsBIHPatientInfo[] arrPatient = null;
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            long lngRes = objSvc.m_lngGetPatientByDoctorID(strDoctorID, out arrPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_blnSetting = true;
            m_lsvPatient.BeginUpdate();
            m_lsvPatient.Items.Clear();
            if (lngRes > 0 && arrPatient != null)
            {
                foreach (clsBIHPatientInfo objPatient in arrPatient)
                {
                    ListViewItem lvi = new ListViewItem(objPatient.m_strBedName);
                    lvi.SubItems.Add(objPatient.m_strPatientName);
                    lvi.SubItems.Add(objPatient.m_strInHjalririaNo);
                    lvi.SubItems.Add(objPatient.m_strSex);
                    lvi.SubItems.Add(objPatient.m_strAge);
                    lvi.SubItems.Add(objPatient.m_strAreaName);
                    lvi.Tag = objPatient;
                    m_lsvPatient.Items.Add(lvi);
                }
            }
            m_lsvPatient.EndUpdate();
            m_blnSetting = false;
        }

        /// <summary>
        /// 在列表中选中住院号为 strInHjalririaNo 的病人(不触发切换病人)
        /// </summary>
        public void SetPatient(string strInHjalririaNo)
        {
            m_blnSetting = true;
            m_lsvPatient.SelectedItems.Clear();
            foreach (ListViewItem lvi in m_lsvPatient.Items)
            {
                if (((clsBIHPatientInfo)lvi.Tag).m_strInHjalririaNo == strInHjalririaNo)
                {
                    lvi.Selected = true;
                    lvi.EnsureVisible();
                    break;
                }
            }
            m_blnSetting = false;
        }

        private void m_lsvPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_blnSetting || m_lsvPatient.SelectedItems.Count == 0)
            {
                return;
            }
            frmBIHOrderInput frmInput = this.ParentForm as frmBIHOrderInput;
            if (frmInput != null)
            {
                frmInput.m_mthSetCurrentPatient(((clsBIHPatientInfo)m_lsvPatient.SelectedItems[0].Tag).m_strInHjalririaNo);
            }
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            lsvPatientItemSelected();
        }
    }
}
