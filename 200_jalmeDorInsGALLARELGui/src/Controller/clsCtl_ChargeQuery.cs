/*
 * Backs the fee-list form. m_mthInit copies the visit registration number and patient name from
 * the form and fills the two choice lists. m_mthQueryChargeInfo sends a BIZH120113_vo built from
 * those choices to the insurance interface inside a wait dialog, then binds the returned table to
 * the fee grid or shows the error. Set_GUI_Apperance must be called before either method so that
 * m_objViewer is set.
 */
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
namespace jalmeDor.Ins.GALLAREL.Gui.Controller
{
    class clsCtl_ChargeQuery : clsController_Base
    {
        clsDcl_InsMain objDomain = null;

        clsYBInterface ybInterface = null;

        /// <summary>
        /// 登记主键
        /// </summary> 
        public string RegisterID = string.Empty;
        #region 成员变量
        private frmChargeQuery m_objViewer = null;
        #endregion
        public clsCtl_ChargeQuery()
        {
            objDomain = new clsDcl_InsMain();
            ybInterface = new clsYBInterface();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the form passed in to be a frmChargeQuery.
            m_objViewer = (frmChargeQuery)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            // The text boxes only display these values; the query reads strJYDJH and strIDCard
            // from the form's fields, not from the text boxes.
            m_objViewer.textJYDJH.Text = m_objViewer.strJYDJH;
            m_objViewer.textName.Text = m_objViewer.strPatientName;
            m_objViewer.cmb_Query.Items.Add("医院端费用清单");
            m_objViewer.cmb_Query.Items.Add("医保中心费用清单");
            m_objViewer.cmb_Query.SelectedIndex = 0;

            // Item order matters: m_mthQueryChargeInfo sends index + 1 as Secfalg, so 在院或出院未结算的数据
            // is "1" and 已结算的数据 is "2". The default selection of 1 therefore sends "2".
            m_objViewer.cmb_Data.Items.Add("在院或出院未结算的数据");
            m_objViewer.cmb_Data.Items.Add("已结算的数据");
            m_objViewer.cmb_Data.SelectedIndex = 1;
        }
        /// <summary>
        /// 查询费用清单
        /// </summary>
        public void m_mthQueryChargeInfo()
        {
            BIZH120113_vo bizh120113 = new BIZH120113_vo();
            bizh120113.akb020 = ybInterface.GetOrganCode();
            bizh120113.aaz218 = m_objViewer.strJYDJH;
            // Index 0 asks the hjalriria side ("hosp") and any other index asks the centre
            // ("center"). The item order in m_mthInit must stay in step with this.
            if (m_objViewer.cmb_Query.SelectedIndex == 0) bizh120113.Operate = "hosp";
            else bizh120113.Operate = "center";
            bizh120113.Secfalg = (m_objViewer.cmb_Data.SelectedIndex + 1).ToString();
            bizh120113.aac002 = m_objViewer.strIDCard;
            // Both the grid binding and the warning go through o.Context.Send, not directly from
            // the wait callback.
            WaittingUI.WaittingForWork(o =>
            {
                OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(bizh120113, "FeeDetailTable");
                if (result.IsSuccess)
                {
                    System.Data.DataTable dtInfo = result.Content;
                    o.Context.Send(t => { m_objViewer.m_gridChargeInfo.DataSource = dtInfo; }, null);
                }
                else
                {
                    o.Context.Send(t => { UtilTools.ShowWarn(result.ErrorMessage); }, null);
                }
            }, null, "正在调用API接口查询累计查询接口，请稍等");

        }

        /// <summary>
        /// 打印费用清单
        /// </summary>
        public void m_thPrintChargeInfo()
        {

        }
    }
}
