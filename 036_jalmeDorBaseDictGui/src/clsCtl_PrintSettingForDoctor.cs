/*
 * Lets a doctor pick a printer for each print job set up for a client IP. m_mthQueryByIPAdress
 * lists that IP's print jobs in the grid, and m_mthSetPrintName saves the cboPrinter choice for
 * the selected row through clsDcl_PrintSetting and shows it in that row.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_PrintSettingForDoctor : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance, which must run before the other methods use the grid or combo.
        /// </summary>
        private frmPrintSettingForDoctor m_objViewer;
        private clsDcl_PrintSetting m_objPrintSetting;
        
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //refer to the viewer
            this.m_objViewer = (frmPrintSettingForDoctor)frmMDI_Child_Base_in;
        }

        public clsCtl_PrintSettingForDoctor()
        {
            m_objPrintSetting = new clsDcl_PrintSetting();
        }

        /// <summary>
        /// Lists the print jobs for p_strIPAdress. Each row starts with empty printer name and
        /// value cells, and its Tag holds its clsLoginFile. The grid is cleared first, so a failed
        /// or empty query leaves it empty, and only a non-empty result runs the form's selection
        /// handler.
        /// </summary>
        public void m_mthQueryByIPAdress(string p_strIPAdress)
        {
            clsLoginFile[] ObjPrintItems = null;
            System.Data.DataTable dtPrint = new DataTable();
            long lngRes = m_objPrintSetting.m_lngGetPrintItems(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strIPAdress, out ObjPrintItems, out dtPrint);
            this.m_objViewer.dgvDataItems.Rows.Clear();
            if (lngRes > 0 && ObjPrintItems.Length>0)
            {
                for (int index = 0; index < ObjPrintItems.Length; index++)
                {
                    int intIndex = this.m_objViewer.dgvDataItems.Rows.Add();//增加一行，为插入新记录作准备
                    this.m_objViewer.dgvDataItems.Rows[intIndex].Cells["colipadress"].Value = ObjPrintItems[index].strName;//添加列
                    this.m_objViewer.dgvDataItems.Rows[intIndex].Cells["colprintitem"].Value = ObjPrintItems[index].strPrintDec; ;
                    this.m_objViewer.dgvDataItems.Rows[intIndex].Cells["colprintname"].Value = "";
                    this.m_objViewer.dgvDataItems.Rows[intIndex].Cells["colprintvalue"].Value =""; ;
                    this.m_objViewer.dgvDataItems.Rows[intIndex].Tag = ObjPrintItems[index];
                }
                m_objViewer.dgvDataItems_SelectionChanged(null,null);
            }
        }

        /// <summary>
        /// Sends the selected row's IP, its colprintvalue cell as the print item ID, and the
        /// printer chosen in cboPrinter. A positive result writes that printer name into the row's
        /// colprintname cell and resets the inputs.
        /// </summary>
        public void m_mthSetPrintName()
        {
            string strIPAddress = string.Empty;
            string strPrintItemID = string.Empty;
            string strPrintName = string.Empty;

            if (m_objViewer.dgvDataItems.SelectedRows.Count > 0)
            {
                strIPAddress = m_objViewer.dgvDataItems.SelectedRows[0].Cells["colipadress"].Value.ToString();
                strPrintItemID = m_objViewer.dgvDataItems.SelectedRows[0].Cells["colprintvalue"].Value.ToString();
                strPrintName = this.m_objViewer.cboPrinter.Text.ToString();
            }

            if (m_objPrintSetting.m_lngSetPrintName(strIPAddress, strPrintItemID, strPrintName) > 0)
            {
                m_objViewer.dgvDataItems.SelectedRows[0].Cells["colprintname"].Value = this.m_objViewer.cboPrinter.Text.ToString();//添加列
                m_mthClear();
            }
        }

        /// <summary>
        /// Blanks lblCurPrint and selects cboPrinter's first entry, so the combo must hold at least
        /// one item or setting the index throws.
        /// </summary>
        internal void m_mthClear()
        {
            m_objViewer.lblCurPrint.Text = "";
            m_objViewer.cboPrinter.SelectedIndex = 0;
        }
    }//end of [jalmeDor.Base.Dict.Gui.clsCtl_PrintSettingForDoctor]
}//end of namespace
