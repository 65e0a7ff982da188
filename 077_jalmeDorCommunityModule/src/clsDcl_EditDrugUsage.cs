/*
 * Domain calls for the visit-record drug-usage editor and its combo-box sources. Each method
 * creates a new service proxy from clsServiceProxyFactory, forwards its arguments with
 * objPrincipal from the base class, and returns the service's long result. Results come back
 * through out or ref parameters. Drug records go through the mental-illness complement service.
 * Medicine, usage and frequency tables come from the public record service.
 */
using System.Data;
using jalmeDor;
using CommunityModule_MentalIllnessSVCIWcf;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_EditDrugUsage : clsDomainController_Base
    {
        //添加编辑用药
        internal long m_lngAddEditDrugUsage(clsMentalIllVisitRecord_Drug_VO p_objAddRecord,
            out long p_intSeqid)
        {
            long lngRes = 0;
            // The service call fills the out id; it stays 0 here only until that call returns.
            p_intSeqid = 0;
            Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
          lngRes=  m_inf_objData.m_lngAddEditDrugUsage(objPrincipal, p_objAddRecord,
              out p_intSeqid);
            return lngRes;
        }

        //修改编辑用药
        internal long m_lngModifyEditDrugUsage(clsMentalIllVisitRecord_Drug_VO p_objAddRecord)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
            // The drug record is updated in place. Its identity comes from the VO itself, since no
            // separate id is passed.
            lngRes = m_inf_objData.m_lngUpdateEditDrug(objPrincipal, p_objAddRecord);
            return lngRes;
        }

        //获取编辑用药
        internal long m_lngGetEditDrugUsage(string p_strInhabitantCode, string p_strDrugSeqID, 
            ref CommunitySystemVO.clsMentalIllVisitRecord_Drug_VO[] p_objGetRecordArr)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplementServ objRecord = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
            // The caller's array is handed on by ref; the service replaces it with its result.
            lngRes = objRecord.m_lngGetVisitRecordEidtDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID,
                ref p_objGetRecordArr);
            return lngRes;
        }

        //删除记录
        internal long m_lngDelEidtUsage(long p_lngSeqID)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplementServ objRecord = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
            lngRes = objRecord.m_lngDelEidtUsage(objPrincipal, p_lngSeqID);
            return lngRes;
        }

        //获取药品下拉框
        internal long m_lngGetMedicine(
            int intIsCheaseMedicine,
            int intIsChlorpromazine,
            string p_strChecked
            , out DataTable p_dtResult)
        {
            long lngRes;
            Inf_clsPublicRecordServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The two int flags and the string filter are passed through unchanged; this method
            // does not interpret them.
            lngRes = objPublicRecord.m_lngGetMedicineInfo(objPrincipal, intIsCheaseMedicine, intIsChlorpromazine,
                p_strChecked, out p_dtResult);
            return lngRes;
        }
        //获取用法下拉框
        internal long m_lngGetUsage(out DataTable p_dtResult)
        {
            long lngRes;
            Inf_clsPublicRecordServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Usage entries are scoped to the current hjalriria id, while the frequency call below
            // sends no hjalriria id.
            lngRes = objPublicRecord.m_lngGetUsage(objPrincipal, out p_dtResult,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        //获取频率下拉框
        internal long m_lngGetFrequency(out DataTable p_dtResult)
        {
            long lngRes;
            Inf_clsPublicRecordServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The frequency table comes back through p_dtResult; the long result is returned as
            // the service gives it.
            lngRes = objPublicRecord.m_lngGetFrequency(objPrincipal, out p_dtResult);
            return lngRes;
        }
    }
}
