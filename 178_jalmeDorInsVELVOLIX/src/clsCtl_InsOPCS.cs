/*
 * Connects an insurance form to a DBF helper. m_mthCreateDBFDate hands the form's patient, charge
 * and item data to the helper, which writes a DBF file, and puts that file name in the upload
 * label. m_mthReadDBFData derives a second file name from that label, reads it through the helper
 * and shows the first row's amounts on the form. Set_GUI_Apperance must run before either method,
 * because both use the viewer it stores.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.VELVOLIX
{
    public class clsCtl_InsOPCS : clsController_Base
    {
        public clsCtl_InsOPCS()
        {
            // One helper per controller, shared by both methods, so the data objects set during
            // creation stay on it afterwards.
            objPublic = new clsInsDGCSPublic();
        }
        private frmInsOPCS m_objViewer;   //指向视图界面
        clsInsDGCSPublic objPublic;
        string m_strDBFile = string.Empty;  //保存的DBF文件名
        #region 构造函数、界面设置、
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmInsOPCS.
            m_objViewer = (frmInsOPCS)frmMDI_Child_Base_in;
        }

        #endregion

        #region 读取DBF文件数据
        /// <summary>
        ///  读取DBF文件数据
        /// </summary>
        public void m_mthReadDBFData()
        {
            string filename1 = m_objViewer.lblUpfilename.Text.Trim();
            //大病
            if (filename1 == string.Empty)
            {
                MessageBox.Show("请先上传DBF医保数据文件。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string filename2 = filename1.Replace("A", "B");
            DataTable m_dbDT = new DataTable();
            // Only row 0 of the returned table is displayed; any further rows are ignored.
            if (objPublic.m_blnReadDBFData(filename2, out  m_dbDT))
            {
                m_objViewer.lblZlkh.Text = m_objViewer.m_strCardNO;
                m_objViewer.lblName.Text = m_objViewer.m_strPatName;
                m_objViewer.lblDbf.Text = filename2;
                m_objViewer.lblChargeNo.Text = m_dbDT.Rows[0]["SDYWH"].ToString();      //单次业务号
                m_objViewer.lblTotalMoney.Text = m_dbDT.Rows[0]["ZYZJE"].ToString();    //总医疗费
                m_objViewer.lblYBMoney.Text = m_dbDT.Rows[0]["SBZFJE"].ToString();      //社保支付金额
                m_objViewer.lblGovMoney.Text = m_dbDT.Rows[0]["GWYBZJE"].ToString();    //公务员补助金额
                m_objViewer.lblSbMoeny.Text = m_dbDT.Rows[0]["GRZFJE"].ToString();      //个人支付金额
                m_objViewer.lblTdmzye.Text = m_dbDT.Rows[0]["TDMZYE"].ToString();       //个人账户余额
            }
            else
            {
                // Blanking every result label keeps figures from an earlier successful read from
                // looking like this file's results.
                m_objViewer.lblDbf.Text = string.Empty;
                m_objViewer.lblChargeNo.Text = string.Empty;      //单次业务号
                m_objViewer.lblTotalMoney.Text = string.Empty;    //总医疗费
                m_objViewer.lblYBMoney.Text = string.Empty;      //社保支付金额
                m_objViewer.lblGovMoney.Text = string.Empty;    //公务员补助金额
                m_objViewer.lblSbMoeny.Text = string.Empty;      //个人支付金额
                m_objViewer.lblTdmzye.Text = string.Empty;       //个人账户余额
            }
        }


        /// <summary>
        /// 生成DBF医保文件
        /// </summary>
        public void m_mthCreateDBFDate()
        {
            objPublic.m_objInsPatientVO = m_objViewer.m_objInsPatientVO;
            objPublic.m_objInsOutChargeVO = m_objViewer.m_objInsOutChargeVO;
            objPublic.m_ChargeItemArr = m_objViewer.ChargeItemArr;

            // m_strDBFile is passed by ref so the helper can set the name, and the field keeps the
            // last name between calls.
            if (objPublic.m_blnCreateDBFData(ref m_strDBFile))
            {
                m_objViewer.lblUpfilename.Text = m_strDBFile;
            }
            else
            {
                // With the label cleared, a later m_mthReadDBFData stops at the upload-first
                // message.
                m_objViewer.lblUpfilename.Text = string.Empty;
            }
        }

    }
        #endregion

}
