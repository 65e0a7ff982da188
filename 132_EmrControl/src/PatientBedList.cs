using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using EmrControl.Domain;
using jalmeDor.Emr.ValueObject;

namespace EmrControl
{
    /// <summary>
    /// 病人门户的病人列表: 当前医生的在床病人, 之后是跨科协作病人 (m_bnlIsCross 为 true)。
    /// 选中一行发 DataChanged, 双击一行发 WritingCase (书写病历)。
    /// </summary>
    public class PatientBedList : UserControl
    {
        public delegate void PatientChangedHandle(object sender, clsEmrBedModule selectRowVo);

        /// <summary>
        /// 选中的病人改变
        /// </summary>
        public event PatientChangedHandle DataChanged;
        /// <summary>
        /// 双击病人: 书写病历
        /// </summary>
        public event PatientChangedHandle WritingCase;

        /// <summary>
        /// 选中病人时宿主是否做翻转动画
        /// </summary>
        public static bool IsFlip = false;

        private ListView m_lsvPatient;
        private ObservableCollection<clsEmrBedModule> m_lstPatient = new ObservableCollection<clsEmrBedModule>();

        public PatientBedList()
        {
            GridView gvwPatient = new GridView();
            gvwPatient.Columns.Add(new GridViewColumn { Header = "床号", DisplayMemberBinding = new Binding("m_strCODE_CHR"), Width = 50 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "姓名", DisplayMemberBinding = new Binding("m_strLASTNAME_VCHR"), Width = 70 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "性别", DisplayMemberBinding = new Binding("m_strSEX_CHR"), Width = 40 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "年龄", DisplayMemberBinding = new Binding("m_strAGESHORT_CHR"), Width = 50 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "诊断", DisplayMemberBinding = new Binding("m_strDiagnos"), Width = 120 });
            m_lsvPatient = new ListView();
            m_lsvPatient.View = gvwPatient;
            m_lsvPatient.ItemsSource = m_lstPatient;
            m_lsvPatient.SelectionChanged += (s, e) =>
            {
                if (DataChanged != null)
                    DataChanged(this, m_lsvPatient.SelectedItem as clsEmrBedModule);
            };
            m_lsvPatient.MouseDoubleClick += (s, e) =>
            {
                clsEmrBedModule objSelected = m_lsvPatient.SelectedItem as clsEmrBedModule;
                if (objSelected != null && WritingCase != null)
                    WritingCase(this, objSelected);
            };
            this.Content = m_lsvPatient;
        }

        /// <summary>
        /// 加载病人列表
        /// </summary>
        public void TShow()
        {
            m_lstPatient.Clear();
            clsEmrBed_VO[] objBedArr = null;
            new clsHjalririaManagerDomain().m_objMyLoadBedAndPatient(out objBedArr);
            m_mthAddBeds(objBedArr, false);
            m_mthCrossListRefresh();
        }

        /// <summary>
        /// 重新加载跨科协作病人
        /// </summary>
        public void m_mthCrossListRefresh()
        {
            for (int i = m_lstPatient.Count - 1; i >= 0; i--)
            {
                if (m_lstPatient[i].m_bnlIsCross)
                    m_lstPatient.RemoveAt(i);
            }
            clsEmrBed_VO[] objBedArr = null;
            new clsHjalririaManagerDomain().m_lngGetCrossBedInfo(out objBedArr);
            m_mthAddBeds(objBedArr, true);
        }

        /// <summary>
        /// 选中第一个病人
        /// </summary>
        public void SelectTopOne()
        {
            if (m_lstPatient.Count > 0)
                m_lsvPatient.SelectedIndex = 0;
        }

        private void m_mthAddBeds(clsEmrBed_VO[] p_objBedArr, bool p_blnIsCross)
        {
            if (p_objBedArr == null)
                return;
            foreach (clsEmrBed_VO objBed in p_objBedArr)
            {
                // 空床不列出
                if (objBed == null || objBed.m_objInbedPatient == null)
                    continue;
                clsEmrBedModule objModule = new clsEmrBedModule(objBed);
                objModule.m_bnlIsCross = p_blnIsCross;
                m_lstPatient.Add(objModule);
            }
        }
    }
}
