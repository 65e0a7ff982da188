using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 床位病人选择：
    /// 给了 arrBed(可执行医嘱)时列出其中的病人，欠费控制名单(构造参数)中的病人标"欠费"且默认不勾；
    /// 否则列出 m_txtArea.Tag 所指病区的床位。
    /// 确定后 m_arrBedId 为所选床位ID，m_arrPersionID / m_arrRegId 为所选登记号，m_arrUrgent 为勾了"加急"时所选的登记号
    /// </summary>
    public class frmBedPatientList : Form
    {
        #region 变量
        /// <summary>
        /// 病区(Tag 为病区ID)
        /// </summary>
        public TextBox m_txtArea;
        /// <summary>
        /// 可执行医嘱(按病人列出)
        /// </summary>
        public clsBIHCanExecOrder[] arrBed = null;
        /// <summary>
        /// 按执行单选择(显示"加急")
        /// </summary>
        public bool m_blnByExec = false;
        /// <summary>
        /// 所选床位ID
        /// </summary>
        public ArrayList m_arrBedId = new ArrayList();
        /// <summary>
        /// 所选病人登记号
        /// </summary>
        public ArrayList m_arrPersionID = new ArrayList();
        /// <summary>
        /// 所选病人登记号(同 m_arrPersionID)
        /// </summary>
        public ArrayList m_arrRegId = new ArrayList();
        /// <summary>
        /// 加急病人登记号
        /// </summary>
        public ArrayList m_arrUrgent = new ArrayList();

        private ArrayList m_arrMoneyControlID = new ArrayList();
        private CheckedListBox m_lsvBed;
        private CheckBox m_chkAll;
        private CheckBox m_chkUrgent;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        #endregion

        public frmBedPatientList()
        {
            InitializeComponent();
        }

        /// <param name="p_arrMoneyControlID">欠费控制的病人登记号</param>
        /// <param name="p_intType">选择类型(1 按病人)</param>
        public frmBedPatientList(ArrayList p_arrMoneyControlID, int p_intType)
            : this()
        {
            if (p_arrMoneyControlID != null)
            {
                m_arrMoneyControlID = p_arrMoneyControlID;
            }
        }

        private void InitializeComponent()
        {
            this.m_txtArea = new TextBox();
            this.m_lsvBed = new CheckedListBox();
            this.m_chkAll = new CheckBox();
            this.m_chkUrgent = new CheckBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.m_txtArea.Location = new Point(8, 8);
            this.m_txtArea.Size = new Size(300, 21);
            this.m_txtArea.ReadOnly = true;
            this.m_lsvBed.CheckOnClick = true;
            this.m_lsvBed.Location = new Point(8, 36);
            this.m_lsvBed.Size = new Size(300, 300);
            this.m_chkAll.Text = "全选";
            this.m_chkAll.Location = new Point(8, 344);
            this.m_chkAll.Size = new Size(56, 24);
            this.m_chkAll.CheckedChanged += new EventHandler(m_chkAll_CheckedChanged);
            this.m_chkUrgent.Text = "加急";
            this.m_chkUrgent.Location = new Point(68, 344);
            this.m_chkUrgent.Size = new Size(56, 24);
            this.m_chkUrgent.Visible = false;
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new Point(140, 342);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new Point(228, 342);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_txtArea, m_lsvBed, m_chkAll, m_chkUrgent, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(316, 376);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "床位病人列表";
            this.Load += new EventHandler(frmBedPatientList_Load);
        }

        private void frmBedPatientList_Load(object sender, EventArgs e)
        {
            m_chkUrgent.Visible = m_blnByExec;
            if (arrBed != null)
            {
                m_mthLoadFromOrders();
            }
            else
            {
                m_mthLoadFromArea();
            }
        }

        /// <summary>
        /// 按可执行医嘱列出病人
        /// </summary>
        private void m_mthLoadFromOrders()
        {
            Hashtable htRegId = new Hashtable();
            foreach (clsBIHCanExecOrder objOrder in arrBed)
            {
                if (objOrder == null || objOrder.m_strRegisterID == null || htRegId.ContainsKey(objOrder.m_strRegisterID))
                {
                    continue;
                }
                htRegId.Add(objOrder.m_strRegisterID, null);
                bool blnOverCharge = m_arrMoneyControlID.Contains(objOrder.m_strRegisterID);
                frmPatientList.clsListItem objItem = new frmPatientList.clsListItem(objOrder.m_strRegisterID,
                    objOrder.m_strBedName + "  " + objOrder.m_strPatientName + (blnOverCharge ? "  (欠费)" : ""));
                objItem.m_objTag = objOrder.m_strBedID;
                m_lsvBed.Items.Add(objItem, !blnOverCharge);
            }
        }

        /// <summary>
        /// 列出病区的床位
        /// </summary>
        private void m_mthLoadFromArea()
        {
            string strAreaID = (m_txtArea.Tag == null ? "" : m_txtArea.Tag.ToString());
            if (strAreaID == "")
            {
                return;
            }
            DataTable dtBed = null;
            new clsDcl_Charge().m_lngGetBedinfoByNurseUnit(strAreaID, 0, out dtBed);
            if (dtBed == null)
            {
                return;
            }
            string strBedCol = frmPatientList.m_strFindColumn(dtBed.Columns, "bedid_chr");
            string strCodeCol = frmPatientList.m_strFindColumn(dtBed.Columns, "code_chr", "bedname");
            string strRegCol = frmPatientList.m_strFindColumn(dtBed.Columns, "bihregisterid_chr", "registerid_chr");
            string strNameCol = frmPatientList.m_strFindColumn(dtBed.Columns, "lastname_vchr", "patientname");
            if (strBedCol == null)
            {
                return;
            }
            foreach (DataRow dr in dtBed.Rows)
            {
                string strRegId = (strRegCol == null ? "" : dr[strRegCol].ToString().Trim());
                frmPatientList.clsListItem objItem = new frmPatientList.clsListItem(strRegId,
                    (strCodeCol == null ? dr[strBedCol].ToString() : dr[strCodeCol].ToString().Trim())
                    + (strNameCol == null ? "" : "  " + dr[strNameCol].ToString().Trim()));
                objItem.m_objTag = dr[strBedCol].ToString().Trim();
                m_lsvBed.Items.Add(objItem);
            }
        }

        private void m_chkAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lsvBed.Items.Count; i++)
            {
                m_lsvBed.SetItemChecked(i, m_chkAll.Checked);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_arrBedId = new ArrayList();
            m_arrPersionID = new ArrayList();
            m_arrUrgent = new ArrayList();
            foreach (object objChecked in m_lsvBed.CheckedItems)
            {
                frmPatientList.clsListItem objItem = (frmPatientList.clsListItem)objChecked;
                m_arrBedId.Add(objItem.m_objTag);
                if (objItem.m_strID != "" && !m_arrPersionID.Contains(objItem.m_strID))
                {
                    m_arrPersionID.Add(objItem.m_strID);
                    if (m_chkUrgent.Checked)
                    {
                        m_arrUrgent.Add(objItem.m_strID);
                    }
                }
            }
            m_arrRegId = m_arrPersionID;
            this.DialogResult = DialogResult.OK;
        }
    }
}
