using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.Doctor.Gui.Control;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 组套录入: 列出查到的组套, 选中组套后列出明细, 勾选的明细按基础医嘱(病人、医生、开始时间)生成医嘱, 放在 m_arrGroupOrder
    /// </summary>
    public class frmBIHOrderGroupInput : Form
    {
        /// <summary>选出的医嘱(clsBIHOrder)</summary>
        public ArrayList m_arrGroupOrder = new ArrayList();
        public int m_intAttachType = 0;
        public ctlBIHOrderDetail m_objOrderDetail = null;
        public string m_strEmpID = "";
        public string m_strEmpName = "";
        public string strPayType = "";
        /// <summary>独立医嘱</summary>
        public bool m_blnCmrFlag = false;

        /// <summary>所选组套的名称(医嘱类别)</summary>
        public string m_strOrderDicTypeName = "";

        private clsBIHOrderGroup[] m_arrGroup;
        private clsBIHOrder m_objBaseOrder;
        private int m_intRecipeNoStart;
        private ListView m_lsvGroup;
        private ListView m_lsvItem;

        public frmBIHOrderGroupInput(clsBIHOrderGroup[] p_arrGroup, clsBIHOrder p_objBaseOrder, Dictionary<string, clsT_aid_bih_ordercate_VO> p_htOrderCate,
            DataGridView p_dtvOrder, jalmeDor.Base.ValueObject.clsSPECORDERCATE p_objSpecateVo, string p_strFindCode, int p_intSeachIndex, int p_intParentID,
            bool p_blStopControl, bool p_blDeableMedControl, ctlBIHOrderDetail p_objOrderDetail)
        {
            m_arrGroup = p_arrGroup ?? new clsBIHOrderGroup[0];
            m_objBaseOrder = p_objBaseOrder ?? new clsBIHOrder();
            m_objOrderDetail = p_objOrderDetail;
            // 新的方号接在列表已有的最大方号之后
            m_intRecipeNoStart = 0;
            if (p_dtvOrder != null)
            {
                foreach (DataGridViewRow row in p_dtvOrder.Rows)
                {
                    clsBIHOrder objOrder = row.Tag as clsBIHOrder;
                    if (objOrder != null && objOrder.m_intRecipenNo > m_intRecipeNoStart) m_intRecipeNoStart = objOrder.m_intRecipenNo;
                }
            }
            this.Text = "组套医嘱";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(640, 420);
            m_lsvGroup = new ListView(); m_lsvGroup.View = View.Details; m_lsvGroup.FullRowSelect = true; m_lsvGroup.MultiSelect = false; m_lsvGroup.HideSelection = false;
            m_lsvGroup.Location = new Point(8, 8); m_lsvGroup.Size = new Size(200, 366);
            m_lsvGroup.Columns.Add("助记码", 60); m_lsvGroup.Columns.Add("组套名称", 130);
            foreach (clsBIHOrderGroup objGroup in m_arrGroup)
            {
                ListViewItem lvi = new ListViewItem(objGroup.m_strUSERCODE_VCHR);
                lvi.SubItems.Add(objGroup.m_strName);
                lvi.Tag = objGroup;
                m_lsvGroup.Items.Add(lvi);
            }
            m_lsvGroup.SelectedIndexChanged += new EventHandler(m_lsvGroup_SelectedIndexChanged);
            m_lsvItem = new ListView(); m_lsvItem.View = View.Details; m_lsvItem.FullRowSelect = true; m_lsvItem.CheckBoxes = true; m_lsvItem.GridLines = true;
            m_lsvItem.Location = new Point(214, 8); m_lsvItem.Size = new Size(418, 366);
            m_lsvItem.Columns.Add("方号", 40); m_lsvItem.Columns.Add("医嘱名称", 180); m_lsvItem.Columns.Add("剂量", 60); m_lsvItem.Columns.Add("频率", 60); m_lsvItem.Columns.Add("用法", 60);
            Button cmdOK = new Button(); cmdOK.Text = "确定(&O)"; cmdOK.Location = new Point(464, 384); cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(552, 384); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvGroup, m_lsvItem, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
            this.Load += delegate { if (m_lsvGroup.Items.Count > 0) m_lsvGroup.Items[0].Selected = true; };
        }

        /// <summary>
        /// 电子申请单用: 组套、基础医嘱、开单人与病区
        /// </summary>
        public frmBIHOrderGroupInput(clsBIHOrderGroup[] p_arrGroup, string p_strFindCode, clsBIHOrder p_objBaseOrder, string p_strEmpID, string p_strAreaID,
            int p_intSeachIndex, int p_intParentID, ctlBIHOrderDetail p_objOrderDetail)
            : this(p_arrGroup, p_objBaseOrder, null, null, null, p_strFindCode, p_intSeachIndex, p_intParentID, false, false, p_objOrderDetail)
        {
            // 没有医嘱列表时, 新的方号从基础医嘱的方号(医嘱录入明细框里的下一个方号)起
            if (p_objBaseOrder != null && p_objBaseOrder.m_intRecipenNo > 0) m_intRecipeNoStart = p_objBaseOrder.m_intRecipenNo - 1;
        }

        private void m_lsvGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_lsvItem.Items.Clear();
            if (m_lsvGroup.SelectedItems.Count == 0) return;
            clsBIHOrderGroup objGroup = (clsBIHOrderGroup)m_lsvGroup.SelectedItems[0].Tag;
            m_strOrderDicTypeName = objGroup.m_strName;
            clsBIHOrder[] arrOrder = null;
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            if (objDcl.m_lngDclGetGroupItems(objGroup.m_strGroupID, out arrOrder) <= 0 || arrOrder == null) return;
            foreach (clsBIHOrder objOrder in arrOrder)
            {
                ListViewItem lvi = new ListViewItem(objOrder.m_intRecipenNo.ToString());
                lvi.SubItems.Add(objOrder.m_strName);
                lvi.SubItems.Add(objOrder.m_dmlDosage.ToString("0.####") + objOrder.m_strDosageUnit);
                lvi.SubItems.Add(objOrder.m_strExecFreqName);
                lvi.SubItems.Add(objOrder.m_strDosetypeName);
                lvi.Tag = objOrder;
                lvi.Checked = true;
                m_lsvItem.Items.Add(lvi);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_arrGroupOrder = new ArrayList();
            Dictionary<int, int> dicRecipe = new Dictionary<int, int>();
            int intNext = m_intRecipeNoStart;
            foreach (ListViewItem lvi in m_lsvItem.Items)
            {
                if (!lvi.Checked) continue;
                clsBIHOrder objItem = (clsBIHOrder)lvi.Tag;
                clsBIHOrder objOrder = new clsBIHOrder();
                objItem.m_mthCopyTo(objOrder);
                objOrder.m_strOrderID = "";
                objOrder.m_intStatus = 0;
                objOrder.m_strRegisterID = m_objBaseOrder.m_strRegisterID;
                objOrder.m_strPatientID = m_objBaseOrder.m_strPatientID;
                objOrder.m_strCURAREAID_CHR = m_objBaseOrder.m_strCURAREAID_CHR;
                objOrder.m_strCURNURSEUNIT_VCHR = m_objBaseOrder.m_strCURNURSEUNIT_VCHR;
                objOrder.m_strCURBEDID_CHR = m_objBaseOrder.m_strCURBEDID_CHR;
                objOrder.m_strDOCTORID_CHR = m_objBaseOrder.m_strDOCTORID_CHR;
                objOrder.m_strDOCTOR_VCHR = m_objBaseOrder.m_strDOCTOR_VCHR;
                objOrder.m_strDOCTORGROUPID_CHR = m_objBaseOrder.m_strDOCTORGROUPID_CHR;
                objOrder.m_strCREATEAREA_ID = m_objBaseOrder.m_strCREATEAREA_ID;
                objOrder.m_strCREATEAREA_Name = m_objBaseOrder.m_strCREATEAREA_Name;
                objOrder.m_strCreatorID = string.IsNullOrEmpty(m_strEmpID) ? m_objBaseOrder.m_strCreatorID : m_strEmpID;
                objOrder.m_strCreator = string.IsNullOrEmpty(m_strEmpID) ? m_objBaseOrder.m_strCreator : m_strEmpName;
                objOrder.m_dtCreatedate = DateTime.Now;
                objOrder.m_dtStartDate = m_objBaseOrder.m_dtStartDate;
                if (objOrder.m_intExecuteType == 0) objOrder.m_intExecuteType = m_objBaseOrder.m_intExecuteType;
                // 组套内的方号依次接到病人已有方号之后, 同方号仍为一组; 一组的第一条为母医嘱(同医嘱录入的新开医嘱), 其后为子医嘱
                int intNo;
                objOrder.m_intIFPARENTID_INT = 0;
                if (!dicRecipe.TryGetValue(objItem.m_intRecipenNo, out intNo))
                {
                    intNo = ++intNext;
                    dicRecipe.Add(objItem.m_intRecipenNo, intNo);
                    objOrder.m_intIFPARENTID_INT = 1;
                }
                objOrder.m_intRecipenNo = intNo;
                m_arrGroupOrder.Add(objOrder);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 修改执行时间: 按频率次数录入执行时间(HH:mm, 以;分隔), 检查后写回医嘱明细
    /// </summary>
    public class frmModifyExeTime : Form
    {
        private int m_intTimes;
        private ctlBIHOrderDetail m_ctlDetail;
        private TextBox m_txtExeTime;

        public frmModifyExeTime(int p_intTimes, string p_strExeTime, ctlBIHOrderDetail p_ctlDetail)
        {
            m_intTimes = p_intTimes;
            m_ctlDetail = p_ctlDetail;
            this.Text = "修改执行时间(每天 " + p_intTimes + " 次)";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false; this.MinimizeBox = false; this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 90);
            Label lbl = new Label(); lbl.Text = "执行时间"; lbl.AutoSize = true; lbl.Location = new Point(8, 16);
            m_txtExeTime = new TextBox(); m_txtExeTime.Location = new Point(70, 12); m_txtExeTime.Width = 240; m_txtExeTime.Text = p_strExeTime;
            Button cmdOK = new Button(); cmdOK.Text = "确定(&O)"; cmdOK.Location = new Point(148, 54); cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(236, 54); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_txtExeTime, cmdOK, cmdCancel });
            this.AcceptButton = cmdOK; this.CancelButton = cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            string strExec = "";
            if (!ctlBIHOrderDetail.m_blnCheckFormat(1, m_txtExeTime.Text.Trim(), m_intTimes, ref strExec))
            {
                MessageBox.Show("执行时间设置错误。格式为\"HH:mm\", 个数与频率次数(" + m_intTimes + ")相同。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ctlDetail != null) m_ctlDetail.m_mthSetExeTime(strExec);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 常用嘱托: 按编码查常用嘱托(m_lngGetORDERDESCByCode), 双击把嘱托内容写入医嘱明细的嘱托框
    /// </summary>
    public class frmORDERDESC : Form
    {
        private ListView m_lsvDesc;
        private TextBox m_txtFind;

        public frmORDERDESC(int p_intFlag, string p_strEmpID, string p_strEmpName)
        {
            this.Text = "常用嘱托";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 320);
            m_txtFind = new TextBox(); m_txtFind.Location = new Point(8, 8); m_txtFind.Width = 404;
            m_txtFind.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) m_mthFind(); };
            m_lsvDesc = new ListView(); m_lsvDesc.View = View.Details; m_lsvDesc.FullRowSelect = true; m_lsvDesc.GridLines = true;
            m_lsvDesc.Location = new Point(8, 36); m_lsvDesc.Size = new Size(404, 276);
            m_lsvDesc.DoubleClick += new EventHandler(m_lsvDesc_DoubleClick);
            this.Controls.Add(m_txtFind);
            this.Controls.Add(m_lsvDesc);
            this.Load += delegate { m_mthFind(); };
        }

        private void m_mthFind()
        {
            m_lsvDesc.Items.Clear();
            m_lsvDesc.Columns.Clear();
            DataTable dtb = null;
            clsDcl_OrderDesc objDcl = new clsDcl_OrderDesc();
            if (objDcl.m_lngGetORDERDESCByCode(m_txtFind.Text.Trim(), out dtb) <= 0 || dtb == null) return;
            foreach (DataColumn col in dtb.Columns) m_lsvDesc.Columns.Add(col.ColumnName, 120);
            foreach (DataRow dr in dtb.Rows)
            {
                ListViewItem lvi = new ListViewItem(dr[0].ToString());
                for (int i = 1; i < dtb.Columns.Count; i++) lvi.SubItems.Add(dr[i].ToString());
                lvi.Tag = dr;
                m_lsvDesc.Items.Add(lvi);
            }
        }

        private void m_lsvDesc_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvDesc.SelectedItems.Count == 0) return;
            ListViewItem lvi = m_lsvDesc.SelectedItems[0];
            string strDesc = lvi.SubItems[lvi.SubItems.Count > 1 ? 1 : 0].Text;
            frmBIHOrderInput frmInput = this.Owner as frmBIHOrderInput;
            if (frmInput == null && Form.ActiveForm != null) frmInput = Form.ActiveForm.ActiveMdiChild as frmBIHOrderInput;
            if (frmInput != null) frmInput.m_ctlOrderDetail.m_txtEntrust.Text = strDesc;
            this.Close();
        }
    }

    internal class clsDcl_OrderDesc : clsDcl_GetSvcObject
    {
        public long m_lngGetORDERDESCByCode(string p_strFind, out DataTable p_dtbResult)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetORDERDESCByCode(objPrincipal, p_strFind, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }

    /// <summary>
    /// 标准价项目: 列出标准价项目(GetAllItem)及检查部位(GetAllPartlist), 确定后 m_strOrderDicId 为所选医嘱项目, m_checkPart 为勾选的部位
    /// </summary>
    public class frmItemStandardPrice : Form
    {
        public string m_strOrderDicId = "";
        public jalmeDor.Pacs.ValueObject.clsCheckPart[] m_checkPart = null;
        private ListView m_lsvItem;
        private ListView m_lsvPart;

        public frmItemStandardPrice()
        {
            this.Text = "标准价项目";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(640, 400);
            m_lsvItem = new ListView(); m_lsvItem.View = View.Details; m_lsvItem.FullRowSelect = true; m_lsvItem.MultiSelect = false; m_lsvItem.HideSelection = false;
            m_lsvItem.Location = new Point(8, 8); m_lsvItem.Size = new Size(400, 350);
            m_lsvPart = new ListView(); m_lsvPart.View = View.Details; m_lsvPart.FullRowSelect = true; m_lsvPart.CheckBoxes = true;
            m_lsvPart.Location = new Point(416, 8); m_lsvPart.Size = new Size(216, 350);
            m_lsvPart.Columns.Add("编码", 60); m_lsvPart.Columns.Add("检查部位", 140);
            Button cmdOK = new Button(); cmdOK.Text = "确定(&O)"; cmdOK.Location = new Point(464, 366); cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(552, 366); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvItem, m_lsvPart, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
            this.Load += new EventHandler(frmItemStandardPrice_Load);
        }

        private void frmItemStandardPrice_Load(object sender, EventArgs e)
        {
            clsDclItemStandardPrice objDcl = new clsDclItemStandardPrice();
            DataTable dtMain = null, dtDet = null, dtPart = null;
            if (objDcl.GetAllItem(out dtMain, out dtDet) > 0 && dtMain != null)
            {
                foreach (DataColumn col in dtMain.Columns) m_lsvItem.Columns.Add(col.ColumnName, 100);
                foreach (DataRow dr in dtMain.Rows)
                {
                    ListViewItem lvi = new ListViewItem(dr[0].ToString());
                    for (int i = 1; i < dtMain.Columns.Count; i++) lvi.SubItems.Add(dr[i].ToString());
                    lvi.Tag = dtMain.Columns.Contains("orderdicid_chr") ? dr["orderdicid_chr"].ToString() : dr[0].ToString();
                    m_lsvItem.Items.Add(lvi);
                }
            }
            if (objDcl.GetAllPartlist(out dtPart) > 0 && dtPart != null)
            {
                foreach (DataRow dr in dtPart.Rows)
                {
                    ListViewItem lvi = new ListViewItem(dr[0].ToString());
                    lvi.SubItems.Add(dtPart.Columns.Count > 1 ? dr[1].ToString() : dr[0].ToString());
                    m_lsvPart.Items.Add(lvi);
                }
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lsvItem.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_strOrderDicId = m_lsvItem.SelectedItems[0].Tag.ToString();
            List<jalmeDor.Pacs.ValueObject.clsCheckPart> lstPart = new List<jalmeDor.Pacs.ValueObject.clsCheckPart>();
            foreach (ListViewItem lvi in m_lsvPart.Items)
            {
                if (!lvi.Checked) continue;
                jalmeDor.Pacs.ValueObject.clsCheckPart objPart = new jalmeDor.Pacs.ValueObject.clsCheckPart();
                objPart.m_strPartID = lvi.Text;
                objPart.m_strPartName = lvi.SubItems[1].Text;
                lstPart.Add(objPart);
            }
            m_checkPart = lstPart.ToArray();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
