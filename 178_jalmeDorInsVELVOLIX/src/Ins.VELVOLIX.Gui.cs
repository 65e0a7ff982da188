/*
 * Fills an insurance settlement form with the amounts returned for the admission number the form
 * shows. Set_GUI_Apperance binds the form, and m_mthGetYBChargeReturn then queries by that number,
 * copies the two paid amounts from the first result row into labels, and derives the remaining
 * self-pay amount. On a failed or empty query it shows an error box and leaves the form's fields
 * unchanged.
 */
using System;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.Base;

namespace jalmeDor.Ins.VELVOLIX
{
    public class clsCtl_InsVELVOLIX_ZY : jalmeDor.Base.Gui.clsController_Base
    {
        private frmInsVELVOLIX_ZY m_objViewer;
        private decimal sbmny;
        private DataTable dtyb;
        public clsCtl_InsVELVOLIX_ZY()
            : base()
        {
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmInsVELVOLIX_ZY; this must run before
            // m_mthGetYBChargeReturn, which uses m_objViewer.
            m_objViewer = ((frmInsVELVOLIX_ZY)frmMDI_Child_Base_in);
        }

        public void m_mthGetYBChargeReturn()
        {
            dtyb = new DataTable();
            clsInsDGCSPublic _objpublic=new clsInsDGCSPublic();
            // The lookup key is "S" plus the trimmed label text, so " 12345 " becomes "S12345".
            bool right = _objpublic.m_blnGetResult("S" + m_objViewer.lblZyh.Text.Trim(), out dtyb);
            _objpublic = null;
            if (right == true)
            {
                // Only the first row is read; any further rows are ignored.
                if (dtyb.Rows.Count > 0)
                {
                    m_objViewer.lblYBMoney.Text = dtyb.Rows[0]["sbzfje"].ToString();
                    m_objViewer.lblGovMoney.Text = dtyb.Rows[0]["gwybzje"].ToString();
                    // The remainder is total minus both paid amounts, re-read from the labels just
                    // set, e.g. 1000 - 600 - 100 = 300.
                    sbmny = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Text) - clsInsPublic.m_decConvertObjToDecimal(m_objViewer.lblYBMoney.Text) - clsInsPublic.m_decConvertObjToDecimal(m_objViewer.lblGovMoney.Text);
                    m_objViewer.lblSbMoeny.Text = sbmny.ToString();
                    m_objViewer.SbMny = sbmny;
                    m_objViewer.m_strYBBillNO = dtyb.Rows[0]["Zyh"].ToString();
                    // The OK button is enabled only on this success path.
                    m_objViewer.btnOK.Enabled = true;
                    m_objViewer.lblStatus.Text = "接收医保结算数据成功！";
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("接收医保结算数据失败，请重新接收。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("接收医保结算数据失败，请重新接收。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
