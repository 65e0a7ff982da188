using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Base.GeneralInterface.VO;
using jalmeDor.Ins.CPPJ3YB.Svc;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.VELVOLIX.Svc;

namespace jalmeDor.Ins.GALLAREL.Svc
{
    /// <summary>
    /// 珠海医保查询(200 Inf_clsInsZHYB_Query): 本地医保卡登记(t_ins_zhyb_register, aaz218 就医登记号), 其余交给同样做这些事的中间层
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsZHYB_Query : clsSvc_GDTraceCodeBase
    {
        public clsInsZHYB_Query()
            : base()
        {
            this.strObjectName = "clsInsZHYB_Query";
        }

        /// <summary>
        /// 住院的医保卡登记(未撤销): aaz218 就医登记号, aac001 个人编号, aac003 姓名, aka130 医疗类别, bka006 待遇类别 ...
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBRegisterInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery(@"select * from t_ins_zhyb_register where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1
                                 order by register_dat desc", out dtResult, p_strRegisterID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPatientHisInfoonly(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult)
        {
            return new clsInsGZPJ3Query().m_lngGetPatientHisInfoonly(p_strHjalririaID, p_strRegisteId, out dtResult);
        }

        [AutoComplete]
        public long m_lngShowPJ3Detail(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult)
        {
            return new clsInsGZPJ3Query().m_lngShowPJ3Detail(p_strHjalririaID, p_strRegisteId, out dtResult);
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt)
        {
            return new clsInsGZPJ3Query().m_lngGetChargeInfoByID(p_objPrincipal, ID, type, searchType, p_strHjalririaID, out dt);
        }

        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(string p_strHjalririaID, List<string> p_lstItemID, ref Hashtable p_hasYBCatCode)
        {
            return new clsInsGZPJ3Query().m_lngGetItemRailwayCatCode(p_strHjalririaID, p_lstItemID, ref p_hasYBCatCode);
        }

        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt)
        {
            return new clsInsGZPJ3Query().m_mthGetDepartmentByUserID(p_strHjalririaID, strEmpID, out p_dt);
        }

        /// <summary>
        /// 前置机读登记 / 门诊、住院结算: 前置机(设置的连接串)不在本机, 报失败
        /// </summary>
        [AutoComplete]
        public long m_lngLoadRegister(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }

        [AutoComplete]
        public long m_lngCharge_MZ(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBmzjs_VO p_DGPJ3YBmzjsVO)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }

