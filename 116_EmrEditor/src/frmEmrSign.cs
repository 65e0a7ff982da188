using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.EmrEditor.Controls;

namespace Emr.Editor
{
    /// <summary>
    /// 病历签名窗口：列出可签名的医生（或护士，p_intEmrSignType 1）供勾选，选择显示方式 (姓名/签名图)，
    /// 确定后 m_objEmrSignArr 为所选签名人（按勾选顺序），返回 true。
    /// </summary>
    public class frmEmrSign : Window
    {
        private int m_intEmrSignType;
        private clsEmrSignDomain m_objDomain = new clsEmrSignDomain();
        private ListBox m_lstEmp = new ListBox();
        private RadioButton m_rdoName = new RadioButton { Content = "显示姓名", Margin = new Thickness(0, 0, 8, 0) };
        private RadioButton m_rdoImage = new RadioButton { Content = "显示签名图" };
        private List<clsEmrSignModuel> m_lstChecked = new List<clsEmrSignModuel>();

        /// <summary>病历模板 id</summary>
        public string m_strCaseId;
        /// <summary>登记号</summary>
        public string m_strRegisterid;
        /// <summary>所选签名人</summary>
        public clsEmrSignModuel[] m_objEmrSignArr;
        /// <summary>签名显示方式</summary>
        public EmrSignShowStyle m_enuEmrSignShowStyle = EmrSignShowStyle.Name;

        public frmEmrSign(clsEmrSignModuel[] p_objEmrSignArr)
            : this(0, p_objEmrSignArr, EmrSignShowStyle.Name)
        {
        }

        public frmEmrSign(int p_intEmrSignType, clsEmrSignModuel[] p_objEmrSignArr, EmrSignShowStyle p_enuEmrSignShowStyle)
        {
            m_intEmrSignType = p_intEmrSignType;
            m_objEmrSignArr = p_objEmrSignArr;
            m_enuEmrSignShowStyle = p_enuEmrSignShowStyle;
            this.Title = "签名";
            this.Width = 320;
            this.Height = 460;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dock = new DockPanel { Margin = new Thickness(8) };
            StackPanel pnlStyle = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 6) };
            DockPanel.SetDock(pnlStyle, Dock.Top);
            pnlStyle.Children.Add(m_rdoName);
            pnlStyle.Children.Add(m_rdoImage);
            dock.Children.Add(pnlStyle);
            StackPanel pnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0) };
            DockPanel.SetDock(pnlButtons, Dock.Bottom);
            Button btnOK = new Button { Content = "确定", Width = 70, Margin = new Thickness(4, 0, 0, 0) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Content = "取消", Width = 70, Margin = new Thickness(4, 0, 0, 0) };
            btnCancel.Click += (s, e) => { this.DialogResult = false; };
            pnlButtons.Children.Add(btnOK);
            pnlButtons.Children.Add(btnCancel);
            dock.Children.Add(pnlButtons);
            dock.Children.Add(m_lstEmp);
            this.Content = dock;
            this.Loaded += (s, e) => m_mthLoadEmployees();
        }

        private static string m_strGetField(DataRow p_dr, string p_strColumn, int p_intIndex)
        {
            if (p_dr.Table.Columns.Contains(p_strColumn))
                return p_dr[p_strColumn].ToString();
            return p_dr.Table.Columns.Count > p_intIndex ? p_dr[p_intIndex].ToString() : string.Empty;
        }

        /// <summary>载入可签名人员，原有的签名人预先勾选。</summary>
        private void m_mthLoadEmployees()
        {
            m_rdoName.IsChecked = m_enuEmrSignShowStyle == EmrSignShowStyle.Name;
            m_rdoImage.IsChecked = m_enuEmrSignShowStyle == EmrSignShowStyle.Image;
            HashSet<string> setSigned = new HashSet<string>((m_objEmrSignArr ?? new clsEmrSignModuel[0]).Where(p => p != null && p.m_strEmpID != null).Select(p => p.m_strEmpID));
            DataTable dtEmp;
            m_objDomain.m_lngGetEmployeeSignWithoutDept(m_intEmrSignType, out dtEmp);
            if (dtEmp == null)
                return;
            foreach (DataRow dr in dtEmp.Rows)
            {
                clsEmrSignModuel objSign = new clsEmrSignModuel();
                objSign.m_strEmpID = m_strGetField(dr, "empid_chr", 0);
                objSign.m_strEmpName = m_strGetField(dr, "lastname_vchr", 1);
                objSign.m_strTechnicalLevel = dtEmp.Columns.Contains("technicallevel_chr") ? dr["technicallevel_chr"].ToString() : string.Empty;
                CheckBox chk = new CheckBox { Content = objSign.m_strEmpName, Tag = objSign, Margin = new Thickness(2) };
                chk.Checked += (s, e) => m_lstChecked.Add(objSign);
                chk.Unchecked += (s, e) => m_lstChecked.Remove(objSign);
                if (setSigned.Contains(objSign.m_strEmpID))
                    chk.IsChecked = true;
                m_lstEmp.Items.Add(chk);
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DateTime dtmNow = DateTime.Now;
            foreach (clsEmrSignModuel objSign in m_lstChecked)
                objSign.m_dtmSignDate = dtmNow;
            m_objEmrSignArr = m_lstChecked.ToArray();
            m_enuEmrSignShowStyle = m_rdoImage.IsChecked == true ? EmrSignShowStyle.Image : EmrSignShowStyle.Name;
            this.DialogResult = true;
        }
    }
}
