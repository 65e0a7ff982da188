using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Emr.EditorToolValueObject;

namespace EmrControl.CaseGrade
{
    /// <summary>
    /// 一张评分表 (病历评分的一个页签): 每个评分项目一行, 勾选即扣分, 扣分可改;
    /// 勾选或扣分改变时发 ScoreChanged, 宿主再读 m_fScore (扣分合计) 与 m_intDeductGrade (勾选项目的最高等级, 无则 -1)。
    /// </summary>
    public class ctlGradeItems : UserControl
    {
        /// <summary>
        /// 勾选或扣分改变
        /// </summary>
        public event EventHandler ScoreChanged;

        private DataGrid m_dgItems;
        private ObservableCollection<clsGradeItemNotify> m_lstItems;

        /// <summary>评分标准</summary>
        public clsGrade_VO m_objGrade { get; private set; }

        public ctlGradeItems()
        {
            m_dgItems = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, CanUserDeleteRows = false };
            m_dgItems.Columns.Add(new DataGridCheckBoxColumn { Header = "扣分", Binding = new Binding("m_blnIsChecked") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }, Width = 50 });
            m_dgItems.Columns.Add(new DataGridTextColumn { Header = "评分项目", Binding = new Binding("m_strItemText") { Mode = BindingMode.OneWay }, IsReadOnly = true, Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
            m_dgItems.Columns.Add(new DataGridTextColumn { Header = "扣分值", Binding = new Binding("m_floatScoreResult"), Width = 70 });
            this.Content = m_dgItems;
        }

        /// <summary>
        /// 设置评分表的项目 (项目集合与宿主共用, 勾选结果直接写在项目上)
        /// </summary>
        public void m_mSetData(ObservableCollection<clsGradeItemNotify> p_lstItems, clsGrade_VO p_objGrade)
        {
            if (m_lstItems != null)
            {
                foreach (clsGradeItemNotify objItem in m_lstItems)
                    objItem.PropertyChanged -= objItem_PropertyChanged;
            }
            m_lstItems = p_lstItems;
            m_objGrade = p_objGrade;
            if (m_lstItems != null)
            {
                foreach (clsGradeItemNotify objItem in m_lstItems)
                    objItem.PropertyChanged += objItem_PropertyChanged;
            }
            m_dgItems.ItemsSource = m_lstItems;
        }

        /// <summary>
        /// 勾选项目的扣分合计 (按等级扣分的项目不计分)
        /// </summary>
        public float m_fScore
        {
            get
            {
                float fScore = 0;
                if (m_lstItems == null)
                    return fScore;
                foreach (clsGradeItemNotify objItem in m_lstItems)
                {
                    if (objItem.m_blnIsChecked && objItem.m_intItemType != 2 && objItem.m_floatScoreResult.HasValue)
                        fScore += objItem.m_floatScoreResult.Value;
                }
                return fScore;
            }
        }

        /// <summary>
        /// 勾选的按等级扣分项目中的最高等级; 没有时为 -1
        /// </summary>
        public int m_intDeductGrade
        {
            get
            {
                int intGrade = -1;
                if (m_lstItems == null)
                    return intGrade;
                foreach (clsGradeItemNotify objItem in m_lstItems)
                {
                    if (objItem.m_blnIsChecked && objItem.m_intItemType == 2 && objItem.m_intDeductGrade > intGrade)
                        intGrade = objItem.m_intDeductGrade;
                }
                return intGrade;
            }
        }

        private void objItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ScoreChanged != null)
                ScoreChanged(this, EventArgs.Empty);
        }
    }
}
