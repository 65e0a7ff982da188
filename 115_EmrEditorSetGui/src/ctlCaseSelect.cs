/*
 * Provides a case picker made of a text box, a popup grid of cases and two dependency properties
 * that hold the chosen case's id and name. Opening the popup calls m_mthLoadData, which queries
 * cases through clsCaseSelectDomain using the text box contents and refills the shared DataTable
 * dtbCase. Clicking a grid row closes the popup, then sets SelectedCaseName and after it
 * SelectedCaseID from the row's caseIDName and caseID columns. The property callbacks copy these
 * values into txtCaseName and m_strSelectedCaseID, so the text box shows the chosen name, and that
 * name becomes the next search text.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Emr.EditorValueObject;
using System.Data;
using Emr.EditorSet.Gui;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// ctlCaseSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ctlCaseSelect : UserControl
    {
        private clsCaseSelectDomain objDomain;

        /// <summary>
        /// The constructor gives this table its three columns, and the same table is reused for
        /// every load. The column names are the keys that dgCaseSel_MouseLeftButtonDown reads.
        /// </summary>
        private DataTable dtbCase = new DataTable(); // 病例数据表
        public String m_strSelectedCaseID = "";    // 选中病例id

        /// <summary>
        /// The coerce callback runs before the change callback and copies the incoming value into
        /// m_strSelectedCaseID, so that field follows the property even for null. The change
        /// callback repeats the copy only for non-null values.
        /// </summary>
        public static readonly DependencyProperty SelectedCaseIDproperty = DependencyProperty.Register(
            "SelectedCaseID"
            , typeof(string)
            , typeof(ctlCaseSelect)
            , new FrameworkPropertyMetadata("", new PropertyChangedCallback(OnSelectedCaseIDChanged), new CoerceValueCallback(m_mthGetSelectedCaseID)));
        /// <summary>
        /// The coerce callback writes the incoming name into txtCaseName and returns the text box's
        /// resulting text, which becomes the stored property value.
        /// </summary>
        public static readonly DependencyProperty SelectedCaseNameproperty = DependencyProperty.Register(
            "SelectedCaseName"
            , typeof(string)
            , typeof(ctlCaseSelect)
            , new FrameworkPropertyMetadata("", new PropertyChangedCallback(OnSelectedCaseNameChanged), new CoerceValueCallback(m_mthGetSelectedCaseName)));

        public ctlCaseSelect()
        {
            InitializeComponent();
            objDomain = new clsCaseSelectDomain();

            dtbCase.Columns.Add("caseID");
            dtbCase.Columns.Add("caseIDName");
            dtbCase.Columns.Add("LimitName");
        }

        public void m_mthLoadData()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }
            // The rows are cleared so that a repeated search replaces the previous results instead
            // of adding to them.
            if (dtbCase.Rows.Count > 0) dtbCase.Rows.Clear();
            clsCaseVO[] objValueArr = null;
            string strCaseName = txtCaseName.Text.ToString();
            objDomain.m_lngGetCaseList_1(out objValueArr, strCaseName);
            foreach (clsCaseVO item in objValueArr)
            {
                // Each case becomes one row, filled in the column order caseID, caseIDName,
                // LimitName.
                dtbCase.Rows.Add(new object[] { item.m_strCaseID, item.m_strCaseName, item.m_strTimeLimitName });
            }
            dgCaseSel.ItemsSource = dtbCase.DefaultView;
        }


        public string SelectedCaseID
        {
            get
            {
                return GetValue(SelectedCaseIDproperty) as string;
            }
            set
            {
                SetValue(SelectedCaseIDproperty, value);
            }
        }

        public string SelectedCaseName
        {
            get
            {
                return GetValue(SelectedCaseNameproperty) as string;
            }
            set
            {
                SetValue(SelectedCaseNameproperty, value);
            }
        }

        public static void OnSelectedCaseIDChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            ctlCaseSelect ctl = obj as ctlCaseSelect;
            if (args.NewValue != null)
            {
                ctl.m_strSelectedCaseID = args.NewValue as string;
            }

        }

        private static object m_mthGetSelectedCaseID(DependencyObject d, Object value)
        {
            ctlCaseSelect ctl = d as ctlCaseSelect;
            ctl.m_strSelectedCaseID = value as string;
            return ctl.m_strSelectedCaseID;
        }

        public static void OnSelectedCaseNameChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            ctlCaseSelect ctl = obj as ctlCaseSelect;
            if (args.NewValue != null)
            {
                ctl.txtCaseName.Text = args.NewValue as string;
            }

        }

        private static object m_mthGetSelectedCaseName(DependencyObject d, Object value)
        {
            ctlCaseSelect ctl = d as ctlCaseSelect;
            ctl.txtCaseName.Text = value as string;
            return ctl.txtCaseName.Text;
        }

        /// <summary>
        /// The popup closes on every click, even when no row is selected.
        /// </summary>
        private void dgCaseSel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ctlPopup.IsOpen = false;
            if (dgCaseSel.SelectedItem != null)
            {
                DataRowView selitem = dgCaseSel.SelectedItem as DataRowView;
                SelectedCaseName = Convert.ToString(selitem["caseIDName"]);
                SelectedCaseID = Convert.ToString(selitem["caseID"]);

            }
        }

        private void PopUpButton_Checked(object sender, RoutedEventArgs e)
        { m_mthLoadData(); }
    }
}
