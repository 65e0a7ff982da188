/*
 * Runs a modal picker for case elements. When the grid loads, every record from the data layer is
 * copied into a DataTable, one row per element, with the object itself kept in the Case column.
 * Typing in the search box swaps the grid to a filtered DataView. OK copies the selected row's
 * Case object into m_objCaseElement and closes with a true result, which the caller checks before
 * inserting. The window also handles its own minimise, close and title-bar dragging.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using jalmeDor.EmrEditor.Plug.CaseElement.Data;


namespace jalmeDor.EmrEditor.Plug.CaseElement
{
    public partial class WinCaseElementSelect : Window
    {
        DataTable dtbCase;

        public clsCaseElementData m_objCaseElement;


        public WinCaseElementSelect()
        {
            InitializeComponent();
            dtbCase = new DataTable ();
            dtbCase.Columns.Add("seqid");
            dtbCase.Columns.Add("name");
            dtbCase.Columns.Add("code");
            dtbCase.Columns.Add("emr_de");
            // The Case column stores the whole clsCaseElementData so btnOK_Click can hand the
            // selected object back without a second lookup.
            dtbCase.Columns.Add("Case", typeof(clsCaseElementData));
        }

        /// <summary>
        /// If the data layer leaves p_objCaseElements null, the grid shows no rows.
        /// </summary>
        private void m_dgwData_Loaded(object sender, RoutedEventArgs e)
        {
            DataInterface.IDataCaseElement iDataCaseElement = clsDataCaseElementFactory.m_GetDataCaseElement();
            clsCaseElementData[] p_objCaseElements = null;
            iDataCaseElement.m_lngGetCaseElement(ref p_objCaseElements);
            foreach(var caseElement in p_objCaseElements ?? new clsCaseElementData[0])
            {
                dtbCase.Rows.Add(
                     caseElement.m_strSEQID,
                     caseElement.m_strName,
                     caseElement.m_strCode,
                     caseElement.m_strEmrDe,
                     caseElement
                    );
            }
            this.m_dgwData.ItemsSource = dtbCase.DefaultView;
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each keystroke builds a new view over the same table, so an empty box simply shows
            // all rows unfiltered.
            DataView dv = new DataView(dtbCase);
            if (this.m_txtSearch.Text.Trim() == string.Empty)
            {
                this.m_dgwData.ItemsSource = dv;
                return;
            }
            // % and * are LIKE wildcards in RowFilter, so bracketing makes them literal, and
            // doubling ' keeps the text inside the quoted literal. For input 50%'a the term
            // becomes 50[%]''a, matched as a prefix.
            string strSearch = this.m_txtSearch.Text.Trim().Replace("%", "[%]");
            strSearch = strSearch.Replace("*", "[*]");
            strSearch = strSearch.Replace("'", "''");

            ((DataView)dv).RowFilter = "name like '" + strSearch + "%' or code like '" + strSearch + "%' or emr_de like '" + strSearch + "%'";
            this.m_dgwData.ItemsSource = dv;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.m_dgwData.SelectedItem != null)
            {
                DataRowView dataRowView = this.m_dgwData.SelectedItem as DataRowView;
                clsCaseElementData p_objData = dataRowView.Row["Case"] as clsCaseElementData;
                m_objCaseElement = p_objData;
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("请选择病历元素");
            }
        }

        private  void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return false.
            this.DialogResult = false;
        }


        #region 实现窗体移动


        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
         }


        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // Begin dragging the window
            Point p = e.GetPosition(this.pnlTitlebar);
            // Dragging starts only when the press lands inside the title bar's bounds, measured
            // relative to pnlTitlebar.
            if (e.LeftButton == MouseButtonState.Pressed &&
            p.X >= 0.0 && p.X < this.pnlTitlebar.ActualWidth &&
            p.Y >= 0 && p.Y < pnlTitlebar.ActualHeight)
            {
                this.DragMove();
            }
        }


        #endregion

    }
}
