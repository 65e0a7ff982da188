// frmYBIpdManage 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_IpdManage 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBIpdManage
    {
        private clsCtl_IpdManage Controller
        {
            get { return (clsCtl_IpdManage)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "读卡", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthReadCard();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "费用上传", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_lngSendYbDate();
            flpButtons.Controls.Add(btn1);
            Button btn2 = new Button() { Text = "取消上传", AutoSize = true };
            btn2.Click += (s, e) => Controller.m_mthCancelUploadFee();
            flpButtons.Controls.Add(btn2);
            Button btn3 = new Button() { Text = "设为未上传", AutoSize = true };
            btn3.Click += (s, e) => Controller.m_mthSetUnUpload();
            flpButtons.Controls.Add(btn3);
            Button btn4 = new Button() { Text = "全选", AutoSize = true };
            btn4.Click += (s, e) => Controller.m_mthSelectAll(true);
            flpButtons.Controls.Add(btn4);
            Button btn5 = new Button() { Text = "反选", AutoSize = true };
            btn5.Click += (s, e) => Controller.m_mthOppSelect();
            flpButtons.Controls.Add(btn5);
            Button btn6 = new Button() { Text = "出院登记", AutoSize = true };
            btn6.Click += (s, e) => Controller.m_mthYBOutHospial();
            flpButtons.Controls.Add(btn6);
            Button btn7 = new Button() { Text = "取消出院", AutoSize = true };
            btn7.Click += (s, e) => Controller.m_mthYBUnLeaveHjalriria();
            flpButtons.Controls.Add(btn7);
            Button btn8 = new Button() { Text = "结算", AutoSize = true };
            btn8.Click += (s, e) => Controller.m_mthYBCharge();
            flpButtons.Controls.Add(btn8);
            Button btn9 = new Button() { Text = "取消结算", AutoSize = true };
            btn9.Click += (s, e) => Controller.m_mthUnCharge();
            flpButtons.Controls.Add(btn9);
            Button btn10 = new Button() { Text = "取消登记", AutoSize = true };
            btn10.Click += (s, e) => Controller.m_mthUnRegister();
            flpButtons.Controls.Add(btn10);
            Button btn11 = new Button() { Text = "选择登记记录", AutoSize = true };
            btn11.Click += (s, e) => Controller.m_mthSelectRegister();
            flpButtons.Controls.Add(btn11);
            btnGetRegisteInfo.Text = "取登记信息";
            btnGetRegisteInfo.Click += (s, e) => Controller.m_mthLoadYBRegisterInfo();
            m_gdvChargeDetail.CellValueChanged += (s, e) => Controller.m_mthComputeSelect();
            this.Controls.Add(flpButtons);
            // 住院登记号 + 回车 loads the patient (177's patient bar); the insurance registration of that stay is read at once, as
            // 取登记信息 does, and its charges are listed, filtered by 全部/未上传/已上传
            ucPatientInfo.PatientChanged += (s, e) => { Controller.m_mthLoadYBRegisterInfo(); m_mthFilterCharge(); };
            foreach (RadioButton rdo in new RadioButton[] { rdoAll, rdoNoSend, rdoSend })
                rdo.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) m_mthFilterCharge(); };
            this.Load += (s, e) =>
            {
                Controller.initYBType();
            };
        }

        /// <summary>
        /// 按"全部/未上传/已上传"列出当前病人的费用明细.
        /// </summary>
        private void m_mthFilterCharge()
        {
            if (string.IsNullOrEmpty(ucPatientInfo.RegisterID))
                return;
            string strFilter = rdoNoSend.Checked ? "isnull(sendflag_int,0) <> 1" : rdoSend.Checked ? "sendflag_int = 1" : "";
            Controller.m_mthShowAllFeeDetail(ucPatientInfo.dtDayAccountDetial.DefaultView, strFilter);
        }
    }
}
