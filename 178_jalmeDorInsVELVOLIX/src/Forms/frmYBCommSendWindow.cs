using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 住院病人信息控件：CPPJ3YB 的 ucIpdPatientInfo 加上按登记号刷新当前病人（m_mthShortCurFind）
    /// </summary>
    public class ucYBIpdPatientInfo : jalmeDor.Ins.CPPJ3YB.Gui.ucIpdPatientInfo
    {
        public void m_mthShortCurFind(string p_strRegisterID)
        {
            this.m_mthFind(p_strRegisterID);
        }
    }

    /// <summary>
    /// 东莞医保住院费用上传
    /// </summary>
    public class frmYBCommSendWindow : frmMDI_Child_Base
    {
        public ucYBIpdPatientInfo ucPatientInfo = new ucYBIpdPatientInfo();
        public DataGridView m_gdvChargeDetail = new DataGridView();
        public TextBox m_txtIDCard = new TextBox(), m_txtJYDJH = new TextBox(), m_txtMedicCode = new TextBox();
        public RadioButton rdoAll = new RadioButton(), rdoAlldetail = new RadioButton(), rdoNoSend = new RadioButton(), rdoSend = new RadioButton();
        public Label lblTotalSum = new Label();
        public string m_strYBCity = string.Empty;

        private clsCtl_YBCommSendWindow m_objCtl
        {
            get { return (clsCtl_YBCommSendWindow)this.objController; }
        }

        public frmYBCommSendWindow()
        {
            this.Text = "东莞医保住院费用上传";
            this.ClientSize = new Size(980, 600);
            ucPatientInfo.Dock = DockStyle.Top;
            ucPatientInfo.Height = 70;

            FlowLayoutPanel pnlTop = new FlowLayoutPanel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            pnlTop.Controls.Add(new Label() { Text = "医保编号", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            pnlTop.Controls.Add(m_txtMedicCode);
            pnlTop.Controls.Add(new Label() { Text = "身份证", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            pnlTop.Controls.Add(m_txtIDCard);
            pnlTop.Controls.Add(new Label() { Text = "交易登记号", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            pnlTop.Controls.Add(m_txtJYDJH);
            rdoAll.Text = "全部"; rdoNoSend.Text = "未上传"; rdoSend.Text = "已上传"; rdoAlldetail.Text = "全部明细";
            foreach (RadioButton rdo in new RadioButton[] { rdoAll, rdoNoSend, rdoSend, rdoAlldetail })
            {
                rdo.AutoSize = true;
                rdo.CheckedChanged += new EventHandler(m_mthFilter);
                pnlTop.Controls.Add(rdo);
            }
            Button btnRegister = new Button() { Text = "登记" };
            btnRegister.Click += delegate { m_objCtl.m_mthRegister(); };
            Button btnUpLoad = new Button() { Text = "上传" };
            btnUpLoad.Click += delegate { m_objCtl.m_mthUpLoad(); };
            Button btnRefresh = new Button() { Text = "刷新" };
            btnRefresh.Click += delegate { m_objCtl.m_lngRefresh(); };
            Button btnXMXH = new Button() { Text = "更新序号" };
            btnXMXH.Click += delegate { m_objCtl.m_lngUpdateXMXH(); };
            pnlTop.Controls.Add(btnRegister); pnlTop.Controls.Add(btnUpLoad); pnlTop.Controls.Add(btnRefresh); pnlTop.Controls.Add(btnXMXH);
            pnlTop.Controls.Add(lblTotalSum);

            // 列顺序与 clsCtl_YBCommSendWindow.m_mthShowChargeItem 的 strInfoArr 一致
            string[,] arrCol = new string[,] {
                { "check", "选择" }, { "xh", "序号" }, { "orderno", "医嘱号" }, { "invoname", "发票分类" }, { "ybcode", "医保编码" },
                { "itemname", "项目名称" }, { "createarea", "产地" }, { "standard", "规格" }, { "model", "剂型" }, { "nums", "数量" },
                { "unit", "单位" }, { "price", "单价" }, { "flag", "标志" }, { "money", "金额" }, { "begindate", "日期" },
                { "precent", "比例" }, { "selfmoney", "自付" }, { "result", "结果" }, { "mediitemtype", "类别" }, { "hosSerial", "费用ID" },
                { "oppSerialFee", "原费用ID" }, { "invoicestatus", "发票状态" }, { "sendstatus", "上传状态" }, { "itemcode", "项目ID" }, { "itemopcode", "项目编码" } };
            m_gdvChargeDetail.AllowUserToAddRows = false;
            m_gdvChargeDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < arrCol.GetLength(0); i++)
            {
                m_gdvChargeDetail.Columns.Add(arrCol[i, 0], arrCol[i, 1]);
            }
            m_gdvChargeDetail.Dock = DockStyle.Fill;
            m_gdvChargeDetail.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                {
                    DataGridViewCell cell = m_gdvChargeDetail.Rows[e.RowIndex].Cells[0];
                    cell.Value = (object)"T" == cell.Value ? (object)"F" : (object)"T";
                }
            };

            this.Controls.Add(m_gdvChargeDetail);
            this.Controls.Add(pnlTop);
            this.Controls.Add(ucPatientInfo);
            ucPatientInfo.PatientChanged += delegate
            {
                m_objCtl.m_mthShowYBInfo();
                m_mthFilter(null, EventArgs.Empty);
            };
            this.Load += delegate { m_objCtl.m_mthInit(); };
        }

        private void m_mthFilter(object sender, EventArgs e)
        {
            if (sender is RadioButton && !((RadioButton)sender).Checked)
            {
                return;
            }
            DataView dv = new DataView(ucPatientInfo.dtDayAccountDetial);
            m_objCtl.m_mthShowChargeItem(m_gdvChargeDetail, dv);
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_YBCommSendWindow();
            this.objController.Set_GUI_Apperance(this);
        }
    }
}
