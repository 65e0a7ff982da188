using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Bed.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 床位安排(frmBedAdmin)的中间件调用: 病区待床病人(Inf_clsBedManageSvc), 登记(Inf_clsHISBeInHjalririaNoTransation_Svc),
    /// 安排床位与转床(238 Inf_clsBIHTransferSvc), 预出院(238 Inf_clsBihLeaHosSvc)
    /// </summary>
    public class clsDcl_BedAdmin : clsDomainController_Base
    {
        private static string HjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        /// <summary>
        /// 病区待床的病人: registerid_chr, inpatientid_chr, deptid_chr, lastname_vchr, sex_chr, deptname_vchr, inpatient_dat
        /// </summary>
        public long m_lngGetUnArrangeBedPatient(string p_strAreaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsBedManageSvc>().m_lngGetUnArrangeBedPatientByAreaID(objPrincipal, p_strAreaID, out p_dtbResult, HjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsBedManageSvc.m_lngGetUnArrangeBedPatientByAreaID操作异常，" + objEx.Message);
                return -1;
            }
        }

        /// <summary>
        /// 入院登记(病人的科室)
        /// </summary>
        public long m_lngGetRegister(string p_strRegisterID, out clsT_Opr_Bih_Register_VO p_objRegister)
        {
            p_objRegister = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>().m_lngGetRegisterInfoByID(objPrincipal, p_strRegisterID, out p_objRegister, HjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsHISBeInHjalririaNoTransation_Svc.m_lngGetRegisterInfoByID操作异常，" + objEx.Message);
                return -1;
            }
        }

        /// <summary>
        /// 给待床的病人安排空床: 床位占用, 登记在床
        /// </summary>
        public long m_lngArrangeBed(clsT_Opr_Bih_Transfer_VO p_objTransfer)
        {
            try
            {
                return clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc>().m_lngArrangeBed(objPrincipal, p_objTransfer, HjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsBIHTransferSvc.m_lngArrangeBed操作异常，" + objEx.Message);
                return -1;
            }
        }

        /// <summary>
        /// 转床: 原床空出, 病人到另一空床
        /// </summary>
        public long m_lngTurnBed(clsT_Opr_Bih_Transfer_VO p_objTransfer)
        {
            try
            {
                return clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBIHTransferSvc>().m_lngTurnBed(objPrincipal, p_objTransfer, HjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsBIHTransferSvc.m_lngTurnBed操作异常，" + objEx.Message);
                return -1;
            }
        }

        /// <summary>
        /// 预出院: 有效的预出院记录, 登记预出院
        /// </summary>
        public long m_lngPreLeave(clsT_Opr_Bih_Leave_VO p_objLeave)
        {
            try
            {
                return clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBihLeaHosSvc>().PreLeaveHjalriria(objPrincipal, p_objLeave, 0, HjalririaID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsBihLeaHosSvc.PreLeaveHjalriria操作异常，" + objEx.Message);
                return -1;
            }
        }
    }
}
