/*
 * Controls the special receipt form. It loads the doctor list into the lookup box, copies the
 * entered amounts into a receipt value object for printing, and fills the form back from a saved
 * receipt. The constructor creates the charge data service used by m_mthInit. Set_GUI_Apperance
 * assigns m_objViewer, so it must run before any method that touches the form.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using System.Data;

namespace jalmeDor.Opd.Charge.Gui
{
    public class clsCtl_ReceiptOfGn : clsController_Base
    {
        public frmReceiptOfGn m_objViewer;
        private clsDcl_OPCharge objSvc;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not a frmReceiptOfGn.
            m_objViewer = (frmReceiptOfGn)frmMDI_Child_Base_in;
        }

        public clsCtl_ReceiptOfGn()
        {
            objSvc = new clsDcl_OPCharge();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void m_mthInit()
        {
            DataTable dataTable = null;
            /*初始化 服务医生*/
            if (objSvc.m_lngGetDoctor(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dataTable) > 0 && dataTable != null && dataTable.Rows.Count > 0)
            {
                // Columns are added on every call, so running m_mthInit twice adds a second set of
                // lookup columns.
                m_objViewer.ctlDoctors.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "医生ID",100),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生", 120),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码ID", 70),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "五笔", 70)});
                // The selected value is the employee ID, while the text shown and matched is the
                // doctor's name.
                m_objViewer.ctlDoctors.ValueMember = "empid_chr";
                //匹配的列
                m_objViewer.ctlDoctors.DisplayMember = "lastname_vchr";
                //匹配的列，查找的时候使用。
                m_objViewer.ctlDoctors.DataSource = dataTable;
                m_objViewer.ctlDoctors.IsEnterShow = true;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            clsPrintSpecialReceipt print = new clsPrintSpecialReceipt();
            clsSpecialReceipt_VO objsp = new clsSpecialReceipt_VO();
            // Text fields are trimmed. Each fee goes through m_GetDecimalValue, so a blank or
            // invalid entry prints as 0.
            objsp.m_strName = m_objViewer.txtName.Text.Trim();
            objsp.m_strPhone = m_objViewer.txtPhone.Text.Trim();
            objsp.m_dtService = m_objViewer.dtpService.Value;
            objsp.m_strServiceDoctor = m_objViewer.ctlDoctors.Text.Trim();
            objsp.m_decGuaHaof = m_GetDecimalValue(m_objViewer.txtGuahao.Text);
            objsp.m_decZiXunf = m_GetDecimalValue(m_objViewer.txtZixun.Text);
            objsp.m_decJianYanf = m_GetDecimalValue(m_objViewer.txtJianyan.Text);
            objsp.m_decPifucsf = m_GetDecimalValue(m_objViewer.txtPifucs.Text);
            objsp.m_decHulif = m_GetDecimalValue(m_objViewer.txtHuli.Text);
            objsp.m_decYiQifwf = m_GetDecimalValue(m_objViewer.txtYiqifw.Text);
            objsp.m_decJiaju1 = m_GetDecimalValue(m_objViewer.txtJJ1.Text);
            objsp.m_decJiaju2 = m_GetDecimalValue(m_objViewer.txtJJ2.Text);
            objsp.m_decJiaju3 = m_GetDecimalValue(m_objViewer.txtJJ3.Text);
            objsp.m_decJiaju4 = m_GetDecimalValue(m_objViewer.txtJJ4.Text);
            objsp.m_decJiaju5 = m_GetDecimalValue(m_objViewer.txtJJ5.Text);
            // The total is taken from the total text box as entered, not summed from the fees
            // above.
            objsp.m_decTotal = m_GetDecimalValue(m_objViewer.txtTotal.Text);
            print.m_mthPrintSpecialRep(m_objViewer.dwc, objsp);
        }

        /// <summary>
        /// Returns 0 for null, empty or unparsable text, and otherwise the parsed value under the
        /// current culture. Example: "12.5" gives 12.5 and "abc" gives 0.
        /// </summary>
        private decimal m_GetDecimalValue(string p_str)
        {
            decimal i = 0;
            if (string.IsNullOrEmpty(p_str))
            {
                return i;
            }
            decimal.TryParse(p_str, out i);
            return i;
        }

        /// <summary>
        /// 业务拼装控件值
        /// </summary>
        /// <param name="vo">打印资料</param>
        /// <param name="ReceipID"></param>
        internal void m_mthSetUi(clsSpecialReceipt_VO vo,string ReceipID)
        {
            // A null vo leaves the form unchanged. Only phone, name, three of the fees and the
            // doctor are restored, and the service date is set to the current time rather than a
            // value from vo.
            if (vo != null)
            {
                m_objViewer.txtPhone.Text = vo.m_strPhone;
                m_objViewer.txtName.Text = vo.m_strName;
                m_objViewer.txtGuahao.Text = vo.m_decGuaHaof.ToString();
                m_objViewer.txtJianyan.Text = vo.m_decJianYanf.ToString();
                m_objViewer.txtHuli.Text = vo.m_decHulif.ToString();
                m_objViewer.ctlDoctors.Text = vo.m_strDocName;
                // The name text is set first, then the selected value is set to the doctor ID.
                m_objViewer.ctlDoctors.SelectedValue = vo.m_strDocID;
                m_objViewer.dtpService.Value = System.DateTime.Now;
            }
        }
    }
}
