/*
 * Shows patients whose name matches a given string and lets the user confirm one. On load, a
 * service query returns a table whose rows are mapped to patient objects. Each object becomes a
 * six-cell list row with the object kept in Tag, and the first row is selected. Each selection
 * change copies the selected Tag into m_objCurrentPatient. A double-click or Enter turns that into
 * DialogResult.OK, and code in the same assembly can then read the patient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 病人列表
    /// </summary>
    public partial class frmPatientList : Form
    {
        /// <summary>
        /// Only the second constructor sets this. With the parameterless one it stays null and is
        /// passed to the query as is.
        /// </summary>
        private string m_strPatientName;    //姓名
        /// <summary>
        /// Stays null until a row is selected, and OK can only be set after that.
        /// </summary>
        internal clsGlobalPatientBaseInfo_VO m_objCurrentPatient;    //病人全基本信息

        /// <summary>
        /// 窗体初始化
        /// </summary>
        public frmPatientList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="p_strPatientName">病人姓名</param>
        public frmPatientList(string p_strPatientName)
        {
            InitializeComponent();
            m_strPatientName = p_strPatientName;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void frmPatientList_Load(object sender, EventArgs e)
        {
            List<clsGlobalPatientBaseInfo_VO> m_lstPatientList = new List<clsGlobalPatientBaseInfo_VO>();
            //查询出病人列表
            Inf_clsPatientListQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsPatientListQuerySvc>();
            DataTable tblPatientList = null;

            // Looks up patients by name within the current hjalriria; a null or empty result table
            // leaves the list empty.
            objService.m_lngGetPatientInfo("a.name_vchr", m_strPatientName, out tblPatientList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (tblPatientList != null && tblPatientList.Rows.Count > 0)
            {
                clsGlobalPatientBaseInfo_VO objTemp = null;
                foreach (DataRow objRow in tblPatientList.Rows)
                {
                    objTemp = new clsGlobalPatientBaseInfo_VO();
                    objTemp.m_strName = objRow["lastname_vchr"].ToString().Trim();
                    objTemp.m_strSex = objRow["sex_chr"].ToString().Trim();
                    // A missing birth date falls back to the current time, so the age is computed
                    // from now instead of converting DBNull.
                    objTemp.m_datBirthDate =  objRow["birth_dat"] != DBNull.Value? Convert.ToDateTime(objRow["birth_dat"]) : DateTime.Now; //病人出生日期
                    objTemp.m_strPatientCardNO = objRow["patientcardid_chr"].ToString().Trim();
                    m_lstPatientList.Add(objTemp);
                   
                }

            }

            ListViewItem objItem = null;

            string strAge = null;
            // Taken once before the loop so every row's age is measured against the same moment.
            DateTime objDate = new clsGetCurrentTime().m_dtmDateTimeNow();
            foreach (clsGlobalPatientBaseInfo_VO objValue in m_lstPatientList)
            {
                objItem = new ListViewItem(objValue.m_strName);    //姓名
                objItem.SubItems.Add(objValue.m_strSex);    //性别
                // m_strCalAge takes the birth date as text in yyyy-MM-dd HH:mm:ss form, together
                // with the current hjalriria's setting.
                strAge = clsCalculateAge.m_strCalAge(objValue.m_datBirthDate.ToString("yyyy-MM-dd HH:mm:ss"), objDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                objItem.SubItems.Add(strAge);    //年龄
                // Address and contact cells are filled with empty strings so each row has six
                // cells, one per column header.
                objItem.SubItems.Add(""
                    );   //住址
                objItem.SubItems.Add(objValue.m_strPatientCardNO);   //诊疗卡号
                objItem.SubItems.Add("");    //联系方式
                // Lets the selection handler get the patient back without reparsing the cells.
                objItem.Tag = objValue;
                m_lsvPatientList.Items.Add(objItem);
            }
            if (m_lsvPatientList.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which sets the current
                // patient, so Enter works without a click.
                m_lsvPatientList.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 当选择项改变时
        /// </summary>
        private void m_lsvPatientList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the count is zero and the previous patient is kept
            // rather than reset.
            if (m_lsvPatientList.SelectedItems.Count > 0)
            {
                m_objCurrentPatient = (clsGlobalPatientBaseInfo_VO)m_lsvPatientList.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// 当鼠标双击时
        /// </summary>
        private void m_lsvPatientList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_objCurrentPatient != null)
            {
                // On a modal form this closes the dialog. With no current patient, the
                // double-click does nothing.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 当键盘按下时
        /// </summary>
        private void m_lsvPatientList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (m_objCurrentPatient != null)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
