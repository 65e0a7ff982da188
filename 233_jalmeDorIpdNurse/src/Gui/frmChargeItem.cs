using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 医嘱执行的收费项目: 给当前医嘱补充录入一个收费项目(按编码或拼音查找, 填数量), 或改一条已有收费项目的数量.
    /// 医嘱执行的控制类 clsCtl_MaterialConfirm 按名字打开它(增加、修改收费项目), 不在任何文件中; 按 clsDcl_OrderNurseConfirm 的收费项目
    /// 调用(查找、加、改医嘱计费项目)写成, 控件平铺. 保存成功时返回 DialogResult.OK
    /// </summary>
    public class frmChargeItem : Form
    {
        /// <summary>
        /// 计价类别(0 主项目, 1 辅助项目, 2 用法带出, 3 补充录入); 新增的为补充录入
        /// </summary>
        internal int m_intType = 3;
        private clsBIHCanExecOrder m_objOrder = null;
        private string[] m_strItemCatID = null;
        private string m_strSeq = null;
        private clsBIHChargeItem m_objItem = null;
        private clsDcl_OrderNurseConfirm m_objDomain = new clsDcl_OrderNurseConfirm();

        private TextBox m_txtCode;
        private ListView m_lsvItem;
        private Label m_lblItem;
        private TextBox m_txtAmount;
        private Button m_cmdSave;

        /// <summary>
        /// 新增: 给医嘱补充录入收费项目(只查所给的收费项目类别)
        /// </summary>
        public frmChargeItem(clsBIHCanExecOrder p_objOrder, string[] p_strItemCatID)
        {
            m_objOrder = p_objOrder;
            // 收费项目类别(设置 3003, ';' 分隔); 未设置的空项不作条件
            m_strItemCatID = p_strItemCatID == null ? null : Array.FindAll(p_strItemCatID, strCat => !string.IsNullOrEmpty(strCat));
            InitializeComponent();
        }

        /// <summary>
        /// 修改: 按医嘱计费项目的序号改其数量
        /// </summary>
        public frmChargeItem(string p_strSeq)
        {
            m_strSeq = p_strSeq;
            InitializeComponent();
            m_txtCode.Enabled = false;
            m_lsvItem.Enabled = false;
            clsBIHExecOrder objOrder = null;
            try
            {
                Inf_clsSvc_BihOrderChargeItem_Query objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Query>();
                objSvc.m_lngGetORDERCHARGEDEPT(null, p_strSeq, out m_objItem, out objOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsSvc_BihOrderChargeItem_Query.m_lngGetORDERCHARGEDEPT)操作异常，" + ex.Message);
            }
            m_objOrder = objOrder;
            m_mthShowItem();
        }

        private void InitializeComponent()
        {
            m_txtCode = new TextBox { Location = new Point(80, 10), Size = new Size(160, 22) };
            m_lsvItem = new ListView { Location = new Point(12, 40), Size = new Size(456, 180), View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false };
            m_lsvItem.Columns.Add("编码", 80);
            m_lsvItem.Columns.Add("名称", 180);
            m_lsvItem.Columns.Add("规格", 80);
            m_lsvItem.Columns.Add("单位", 50);
            m_lsvItem.Columns.Add("单价", 60, HorizontalAlignment.Right);
            m_lblItem = new Label { Location = new Point(12, 228), Size = new Size(456, 20) };
            m_txtAmount = new TextBox { Location = new Point(80, 254), Size = new Size(100, 22), Text = "1" };
            m_cmdSave = new Button { Text = "保存(&S)", Location = new Point(290, 252), Size = new Size(84, 26) };
            Button cmdCancel = new Button { Text = "取消", Location = new Point(384, 252), Size = new Size(84, 26), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { new Label { Text = "编码/拼音", Location = new Point(12, 13), Size = new Size(66, 20) },
                new Label { Text = "数量", Location = new Point(12, 257), Size = new Size(66, 20) }, m_txtCode, m_lsvItem, m_lblItem, m_txtAmount, m_cmdSave, cmdCancel });
            m_txtCode.KeyDown += new KeyEventHandler(m_txtCode_KeyDown);
            m_lsvItem.SelectedIndexChanged += new EventHandler(m_lsvItem_SelectedIndexChanged);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            this.CancelButton = cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(480, 290);
            this.Text = "收费项目";
        }

        private void m_txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || m_txtCode.Text.Trim() == "")
            {
                return;
            }
            clsBIHChargeItem[] arrItem = null;
            m_objDomain.m_mthDclFindChargeItemWithYB(m_txtCode.Text.Trim(), m_strItemCatID, out arrItem);
            m_lsvItem.Items.Clear();
            if (arrItem == null)
            {
                return;
            }
            foreach (clsBIHChargeItem objItem in arrItem)
            {
                ListViewItem lvi = new ListViewItem(objItem.m_strItemCode);
                lvi.SubItems.Add(objItem.m_strItemName);
                lvi.SubItems.Add(objItem.m_strSpec);
                lvi.SubItems.Add(objItem.m_strUnit);
                lvi.SubItems.Add(objItem.m_dmlPrice.ToString("0.00"));
                lvi.Tag = objItem;
                m_lsvItem.Items.Add(lvi);
            }
            if (m_lsvItem.Items.Count > 0)
            {
                m_lsvItem.Items[0].Selected = true;
            }
        }

        private void m_lsvItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lsvItem.SelectedItems.Count > 0)
            {
                m_objItem = (clsBIHChargeItem)m_lsvItem.SelectedItems[0].Tag;
                m_mthShowItem();
            }
        }

        private void m_mthShowItem()
        {
            m_lblItem.Text = m_objItem == null ? "" : m_objItem.m_strItemName + " " + m_objItem.m_strSpec + " " + m_objItem.m_dmlPrice.ToString("0.00") + "/" + m_objItem.m_strUnit;
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            decimal decAmount;
            if (m_objItem == null || m_objOrder == null)
            {
                MessageBox.Show(this, "请先选择收费项目!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!decimal.TryParse(m_txtAmount.Text.Trim(), out decAmount) || decAmount <= 0)
            {
                MessageBox.Show(this, "数量必须大于 0!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtAmount.Focus();
                return;
            }
            clsORDERCHARGEDEPT_VO objCharge = new clsORDERCHARGEDEPT_VO();
            objCharge.m_strSeq_int = m_strSeq;
            objCharge.m_strOrderid_chr = m_objOrder.m_strOrderID;
            objCharge.m_strOrderdicid_chr = m_objOrder.m_strOrderDicID;
            objCharge.m_strChargeitemid_chr = m_objItem.m_strItemID;
            objCharge.m_strChargeitemname_chr = m_objItem.m_strItemName;
            objCharge.m_strSpec_vchr = m_objItem.m_strSpec;
            objCharge.m_strUnit_vchr = m_objItem.m_strUnit;
            objCharge.m_decAmount_dec = decAmount;
            objCharge.m_decUnitprice_dec = m_objItem.m_dmlPrice;
            objCharge.m_strClacarea_chr = m_objOrder.m_strExecDeptID;
            objCharge.m_strCreatearea_chr = m_objOrder.m_strCURAREAID_CHR;
            objCharge.m_strCreatorid_chr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            objCharge.m_strCreator_vchr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            objCharge.m_intFLAG_INT = m_intType;
            objCharge.m_strITEMSRCID_VCHR = m_objItem.m_strItemSrcID;
            objCharge.m_intITEMSRCTYPE_INT = m_objItem.m_intITEMSRCTYPE_INT;
            objCharge.m_strItemIpInvType_Chr = m_objItem.m_strItemIPInvType;
            objCharge.m_intCONTINUEUSETYPE_INT = m_objItem.m_intCONTINUEUSETYPE_INT;
            long lngRes;
            if (string.IsNullOrEmpty(m_strSeq))
            {
                string strSeq;
                lngRes = m_objDomain.m_lngDclAddORDERCHARGEDEPT(objCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out strSeq);
            }
            else
            {
                lngRes = m_objDomain.m_lngDclChangeORDERCHARGEDEPT(objCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            if (lngRes > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "保存收费项目失败!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