        [AutoComplete]
        public long m_lngCharge_ZY(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBmzjs_VO p_DGPJ3YBmzjsVO)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }

        [AutoComplete]
        public long m_lngGetInterfaceDic(string p_strGroupID, string p_strModuleID, out DataTable p_dtbResult)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBQuery().m_lngGetInterfaceDic(p_strGroupID, p_strModuleID, out p_dtbResult);
        }

        [AutoComplete]
        public long m_selectDicIns(string strGroupId, out DataTable dt)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBQuery().m_selectDicIns(strGroupId, out dt);
        }

        #region 病案首页
        [AutoComplete]
        public long m_lngGetMedicalRecordInfo(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange,
                                              string str_HjalririaId, out DataTable dtDetail)
        {
            return new clsYBCSQuerySVC().m_lngGetMedicalRecordInfo(p_strCaseId, p_strCaseType, dat_Start, dat_End, str_InpatientId, strDataRange, str_HjalririaId, out dtDetail);
        }

        [AutoComplete]
        public long m_lngGetDeptForHashTable(string p_strHjalririaID, out Hashtable p_htConfig)
        {
            return new clsYBCSQuerySVC().m_lngGetDeptForHashTable(p_strHjalririaID, out p_htConfig);
        }

        [AutoComplete]
        public long m_lngGetMedicalRecordAllBASYdic(string p_strCaseId, string p_strCaseType, string str_HjalririaId, out DataTable dtDetail)
        {
            return new clsYBCSQuerySVC().m_lngGetMedicalRecordAllBASYdic(p_strCaseId, p_strCaseType, str_HjalririaId, out dtDetail);
        }

        [AutoComplete]
        public long m_lngGetMedicalRecordDicElement(string p_strCaseId, string str_HjalririaId, out DataTable dtDetail)
        {
            return new clsYBCSQuerySVC().m_lngGetMedicalRecordDicElement(p_strCaseId, str_HjalririaId, out dtDetail);
        }
        #endregion
    }

    /// <summary>
    /// 珠海医保更新(200 Inf_clsInsZHYB_Update)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsInsZHYB_Update : clsSvc_GDTraceCodeBase
    {
        public clsInsZHYB_Update()
            : base()
        {
            this.strObjectName = "clsInsZHYB_Update";
        }

        /// <summary>
        /// 读卡所得的医保身份记为住院的医保登记(卡信息各列)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBRegisterInfo(string p_strRegisteId, clsInsZHYBCardInfo_VO ZHYBRegisterVo, string p_strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(ZHYBRegisterVo, lstColumn, lstValue);
            for (int i = 0; i < lstColumn.Count; i++)
            {
                if (lstColumn[i].StartsWith("str"))
                    lstColumn[i] = lstColumn[i].Substring(3);
            }
            lstColumn.AddRange(new string[] { "registerid_chr", "status_int", "register_dat", "hjalririaid_chr" });
            lstValue.AddRange(new object[] { p_strRegisteId, 1, DateTime.Now, p_strHjalririaID });
            return m_lngInsert("t_ins_zhyb_register", lstColumn, lstValue);
        }

        [AutoComplete]
        public long m_lngSaveYBSessionId(string p_strValue, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.RENNERO.Svc.clsInsRENNEROUpdate().m_lngSaveYBSessionId(p_strValue, p_strHjalririaID);
        }

        /// <summary>
        /// 医保接口配置项(t_sys_config 该类别): code_vchr, value_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strType, string p_strHjalririaID, out DataTable dtResult)
        {
            return new jalmeDor.Ins.RENNERO.Svc.clsInsRENNEROQuery().m_lngGetYBConfig(p_strType, out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 接口交易日志
        /// </summary>
        [AutoComplete]
        public long m_lngAddHttpLog(clsHttpLogVO p_objHttpLogVO)
        {
            return m_lngExecute(@"insert into t_ins_zhyb_httplog (machinename_vchr, mac_vchr, ip_vchr, empid_chr, empno_chr, groupid_chr, url_vchr, data_txt, happen_dat, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_objHttpLogVO.m_strMachineName, p_objHttpLogVO.m_strMac, p_objHttpLogVO.m_strIp,
                                p_objHttpLogVO.m_strEmpId, p_objHttpLogVO.m_strEmpNo, p_objHttpLogVO.m_strGroupId, p_objHttpLogVO.m_strUrl, p_objHttpLogVO.m_strData,
                                p_objHttpLogVO.m_dtHappenTime == DateTime.MinValue ? DateTime.Now : p_objHttpLogVO.m_dtHappenTime, p_objHttpLogVO.m_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddRegister(string p_strHjalririaID, string p_strRegisterID, clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO)
        {
            return new clsInsGZPJ3Update().m_lngAddRegister(p_strHjalririaID, p_strRegisterID, p_DGPJ3YBghdjVO);
        }

        [AutoComplete]
        public long m_lngEditOutHis(string p_strHjalririaID, string p_strJYDJH, string p_strRegisteId)
        {
            return new clsInsGZPJ3Update().m_lngEditOutHis(p_strHjalririaID, p_strJYDJH, p_strRegisteId);
        }

        [AutoComplete]
        public long m_lngUpLoadCharge(string strConnection, clsDGPJ3YBghdj_VO PJ3GHDJVP, ArrayList m_objChargeItemArr)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }

        [AutoComplete]
        public long m_lngChargeDetailUp(string strConnection, List<clsDGPJ3YBCharge_VO> listChargeVO)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }

        [AutoComplete]
        public long m_lngUpdateSendFlag(List<string> p_lstPChargeId, string p_strFlag, string m_strHJALRIRIAID_CHR)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBUpdate().m_lngUpdateSendFlag(p_lstPChargeId, p_strFlag, m_strHJALRIRIAID_CHR);
        }

        [AutoComplete]
        public long m_lngInsertInpPay(string p_strHjalririaID, string p_strRegisterId, clsJSCharge_VO ChargeVO)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBUpdate().m_lngInsertInpPay(p_strHjalririaID, p_strRegisterId, ChargeVO);
        }

        [AutoComplete]
        public long m_lngUpdateInpPay(string p_strHjalririaID, string p_strRegisterId)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBUpdate().m_lngUpdateInpPay(p_strHjalririaID, p_strRegisterId);
        }

        #region 病案首页
        [AutoComplete]
        public long m_lngSaveCorrespondingItemPub(string p_strCaseType, string strDicType, string strElementId, string strHjalririaId)
        {
            return new clsYBCSRequiredSVC().m_lngSaveCorrespondingItemPub(p_strCaseType, strDicType, strElementId, strHjalririaId);
        }

        [AutoComplete]
        public long m_lngSaveCorrespondingItem(string strDicType, string strElementId, string strHjalririaId)
        {
            return new clsYBCSRequiredSVC().m_lngSaveCorrespondingItem(strDicType, strElementId, strHjalririaId);
        }

        [AutoComplete]
        public long m_lngCancelCorrespondingItemPub(string p_strCaseType, string strDicType, string strHjalririaId)
        {
            return new clsYBCSRequiredSVC().m_lngCancelCorrespondingItemPub(p_strCaseType, strDicType, strHjalririaId);
        }

        [AutoComplete]
        public long m_lngCancelCorrespondingItem(string strDicType, string strHjalririaId)
        {
            return new clsYBCSRequiredSVC().m_lngCancelCorrespondingItem(strDicType, strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyFirstPageUpdate(string strRegisterId, string strJzjlh, string strHjalririaId, bool isUpdate)
        {
            return new clsYBCSRequiredSVC().m_lngModifyFirstPageUpdate(strRegisterId, strJzjlh, strHjalririaId, isUpdate);
        }
        #endregion
    }
}
