// Small dialogs of the patient registration screen whose files are not in the tree; each is written
// from what its callers (clsController_Patient, frmPatient, frmVipCardRegister) use, laid out plainly.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 同名/同证件病人提示：列出已登记的病人（dataGridView1，由调用者给数据源），
    /// 双击或【确定】选中一行后 strPatientCardNO 为该行的诊疗卡号，【取消】时为空。
    /// </summary>
    public class frmSameNameWarning : Form
    {
        internal DataGridView dataGridView1;
        private Button m_btnOK;
        private Button m_btnCancel;
        /// <summary>选中的诊疗卡号</summary>
        public string strPatientCardNO = string.Empty;

        public frmSameNameWarning()
        {
            this.dataGridView1 = new DataGridView();
            this.m_btnOK = new Button();
            this.m_btnCancel = new Button();
            this.dataGridView1.Location = new Point(8, 8);
            this.dataGridView1.Size = new Size(760, 300);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) m_mthSelect(); };
            this.m_btnOK.Text = "确定";
            this.m_btnOK.Location = new Point(580, 316);
            this.m_btnOK.Click += (s, e) => m_mthSelect();
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.Location = new Point(680, 316);
            this.m_btnCancel.Click += (s, e) => { strPatientCardNO = string.Empty; this.DialogResult = DialogResult.Cancel; };
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.ClientSize = new Size(776, 350);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSameNameWarning";
            this.Text = "病人信息提示";
        }

        private void m_mthSelect()
        {
            DataGridViewRow objRow = this.dataGridView1.CurrentRow;
            if (objRow == null)
                return;
            string strCol = null;
            foreach (DataGridViewColumn objCol in this.dataGridView1.Columns)
            {
                string strName = (objCol.DataPropertyName ?? objCol.Name).ToLower();
                if (strName.Contains("patientcardid") || strName.Contains("cardid") || objCol.HeaderText.Contains("卡号"))
                {
                    strCol = objCol.Name;
                    break;
                }
            }
            object objVal = strCol != null ? objRow.Cells[strCol].Value : (objRow.Cells.Count > 0 ? objRow.Cells[0].Value : null);
            strPatientCardNO = objVal == null ? string.Empty : objVal.ToString().Trim();
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 病人卡管理：m_HealthAdd 把健康卡号作为该病人的一张卡登记（诊疗卡表）；
    /// 发卡机的串口/磁道（SJECardCom/SJECardTrack）和卡号 CardNO 由调用者读写。
    /// </summary>
    public class frmPatientCardManage : Form
    {
        private string m_strPatientID = string.Empty;
        public string CardNO = string.Empty;
        public string SJECardCom = string.Empty;
        public string SJECardTrack = string.Empty;

        public frmPatientCardManage(string p_strPatientID)
        {
            m_strPatientID = p_strPatientID;
            this.Name = "frmPatientCardManage";
            this.Text = "病人卡管理";
        }

        public long m_HealthAdd(string p_strHealthCardID, string p_strCellNum)
        {
            if (string.IsNullOrEmpty(m_strPatientID) || string.IsNullOrEmpty(p_strHealthCardID))
                return 0;
            clsPatientCardVO objCard = new clsPatientCardVO();
            objCard.m_strPATIENTID_CHR = m_strPatientID;
            objCard.m_strPATIENTCARDID_CHR = p_strHealthCardID;
            objCard.m_strISSUE_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objCard.m_intSTATUS_INT = 1;
            objCard.m_strCellNum = p_strCellNum;
            string strCardId;
            Inf_clsPatientSvc objSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
            long lngRes = objSvc.m_lngAddNewPatientCard(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strCardId, objCard);
            CardNO = p_strHealthCardID;
            return lngRes;
        }
    }

    /// <summary>
    /// 发卡：发卡机是设备，这里是它的简单替身——显示病人号，操作员输入（或刷入）卡号后【确定】，
    /// 卡号在 CardNO 中；串口 SJECardCom / 磁道 SJECardTrack 仅保存。
    /// </summary>
    public class frmCreateCardNO : Form
    {
        private TextBox m_txtCardNO;
        public string CardNO = string.Empty;
        public string SJECardCom = string.Empty;
        public string SJECardTrack = string.Empty;

        public frmCreateCardNO(string p_strCardNO)
        {
            Label lbl = new Label();
            lbl.Text = "卡号";
            lbl.Location = new Point(12, 16);
            lbl.AutoSize = true;
            this.m_txtCardNO = new TextBox();
            this.m_txtCardNO.Location = new Point(60, 12);
            this.m_txtCardNO.Width = 200;
            this.m_txtCardNO.Text = p_strCardNO;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(100, 48);
            btnOK.Click += (s, e) =>
            {
                CardNO = this.m_txtCardNO.Text.Trim();
                this.DialogResult = CardNO == string.Empty ? DialogResult.Cancel : DialogResult.OK;
            };
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(185, 48);
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
            this.Controls.Add(lbl);
            this.Controls.Add(this.m_txtCardNO);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(280, 84);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmCreateCardNO";
            this.Text = "发卡";
        }
    }

    /// <summary>
    /// 选择费用类别：列出费用类别，选中后 PayTypeId 为其编号。
    /// </summary>
    public class frmChangeType_Obdatix : Form
    {
        private ComboBox m_cboPayType;
        public string PayTypeId = string.Empty;

        public frmChangeType_Obdatix()
        {
            this.m_cboPayType = new ComboBox();
            this.m_cboPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboPayType.Location = new Point(12, 12);
            this.m_cboPayType.Width = 240;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(96, 48);
            btnOK.Click += (s, e) =>
            {
                PayTypeId = this.m_cboPayType.SelectedValue == null ? string.Empty : this.m_cboPayType.SelectedValue.ToString();
                this.DialogResult = DialogResult.OK;
            };
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(178, 48);
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
            this.Controls.Add(this.m_cboPayType);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.ClientSize = new Size(266, 84);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmChangeType_Obdatix";
            this.Text = "费用类别";
            this.Load += (s, e) => m_mthLoadPayType();
        }

        private void m_mthLoadPayType()
        {
            DataTable dtbPayType = null;
            new clsDomainControl_Register().m_lngGetDiscountPayType(out dtbPayType);
            if (dtbPayType == null || dtbPayType.Columns.Count == 0)
                return;
            string strValue = dtbPayType.Columns.Contains("paytypeid_chr") ? "paytypeid_chr" : dtbPayType.Columns[0].ColumnName;
            string strText = dtbPayType.Columns.Contains("paytypename_vchr") ? "paytypename_vchr" : dtbPayType.Columns[dtbPayType.Columns.Count > 1 ? 1 : 0].ColumnName;
            this.m_cboPayType.DisplayMember = strText;
            this.m_cboPayType.ValueMember = strValue;
            this.m_cboPayType.DataSource = dtbPayType;
        }
    }

    /// <summary>
    /// 各院区同证件病人：listView1 的每行 Tag 为病人资料（调用者填写），选中后【确定】返回 patientVo。
    /// </summary>
    public class frmAllHjalririaPatient : Form
    {
        internal ListView listView1;
        public clsPatient_VO patientVo = null;

        public frmAllHjalririaPatient()
        {
            this.listView1 = new ListView();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new Point(8, 8);
            this.listView1.Size = new Size(700, 260);
            foreach (string strCol in new string[] { "院区", "姓名", "性别", "出生日期", "电话", "身份证号" })
                this.listView1.Columns.Add(strCol, 110);
            this.listView1.DoubleClick += (s, e) => m_mthSelect();
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(540, 276);
            btnOK.Click += (s, e) => m_mthSelect();
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(630, 276);
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
            this.Controls.Add(this.listView1);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.ClientSize = new Size(716, 310);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmAllHjalririaPatient";
            this.Text = "病人资料";
        }

        private void m_mthSelect()
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            patientVo = this.listView1.SelectedItems[0].Tag as clsPatient_VO;
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 按项目名称排序 ListView 的行（会员卡登记的类别列表）。
    /// </summary>
    public class LisvViewClassSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            ListViewItem objX = x as ListViewItem;
            ListViewItem objY = y as ListViewItem;
            return string.Compare(objX == null ? string.Empty : objX.Text, objY == null ? string.Empty : objY.Text, StringComparison.CurrentCulture);
        }
    }
}

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 调旧系统病人资料：输入旧系统病人号后查询，查到时【确定】返回，资料行在 m_dtPatRecord 中。
    /// </summary>
    public class frmInputOldNo : Form
    {
        private TextBox m_txtOldNo;
        /// <summary>旧系统病人资料</summary>
        public DataTable m_dtPatRecord = null;

        public frmInputOldNo()
        {
            Label lbl = new Label();
            lbl.Text = "旧病人号";
            lbl.AutoSize = true;
            lbl.Location = new Point(12, 16);
            this.m_txtOldNo = new TextBox();
            this.m_txtOldNo.Location = new Point(80, 12);
            this.m_txtOldNo.Width = 180;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(104, 48);
            btnOK.Click += (s, e) => m_mthFind();
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(186, 48);
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
            this.Controls.Add(lbl);
            this.Controls.Add(this.m_txtOldNo);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(276, 84);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmInputOldNo";
            this.Text = "调历史病人资料";
        }

        private void m_mthFind()
        {
            string strOldNo = this.m_txtOldNo.Text.Trim();
            if (strOldNo == string.Empty)
                return;
            DataTable dtbRecord = null;
            Inf_clsRegister_SupportedSvc objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
            objSvc.m_lngFindOldSysPatient(strOldNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRecord);
            if (dtbRecord == null || dtbRecord.Rows.Count == 0)
            {
                MessageBox.Show("旧系统中没有该病人号的资料。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_txtOldNo.SelectAll();
                return;
            }
            m_dtPatRecord = dtbRecord;
            this.DialogResult = DialogResult.OK;
        }
    }
}

namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmVipCardBankRecharge
    {
        /// <summary>
        /// 为病人 p_strPatientId 充值
        /// </summary>
        public frmVipCardBankRecharge(string p_strPatientId)
            : this()
        {
            m_strPatientId = p_strPatientId;
        }
    }

    public partial class frmInsItemImport
    {
        /// <summary>
        /// 表格的行（各列的显示值）转成 DataTable，列名取列标题
        /// </summary>
        internal DataTable vtodt(DataGridView p_dgv)
        {
            DataTable dtbResult = new DataTable();
            foreach (DataGridViewColumn objCol in p_dgv.Columns)
                dtbResult.Columns.Add(string.IsNullOrEmpty(objCol.HeaderText) ? objCol.Name : objCol.HeaderText);
            foreach (DataGridViewRow objRow in p_dgv.Rows)
            {
                if (objRow.IsNewRow)
                    continue;
                DataRow dr = dtbResult.NewRow();
                for (int i = 0; i < p_dgv.Columns.Count; i++)
                    dr[i] = objRow.Cells[i].Value == null ? string.Empty : objRow.Cells[i].Value.ToString();
                dtbResult.Rows.Add(dr);
            }
            return dtbResult;
        }
    }
}
