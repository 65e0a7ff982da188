/*
 * Declares the service contract behind order execution work. It covers order categories, medicine
 * store checks for items, order dictionary searches with their charge items, and patient lists by
 * area or registration. It also covers confirming orders, patient charge and overdraft data,
 * signatures, control settings and insurance price limits. Every member takes an IPrincipal first
 * and returns long with results in out parameters, except m_strGetEmployeeSign (a string) and
 * m_decGetOrderOverDraftMNY (a decimal). The hjalriria ID is not uniform: the plain WithArr
 * overloads and several dictionary searches take none, and some searches take the enmHjalriria
 * value instead or as well. m_lngGetChargeItemYBLimit places the hjalriria ID before its out
 * parameter.
 */
using System.Data;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// Names Ipd.Doctor.Svc.dll and the implementing class by literal strings, which must match
    /// that class's real location.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc")]
    public interface Inf_clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// Returns a single clsSPECORDERCATE from the jalmeDor.Base value objects rather than a
        /// DataTable. It takes no input other than the principal and the hjalriria ID.
        /// </summary>
        long m_lngGetSpecorderCateBySp(IPrincipal p_objPrincipal, out jalmeDor.Base.ValueObject.clsSPECORDERCATE objSpc, string p_strHjalririaID);
        /// <summary>
        /// Takes the category IDs as a list together with an int intIncluded, and returns one
        /// value-object array for them.
        /// </summary>
        long m_lngGetOrderCateVO(IPrincipal p_objPrincipal, List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID);
        //逐日治疗		
        long m_lngGetIVDdefUsage(System.Security.Principal.IPrincipal p_objPrincipal, string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage, string p_strHjalririaID);
        //长期临时药品判断科室(界面反显使用)
        long m_lngGetMedStoreByDoctorWorkStation(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, string p_strHjalririaID);
        /// <summary>
        /// Same as the overload above, with an extra out clsMedChange_VO placed before the
        /// hjalriria ID.
        /// </summary>
        long m_lngGetMedStoreByDoctorWorkStation(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, out clsMedChange_VO p_objMedChangeVO, string p_strHjalririaID);
        //重载
        long m_lngGetMedStoreByDoctorWorkStationWithArr(System.Security.Principal.IPrincipal p_objPrincipal,
                                                        Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult);
        /// <summary>
        /// The input lists here hold clsBIHOrderStore objects rather than strings. Like the string
        /// overload, it takes no hjalriria ID.
        /// </summary>
        long m_lngGetMedStoreByDoctorWorkStationWithArr(System.Security.Principal.IPrincipal p_objPrincipal,
                                       Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList
                                       , out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult);
        /// <summary>
        /// Unlike the plain WithArr overloads, the ForMulitProduce variants take a hjalriria ID.
        /// </summary>
        long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(System.Security.Principal.IPrincipal p_objPrincipal,
                                                                        Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID);
        /// <summary>
        /// Differs from the first string-list WithArr overload only in returning a DataTable
        /// instead of a dictionary. The compiler therefore cannot resolve a call written with out
        /// var, so the caller must declare the out variable with its type.
        /// </summary>
        long m_lngGetMedStoreByDoctorWorkStationWithArr(System.Security.Principal.IPrincipal p_objPrincipal,
                                                        Dictionary<string, List<string>> m_gDicStoreMedList, out DataTable m_dtStoreMedResult);
        /// <summary>
        /// Same as the ForMulitProduce overload above, except that each list holds clsBIHOrderStore
        /// objects instead of strings.
        /// </summary>
        long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(System.Security.Principal.IPrincipal p_objPrincipal,
                                                                        Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID);

        //根据病区ID获得住院病人列表(含入区状态)
        long m_lngGetPatientDTByArea(System.Security.Principal.IPrincipal p_objPrincipal, string m_strAreaid_chr, out System.Data.DataTable m_dtPatients, string p_strHjalririaID);
        //获得医嘱字典表 含收费项目 m_strZYGY3y 中药类及 中药饮片
        long m_lngGetOrderDicCharge(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR,
            bool m_blLessMedControl, string[] m_strMedCateIDArr, int p_intMedFlag, List<string> m_strMedDeptID, List<string> m_strZYGY3y, out jalmeDor.Ipd.ValueObject.clsBIHOrderDic[] arrDic, out System.Data.DataSet m_dsDicChargeSet, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID, bool IsCmrFlag = true);
        //保留PK
        long m_lngGetOrderDicChargeByDic(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string m_strZYTalrara_GL, string[] p_strMedCateID, out System.Data.DataTable p_dtDic, out System.Data.DataTable p_dtChargeList, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria);
        //处方复核 不要中药编码搜索
        long m_lngGetOrderDicChargeByDicNurses(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string[] p_strMedCateID, out DataTable p_dtDic, out DataTable p_dtChargeList, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria);

        /// <summary>
        /// This search takes a single medicine dept ID as a string and no hjalriria ID, where
        /// m_lngGetOrderDicCharge takes a list and a hjalriria ID.
        /// </summary>
        long m_lngGetOrderDicChargeByAlias(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string m_strMedDeptID, string m_strZYTalrara_GL, out System.Data.DataTable p_dtDic, out System.Data.DataTable p_dtChargeList, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, bool m_blLessMedControl);
        //处方复核
        long m_lngGetOrderDicChargeByAliasNurses(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string m_strMedDeptID, out DataTable p_dtDic, out DataTable p_dtChargeList);
        //根据编码获得医嘱字典表 含收费项目
        long m_lngGetOrderDicChargeByCode(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, out jalmeDor.Ipd.ValueObject.clsBIHOrderDic[] arrDic, out System.Data.DataSet m_dsDicChargeSet, string p_strHjalririaID);

        //根据病区获得医嘱列表
        long m_lngGetOrderByArea(System.Security.Principal.IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, out System.Data.DataTable m_dtExecOrder, out System.Data.DataTable m_dtChargeList, string p_strHjalririaID);

        //根据RegisterID,得到患者基本信息
        long m_lngGetPatientInfoVo(System.Security.Principal.IPrincipal p_objPrincipal, string registerid_chr, out DataTable m_dtPatients, string p_strHjalririaID);
        //根据医嘱停止生成停嘱表信息
        long m_lngGetStopPutInfo(System.Security.Principal.IPrincipal p_objPrincipal, List<clsCurrentPutMedBase_VO> p_glsPutMedBase, out Dictionary<string, clsCurrentPutMed_VO> p_glsPutMedDetial, string p_strHjalririaID);
        //确认医嘱 基于患者入区
        long m_lngConfirmCurrentOrder(System.Security.Principal.IPrincipal p_objPrincipal, List<string> m_glstORDERID, out DataTable m_dtOrder, string p_strHjalririaID);
        /// <summary>
        /// Adds bool blnCheck and returns m_glstNonExcutableOrder, a list of strings, where the
        /// overload above returns a DataTable.
        /// </summary>
        long m_lngConfirmCurrentOrder(System.Security.Principal.IPrincipal p_objPrincipal, List<string> m_glstORDERID, bool blnCheck, out List<string> m_glstNonExcutableOrder, string p_strHjalririaID);
        /// <summary>
        /// Returns a dictionary of clsOrderStatusVO keyed by string, and like the two overloads
        /// above takes the order IDs as a list. It differs from the first overload only in the out
        /// type, so calls to either one written with out var are ambiguous.
        /// </summary>
        long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, out Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus, string p_strHjalririaID);

        //获取病人信息
        //p_blnShare	    是否记病人本人消费
		//p_intOverDraftMode		允许透支模式（１不透支 ２ 允许透支）
		//p_lstOrderCateIDFor3035 	药品相关医嘱类型
		//p_intMedicineOnly	是否只取药品相关数据
		//p_lstOrderCateIDFor3036 	非药品相关医嘱类型
		//p_lstRegisterID   查询的病人挂号ID
		//p_dtnPatientInfo	病人信息(输出)
		long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, List<string> p_glsRegisterID, out Dictionary<string,string> p_glstResult, string p_strHjalririaID);
		/// <summary>
		/// The parameter notes above m_lngCheckPatientStatus describe this method's arguments. It
		/// takes both an enmHjalriria value and a hjalriria ID string. The register IDs come as a
		/// list, so one call covers many patients and all results come back in the one dictionary.
		/// </summary>
		long m_lngGetPatientChargeByRegID(IPrincipal p_objPrincipal, bool p_blnShare, int p_intOverDraftMode, List<string> p_lstOrderCateIDFor3035, int p_intMedicineOnly, List<string> p_lstOrderCateIDFor3036, List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        //入院病人列表
        long m_lngGetPatientDTByAreaWithIn(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> m_glstRegisterid_chr, out System.Data.DataTable m_dtPatients, string p_strHjalririaID);

        /// <summary>
        /// Takes only the register IDs, the enmHjalriria value and the hjalriria ID. It leaves out
        /// the share, overdraft, category and medicine-only arguments of
        /// m_lngGetPatientChargeByRegID, yet fills the same dictionary type.
        /// </summary>
        long m_lngAutoGetPatientChargeByRegID(IPrincipal p_objPrincipal, List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        //住院病人信息
        long m_lngGetPatientDTByArea(System.Security.Principal.IPrincipal p_objPrincipal, List<string> m_glstRegisterid_chr, out System.Data.DataTable m_dtPatients, string p_strHjalririaID);     
        //通过医嘱ID列表获取医嘱操作员相关医生电子签名
        long m_lngGetEmrDigitalSign(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strOrderIDArr, string p_strEmpID, string p_strEmpName, out List<jalmeDor.Base.ValueObject.clsDSDecryption_VO> p_lstDecryptionVO, string p_strHjalririaID);
        /// <summary>
        /// Returns the signature data directly as a string instead of a long plus an out parameter,
        /// so there is no separate status code to check.
        /// </summary>
        string m_strGetEmployeeSign(IPrincipal p_objPrincipal, string p_strEmpID, string p_strHjalririaID);
        /// <summary>
        /// Takes an array of order IDs and returns all results in one DataTable.
        /// </summary>
        long m_lngGetOrderStopSign(System.Security.Principal.IPrincipal p_objPrincipal, string[] m_arrOrders, out System.Data.DataTable m_dtOrderSign, string p_strHjalririaID);

        //取接口 glstControl 设置的Value
        long GetTheHisControl(IPrincipal p_objPrincipal, List<string> m_glstControl, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes the same list as GetTheHisControl, but returns int values keyed by string instead
        /// of a DataTable.
        /// </summary>
        long GetTheHisControlByDic(IPrincipal p_objPrincipal, List<string> m_glstControl, out Dictionary<string, int> m_gDicSetting, string p_strHjalririaID);
        //获取透支金额
        decimal m_decGetOrderOverDraftMNY(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterId, string p_strHjalririaID);
        /// <summary>
        /// Looks up one order by its ID and returns a single class name string.
        /// </summary>
        long m_lngGetOrderCPClassName(IPrincipal p_objPrincipal, string p_strOrderID, out string p_strCPClassName, string p_strHjalririaID);

        //查询医保限价
        //p_lstChargeItemID：限价项目集合
        //p_strHjalririaID ：院区
        //p_dtResult: 结果集
        long m_lngGetChargeItemYBLimit(IPrincipal p_objPrincipal, List<string> p_lstChargeItemID, string p_strHjalririaID, out DataTable p_dtResult);

        //查询医保限价
        //p_lstOrderdicID：医嘱字典ID
        //p_strHjalririaID ：院区
        //p_dtResult: 结果集
        long m_lngGetChargeItemYBLimitByOrderdicID(IPrincipal p_objPrincipal, string p_lstOrderdicID, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
