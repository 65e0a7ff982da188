using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// 既往病历 (临床诊疗的"JWBL"页签, 由 Emr.EditorTool 按类名加载后调用 m_thShow(登记号)):
    /// 左边为病人以往的住院 (入院~出院), 右边为所选那次住院的病历。
    /// 病人没有以往住院时 m_blnIsShow 为 false, 宿主不加这个页签。
    /// </summary>
    public class PastCase : UserControl
    {
        /// <summary>
        /// 是否有可显示的既往住院
        /// </summary>
        public bool m_blnIsShow { get; private set; }

        private cls_MainDomain m_objDomain = new cls_MainDomain();
        private ListBox m_lsbInHjalriria;
        private DataGrid m_dgCase;

        /// <summary>一次以往住院</summary>
        private class clsPastInHjalriria
        {
            public string m_strRegisterID;
            public string m_strText;
            public override string ToString()
            {
                return m_strText;
            }
        }

        public PastCase()
        {
            m_lsbInHjalriria = new ListBox { Width = 240, Margin = new Thickness(2) };
            m_lsbInHjalriria.SelectionChanged += m_lsbInHjalriria_SelectionChanged;
            m_dgCase = new DataGrid { AutoGenerateColumns = false, IsReadOnly = true, Margin = new Thickness(2) };
            m_dgCase.Columns.Add(new DataGridTextColumn { Header = "病历名称", Binding = new Binding("[casename_vchr]"), Width = 200 });
            m_dgCase.Columns.Add(new DataGridTextColumn { Header = "创建时间", Binding = new Binding("[creatdate_dat]"), Width = 150 });
            m_dgCase.Columns.Add(new DataGridTextColumn { Header = "创建医生", Binding = new Binding("[creatdoctorName_vchr]"), Width = 100 });
            DockPanel dpnlMain = new DockPanel();
            DockPanel.SetDock(m_lsbInHjalriria, Dock.Left);
            dpnlMain.Children.Add(m_lsbInHjalriria);
            dpnlMain.Children.Add(m_dgCase);
            this.Content = dpnlMain;
        }

        /// <summary>
        /// 加载病人的以往住院
        /// </summary>
        /// <param name="p_strRegisterID">当前住院的登记号</param>
        public void m_thShow(string p_strRegisterID)
        {
            m_lsbInHjalriria.Items.Clear();
            m_blnIsShow = false;
            if (string.IsNullOrEmpty(p_strRegisterID))
                return;
            List<string> lstRegisterID = null;
            List<string> lstInDate = null;
            List<string> lstPatientID = null;
            List<string> lstOutDate = null;
            m_objDomain.m_lngGetPatientInHjalririaRegisterIDs(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out lstRegisterID, out lstInDate, out lstPatientID, out lstOutDate);
            if (lstRegisterID == null)
                return;
            for (int i = 0; i < lstRegisterID.Count; i++)
            {
                // 当前这次住院不算既往
                if (lstRegisterID[i] == p_strRegisterID)
                    continue;
                string strInDate = lstInDate != null && i < lstInDate.Count ? lstInDate[i] : string.Empty;
                string strOutDate = lstOutDate != null && i < lstOutDate.Count ? lstOutDate[i] : string.Empty;
                m_lsbInHjalriria.Items.Add(new clsPastInHjalriria { m_strRegisterID = lstRegisterID[i], m_strText = strInDate + " ~ " + strOutDate });
            }
            m_blnIsShow = m_lsbInHjalriria.Items.Count > 0;
            if (m_blnIsShow)
                m_lsbInHjalriria.SelectedIndex = 0;
        }

        private void m_lsbInHjalriria_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            clsPastInHjalriria objSelected = m_lsbInHjalriria.SelectedItem as clsPastInHjalriria;
            if (objSelected == null)
            {
                m_dgCase.ItemsSource = null;
                return;
            }
            DataTable dtbCase = null;
            m_objDomain.m_lngGetMyCaseList(objSelected.m_strRegisterID, string.Empty, string.Empty, out dtbCase);
            m_dgCase.ItemsSource = dtbCase == null ? null : dtbCase.DefaultView;
        }
    }
}
