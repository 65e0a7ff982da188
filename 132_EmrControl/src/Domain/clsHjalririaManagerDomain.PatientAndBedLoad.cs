using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace EmrControl.Domain
{
    /// <summary>
    /// 床位视图 (127 病人门户 AppWindow、104 床位视图 frmBedExplorer) 调用的: 按科室/病区取床位, 按登记号取病人
    /// </summary>
    public partial class clsHjalririaManagerDomain
    {
        /// <summary>
        /// 通过登记号查找住院病人(含住院记录)
        /// </summary>
        public long m_lngGetPatinetByRegisterID(string p_strRegisterID, out clsEmrInBedPatient_VO p_objPatient)
        {
            p_objPatient = null;
            long lngRes = 0;
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetPatinetByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, out p_objPatient);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 取科室(7)或病区(其它)的床位与在床病人, 返回病人状态计数
        /// </summary>
        /// <param name="p_objItem">科室或病区 (clsEmrDept_VO)</param>
        /// <param name="p_objBedArr">床位</param>
        /// <param name="p_intLevel">4: 病区; 7: 科室</param>
        /// <returns>计数; 没有床位时为null</returns>
        public clsBedStatusCount m_objLoadBedAndPatient(object p_objItem, out clsEmrBed_VO[] p_objBedArr, int p_intLevel)
        {
            p_objBedArr = null;
            clsEmrDept_VO objDept = p_objItem as clsEmrDept_VO;
            if (objDept == null)
                return null;
            try
            {
                DataTable dtbBeds = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                if (p_intLevel == 7)
                    objSvc.m_lngGetInBedInfoByDeptID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, objDept.m_strDEPTID_CHR, out dtbBeds);
                else
                    objSvc.m_lngGetInBedInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, objDept.m_strDEPTID_CHR, false, out dtbBeds);
                if (dtbBeds == null || dtbBeds.Rows.Count == 0)
                    return null;
                p_objBedArr = m_objGetNewEmrBed_VO(dtbBeds);
            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex);
                return null;
            }
            if (p_objBedArr == null || p_objBedArr.Length == 0)
                return null;

            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();
            objBedStatusCount.m_intTatolBedCount = p_objBedArr.Length;
            foreach (clsEmrBed_VO objBed in p_objBedArr)
            {
                if (objBed.m_objInbedPatient != null)
                {
                    if (objBed.m_objInbedPatient.m_strSEX_CHR == "女")
                        objBedStatusCount.m_intFemaleCount++;
                    else
                        objBedStatusCount.m_intMaleCount++;
                    this.m_strGetState(objBed.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);
                    this.m_strGetNurseClass(objBed.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);
                    if (objBed.m_objInbedPatient.m_intSTATE_INT == 3 && objBed.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }
    }
}
