/*
 * Lets the user pick a text block condition from a grid in a popup. Opening the popup runs
 * m_mthLoadData, which searches conditions by the text currently in txtBlockCondtName and copies
 * each result into a clsTextBlockRelCondition. Choosing a grid row closes the popup, stores the
 * row as SelectedBlockCondt and writes its block name back into the text box, where it becomes the
 * search text the next time the popup opens.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Emr.EditorValueObject;
using System.Collections.ObjectModel;
using Emr.EditorSet.Gui;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// ctlBlockConditionSel.xaml 的交互逻辑
    /// </summary>
    public partial class ctlBlockConditionSel : UserControl
    {
        private clsTextBlockRelCondition m_objBlockCondtSel;

        private clsTextBlockRelRelDomain m_objDomain = null;

        public ctlBlockConditionSel()
        {
            InitializeComponent();
            m_objDomain = new clsTextBlockRelRelDomain();
        }

        public void m_mthLoadData()
        {
            // In the designer the method returns before making any service call.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }
            ObservableCollection<clsTextBlockRelCondition> objValueCol = new ObservableCollection<clsTextBlockRelCondition>();
            clsBlockConditionsVO[] objArrAll = null;
            string strBlockName = txtBlockCondtName.Text.ToString();
            m_objDomain.m_lngGetTextBlockConditionsList_Search(out objArrAll, strBlockName);
            clsTextBlockRelCondition objTBConditionVO = null;

            // Null entries are skipped. Each remaining result is copied field by field, so the
            // grid holds clsTextBlockRelCondition objects, the type that
            // dgConditions_SelectionChanged casts to.
            foreach (clsBlockConditionsVO item in objArrAll)
            {
                if (item == null)
                {
                    continue;
                }
                objTBConditionVO = new clsTextBlockRelCondition()
                {
                    m_strConditionId = item.m_strConditionId,
                    m_strContrGroupId = item.m_strContrGroupId,
                    m_intCompmth = item.m_intCompmth,
                    m_strBlockId = item.m_strBlockId,
                    m_intTextBlockType = item.m_intTextBlockType,
                    m_strBlockName = item.m_strBlockName,
                    m_dblValueA = item.m_dblValueA,
                    m_dblValueB = item.m_dblValueB,
                    m_strBlockValue = item.m_strBlockValue,
                    m_intConditionType = item.m_intConditionType
                };
                objValueCol.Add(objTBConditionVO);
            }
            dgConditions.ItemsSource = objValueCol;
        }


        /// <summary>
        /// Setting this property also replaces the text in txtBlockCondtName with the block name.
        /// </summary>
        public clsTextBlockRelCondition SelectedBlockCondt
        {
            get
            {
                return m_objBlockCondtSel;
            }
            set
            {
                this.m_objBlockCondtSel = value;
                this.txtBlockCondtName.Text = m_objBlockCondtSel.m_strBlockName;
            }
        }

        private void dgConditions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dgConditions.SelectedItem != null)
            {
                this.ctlPopup.IsOpen = false;
                SelectedBlockCondt = dgConditions.SelectedItem as clsTextBlockRelCondition;
            }
        }

        private void PopUpButton_Checked(object sender, RoutedEventArgs e)
        { m_mthLoadData(); }
    }
}
