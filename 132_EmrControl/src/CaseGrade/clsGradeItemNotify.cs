using System.ComponentModel;
using Emr.EditorToolValueObject;

namespace EmrControl.CaseGrade
{
    /// <summary>
    /// 病历评分的一个评分项目 (评分表 ctlGradeItems 的一行): 是否勾选 (扣分) 与本次扣分, 改变时通知界面
    /// </summary>
    public class clsGradeItemNotify : INotifyPropertyChanged
    {
        private bool m_blnChecked;
        private float? m_floatResult;

        public clsGradeItemNotify(clsGradeItem_VO p_objItem)
        {
            this.m_objGradeItem = p_objItem;
            this.m_floatResult = p_objItem.m_floatDeductsScore;
        }

        /// <summary>评分项目VO</summary>
        public clsGradeItem_VO m_objGradeItem { get; private set; }
        /// <summary>评分项目ID</summary>
        public string m_strItemId { get { return m_objGradeItem.m_strItemId; } }
        /// <summary>项目类型: 0、1 扣固定分数; 2 按等级扣分</summary>
        public int m_intItemType { get { return m_objGradeItem.m_intItemType; } }
        /// <summary>项目的缺省扣分</summary>
        public float m_floatDeductsScore { get { return m_objGradeItem.m_floatDeductsScore; } }
        /// <summary>类型为2时的等级 (1 乙级, 2 丙级)</summary>
        public int m_intDeductGrade { get { return m_objGradeItem.m_intDeductGrade; } }
        /// <summary>显示文字 (描述加扣分或等级)</summary>
        public string m_strItemText { get { return m_objGradeItem.ToString(); } }

        /// <summary>是否勾选 (扣分)</summary>
        public bool m_blnIsChecked
        {
            get { return m_blnChecked; }
            set
            {
                m_blnChecked = value;
                OnPropertyChanged("m_blnIsChecked");
            }
        }

        /// <summary>本次扣分</summary>
        public float? m_floatScoreResult
        {
            get { return m_floatResult; }
            set
            {
                m_floatResult = value;
                OnPropertyChanged("m_floatScoreResult");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string p_strPropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(p_strPropertyName));
        }
    }
}
