/*
 * Queries the insurance interface for one day's records and shows them in the form's grid;
 * Set_GUI_Apperance must have bound the form before m_mthQueryInfo runs.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public class clsCtl_DownLoadYBCode : clsController_Base
    {
        #region IniController
        private clsDcl_YB m_objDomain;
        private frmDownLoadYBCode m_objViewer;

        /// <summary>
        /// 界面设置开始
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmDownLoadYBCode)frmMDI_Child_Base_in;

        }
        #endregion
        public clsCtl_DownLoadYBCode()
        {
            this.m_objDomain = new clsDcl_YB();
        }
        public void m_mthQueryInfo()
        {
            Waitting.WaittingForWork((o) =>
            {
                System.Data.DataTable dt;
                // The picker date is sent as yyyyMMdd; the grid is rebound only on a positive
                // result, so a failed query leaves the earlier rows in place.
                long lngRes = clsYBPublic.m_lngFun2020(
                     m_objViewer.dateTimePicker1.Value.ToString("yyyyMMdd"), out dt);
                if (lngRes > 0)
                {
                    m_objViewer.m_gridChargeInfo.DataSource = dt;
                }
            }, m_objViewer, "正在调用接口查询，请稍后...", null);

            

        }
    }
}
