using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface
{
    /// <summary>
    /// 住院医护情况表统计
    /// </summary>
    [ComImport("Ipd.Nurse.Rpt.Svc.dll", "jalmeDor.Ipd.Nurse.Rpt.Svc.clsReport_d_bihSvc")]
    public interface Inf_clsReport_d_bihSvc
    {
        /// <summary>
        /// Takes no filter besides the hjalriria ID.
        /// </summary>
        long m_lngGetALLYBType(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// This overload returns transfers and leaves as two separate tables. The overload below
        /// returns a single table for the same inputs.
        /// </summary>
        long GethjalririaDeptSource(IPrincipal p_objPrincipal, String m_strAREAID_CHR, String m_strPayType, String p_strDate, out DataTable p_dtTransfer, out DataTable p_dtLeave, string p_strHjalririaID);
        long GethjalririaDeptSource(IPrincipal p_objPrincipal, String m_strAREAID_CHR, String m_strPayType,
                                             String p_strDate, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// From here through GetBeouthjalririaDept, the methods take an area ID and a string date,
        /// and each returns one table. The group methods below mirror them, keyed by doctor group
        /// instead of area.
        /// </summary>
        long GetBeinhjalririaDept(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate,
                                           out DataTable p_dtResult, string p_strHjalririaID);
        long GetTranferDeptin(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID);
        long GetTranferDeptout(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID);
        long GetBeouthjalririaDept(IPrincipal p_objPrincipal, string m_strAREAID_CHR, string p_strDate,
                                            out DataTable p_dtResult, string p_strHjalririaID);
        //获取医疗组
        long m_lngSelectGroupIdAndName(IPrincipal p_objPrincipal, String strFindCode, out DataTable m_dtbresult, string p_strHjalririaID);
        /// <summary>
        /// This overload has no IPrincipal. The next one has the same remaining parameters plus the
        /// principal.
        /// </summary>
        long GetTranfergroup(String doctorgroupid_chr, String PAYTYPEID_CHR, String p_strDate, out DataTable p_dtResult, string p_strHjalririaID);
        long GetTranfergroup(IPrincipal p_objPrincipal, String doctorgroupid_chr, String PAYTYPEID_CHR, String p_strDate,
                                        out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The group counterpart of GetBeinhjalririaDept, with doctorgroupid_chr in place of the
        /// area ID.
        /// </summary>
        long GetBeinhjalririagroup(IPrincipal p_objPrincipal, string doctorgroupid_chr, string p_strDate,
                                            out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The group counterparts of the department transfer-in and transfer-out methods.
        /// </summary>
        long GetTranfergroupin(IPrincipal p_objPrincipal, string doctorgroupid_chr, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID);
        long GetTranfergroupout(IPrincipal p_objPrincipal, string doctorgroupid_chr, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The group counterpart of GetBeouthjalririaDept.
        /// </summary>
        long GetBeouthjalririagroup(IPrincipal p_objPrincipal, String doctorgroupid_chr, string p_strDate,
                                             out DataTable p_dtResult, string p_strHjalririaID);
        
        //住院医护情况表
        long m_lngGetDeptTransferInformation(
                                        IPrincipal p_objPrincipal, 
                                        String p_strDeptID,
                                        DateTime p_dtmDate,
                                        List<string> p_lstYBPayType,
                                        out clsTransferRecord_VO p_objTransferRecord,
                                        out clsBeInhjalriria_VO[] p_objBeInhjalririaArr,
                                        out clsTransfer_VO[] p_objTransferArr,
                                        out clsOutHjalriria_VO[] p_objOutHjalririaArr, string p_strHjalririaID);

        /// <summary>
        /// 查找病区
        /// </summary>
        /// <param name="p_objPrincipal">安全执照</param>
        /// <param name="arrArea">科室列表</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngFindArea(IPrincipal p_objPrincipal, String strCode,
                                                out clsBIHArea[] arrArea, string p_strHjalririaID);
        /// <summary>
        /// 根据病区获取病床
        /// </summary>
        /// <param name="p_objPrincipal">安全</param>
        /// <param name="strAreaID">病区ID</param>
        /// <param name="strInputCode">查询码</param>
        /// <param name="arrBed">返回病床</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetBihBedByArea(IPrincipal p_objPrincipal, String strAreaID, String strInputCode,
                                               out clsBIHBed[] arrBed, string p_strHjalririaID);

        /// <summary>
        /// 护埋情况统计, 护理记费
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="m_intEXECUTETYPE">记费状态</param>
        /// <param name="p_strAreaID">病区ID</param>
        /// <param name="p_strBedIDarr">病床IDArr</param>
        /// <param name="m_dtBeginDate">开始时间</param>
        /// <param name="m_dtEndDate">结束时间</param>
        /// <param name="p_dtbRecord">记录</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetBihCharge_sf(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// 护埋情况统计, 总计费用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="m_intEXECUTETYPE">记费状态</param>
        /// <param name="p_strAreaID">病区ID</param>
        /// <param name="p_strBedIDarr">病床IDArr</param>
        /// <param name="m_dtBeginDate">开始时间</param>
        /// <param name="m_dtEndDate">结束时间</param>
        /// <param name="p_dtbRecord">记录</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetBihCharge_zj(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱本上所有药品状态
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strAreaID">病区id</param>
        /// <param name="p_strBedIDarr">病床数组</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_intSerchType">0所有病人1在院病人2已出院病人</param>
        /// <param name="p_strORDERID_VCHR">指定病人医嘱ID</param>
        /// <param name="p_dtbRecord">记录</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetBihliquidseedetail(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate
                                                        , int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR
                                                        , out DataTable p_dtbRecord
                                                        , enmHjalriria p_strenmHjalriria
                                                        , string p_strHjalririaID);
        //获取已配科室的处方
        long GetMaterialByAreaId(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBeginDate, int p_intSerchType
                                           , int p_intMedType//修改为根据传值查询。0：药品 1：材料 
                                           , out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱本上所有药品已执行
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strAreaID">病区id</param>
        /// <param name="p_strBedIDarr">病床数组</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_intSerchType">0所有病人1在院病人2已出院病人</param>
        /// <param name="p_ORDERID_VCHR">医嘱ID</param>
        /// <param name="p_strFileter">是否执行，出库</param>
        /// <param name="p_dtbRecord">记录</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetBihdroptie(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType
                                          , int p_intHisPatient, string p_ORDERID_VCHR, string p_strFileter, 
                                          out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// 未执行药品查询
        /// </summary>
        /// <param name="p_objPrincipal"> 安全证书</param>
        /// <param name="p_strAreaID">病区ID</param>
        /// <param name="p_strBedIDarr">病床IARR</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_intSerchType">查询类型</param>
        /// <param name="p_ORDERID_VCHR">医嘱ID</param>
        /// <param name="p_strFileter">过滤条件</param>
        /// <param name="p_dtbRecord">查询结果</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetBihdroptie_notExec(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType
                                                      , string p_ORDERID_VCHR, string p_strFileter, out System.Data.DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// This takes clsPrintDetailVO[]. The method of the same name in Inf_clsReportSvc takes a
        /// DataTable instead.
        /// </summary>
        long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, clsPrintDetailVO[] p_objPrintDetailVOArr, string p_strHjalririaID);

        //手术室耗材打印：没有提出库存ms_inv_dispense_mast，用手麻的记录表
        long m_lngRptShoushushiMedColl(IPrincipal p_objPrincipal
                                                      , out DataTable dt
                                                      , string strDept
                                                      , String strInvCatId, DateTime dtmStart, DateTime dtmEnd, string p_strHjalririaID);
        //病室工作量统计
        long m_lngGetHomeBedWorkload(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);

        //获取病区
        long m_lngGetsickArea(IPrincipal p_objPrincipal, bool p_blnIsAll, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID);


        //住院医护情况表
        long m_lngGetDeptTransferInformation_Obdatix(
                                                string p_strDeptID,
                                                DateTime p_dtmDate,
                                                List<string> p_lstYBPayType,
                                                out clsTransferRecord_VO[] p_objTransferRecordArr,
                                                out clsBeInhjalriria_VO[] p_objBeInhjalririaArr,
                                                out clsTransfer_VO[] p_objTransferArr,
                                                out clsOutHjalriria_VO[] p_objOutHjalririaArr
                                                , string p_strHjalririaID);

        /// <summary>
        /// This and the methods below take no IPrincipal, unlike most members here. The date is a
        /// DateTime, not a string. Its out type matches the first output of
        /// m_lngGetDeptTransferInformation_Obdatix.
        /// </summary>
        long m_lngGetDeptPatientAmount(
                                                string p_strDeptID,
                                                DateTime p_dtmDate,
                                                List<string> p_lstYBPayType,
                                                out clsTransferRecord_VO[] p_objTransferRecordArr, string p_strHjalririaID);

        /// <summary>
        /// Its out type matches the in-hjalriria output of m_lngGetDeptTransferInformation_Obdatix.
        /// </summary>
        long m_lngGetInHjalririaInfo(
                                                string p_strDeptID,
                                                DateTime p_dtmDate,
                                                out clsBeInhjalriria_VO[] p_objBeInhjalririaArr, string p_strHjalririaID);

        /// <summary>
        /// Transfer-in and transfer-out share the clsTransfer_VO[] out type, so only the method
        /// name distinguishes direction.
        /// </summary>
        long m_lngGetTransferInInfo(
                                                string p_strDeptID,
                                                DateTime p_dtmDate,
                                                out clsTransfer_VO[] p_objTransferArr, string p_strHjalririaID);

        long m_lngGetTransferOutInfo(
                                                string p_strDeptID,
                                                DateTime p_dtmDate,
                                                out clsTransfer_VO[] p_objTransferArr, string p_strHjalririaID);

        /// <summary>
        /// Its out type matches the discharge output of m_lngGetDeptTransferInformation_Obdatix.
        /// </summary>
        long m_lngGetOutHjalririaInfo(
                                                string p_strDeptID,
                                                DateTime p_dtmDate,
                                                out clsOutHjalriria_VO[] p_objOutHjalririaArr, string p_strHjalririaID);


        
        /// <summary>
        /// Returns the nurse unit ID and name as two out strings rather than a table or VO. It
        /// takes no IPrincipal.
        /// </summary>
        long m_lngGetNurseUnitByDeptId(
            string p_strDeptId,
            out string p_strNurseId,
            out string p_strNurseName, string p_strHjalririaID);

    }
}
