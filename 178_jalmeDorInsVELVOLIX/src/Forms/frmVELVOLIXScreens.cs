using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 东莞医保住院结算确认（接收医保结算数据）
    /// </summary>
    public class frmInsVELVOLIX_ZY : frmYBBase
    {
        public Label lblZyh = new Label(), lblZycs = new Label(), lblName = new Label(), lblDbf = new Label(), lblStatus = new Label();
        public Label lblTotalMoney = new Label(), lblYBMoney = new Label(), lblGovMoney = new Label(), lblSbMoeny = new Label();
        public Button btnOK, btnReceive, btnCancel;
        public decimal SbMny = 0;
        public string m_strYBBillNO = string.Empty;

        public frmInsVELVOLIX_ZY()
        {
            this.Text = "东莞医保住院结算";
            this.ClientSize = new Size(620, 260);
            m_objAdd(lblZyh, "住院号"); m_objAdd(lblZycs, "住院次数"); m_objAdd(lblName, "姓名"); m_objAdd(lblDbf, "DBF文件");
            m_objAdd(lblTotalMoney, "总金额"); m_objAdd(lblYBMoney, "医保支付"); m_objAdd(lblGovMoney, "公务员补助"); m_objAdd(lblSbMoeny, "个人自付");
            m_objAdd(lblStatus, "状态");
            btnReceive = m_objAddButton("接收", delegate { ((clsCtl_InsVELVOLIX_ZY)this.objController).m_mthGetYBChargeReturn(); });
            btnOK = m_objAddButton("确定", delegate { this.DialogResult = DialogResult.OK; });
            btnOK.Enabled = false;
            btnCancel = m_objAddButton("取消", delegate { this.DialogResult = DialogResult.Cancel; });
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_InsVELVOLIX_ZY();
            this.objController.Set_GUI_Apperance(this);
        }
    }

    /// <summary>
    /// 东莞医保门诊结算（DBF文件交换）
    /// </summary>
    public class frmInsOPCS : frmYBBase
    {
        public Label lblChargeNo = new Label(), lblDbf = new Label(), lblGovMoney = new Label(), lblName = new Label(), lblSbMoeny = new Label();
        public Label lblTdmzye = new Label(), lblTotalMoney = new Label(), lblUpfilename = new Label(), lblYBMoney = new Label(), lblZlkh = new Label();
        public ArrayList ChargeItemArr;
        public clsInsOutCharge_VO m_objInsOutChargeVO;
        public clsInsPatient_VO m_objInsPatientVO;
        public string m_strCardNO = string.Empty;
        public string m_strPatName = string.Empty;
        public string m_strChargeNo = string.Empty;
        public decimal m_decSBSum = 0;
        public decimal m_decSum = 0;

        public frmInsOPCS()
        {
            this.Text = "东莞医保门诊结算";
            this.ClientSize = new Size(620, 260);
            m_objAdd(lblZlkh, "诊疗卡号"); m_objAdd(lblName, "姓名"); m_objAdd(lblChargeNo, "收费号"); m_objAdd(lblDbf, "DBF文件");
            m_objAdd(lblUpfilename, "上传文件"); m_objAdd(lblTotalMoney, "总金额"); m_objAdd(lblYBMoney, "医保支付"); m_objAdd(lblGovMoney, "公务员补助");
            m_objAdd(lblSbMoeny, "个人自付"); m_objAdd(lblTdmzye, "特定门诊余额");
            m_objAddButton("生成", delegate { ((clsCtl_InsOPCS)this.objController).m_mthCreateDBFDate(); });
            m_objAddButton("读取", delegate { ((clsCtl_InsOPCS)this.objController).m_mthReadDBFData(); });
            m_objAddButton("确定", delegate
            {
                this.m_decSum = clsInsDGCSPublicTool.m_decParse(lblTotalMoney.Text);
                this.m_decSBSum = clsInsDGCSPublicTool.m_decParse(lblSbMoeny.Text);
                this.DialogResult = DialogResult.OK;
            });
            m_objAddButton("取消", delegate { this.DialogResult = DialogResult.Cancel; });
        }

        public frmInsOPCS(string p_strChargeNo, string p_strCardNO, string p_strPatName)
            : this()
        {
            m_strChargeNo = p_strChargeNo;
            m_strCardNO = p_strCardNO;
            m_strPatName = p_strPatName;
            lblChargeNo.Text = p_strChargeNo;
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_InsOPCS();
            this.objController.Set_GUI_Apperance(this);
        }
    }

    internal static class clsInsDGCSPublicTool
    {
        internal static decimal m_decParse(string p_str)
        {
            decimal dec = 0;
            decimal.TryParse(p_str, out dec);
            return dec;
        }
    }

    /// <summary>
    /// 病案首页字典对照（医保字典 - 病案字典）
    /// </summary>
    public class frmMedicalRecordDic : frmYBBase
    {
        public ListView lsvWHYB = new ListView(), lsvCASE = new ListView();
        public TextBox txtSearch = new TextBox();
        public Button btnOk, btnCancel;
        public string p_strCaseId = string.Empty;
        public string p_strCaseType = string.Empty;

        public frmMedicalRecordDic()
        {
            this.Text = "病案首页字典对照";
            this.ClientSize = new Size(760, 480);
            foreach (ListView lsv in new ListView[] { lsvWHYB, lsvCASE })
            {
                lsv.View = View.Details;
                lsv.FullRowSelect = true;
                lsv.HideSelection = false;
                lsv.MultiSelect = false;
                lsv.Columns.Add("编码", 100);
                lsv.Columns.Add("名称", 200);
                lsv.Size = new Size(360, 370);
            }
            lsvWHYB.Columns.Add("对照编码", 100);
            lsvWHYB.Location = new Point(10, 10);
            lsvCASE.Location = new Point(380, 40);
            txtSearch.Location = new Point(380, 10);
            txtSearch.Width = 200;
            txtSearch.TextChanged += delegate { ((clsCtl_MedicalRecordDic)this.objController).m_mthSearchElement(); };
            this.Controls.Add(lsvWHYB); this.Controls.Add(lsvCASE); this.Controls.Add(txtSearch);
            btnOk = m_objAddButton("对照", delegate { ((clsCtl_MedicalRecordDic)this.objController).m_mthCorrespondingItem(); });
            btnCancel = m_objAddButton("取消对照", delegate { ((clsCtl_MedicalRecordDic)this.objController).m_mthCancelCorrespondingItem(); });
            m_objAddButton("关闭", delegate { this.Close(); });
            this.Load += delegate { ((clsCtl_MedicalRecordDic)this.objController).m_mthInit(); };
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MedicalRecordDic();
            this.objController.Set_GUI_Apperance(this);
        }
    }

    /// <summary>
    /// 医保信息查询（strQueryType "0"-"4"）
    /// </summary>
    public class frmWHYBQuery : frmYBBase
    {
        public TextBox txtCBDTCQBM = new TextBox(), txtGMSFZH = new TextBox(), txtJZJLH = new TextBox(), txtSHBZH = new TextBox(), txtXM = new TextBox();
        public WebBrowser webDetailInfo = new WebBrowser();
        public string strQueryType = "0";

        public frmWHYBQuery()
        {
            this.Text = "医保信息查询";
            this.ClientSize = new Size(760, 520);
            m_objAdd(txtSHBZH, "社会保障号"); m_objAdd(txtXM, "姓名"); m_objAdd(txtGMSFZH, "身份证号"); m_objAdd(txtCBDTCQBM, "参保地统筹区");
            m_objAdd(txtJZJLH, "就诊记录号");
            webDetailInfo.Location = new Point(10, 100);
            webDetailInfo.Size = new Size(740, 370);
            this.Controls.Add(webDetailInfo);
            m_objAddButton("读卡", delegate { ((clsWHYBQuery)this.objController).m_mthReadCard(); });
            m_objAddButton("查询", delegate { ((clsWHYBQuery)this.objController).m_mthGetData(); });
            m_objAddButton("关闭", delegate { this.Close(); });
            this.Load += delegate { ((clsWHYBQuery)this.objController).m_mthInit(); };
        }

        public override void CreateController()
        {
            this.objController = new clsWHYBQuery();
            this.objController.Set_GUI_Apperance(this);
        }
    }
}
