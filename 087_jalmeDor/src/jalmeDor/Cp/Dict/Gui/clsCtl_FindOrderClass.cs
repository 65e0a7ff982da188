/*
 * Controller that loads records from clsDcl_CpDomainFindOrderClass into the viewer form's
 * m_lsvGroup list view. Set_GUI_Apperance must run before either fill method, because that is
 * where the form reference is stored. Both methods call m_lngGetApplyInvoice and build one item
 * per row from columns 0, 1 and 4. An item is added only when column 2 is the string "1".
 * m_FillListView passes fixed arguments, 2 and an empty string, while m_GetListView takes them
 * from the form's combo box and query box.
 */
namespace jalmeDor.Cp.Dict.Gui
{
    using jalmeDor.Base.Gui;
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal class clsCtl_FindOrderClass : clsController_Base
    {
        private clsDcl_CpDomainFindOrderClass m_objManage;
        private frmCpFindOrderClass m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form type is passed in.
            this.m_objViewer = (frmCpFindOrderClass) frmMDI_Child_Base_in;
        }

        public clsCtl_FindOrderClass()
        {
            this.m_objManage = new clsDcl_CpDomainFindOrderClass();
        }

        public void m_FillListView()
        {
            DataTable table = null;
            // The list is cleared only inside the check below, so when no rows come back, the
            // items already shown stay in place.
            this.m_objManage.m_lngGetApplyInvoice(2, "", out table);
            if ((table != null) && (table.Rows.Count != 0))
            {
                this.m_objViewer.m_lsvGroup.Items.Clear();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    ListViewItem item = new ListViewItem(row[0].ToString());
                    item.SubItems.Add(row[1].ToString());
                    item.SubItems.Add(row[4].ToString());
                    // Rows whose column 2 is anything but "1", such as "0", are skipped even
                    // though an item was built for them.
                    if (row[2].ToString() == "1")
                    {
                        this.m_objViewer.m_lsvGroup.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Searches by the field picked in m_cboFind, passing its index and the trimmed query text.
        /// Filtering behaves as in m_FillListView; an empty result clears the list.
        /// </summary>
        public void m_GetListView()
        {
            DataTable table = null;
            // SelectedIndex is passed through unchanged, so it is -1 when nothing is selected in
            // m_cboFind.
            this.m_objManage.m_lngGetApplyInvoice(this.m_objViewer.m_cboFind.SelectedIndex, this.m_objViewer.m_txtQuery.Text.Trim(), out table);
            this.m_objViewer.m_lsvGroup.Items.Clear();
            if ((table != null) && (table.Rows.Count != 0))
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    ListViewItem item = new ListViewItem(row[0].ToString());
                    item.SubItems.Add(row[1].ToString());
                    item.SubItems.Add(row[4].ToString());
                    if (row[2].ToString() == "1")
                    {
                        this.m_objViewer.m_lsvGroup.Items.Add(item);
                    }
                }
            }
        }
    }
}
