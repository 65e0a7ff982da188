using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 执行医嘱时因欠费停止执行的病人列表(医嘱执行的控制类 clsCtl_MaterialConfirm 在透支检查后显示); 不在任何文件中, 由其调用写成, 控件平铺
    /// </summary>
    public class frmStopPatient : Form
    {
        public frmStopPatient(List<clsBIHPatientInfo> p_lstPatient, int p_intOverDraftMode)
        {
            ListView lsvPatient = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            lsvPatient.Columns.Add("床号", 60);
            lsvPatient.Columns.Add("住院号", 100);
            lsvPatient.Columns.Add("姓名", 90);
            lsvPatient.Columns.Add("预交金", 90, HorizontalAlignment.Right);
            lsvPatient.Columns.Add("可用余额", 90, HorizontalAlignment.Right);
            foreach (clsBIHPatientInfo objPatient in p_lstPatient)
            {
                ListViewItem lvi = new ListViewItem(objPatient.m_strBedName);
                lvi.SubItems.Add(objPatient.m_strInHjalririaNo);
                lvi.SubItems.Add(objPatient.m_strPatientName);
                lvi.SubItems.Add(objPatient.m_decPrePayMoney.ToString("0.00"));
                lvi.SubItems.Add(objPatient.m_dcmMoneyCanUse.ToString("0.00"));
                lsvPatient.Items.Add(lvi);
            }
            Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.OK };
            this.Controls.Add(lsvPatient);
            this.Controls.Add(new Label { Text = "以下病人余额不足(透支模式 " + p_intOverDraftMode + "), 其医嘱不执行:", Dock = DockStyle.Top, Height = 24 });
            this.Controls.Add(cmdOK);
            this.AcceptButton = cmdOK;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(480, 300);
            this.Text = "欠费病人";
        }
    }

    /// <summary>
    /// 执行医嘱时因库存不足不能执行的医嘱列表(医嘱执行的控制类 clsCtl_MaterialConfirm 在药品库存检查后显示); 不在任何文件中, 由其调用写成, 控件平铺
    /// </summary>
    public class frmOrderNotEnoughGross : Form
    {
        public frmOrderNotEnoughGross(List<clsExecOrderVO> p_lstNoneExecOrder, List<clsBIHCanExecOrder> p_lstOrder)
        {
            ListView lsvOrder = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            lsvOrder.Columns.Add("床号", 60);
            lsvOrder.Columns.Add("姓名", 90);
            lsvOrder.Columns.Add("医嘱", 300);
            if (p_lstNoneExecOrder != null)
            {
                foreach (clsExecOrderVO objExecOrder in p_lstNoneExecOrder)
                {
                    clsBIHCanExecOrder objOrder = p_lstOrder == null ? null : p_lstOrder.Find(o => o.m_strOrderID == objExecOrder.ORDERID_CHR);
                    ListViewItem lvi = new ListViewItem(objOrder == null ? "" : objOrder.m_strCURBEDName);
                    lvi.SubItems.Add(objOrder == null ? (objExecOrder.m_objPatient == null ? "" : objExecOrder.m_objPatient.m_strPatientName) : objOrder.m_strPatientName);
                    lvi.SubItems.Add(objOrder == null ? objExecOrder.m_strOrderName : objOrder.m_strName);
                    lsvOrder.Items.Add(lvi);
                }
            }
            Button cmdOK = new Button { Text = "确定", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.OK };
            this.Controls.Add(lsvOrder);
            this.Controls.Add(new Label { Text = "以下医嘱药品库存不足, 不执行:", Dock = DockStyle.Top, Height = 24 });
            this.Controls.Add(cmdOK);
            this.AcceptButton = cmdOK;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(480, 300);
            this.Text = "库存不足";
        }
    }
}
