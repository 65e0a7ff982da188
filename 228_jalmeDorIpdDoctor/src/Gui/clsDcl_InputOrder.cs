using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入：与服务端交互的业务类（医嘱录入界面、停嘱、提示窗口共用）。
    /// 每个方法建一个服务代理，以当前登录身份和本院ID调用同名(去掉 Dcl)的服务方法，原样返回其结果。
    /// </summary>
    public class clsDcl_InputOrder : clsDcl_GetSvcObject
    {
        /// <summary>Inf_clsOrderExec_Supported_Svc.GetTheHisControl</summary>
        public long GetTheHisControl(List<string> m_glstControl, out DataTable dtbResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.GetTheHisControl(objPrincipal, m_glstControl, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderInterface.LoadThePARMVALUE</summary>
        public long LoadThePARMVALUE(System.Collections.ArrayList PARMCODE_CHR, out DataTable m_dtPARMVALUE_VCHR)
        {
            Inf_clsBIHOrderInterface objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
            return objSvc.LoadThePARMVALUE(objPrincipal, PARMCODE_CHR, out m_dtPARMVALUE_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderInterface.LoadThePARMVALUE</summary>
        public long LoadThePARMVALUE(string PARMCODE_CHR, out string m_strPARMVALUE_VCHR)
        {
            Inf_clsBIHOrderInterface objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
            return objSvc.LoadThePARMVALUE(objPrincipal, PARMCODE_CHR, out m_strPARMVALUE_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_blnIsKouFuYaoByUseId</summary>
        public bool m_blnDclIsKouFuYaoByUseId(string p_strUsageId)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_blnIsKouFuYaoByUseId(objPrincipal, p_strUsageId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_blnIsLeaveBed</summary>
        public bool m_blnDclIsLeaveBed(string p_strRegisterID)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_blnIsLeaveBed(objPrincipal, p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_blnJudgeExistGradeNurse</summary>
        public bool m_blnDclJudgeExistGradeNurse(string p_strRegisterId, string strGradeNurseOrderDicId, string p_strCurrOrderId)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_blnJudgeExistGradeNurse(objPrincipal, p_strRegisterId, strGradeNurseOrderDicId, p_strCurrOrderId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddGetAccessPower</summary>
        public long m_lngAddGetAccessPower(string m_strEmpID, out bool m_blAcess)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddGetAccessPower(objPrincipal, m_strEmpID, out m_blAcess, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddSingleDiseases</summary>
        public long m_lngAddSingleDiseases(string strRegisterID, bool blnType)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddSingleDiseases(strRegisterID, blnType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngCheckChargeByOrderID</summary>
        public long m_lngCheckChargeByOrderID(string[] p_strOrderIDArr, string p_strRegisterID, out decimal p_dcmResult, int intFlag)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngCheckChargeByOrderID(objPrincipal, p_strOrderIDArr, p_strRegisterID, out p_dcmResult, intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewCheckByOrderID</summary>
        public long m_lngDclAddNewCheckByOrderID(clsBIHOrder p_objBIHOrder, out DataTable p_dtResultArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewCheckByOrderID(objPrincipal, p_objBIHOrder, out p_dtResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrder</summary>
        public long m_lngDclAddNewOrder(out string p_strRecordID, clsBIHOrder p_objRecord, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrder(objPrincipal, out p_strRecordID, p_objRecord, reqVO, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrder</summary>
        public long m_lngDclAddNewOrder(out string p_strRecordID, clsBIHOrder p_objRecord, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrder(objPrincipal, out p_strRecordID, p_objRecord, p_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrder</summary>
        public long m_lngDclAddNewOrder(out string[] p_strRecordIDArr, clsBIHOrder[] p_objRecordArr, bool p_blnIsSameNO, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrder(objPrincipal, out p_strRecordIDArr, p_objRecordArr, p_blnIsSameNO, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrder</summary>
        public long m_lngDclAddNewOrder(out string[] p_strRecordIDArr, clsBIHOrder[] p_objRecordArr, bool p_blnIsSameNO, clsBIHCheckRequisitionVO reqVO)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrder(objPrincipal, out p_strRecordIDArr, p_objRecordArr, p_blnIsSameNO, reqVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrder</summary>
        public long m_lngDclAddNewOrder(out string[] p_strRecordIDArr, clsBIHOrder[] p_objRecordArr, bool p_blnIsSameNO, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrder(objPrincipal, out p_strRecordIDArr, p_objRecordArr, p_blnIsSameNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrder</summary>
        public long m_lngDclAddNewOrder(out string p_strRecordID, clsBIHOrder p_objRecord, int p_intRecipeNo, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrder(objPrincipal, out p_strRecordID, p_objRecord, p_intRecipeNo, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrderAndChanged</summary>
        public long m_lngDclAddNewOrderAndChanged(clsBIHOrder p_objRecord, clsBIHOrder[] arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, out string p_strRecordID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrderAndChanged(objPrincipal, p_objRecord, arrOrder, p_enmHjalriria, objPatient, out p_strRecordID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrderByGroup</summary>
        public long m_lngDclAddNewOrderByGroup(out string[] p_strRecordIDArr, ArrayList p_RecordArr, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrderByGroup(objPrincipal, out p_strRecordIDArr, p_RecordArr, reqVO, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddNewOrderByGroup</summary>
        public long m_lngDclAddNewOrderByGroup(out string[] p_strRecordIDArr, ArrayList p_RecordArr, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddNewOrderByGroup(objPrincipal, out p_strRecordIDArr, p_RecordArr, p_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngAddSpecialMedRegister</summary>
        public long m_lngDclAddSpecialMedRegister(clsSpecialMedRegister_VO p_SMRvo, out long p_lngSeriesID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngAddSpecialMedRegister(objPrincipal, p_SMRvo, out p_lngSeriesID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngBihOrderDrawBack</summary>
        public long m_lngDclBihOrderDrawBack(string strOrderIDs)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngBihOrderDrawBack(objPrincipal, strOrderIDs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngBlankOutOrder</summary>
        public long m_lngDclBlankOutOrder(string[] p_strBlankOutOrderIDArr, string DELETERID_CHR, string DELETERNAME_VCHR, List<string> m_glsMedOrderID, List<string> p_glstLisInter, List<string> p_glstPacsInter, enmHjalriria p_enmHjalriria)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngBlankOutOrder(objPrincipal, p_strBlankOutOrderIDArr, DELETERID_CHR, DELETERNAME_VCHR, m_glsMedOrderID, p_glstLisInter, p_glstPacsInter, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngBlankOutOrder</summary>
        public long m_lngDclBlankOutOrder(string p_strBlankOutOrderID, bool p_blnInfectSon, string DELETERID_CHR, string DELETERNAME_VCHR, enmHjalriria p_enmHjalriria)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngBlankOutOrder(objPrincipal, p_strBlankOutOrderID, p_blnInfectSon, DELETERID_CHR, DELETERNAME_VCHR, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngCheckPatientStatus</summary>
        public long m_lngDclCheckPatientStatus(string p_strRegisterID, out int p_intStatus)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngCheckPatientStatus(objPrincipal, p_strRegisterID, out p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngCheckPatientStatus</summary>
        public long m_lngDclCheckPatientStatus(List<string> p_glsRegisterID, out Dictionary<string,string> p_glstResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngCheckPatientStatus(objPrincipal, p_glsRegisterID, out p_glstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngCreateOrder</summary>
        public long m_lngDclCreateOrder(clsBIHOrder objOrder)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngCreateOrder(objPrincipal, objOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngCurrentOrderDoctorSign</summary>
        public long m_lngDclCurrentOrderDoctorSign(string strOrderID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngCurrentOrderDoctorSign(objPrincipal, strOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string[] p_strDeleteOrderIDArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string[] p_strDeleteOrderIDArr, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderIDArr, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string p_strDeleteOrderID, bool p_blnInfectSon)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderID, p_blnInfectSon, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string[] p_strDeleteOrderIDArr, string[] p_strDeleteContinueIDArr, string p_strEmpID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderIDArr, p_strDeleteContinueIDArr, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngDeleteOrder</summary>
        public long m_lngDclDeleteOrder(string p_strDeleteOrderID, bool p_blnInfectSon, string p_strHjalririaID)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngDeleteOrder(objPrincipal, p_strDeleteOrderID, p_blnInfectSon, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngDeleteSpecialMed</summary>
        public long m_lngDclDeleteSpecialMed(string[] m_strOrderID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngDeleteSpecialMed(objPrincipal, m_strOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngFindGroup</summary>
        public long m_lngDclFindGroup(string p_strFindString, string strEmpID, string strDeptID, int m_intClass, bool blnIsGroup, out clsBIHOrderGroup[] arrGroup)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngFindGroup(objPrincipal, p_strFindString, strEmpID, strDeptID, m_intClass, blnIsGroup, out arrGroup, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetArrOrderByOrderID</summary>
        public long m_lngDclGetArrOrderByOrderID(ArrayList m_arrORDERID_CHR, out clsBIHOrder[] arrOrder)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetArrOrderByOrderID(objPrincipal, m_arrORDERID_CHR, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetAttachOrder</summary>
        public long m_lngDclGetAttachOrder(string strOrderID, out string[] arrAttachID)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetAttachOrder(objPrincipal, strOrderID, out arrAttachID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngGetBasicInfo</summary>
        public long m_lngDclGetBasicInfo(string Registerid, out DataTable dtRecord)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngGetBasicInfo(objPrincipal, Registerid, out dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetClinicalOrder</summary>
        public long m_lngDclGetClinicalOrder(string strRegisterID, string strEmpID, out DataTable p_dtLc, out string p_strClinicalType)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetClinicalOrder(objPrincipal, strRegisterID, strEmpID, out p_dtLc, out p_strClinicalType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetCpNowNodePatient</summary>
        public long m_lngDclGetCpNowNodePatient(string p_strRegisterId, string p_strCpId, out int p_intNowNode, out string p_strNodeDec)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetCpNowNodePatient(objPrincipal, p_strRegisterId, p_strCpId, out p_intNowNode, out p_strNodeDec, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngGetGroupItems</summary>
        public long m_lngDclGetGroupItems(string strGroupID, out clsBIHOrder[] arrOrder)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngGetGroupItems(objPrincipal, strGroupID, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetIVDdefUsage</summary>
        public long m_lngDclGetIVDdefUsage(string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetIVDdefUsage(objPrincipal, strLong, strTemp, out m_glsLongUsage, out m_glsTempUsage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetInfectAliasInfo</summary>
        public long m_lngDclGetInfectAliasInfo(out DataTable dt)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetInfectAliasInfo(objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStation</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStation(string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStation(objPrincipal, m_strMedStordID, m_strItemID, m_dclGetMed, out blnFlag, out m_strExecDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStation</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStation(string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, out clsMedChange_VO p_objMedChangeVO)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStation(objPrincipal, m_strMedStordID, m_strItemID, m_dclGetMed, out blnFlag, out m_strExecDeptID, out p_objMedChangeVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStationWithArr</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStationWithArr(Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStationWithArr(objPrincipal, m_gDicStoreMedList, out m_gDicStoreMedResult);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStationWithArr</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStationWithArr(Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStationWithArr(objPrincipal, m_gDicStoreMedList, out m_gDicStoreMedResult);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStationWithArr</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStationWithArr(Dictionary<string, List<string>> m_gDicStoreMedList, out DataTable m_dtStoreMedResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStationWithArr(objPrincipal, m_gDicStoreMedList, out m_dtStoreMedResult);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(objPrincipal, m_gDicStoreMedList, out m_gDicStoreMedResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce</summary>
        public long m_lngDclGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(objPrincipal, m_gDicStoreMedList, out m_gDicStoreMedResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetMedicineStocks</summary>
        public long m_lngDclGetMedicineStocks(string[] p_strOrderIDsArr, out DataTable p_dtbMedicineStocks)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetMedicineStocks(objPrincipal, p_strOrderIDsArr, out p_dtbMedicineStocks, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetMedicinestdid</summary>
        public long m_lngDclGetMedicinestdid(string p_strMedicineId, out string p_strMedicinestdid)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetMedicinestdid(objPrincipal, p_strMedicineId, out p_strMedicinestdid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderByPatient</summary>
        public long m_lngDclGetOrderByPatient(string strRegisterID, string strPatientID, int[] arrStatus, bool blnOnlyToday, int intExecuteType, bool p_blnNeedFeel, out clsBIHOrder[] arrOrder)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderByPatient(objPrincipal, strRegisterID, strPatientID, arrStatus, blnOnlyToday, intExecuteType, p_blnNeedFeel, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderByPatientAndState2</summary>
        public long m_lngDclGetOrderByPatientAndState2(string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderByPatientAndState2(objPrincipal, strRegisterID, m_strEmpID, blnOnlyToday, intFilterType, intVeiwerType, out intCount, out MaxRecipeno, out intBackCount, out m_intOutHisCout, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderByPatientAndState2</summary>
        public long m_lngDclGetOrderByPatientAndState2(string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int p_intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, bool p_blnChangeCreator, out int m_intNoDrugCount)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderByPatientAndState2(objPrincipal, strRegisterID, m_strEmpID, blnOnlyToday, intFilterType, p_intVeiwerType, out intCount, out MaxRecipeno, out intBackCount, out m_intOutHisCout, out arrOrder, p_blnChangeCreator, out m_intNoDrugCount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetOrderCate</summary>
        public long m_lngDclGetOrderCate(out clsBIHOrderCate[] arrCate)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderCate(objPrincipal, out arrCate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsCommonQuery.m_lngGetOrderCate</summary>
        public long m_lngDclGetOrderCate(out System.Data.DataTable dt)
        {
            Inf_clsCommonQuery objSvc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
            return objSvc.m_lngGetOrderCate(objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetOrderCateIDByOrderdiciID</summary>
        public long m_lngDclGetOrderCateIDByOrderdiciID(string p_strOrderID, out string p_strOrderCateID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderCateIDByOrderdiciID(objPrincipal, p_strOrderID, out p_strOrderCateID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderCharge</summary>
        public long m_lngDclGetOrderCharge(System.Collections.ArrayList p_strOrderID, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsBlankOrderMed_VO> p_glsMedVOArr)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderCharge(objPrincipal, p_strOrderID, out p_glsMedVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetOrderDec</summary>
        public long m_lngDclGetOrderDec(string p_strOrderID, out string strOrderDec)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderDec(objPrincipal, p_strOrderID, out strOrderDec, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetOrderDicByID</summary>
        public long m_lngDclGetOrderDicByID(string m_strOrderdicid_chr, out clsBIHOrderDic[] arrDic)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderDicByID(objPrincipal, m_strOrderdicid_chr, out arrDic, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderExecDeptID</summary>
        public long m_lngDclGetOrderExecDeptID(string p_strOrderDicID, out string p_strExecDeptID)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderExecDeptID(objPrincipal, p_strOrderDicID, out p_strExecDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetOrderStopSign</summary>
        public long m_lngDclGetOrderStopSign(string[] m_arrOrders, out System.Data.DataTable m_dtOrderSign)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetOrderStopSign(objPrincipal, m_arrOrders, out m_dtOrderSign, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetOutOrder</summary>
        public long m_lngDclGetOutOrder(ArrayList arrOutOrder, out clsBIHOrder[] p_objVOArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOutOrder(objPrincipal, arrOutOrder, out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetPatientAllergicInfo</summary>
        public long m_lngDclGetPatientAllergicInfo(string p_strInPatientID, out string p_strPatientAllergic)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetPatientAllergicInfo(objPrincipal, p_strInPatientID, out p_strPatientAllergic, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetPatientInfectionInfo</summary>
        public long m_lngDclGetPatientInfectionInfo(string p_strRegisterID, out string p_strPatientInfection)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetPatientInfectionInfo(objPrincipal, p_strRegisterID, out p_strPatientInfection, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetPrepTypeP</summary>
        public long m_lngDclGetPrepTypeP(string m_strOrderdicid_chr, out bool m_blIsType)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetPrepTypeP(objPrincipal, m_strOrderdicid_chr, out m_blIsType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetPrepTypeP</summary>
        public long m_lngDclGetPrepTypeP(string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetPrepTypeP(objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetQualityControlData</summary>
        public long m_lngDclGetQualityControlData(string p_strRegisterID, out DataTable dtResult)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetQualityControlData(objPrincipal, p_strRegisterID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetRecipenNo</summary>
        public long m_lngDclGetRecipenNo(string strOrderID, out int RecipenNo, out int RecipenNo2)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetRecipenNo(objPrincipal, strOrderID, out RecipenNo, out RecipenNo2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetShiying</summary>
        public long m_lngDclGetShiying(string strOrderID, string strItemID, out string strShiying)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetShiying(objPrincipal, strOrderID, strItemID, out strShiying, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetSkinPreparation</summary>
        public long m_lngDclGetSkinPreparation(string p_strFindCode, out DataTable dtSinPrep)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetSkinPreparation(objPrincipal, p_strFindCode, out dtSinPrep, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetSpecialMed</summary>
        public long m_lngDclGetSpecialMed(string p_strOrderdicid, out bool p_blnSpcecialMed)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetSpecialMed(objPrincipal, p_strOrderdicid, out p_blnSpcecialMed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetStopPOInfo</summary>
        public long m_lngDclGetStopPOInfo(string[] p_strOrderIDArr, System.Collections.Generic.Dictionary<string, System.TimeSpan> p_gdicDeptTS, System.DateTime p_dtmFinishTime, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetStopPOInfo(objPrincipal, p_strOrderIDArr, p_gdicDeptTS, p_dtmFinishTime, out p_glsNotPutMed, out p_DicRef);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetStopPOInfo</summary>
        public long m_lngDclGetStopPOInfo(string p_strRegisterID, System.Collections.Generic.Dictionary<string, System.TimeSpan> p_gdicDeptTS, System.DateTime p_dtmFinishTime, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetStopPOInfo(objPrincipal, p_strRegisterID, p_gdicDeptTS, p_dtmFinishTime, out p_glsNotPutMed, out p_DicRef);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetUseMedGrade</summary>
        public long m_lngDclGetUseMedGrade(string p_strRankName, string p_strItemId, out bool p_blnRet, out string p_strGradeName, out string p_strDoctRank)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetUseMedGrade(objPrincipal, p_strRankName, p_strItemId, out p_blnRet, out p_strGradeName, out p_strDoctRank, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngGetmedproperty</summary>
        public long m_lngDclGetmedproperty(string chrgitemid, out DataTable dtRecord)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngGetmedproperty(objPrincipal, chrgitemid, out dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngInsertChangeAreaOrder</summary>
        public long m_lngDclInsertChangeAreaOrder(string m_strRegisterID, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngInsertChangeAreaOrder(objPrincipal, m_strRegisterID, order, p_strHandlersID, p_strHandlers, p_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngInsertOPERATIONOrder</summary>
        public long m_lngDclInsertOPERATIONOrder(clsBIHOrder order, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngInsertOPERATIONOrder(objPrincipal, order, p_strHandlersID, p_strHandlers, p_DicDef, p_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngIsCheckStatusTwice</summary>
        public long m_lngDclIsCheckStatusTwice(string p_strRegisterId, out bool p_blnIsCheckStatusTwice)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngIsCheckStatusTwice(objPrincipal, p_strRegisterId, out p_blnIsCheckStatusTwice, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngMoneyCountNewOrder</summary>
        public long m_lngDclMoneyCountNewOrder(string p_strRegisterID, out decimal m_decMoneySum)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngMoneyCountNewOrder(objPrincipal, p_strRegisterID, out m_decMoneySum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngOutHjalriria</summary>
        public long m_lngDclOutHjalriria(string p_strRegisterID, int intflag, out bool p_blnOutHjalriria)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngOutHjalriria(objPrincipal, p_strRegisterID, intflag, out p_blnOutHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngModifyOrderSQD: 修改医嘱并发送检验申请单; p_blnSend 为申请单是否发出</summary>
        public long m_lngModifyOrderSendSQD(clsBIHOrder objOrder, clsBIHOrder[] arrOrder, clsBIHPatientInfo objPatient, ref ArrayList SendCheckArr, out ArrayList m_arrLisOrders, out bool p_blnSend, out string strErrorMsg)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngModifyOrderSQD(objPrincipal, objOrder, arrOrder, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_ObjGlobalLoginInfo, ref SendCheckArr, out m_arrLisOrders, out p_blnSend, out strErrorMsg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetGroupMedicineStocks: 组套中药品的库存</summary>
        public long m_lngGetMedicineStocks(string p_strGroupID, string[] p_strOrderDicIdArr, out DataTable p_dtbMedicineStocks)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetGroupMedicineStocks(objPrincipal, p_strGroupID, p_strOrderDicIdArr, out p_dtbMedicineStocks, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngFindGroup_apply: 按医嘱类别查申请单用的组套</summary>
        public long m_lngFindGroup_apply(string p_strFindString, string p_strOrderCateId, string strDeptID, int m_intClass, out clsBIHOrderGroup[] arrGroup)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngFindGroup_apply(objPrincipal, p_strFindString, p_strOrderCateId, strDeptID, m_intClass, out arrGroup, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngPostOrder</summary>
        public long m_lngDclPostOrder(clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngPostOrder(objPrincipal, arrOrder, strDoctorID, strDoctorName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngRecoverStopedOrder</summary>
        public long m_lngDclRecoverStopedOrder(string[] p_strOrderIDArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngRecoverStopedOrder(objPrincipal, p_strOrderIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngReformingOrder</summary>
        public long m_lngDclReformingOrder(clsBIHOrder order, string p_strRegisterID, Dictionary<string, string> p_gdicOrderIDs, string p_strEmpID, string p_strEmpName, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngReformingOrder(objPrincipal, order, p_strRegisterID, p_gdicOrderIDs, p_strEmpID, p_strEmpName, p_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopAllOrderByRegID</summary>
        public long m_lngDclStopAllOrderByRegID(string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopAllOrderByRegID(objPrincipal, p_strRegisterID, p_strHandlersID, p_strHandlers, p_DicDef, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopAllOrderByRegID</summary>
        public long m_lngDclStopAllOrderByRegID(string p_strRegisterID, Dictionary<string, DateTime> m_gdicOrderDefTime, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopAllOrderByRegID(objPrincipal, p_strRegisterID, m_gdicOrderDefTime, p_strHandlersID, p_strHandlers, p_DicDef, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopAllOrderByRegID</summary>
        public long m_lngDclStopAllOrderByRegID(string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopAllOrderByRegID(objPrincipal, p_strRegisterID, p_strHandlersID, p_strHandlers, p_DicDef, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopOrder</summary>
        public long m_lngDclStopOrder(clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, DateTime m_dtStopTime)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopOrder(objPrincipal, arrOrder, strDoctorID, strDoctorName, m_dtStopTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopOrder</summary>
        public long m_lngDclStopOrder(string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopOrder(objPrincipal, p_strStopOrderIDArr, strDoctorID, strDoctorName, p_DicDef, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopOrder</summary>
        public long m_lngDclStopOrder(clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, DateTime m_dtStopTime, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopOrder(objPrincipal, arrOrder, strDoctorID, strDoctorName, m_dtStopTime, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngStopOrder</summary>
        public long m_lngDclStopOrder(string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngStopOrder(objPrincipal, p_strStopOrderIDArr, strDoctorID, strDoctorName, p_DicDef, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngStopOrder</summary>
        public long m_lngDclStopOrder(clsBIHOrder p_objOrder, string strDoctorID, string strDoctorName, bool p_blnInfectSon, DateTime m_dtStopTime)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngStopOrder(objPrincipal, p_objOrder, strDoctorID, strDoctorName, p_blnInfectSon, m_dtStopTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateExeDeptID</summary>
        public long m_lngDclUpdateExeDeptID(string p_strSeq, string p_strExeDeptID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateExeDeptID(objPrincipal, p_strSeq, p_strExeDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngUpdateNoDrug</summary>
        public long m_lngDclUpdateNoDrug(string[] p_strOrderIdArr)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngUpdateNoDrug(objPrincipal, p_strOrderIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateOrderDec</summary>
        public long m_lngDclUpdateOrderDec(string[] p_strDeleteOrderIDArr, string strOrderDec)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateOrderDec(objPrincipal, p_strDeleteOrderIDArr, strOrderDec, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHORDERCHARGEDService.m_lngUpdateOrderEndDate</summary>
        public long m_lngDclUpdateOrderEndDate(clsBIHOrder[] m_arrOrder)
        {
            Inf_clsBIHORDERCHARGEDService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
            return objSvc.m_lngUpdateOrderEndDate(objPrincipal, m_arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateOrderEndDate</summary>
        public long m_lngDclUpdateOrderEndDate(string[] p_arrOrderID, DateTime p_dtmFinishTime)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateOrderEndDate(objPrincipal, p_arrOrderID, p_dtmFinishTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHORDERCHARGEDService.m_lngUpdateOrderEndDate</summary>
        public long m_lngDclUpdateOrderEndDate(clsBIHOrder[] m_arrOrder, string p_strHjalririaID)
        {
            Inf_clsBIHORDERCHARGEDService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
            return objSvc.m_lngUpdateOrderEndDate(objPrincipal, m_arrOrder, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateOrders</summary>
        public long m_lngDclUpdateOrders(string p_McpID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateOrders(objPrincipal, p_McpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngUpdateQualityControlInfo</summary>
        public long m_lngDclUpdateQualityControlInfo(string p_RegisterID, int singledisease_int, int clinicalpathway_int, int networkreport)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngUpdateQualityControlInfo(objPrincipal, p_RegisterID, singledisease_int, clinicalpathway_int, networkreport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateSpecialOrder</summary>
        public long m_lngDclUpdateSpecialOrder(long p_lngSeriesID, string p_lngOrderID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateSpecialOrder(objPrincipal, p_lngSeriesID, p_lngOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetAidOrderCateByID</summary>
        public long m_lngGetAidOrderCateByID(string p_strID, out clsT_aid_bih_ordercate_VO p_objResult)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetAidOrderCateByID(objPrincipal, p_strID, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetBIHChargeFromDEPT</summary>
        public long m_lngGetBIHChargeFromDEPT(string m_strOrderid_chr, out DataTable m_dtChargeList)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetBIHChargeFromDEPT(objPrincipal, m_strOrderid_chr, out m_dtChargeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetChargeItemYBLimit</summary>
        public long m_lngGetChargeItemYBLimit(List<string> p_lstChargeItemID, out DataTable p_dtResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetChargeItemYBLimit(objPrincipal, p_lstChargeItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetChargeItemYBLimitByOrderdicID</summary>
        public long m_lngGetChargeItemYBLimitByOrderdicID(string p_lstOrderdicID, out DataTable p_dtResult)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetChargeItemYBLimitByOrderdicID(objPrincipal, p_lstOrderdicID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngGetChargeListByGroupDetail</summary>
        public long m_lngGetChargeListByGroupDetail(clsBIHOrder order, out ArrayList m_arrChargeList)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngGetChargeListByGroupDetail(objPrincipal, order, out m_arrChargeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetCurrentTime</summary>
        public long m_lngGetCurrentTime(out DateTime dtmCurrent)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetCurrentTime(out dtmCurrent);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetDeptOrNurseUnit</summary>
        public long m_lngGetDeptOrNurseUnit(string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr, int p_intFlags)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetDeptOrNurseUnit(objPrincipal, p_strFindCode, p_strEmpID, out p_objAreaArr, p_intFlags, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetExeTimeSetting</summary>
        public long m_lngGetExeTimeSetting(string p_strFreqID, string p_strUsageID, out string p_strExeTime)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetExeTimeSetting(objPrincipal, p_strFreqID, p_strUsageID, out p_strExeTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderGroupService.m_lngGetFeelListbyOrderDic</summary>
        public long m_lngGetFeelListbyOrderDic(ArrayList m_arrOrderDic, out ArrayList m_arrFeelList)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngGetFeelListbyOrderDic(objPrincipal, m_arrOrderDic, out m_arrFeelList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetGovQuota_sollavio</summary>
        public long m_lngGetGovQuota_sollavio(int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, out decimal decQuota)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetGovQuota_sollavio(objPrincipal, p_intQuotaType, p_intRecipeType, p_blnIsQuota_Q, ID, p_strTechnicalRank, out decQuota, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetItemInfoByOrderDic</summary>
        public long m_lngGetItemInfoByOrderDic(string p_strOrderDic, out DataTable dtResult)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetItemInfoByOrderDic(p_strOrderDic, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetLisItemClinicMeaning</summary>
        public long m_lngGetLisItemClinicMeaning(string ItemID, out DataTable dt)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetLisItemClinicMeaning(objPrincipal, ItemID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetMZBLInfo</summary>
        public long m_lngGetMZBLInfo(string RegisterID, string m_strHJALRIRIACode, out DataTable dtResult)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetMZBLInfo(RegisterID, m_strHJALRIRIACode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetMZGHInfo</summary>
        public long m_lngGetMZGHInfo(string RegisterID, out DataTable dtResult)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetMZGHInfo(RegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetMedicineStocks</summary>
        public long m_lngGetMedicineStocks(string[] p_strOrderIDsArr, out DataTable p_dtbMedicineStocks)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetMedicineStocks(objPrincipal, p_strOrderIDsArr, out p_dtbMedicineStocks, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngGetMedicineidByPutMedtype</summary>
        public bool m_lngGetMedicineidByPutMedtype(string p_strMEDICINEID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetMedicineidByPutMedtype(p_strMEDICINEID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetMiddleTierTime</summary>
        public long m_lngGetMiddleTierTime(out System.DateTime p_dtmNow)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetMiddleTierTime(out p_dtmNow);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOPUnitByItemID</summary>
        public long m_lngGetOPUnitByItemID(string p_strItemID, int p_intOPFlag, out int p_intChargeFlag, out string p_strUint)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOPUnitByItemID(objPrincipal, p_strItemID, p_intOPFlag, out p_intChargeFlag, out p_strUint, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderByOrderID</summary>
        public long m_lngGetOrderByOrderID(string p_strOrderID, out clsBIHOrder p_objResult)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderByOrderID(objPrincipal, p_strOrderID, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetOrderCPClassName</summary>
        public long m_lngGetOrderCPClassName(string p_strOrderID, out string p_strCPClassName)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetOrderCPClassName(objPrincipal, p_strOrderID, out p_strCPClassName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetOrderStopSignByRegisterId</summary>
        public long m_lngGetOrderStopSignByRegisterId(string registerid_chr, out DataTable m_dtOrderSign, int p_intMulitInput)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetOrderStopSignByRegisterId(objPrincipal, registerid_chr, out m_dtOrderSign, p_intMulitInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetPutMed</summary>
        public long m_lngGetPutMed(out Dictionary<string, int> m_gdicPutMed)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetPutMed(objPrincipal, out m_gdicPutMed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetQuota</summary>
        public long m_lngGetQuota(int Type, string ID, string p_strTechnicalRank, out decimal decQuota)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetQuota(objPrincipal, Type, ID, p_strTechnicalRank, out decQuota, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetRecipeFreq</summary>
        public long m_lngGetRecipeFreq(string strCode, out clsAIDRecipeFreq[] arrFreq)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetRecipeFreq(objPrincipal, strCode, out arrFreq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsOrderExec_Supported_Svc.m_lngGetSpecorderCateBySp</summary>
        public long m_lngGetSpecorderCateBySp(out jalmeDor.Base.ValueObject.clsSPECORDERCATE objSpc)
        {
            Inf_clsOrderExec_Supported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
            return objSvc.m_lngGetSpecorderCateBySp(objPrincipal, out objSpc, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngGetSysConfig</summary>
        public long m_lngGetSysConfig(string p_strTypes, out System.Data.DataTable p_dtConfig)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetSysConfig(p_strTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngModifiesthenumber</summary>
        public long m_lngModifiesthenumber(string orderid_chr, string limitnum)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngModifiesthenumber(orderid_chr, limitnum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngModifyOrder</summary>
        public long m_lngModifyOrder(clsBIHOrder objOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngModifyOrder(objPrincipal, objOrder, p_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngModifyOrder</summary>
        public long m_lngModifyOrder(clsBIHOrder objOrder, clsBIHOrder[] arrOrder, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngModifyOrder(objPrincipal, objOrder, arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngRetractOrder</summary>
        public long m_lngRetractOrder(clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, string p_strHjalririaID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngRetractOrder(objPrincipal, arrOrder, strDoctorID, strDoctorName, p_strHjalririaID);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_lngRetractOrder</summary>
        public long m_lngRetractOrder(clsBIHOrder p_objOrder, string strDoctorID, string strDoctorName, bool p_blnInfectSon)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngRetractOrder(objPrincipal, p_objOrder, strDoctorID, strDoctorName, p_blnInfectSon, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngRevokeOutHisOrder</summary>
        public long m_lngRevokeOutHisOrder(string p_strRegisterID, string p_strOrderID, string p_strHandlersID, string p_strHandlers)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngRevokeOutHisOrder(p_strRegisterID, p_strOrderID, p_strHandlersID, p_strHandlers, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngSaveYBLimitResult</summary>
        public long m_lngSaveYBLimitResult(string p_strOrderID, string p_strOrderDicID, string p_strChargeItemID, string p_strYBLimitResult, string p_strYBLimitNum)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngSaveYBLimitResult(objPrincipal, p_strOrderID, p_strOrderDicID, p_strChargeItemID, p_strYBLimitResult, p_strYBLimitNum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateOrderCreator</summary>
        public long m_lngUpdateOrderCreator(string p_strRegister, string p_strCreatorID, string p_strCreator, List<string> p_lstRecipenNo)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateOrderCreator(objPrincipal, p_strRegister, p_strCreatorID, p_strCreator, p_lstRecipenNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_lngUpdateTransfer</summary>
        public long m_lngUpdateTransfer(string m_strRegisterID)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateTransfer(objPrincipal, m_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGegCheckByID</summary>
        public long m_mthDclGegCheckByID(string m_strOrderDicID, out bool m_blHave)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_mthGegCheckByID(objPrincipal, m_strOrderDicID, out m_blHave, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGetDoUserID</summary>
        public long m_mthDclGetDoUserID(string strUserID, out string strDoUserID)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_mthGetDoUserID(objPrincipal, strUserID, out strDoUserID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderService.m_mthGetSysConfig</summary>
        public long m_mthDclGetSysConfig(out DataTable dt, string strEx)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_mthGetSysConfig(objPrincipal, out dt, strEx, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGetApplyTypeByID</summary>
        public long m_mthGetApplyTypeByID(string strItemID, out DataTable dt)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_mthGetApplyTypeByID(objPrincipal, strItemID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGetChargeItemexTypeIDsFromRptset</summary>
        public long m_mthGetChargeItemexTypeIDsFromRptset(string strReportID, List<string> lstGroupID, string strflag, out List<string> lstTypeIDs)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_mthGetChargeItemexTypeIDsFromRptset(objPrincipal, strReportID, lstGroupID, strflag, out lstTypeIDs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGetMedicineInfo</summary>
        public void m_mthGetMedicineInfo(string ID, out string strText)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            objSvc.m_mthGetMedicineInfo(objPrincipal, ID, out strText, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGetMedicineInfo</summary>
        public void m_mthGetMedicineInfo(string ID, out string strText, out string strRemark)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            objSvc.m_mthGetMedicineInfo(objPrincipal, ID, out strText, out strRemark, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_mthGetstrInsuranceIdByItemId</summary>
        public long m_mthGetstrInsuranceIdByItemId(string p_strItemId, out DataTable dtResult)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_mthGetstrInsuranceIdByItemId(p_strItemId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_strGetChargeItemIdByOrderId</summary>
        public string m_strDclGetChargeItemIdByOrderId(string p_strOrderDicId)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_strGetChargeItemIdByOrderId(objPrincipal, p_strOrderDicId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>Inf_clsBIHOrderServiceNoTransation_Svc.m_strGetDoctRankID</summary>
        public string m_strDclGetDoctRankID(string p_strDoctRankName)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_strGetDoctRankID(objPrincipal, p_strDoctRankName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医嘱类别(全部)
        /// </summary>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            Inf_clsCommonQuery objSvc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
            return objSvc.m_lngGetAidOrderCate(objPrincipal, "", out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 当前登录医生的处方权限
        /// </summary>
        public long m_lngGetDoctorRecipePurview(out DataTable dt)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetDoctorRecipePurview(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
        }

        /// <summary>
        /// 路径节点的医嘱明细
        /// </summary>
        public long m_lngGetOrderCpDetailByCpNode(string p_strCpId, int intCpNode, out DataTable dtbResult)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.m_lngGetOrderCpDetailByCpNode(objPrincipal, p_strCpId, intCpNode, out dtbResult, false, 0, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医嘱是否有附加医嘱
        /// </summary>
        public bool m_blnExistAttchOrder(string p_strOrderID)
        {
            bool blnExist = false;
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            objSvc.m_lngExistAttchOrder(objPrincipal, p_strOrderID, out blnExist, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return blnExist;
        }

        /// <summary>
        /// 新增(PD=false)或删除(PD=true)申请
        /// </summary>
        public long m_lngDclAddorDelete(object objReqVo, bool PD, string name)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.AddorDelete(objPrincipal, objReqVo, PD, name, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 出院医嘱：停嘱、出院证明、诊断一并处理
        /// </summary>
        public long m_lngDclMethod4Complete(List<KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, clsBIHOrder p_objOrder, string p_strHandlersID, string p_strHandlers, bool p_blnAuto, Dictionary<int, decimal> p_gDicDef, clsOutHosCertificateVO m_objOutHosCertificateVO, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngMethod4Complete3(objPrincipal, p_lstDiag, p_blnIsSpecial, p_objOrder, p_strHandlersID, p_strHandlers, p_blnAuto, p_gDicDef, m_objOutHosCertificateVO, p_enmHjalriria, objPatient,
                clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 修改出院证明
        /// </summary>
        public long m_lngDclUpdateOutHosCertificate(string p_strRegisterID, List<KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, string p_strHandlersID, clsOutHosCertificateVO m_objOutHosCertificateVO)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngUpdateOutHosCertificate3(objPrincipal, p_strRegisterID, p_lstDiag, p_blnIsSpecial, p_strHandlersID, m_objOutHosCertificateVO,
                clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 病人卡号 (无则为空串)
        /// </summary>
        public string m_strGetCardIDByID(string p_strPatientID)
        {
            string strCardID = string.Empty;
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            objSvc.m_lngGetCardIDByID(objPrincipal, p_strPatientID, out strCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return strCardID ?? string.Empty;
        }

        /// <summary>
        /// 医嘱组套的最大序号
        /// </summary>
        public long m_lngDclGetMaxValue(string EMPID_CHR, out int max)
        {
            Inf_clsBIHOrderGroupService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
            return objSvc.getMaxValue(objPrincipal, EMPID_CHR, out max, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 费用明细显示到列表：名称、规格、单价、领量、单位、金额、医保类别、执行科室、医保限用说明、限用结果
        /// </summary>
        public void DisplayCharge(clsChargeForDisplay[] p_objItems, System.Windows.Forms.ListView p_lsvToolTip)
        {
            p_lsvToolTip.BeginUpdate();
            p_lsvToolTip.Items.Clear();
            if (p_objItems != null)
            {
                foreach (clsChargeForDisplay objItem in p_objItems)
                {
                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(objItem.m_strName);
                    lvi.SubItems.Add(objItem.m_strSPEC_VCHR);
                    lvi.SubItems.Add(objItem.m_dblPrice.ToString("0.0000"));
                    lvi.SubItems.Add(objItem.m_dblDrawAmount.ToString());
                    lvi.SubItems.Add(objItem.m_strUNIT_VCHR);
                    lvi.SubItems.Add(objItem.m_dblMoney.ToString("0.00"));
                    lvi.SubItems.Add(objItem.m_strYBClass);
                    lvi.SubItems.Add(objItem.m_strClacareaName_chr);
                    lvi.SubItems.Add(objItem.strYBLimitDesc);
                    lvi.SubItems.Add(objItem.strYBLimitResult == "1" ? "符合" : (objItem.intYBLimit > 0 ? "不符合" : ""));
                    lvi.Tag = objItem;
                    p_lsvToolTip.Items.Add(lvi);
                }
            }
            p_lsvToolTip.EndUpdate();
        }

        /// <summary>
        /// 限定类别ID的医嘱类别
        /// </summary>
        public long m_lngGetOrderCateByLimit(List<string> p_lstCateID, out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderCateByLimit(objPrincipal, new ArrayList(p_lstCateID), out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
