/*
 * Connects three code tables held by the form to three lookup text boxes, then builds a
 * fourth-level code from the three chosen values. Set_GUI_Apperance must run first, because every
 * other method reads the form through the viewer field it stores. m_mthInitialData renames each
 * non-empty table's first two columns and binds the table to its text box. m_mthGetSeqID joins the
 * three trimmed values, asks the domain object for a sequence ID, and writes the result into the
 * fourth text box.
 */
using System;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Med.Base.Gui
{
    class clsCtl_GetAssistCode:jalmeDor.Base.Gui.clsController_Base
    {
        #region 字段

        /// <summary>
        /// Stays null until Set_GUI_Apperance assigns it, so calling the other methods before that
        /// throws NullReferenceException.
        /// </summary>
        private frmGetAssistCode m_objViewer;

        private clsDomainConrol_Medicne2 m_objDomain = new clsDomainConrol_Medicne2();

        #endregion

        #region 构造函数

        public clsCtl_GetAssistCode()
        { }
      
        #endregion

        #region 设置对话框
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmGetAssistCode.
            m_objViewer = (frmGetAssistCode)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// 初始化数据
        /// </summary>
        internal void m_mthInitialData()
        {
            //一级代码
            if (m_objViewer.m_dtbFirstCode.Rows.Count > 0)
            {
                // A table is renamed and bound only when it has rows, so an empty table leaves its
                // text box unbound. A table with fewer than two columns would throw on the second
                // rename.
                m_objViewer.m_dtbFirstCode.Columns[0].ColumnName = "                        名            称                                                ";
                m_objViewer.m_dtbFirstCode.Columns[1].ColumnName = "ID";
                m_objViewer.m_txtFirstCode.m_GetDataTable = m_objViewer.m_dtbFirstCode;
            }

            //二级代码
            if (m_objViewer.m_dtbSecondCode.Rows.Count > 0)
            {
                m_objViewer.m_dtbSecondCode.Columns[0].ColumnName = "                        名            称                                                ";
                m_objViewer.m_dtbSecondCode.Columns[1].ColumnName = "ID";
                m_objViewer.m_txtSecondCode.m_GetDataTable = m_objViewer.m_dtbSecondCode;
            }

            //三级代码
            if (m_objViewer.m_dtbThirdCode.Rows.Count > 0)
            {
                m_objViewer.m_dtbThirdCode.Columns[0].ColumnName = "                        名            称                                                ";
                m_objViewer.m_dtbThirdCode.Columns[1].ColumnName = "ID";
                m_objViewer.m_txtThirdCode.m_GetDataTable = m_objViewer.m_dtbThirdCode;
            }
        }

        /// <summary>
        /// 获取第四级的帮助码
        /// </summary>
        /// <param name="p_strSeqID"></param>
        internal void m_mthGetSeqID(out string p_strSeqID)
        {
            p_strSeqID = string.Empty;
            // The three trimmed values are joined with no separator, so "01", "02" and "03" become
            // "010203". An empty text box simply shortens the key.
            m_objDomain.m_lngGetSeqID(
                m_objViewer.m_txtFirstCode.txtValuse.Trim() + m_objViewer.m_txtSecondCode.txtValuse.Trim()
                                    + m_objViewer.m_txtThirdCode.txtValuse.Trim(), out p_strSeqID);
            m_objViewer.m_txtFourthCode.Text = p_strSeqID;
        }
    }
}
