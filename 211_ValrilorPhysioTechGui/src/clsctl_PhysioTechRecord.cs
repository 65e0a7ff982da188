using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Valrilor.PhysioTech.Gui
{
    /// <summary>
    /// 理疗记录查询 控制层
    /// </summary>
    public class clsctl_PhysioTechRecord : clsController_Base
    {
        private frmPhysioTechRecord m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPhysioTechRecord)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 按病人姓名、时间段查询理疗记录
        /// </summary>
        public void m_mthLoad()
        {
            DataTable dtResult = null;
            long lngRes = -1;
            try
            {
                Inf_PhysioTech_Query_Svc objSvc = clsServiceProxyFactory.Create<Inf_PhysioTech_Query_Svc>();
                lngRes = objSvc.m_lngGetRecordList(m_objViewer.txtPatientName.Text.Trim(),
                    m_objViewer.dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                    m_objViewer.dateTimePicker2.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_PhysioTech_Query_Svc.m_lngGetRecordList操作异常，" + objEx.Message);
            }
            if (lngRes < 0 || dtResult == null)
            {
                dtResult = new DataTable();
            }
            m_objViewer.dgvData.AutoGenerateColumns = false;
            m_objViewer.dgvData.DataSource = dtResult;
        }

        /// <summary>
        /// 显示理疗记录明细
        /// </summary>
        public void m_mthShowfrmDetail(string p_strRecordId)
        {
            DataTable dtDetail = null;
            long lngRes = -1;
            try
            {
                Inf_PhysioTech_Query_Svc objSvc = clsServiceProxyFactory.Create<Inf_PhysioTech_Query_Svc>();
                lngRes = objSvc.m_lngGetDetailByRecordId(p_strRecordId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDetail);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_PhysioTech_Query_Svc.m_lngGetDetailByRecordId操作异常，" + objEx.Message);
            }
            if (lngRes < 0 || dtDetail == null)
            {
                return;
            }
            frmPhysioRecordDetail frmDetail = new frmPhysioRecordDetail(dtDetail);
            frmDetail.ShowDialog();
        }
    }
}
