using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Store.StorageCheck.Svc
{
    /// <summary>
    /// 药库药房公用查询: 库房与药房名称, 药品类型与剂型, 药品基本信息(可带库存), 员工与权限, 系统设置与时间, 供应商与出库科室.
    /// 药库(t_ms_medicinestoreroomset)与药房(t_bse_medstore)的盘点、报表界面都经它取字典; Med.Store.Rpt.Custom.Svc 与
    /// Med.Store.Rpt.Pharmacy.Svc 的同名类由它派生.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMS_Public_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药品基本信息的列(药品选择控件 ctlQueryMedicintLeastElement 所读): 编码、名称、规格、单位、厂家、价格、类型、包装、门诊/住院计价标志、别名
        /// </summary>
        private const string c_strBaseMedicineSelect = @"select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr as unit_chr,
       m.productorid_chr, m.limitunitprice_mny, nvl(m.ispoison_chr, 'F') as ispoison_chr, nvl(m.ischlorpromazine2_chr, 'F') as ischlorpromazine2_chr,
       m.unitprice_mny, m.tradeprice_mny, m.medicinetypeid_chr, m.ipunit_chr, m.opunit_chr, m.packqty_dec,
       nvl(m.opchargeflg_int, 0) as opchargeflg_int, nvl(m.ipchargeflg_int, 0) as ipchargeflg_int, m.govpriceflag_int,
       nvl(m.pricingtype_int, 0) as pricingtype_int, nvl(m.ifstop_int, 0) as ifstop_int, m.pycode_chr, m.wbcode_chr,
       m.medicinename_vchr as aliasname_vchr, m.pycode_chr as aliaspycode_vchr, m.wbcode_chr as aliaswbcode_vchr";

        /// <summary>
        /// 药品条件: 本院(占位符的值由调用者先放入 p_lstValue)未删除未停用的药品, 有查询码时按助记码、拼音码或名称匹配
        /// </summary>
        private static string s_strMedicineWhere(string p_strAssistCode, List<object> p_lstValue)
        {
            string strWhere = " where m.hjalririaid_chr = ? and nvl(m.deleted_int, 0) = 0 and nvl(m.ifstop_int, 0) = 0";
            if (!string.IsNullOrEmpty(p_strAssistCode) && p_strAssistCode.Trim().Length > 0)
            {
                strWhere += " and (upper(m.assistcode_chr) like ? or upper(m.pycode_chr) like ? or m.medicinename_vchr like ?)";
                string strLike = p_strAssistCode.Trim().ToUpper() + "%";
                p_lstValue.Add(strLike);
                p_lstValue.Add(strLike);
                p_lstValue.Add("%" + p_strAssistCode.Trim() + "%");
            }
            return strWhere;
        }

        #region 药品基本信息
        /// <summary>
        /// 药品基本信息(药品字典), 按查询码过滤; 库房ID不限定药品
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = c_strBaseMedicineSelect + "\r\n  from t_bse_medicine m" + s_strMedicineWhere(p_strAssistCode, lstValue) + "\r\n order by m.assistcode_chr, m.medicineid_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out p_dtbMedicine, lstValue.ToArray());
        }

        /// <summary>
        /// 药品基本信息加该药库的当前库存(currentgross_num, 库存明细 t_ms_storage_detail 的实际库存之和)与最近入库日期
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseMedicineWithGross(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strStorageID, p_strHjalririaID, p_strHjalririaID };
            string strSql = c_strBaseMedicineSelect + @", nvl(s.currentgross_num, 0) as currentgross_num, s.instoragedate_dat
  from t_bse_medicine m
  left join (select d.medicineid_chr, sum(d.realgross_int) as currentgross_num, max(d.instoragedate_dat) as instoragedate_dat
               from t_ms_storage_detail d
              where d.storageid_chr = ? and d.hjalririaid_chr = ? and nvl(d.status, 1) = 1
              group by d.medicineid_chr) s on s.medicineid_chr = m.medicineid_chr"
                + s_strMedicineWhere(p_strAssistCode, lstValue) + "\r\n order by m.assistcode_chr, m.medicineid_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out p_dtbMedicine, lstValue.ToArray());
        }
        #endregion

        #region 药品类型与剂型
        /// <summary>
        /// 全部药品类型
        /// </summary>
        [AutoComplete]
        public long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicinetypeid_chr, medicinetypename_vchr
  from t_aid_medicinetype
 where hjalririaid_chr = ?
 order by medicinetypeid_chr", out dtbResult, p_strHjalririaID);
            p_objResultArr = new clsMedicineType_VO[dtbResult.Rows.Count];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                p_objResultArr[i] = new clsMedicineType_VO();
                p_objResultArr[i].m_strMedicineTypeID = dtbResult.Rows[i]["medicinetypeid_chr"].ToString().Trim();
                p_objResultArr[i].m_strMedicineTypeName = dtbResult.Rows[i]["medicinetypename_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 库房所存药品的类型(该库房库存明细里的药品所属类型)
        /// </summary>
        [AutoComplete]
        public long m_lngGetStorageMedicineType(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_MedicineType_VO[] p_objMTVO, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct t.medicinetypeid_chr, t.medicinetypename_vchr
  from t_ms_storage_detail d
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  join t_aid_medicinetype t on t.medicinetypeid_chr = m.medicinetypeid_chr and t.hjalririaid_chr = m.hjalririaid_chr
 where d.storageid_chr = ?
   and d.hjalririaid_chr = ?
 order by t.medicinetypeid_chr", out dtbResult, p_strStorageID, p_strHjalririaID);
            p_objMTVO = s_objMedicineTypes(dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 药品类型查询结果(medicinetypeid_chr, medicinetypename_vchr)转为值对象
        /// </summary>
        private static clsMS_MedicineType_VO[] s_objMedicineTypes(DataTable p_dtbResult)
        {
            clsMS_MedicineType_VO[] objTypes = new clsMS_MedicineType_VO[p_dtbResult.Rows.Count];
            for (int i = 0; i < p_dtbResult.Rows.Count; i++)
            {
                objTypes[i] = new clsMS_MedicineType_VO();
                objTypes[i].m_strMedicineTypeID_CHR = p_dtbResult.Rows[i]["medicinetypeid_chr"].ToString().Trim();
                objTypes[i].m_strMedicineTypeName_VCHR = p_dtbResult.Rows[i]["medicinetypename_vchr"].ToString().Trim();
            }
            return objTypes;
        }

        /// <summary>
        /// 药品剂型
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objMPVO, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicinepreptype_chr, medicinepreptypename_vchr, nvl(flaga_int, 0) as flaga_int, nvl(pieceflag_int, 0) as pieceflag_int
  from t_aid_medicinepreptype
 where hjalririaid_chr = ?
 order by medicinepreptype_chr", out dtbResult, p_strHjalririaID);
            p_objMPVO = s_objPrepTypes(dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 剂型查询结果(medicinepreptype_chr, medicinepreptypename_vchr, flaga_int, pieceflag_int)转为值对象
        /// </summary>
        private static clsMedicinePrepType_VO[] s_objPrepTypes(DataTable p_dtbResult)
        {
            clsMedicinePrepType_VO[] objPrep = new clsMedicinePrepType_VO[p_dtbResult.Rows.Count];
            for (int i = 0; i < p_dtbResult.Rows.Count; i++)
            {
                objPrep[i] = new clsMedicinePrepType_VO();
                objPrep[i].m_strMedicinePrepTypeID = p_dtbResult.Rows[i]["medicinepreptype_chr"].ToString().Trim();
                objPrep[i].m_strMedicinePrepTypeName = p_dtbResult.Rows[i]["medicinepreptypename_vchr"].ToString().Trim();
                objPrep[i].m_intDoseType = Convert.ToInt32(p_dtbResult.Rows[i]["flaga_int"]);
                objPrep[i].m_intPIECEFLAG_INT = Convert.ToInt32(p_dtbResult.Rows[i]["pieceflag_int"]);
            }
            return objPrep;
        }
        #endregion

        #region 库房与药房
        /// <summary>
        /// 药房名称(t_bse_medstore)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID)
        {
            return m_lngGetName(@"select medstorename_vchr from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", p_strStoreRoomID, out p_strStoreRoomName, p_strHjalririaID);
        }

        /// <summary>
        /// 药库名称(t_ms_medicinestoreroomset)
        /// </summary>
        [AutoComplete]
        public long m_lngGetStorageRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID)
        {
            return m_lngGetName(@"select medicineroomname from t_ms_medicinestoreroomset where medicineroomid = ? and hjalririaid_chr = ?", p_strStoreRoomID, out p_strStoreRoomName, p_strHjalririaID);
        }

        /// <summary>
        /// 按一个ID取一个名称; 没有这一行时名称为空
        /// </summary>
        protected long m_lngGetName(string p_strSql, string p_strID, out string p_strName, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_strID, p_strHjalririaID);
            p_strName = dtbResult.Rows.Count > 0 ? dtbResult.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 库房是否已平账: 没有未审核(status_int 0)的账务明细即为已平账
        /// </summary>
        [AutoComplete]
        public long m_mthCheckFinishedAccount(IPrincipal p_objPrincipal, string p_strStorageID, out bool p_blnFinished, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) from t_ms_account_detail where storageid_chr = ? and hjalririaid_chr = ? and status_int = 0",
                out dtbResult, p_strStorageID, p_strHjalririaID);
            p_blnFinished = lngRes > 0 && Convert.ToInt32(dtbResult.Rows[0][0]) == 0;
            return lngRes;
        }
        #endregion

        #region 员工
        /// <summary>
        /// 按工号、姓名或拼音码查员工: empid_chr, empno_chr, lastname_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpArrByIDOrNameLike(string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            string strKey = (p_strSome ?? string.Empty).Trim();
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, empno_chr, lastname_vchr, pycode_chr
  from t_bse_employee
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
   and (empno_chr like ? or lastname_vchr like ? or upper(pycode_chr) like ?)
 order by empno_chr", out p_dtbValue, p_strHjalririaID, strKey + "%", "%" + strKey + "%", strKey.ToUpper() + "%");
        }

        /// <summary>
        /// 员工是否有某个名称的角色
        /// </summary>
        [AutoComplete]
        public long m_lngCheckEmpHasRole(string p_strEmpID, string p_strSet, out bool p_blnHasRole, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*)
  from t_sys_emprolemap m
  join t_sys_role r on r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
 where m.empid_chr = ? and r.name_vchr = ? and m.hjalririaid_chr = ?", out dtbResult, p_strEmpID, p_strSet, p_strHjalririaID);
            p_blnHasRole = lngRes > 0 && Convert.ToInt32(dtbResult.Rows[0][0]) > 0;
            return lngRes;
        }

        /// <summary>
        /// 药房(medstoreid_chr, medstorename_vchr, deptid_chr, deptname_vchr, medstoretype_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreInfo(IPrincipal p_objPrincipal, out DataTable m_dtMedStore, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.medstoreid_chr, s.medstorename_vchr, s.deptid_chr, d.deptname_vchr, nvl(s.medstoretype_int, 1) as medstoretype_int
  from t_bse_medstore s
  left join t_bse_deptdesc d on d.deptid_chr = s.deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ?
 order by s.medstoreid_chr", out m_dtMedStore, p_strHjalririaID);
        }

        /// <summary>
        /// 有某项权限(如"药房药库报表导出")的员工: 拥有以该权限为名的角色者 (empid_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngExcelPopedom(string p_strName, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct m.empid_chr
  from t_sys_emprolemap m
  join t_sys_role r on r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
 where r.name_vchr = ? and m.hjalririaid_chr = ?", out p_dtResult, p_strName, p_strHjalririaID);
        }

        /// <summary>
        /// 主管院长: 角色"主管院长"的第一位在职员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetDirectorName(IPrincipal p_objPrincipal, out string p_strDirectorName, out string p_strDirectorid, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.lastname_vchr
  from t_sys_emprolemap m
  join t_sys_role r on r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
  join t_bse_employee e on e.empid_chr = m.empid_chr and e.hjalririaid_chr = m.hjalririaid_chr
 where r.name_vchr = '主管院长' and m.hjalririaid_chr = ? and nvl(e.status_int, 1) = 1
 order by e.empno_chr", out dtbResult, p_strHjalririaID);
            p_strDirectorid = dtbResult.Rows.Count > 0 ? dtbResult.Rows[0]["empid_chr"].ToString() : string.Empty;
            p_strDirectorName = dtbResult.Rows.Count > 0 ? dtbResult.Rows[0]["lastname_vchr"].ToString() : string.Empty;
            return lngRes;
        }
        #endregion

        #region 系统设置与时间
        /// <summary>
        /// 一项系统设置的状态(t_sys_setting.setstatus_int); 没有设置时为 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strSetID, p_strHjalririaID);
            p_intSet = dtbResult.Rows.Count > 0 && dtbResult.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dtbResult.Rows[0][0]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 数据库的当前时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetSystemDateTime(out DateTime p_dtmSysDate)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select sysdate from dual", out dtbResult);
            p_dtmSysDate = dtbResult.Rows.Count > 0 ? Convert.ToDateTime(dtbResult.Rows[0][0]) : DateTime.Now;
            return lngRes;
        }

        /// <summary>
        /// 数据库的当前时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCurrentDateTime(out DateTime p_dtmCurrentDateTime)
        {
            return m_lngGetSystemDateTime(out p_dtmCurrentDateTime);
        }
        #endregion

        #region 报表用的字典(药库报表 267、药房报表 268 的同名类由本类派生)
        /// <summary>
        /// 供应商(vendortype_int 1 或 3): vendorid_chr, vendorname_vchr, usercode_chr, pycode_chr, wbcode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetVendor(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select vendorid_chr, vendorname_vchr, usercode_chr, pycode_chr, wbcode_chr
  from t_bse_vendor
 where hjalririaid_chr = ? and vendortype_int in (1, 3)
 order by usercode_chr, vendorid_chr", out p_dtbVendor, p_strHjalririaID);
        }

        /// <summary>
        /// 全部药库: medicineroomid, medicineroomname
        /// </summary>
        [AutoComplete]
        public long m_lngGetStoreRoomName(out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select medicineroomid, medicineroomname
  from t_ms_medicinestoreroomset
 where hjalririaid_chr = ?
 order by medicineroomid", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 全部药库, 同 m_lngGetStoreRoomName
        /// </summary>
        [AutoComplete]
        public long m_lngGetRoomid(out DataTable dtTemp, string p_strHjalririaID)
        {
            return m_lngGetStoreRoomName(out dtTemp, p_strHjalririaID);
        }

        /// <summary>
        /// 药库名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID)
        {
            return m_lngGetStorageRoomName(p_objPrincipal, p_strStoreRoomID, out p_strStoreRoomName, p_strHjalririaID);
        }

        /// <summary>
        /// 药房(1)或药库(其余)的列表: storageid_chr, storagename_vchr
        /// </summary>
        [AutoComplete]
        public long m_mthGetStorageName(int intDsOrMs, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(intDsOrMs == 1
                ? "select medstoreid_chr as storageid_chr, medstorename_vchr as storagename_vchr from t_bse_medstore where hjalririaid_chr = ? order by medstoreid_chr"
                : "select medicineroomid as storageid_chr, medicineroomname as storagename_vchr from t_ms_medicinestoreroomset where hjalririaid_chr = ? order by medicineroomid",
                out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 药房列表
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStore(IPrincipal p_objPrincipal, out clsMS_MedStore[] p_objMedStoreArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select medstoreid_chr, medstorename_vchr from t_bse_medstore where hjalririaid_chr = ? order by medstoreid_chr",
                out dtbResult, p_strHjalririaID);
            p_objMedStoreArr = new clsMS_MedStore[dtbResult.Rows.Count];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                p_objMedStoreArr[i] = new clsMS_MedStore();
                p_objMedStoreArr[i].m_strMEDSTOREID_CHR = dtbResult.Rows[i]["medstoreid_chr"].ToString();
                p_objMedStoreArr[i].m_strMEDSTORENAME_VCHR = dtbResult.Rows[i]["medstorename_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 药房所属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID)
        {
            return m_lngGetName("select deptid_chr from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", p_intStorageID, out p_strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 药房所属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strDeptID, string p_strHjalririaID)
        {
            return m_lngGetDeptIDForStore(p_objPrincipal, p_strStorageID, out p_strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 药房所属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptIdByMedStoreId(string p_strMedStoreId, out string p_strDeptId, string p_strHjalririaID)
        {
            return m_lngGetDeptIDForStore(null, p_strMedStoreId, out p_strDeptId, p_strHjalririaID);
        }

        /// <summary>
        /// 药房是否住院药房(medstoretype_int 2)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckIsHjalriria(IPrincipal p_objPrincipal, string p_strDrugStoreID, out bool p_blnIsHjalriria, string p_strHjalririaID)
        {
            string strType;
            long lngRes = m_lngGetName("select medstoretype_int from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", p_strDrugStoreID, out strType, p_strHjalririaID);
            p_blnIsHjalriria = strType == "2";
            return lngRes;
        }

        /// <summary>
        /// 所属科室的药房是否住院药房(medstoretype_int 2)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckIsHjalririaByDeptId(IPrincipal p_objPrincipal, string p_strDeptID, out bool p_blnIsHjalriria, string p_strHjalririaID)
        {
            string strType;
            long lngRes = m_lngGetName("select max(medstoretype_int) from t_bse_medstore where deptid_chr = ? and hjalririaid_chr = ?", p_strDeptID, out strType, p_strHjalririaID);
            p_blnIsHjalriria = strType == "2";
            return lngRes;
        }

        /// <summary>
        /// 系统参数值(t_bse_sysparm)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysParaByID(IPrincipal p_objPrincipal, string m_strParaCode, out string m_strParaValue, string p_strHjalririaID)
        {
            return m_lngGetName("select parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ?", m_strParaCode, out m_strParaValue, p_strHjalririaID);
        }

        /// <summary>
        /// 在用科室(领药、出库、开单科室的选择表): deptid_chr, deptname_vchr, code_vchr, pycode_chr, attributeid
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyDept(IPrincipal p_objPrincipal, out DataTable m_dtDept, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr, pycode_chr, attributeid
  from t_bse_deptdesc
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1
 order by code_vchr, deptid_chr", out m_dtDept, p_strHjalririaID);
        }

        /// <summary>
        /// 出库科室, 同 m_lngGetApplyDept
        /// </summary>
        [AutoComplete]
        public long m_mthGetExportDept(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return m_lngGetApplyDept(p_objPrincipal, out p_dtbVendor, p_strHjalririaID);
        }

        /// <summary>
        /// 药房的出库(领药)科室, 同 m_lngGetApplyDept
        /// </summary>
        [AutoComplete]
        public long m_lngGetExportDeptForDrugStore(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return m_lngGetApplyDept(p_objPrincipal, out p_dtbVendor, p_strHjalririaID);
        }

        /// <summary>
        /// 开单科室, 同 m_lngGetApplyDept
        /// </summary>
        [AutoComplete]
        public long m_mthGetBillDept(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return m_lngGetApplyDept(p_objPrincipal, out p_dtbVendor, p_strHjalririaID);
        }

        /// <summary>
        /// 出库科室, 同 m_lngGetApplyDept
        /// </summary>
        [AutoComplete]
        public void m_mthExportdept(out DataTable p_dtResult, string p_strHjalririaID)
        {
            m_lngGetApplyDept(null, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药品类型组(统计报表按组取类型): 每组的ID、名称与所含类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllMedicinTypeSetInfo(IPrincipal p_objPrincipal, out clsMS_MedicineTypeSetVO[] p_objTypeVO, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicinetypesetid_int, medicinetypesetname_vchr, medicinetypeid_chr
  from t_ms_medicinetypeset
 where hjalririaid_chr = ?
 order by medicinetypesetid_int, medicinetypeid_chr", out dtbResult, p_strHjalririaID);
            List<clsMS_MedicineTypeSetVO> lstSet = new List<clsMS_MedicineTypeSetVO>();
            List<string> lstType = new List<string>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                int intSetID = Convert.ToInt32(dr["medicinetypesetid_int"]);
                if (lstSet.Count == 0 || lstSet[lstSet.Count - 1].m_intMedicineTypeSetID != intSetID)
                {
                    if (lstSet.Count > 0)
                    {
                        lstSet[lstSet.Count - 1].m_strMedicineTypeIDArr = lstType.ToArray();
                    }
                    lstSet.Add(new clsMS_MedicineTypeSetVO { m_intMedicineTypeSetID = intSetID, m_strMedicineTypeSetName = dr["medicinetypesetname_vchr"].ToString() });
                    lstType.Clear();
                }
                lstType.Add(dr["medicinetypeid_chr"].ToString());
            }
            if (lstSet.Count > 0)
            {
                lstSet[lstSet.Count - 1].m_strMedicineTypeIDArr = lstType.ToArray();
            }
            p_objTypeVO = lstSet.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 一个药品类型组所含的类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicinTypeSetInfo(IPrincipal p_objPrincipal, int p_intSetID, out clsMS_MedicineType_VO[] p_objTypeVO, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.medicinetypeid_chr, t.medicinetypename_vchr
  from t_ms_medicinetypeset s
  join t_aid_medicinetype t on t.medicinetypeid_chr = s.medicinetypeid_chr and t.hjalririaid_chr = s.hjalririaid_chr
 where s.medicinetypesetid_int = ? and s.hjalririaid_chr = ?
 order by t.medicinetypeid_chr", out dtbResult, p_intSetID, p_strHjalririaID);
            p_objTypeVO = s_objMedicineTypes(dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 药品剂型(报表用的值对象)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, out clsMEDICINEPREPTYPE_VO[] p_objMPVO, string p_strHjalririaID)
        {
            clsMedicinePrepType_VO[] objPrep;
            long lngRes = m_lngGetMedicinePreptype(p_objPrincipal, out objPrep, p_strHjalririaID);
            p_objMPVO = Array.ConvertAll(objPrep, o => new clsMEDICINEPREPTYPE_VO
            {
                m_strMEDICINEPREPTYPE_CHR = o.m_strMedicinePrepTypeID, m_strMEDICINEPREPTYPENAME_VCHR = o.m_strMedicinePrepTypeName,
                m_intFLAGA_INT = o.m_intDoseType, m_intPIECEFLAG_INT = o.m_intPIECEFLAG_INT
            });
            return lngRes;
        }

        /// <summary>
        /// 药房所存药品的剂型(药房库存明细里的药品所属剂型)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, string p_strDrugStoreId, out clsMedicinePrepType_VO[] p_objMPVO, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct p.medicinepreptype_chr, p.medicinepreptypename_vchr, nvl(p.flaga_int, 0) as flaga_int, nvl(p.pieceflag_int, 0) as pieceflag_int
  from t_ds_storage_detail d
  join t_bse_medstore s on s.deptid_chr = d.drugstoreid_chr and s.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  join t_aid_medicinepreptype p on p.medicinepreptype_chr = m.medicinepreptype_chr and p.hjalririaid_chr = m.hjalririaid_chr
 where s.medstoreid_chr = ? and d.hjalririaid_chr = ?
 order by p.medicinepreptype_chr", out dtbResult, p_strDrugStoreId, p_strHjalririaID);
            p_objMPVO = s_objPrepTypes(dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 药品分类(t_bse_medicinesort): msortcode_vchr, msortname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngMedicineSort(IPrincipal p_objPrincipal, out DataTable p_dtbTemp, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select msortcode_vchr, msortname_vchr from t_bse_medicinesort where hjalririaid_chr = ? order by msortcode_vchr",
                out p_dtbTemp, p_strHjalririaID);
        }

        /// <summary>
        /// 出入库类型(药房 storgeflag_int 1, 药库 0: typecode_vchr, typename_vchr, flag_int 0 入库 1 出库)、供应商与药品类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetExptypeAndVendor(Boolean p_blnForDrugStore, out DataTable dtExp, out DataTable dtVendor, out DataTable dtMedType, string p_strHjalririaID)
        {
            dtVendor = null;
            dtMedType = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select typecode_vchr, typename_vchr, flag_int
  from t_aid_impexptype
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1 and nvl(storgeflag_int, 0) = ?
 order by flag_int, typecode_vchr", out dtExp, p_strHjalririaID, p_blnForDrugStore ? 1 : 0);
            if (lngRes > 0)
            {
                lngRes = m_lngGetVendor(null, out dtVendor, p_strHjalririaID);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select medicinetypeid_chr, medicinetypename_vchr from t_aid_medicinetype where hjalririaid_chr = ? order by medicinetypeid_chr",
                    out dtMedType, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 药品基本信息加药房(所属科室 p_strStorageID)的当前库存(currentgross_num, 门诊单位)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseMedicineForDrugStoreByDeptID(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strStorageID, p_strHjalririaID, p_strHjalririaID };
            string strSql = c_strBaseMedicineSelect + @", nvl(s.currentgross_num, 0) as currentgross_num
  from t_bse_medicine m
  left join (select d.medicineid_chr, sum(d.oprealgross_int) as currentgross_num
               from t_ds_storage_detail d
              where d.drugstoreid_chr = ? and d.hjalririaid_chr = ? and nvl(d.status, 1) = 1
              group by d.medicineid_chr) s on s.medicineid_chr = m.medicineid_chr"
                + s_strMedicineWhere(p_strAssistCode, lstValue) + "\r\n order by m.assistcode_chr, m.medicineid_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out p_dtbMedicine, lstValue.ToArray());
        }

        /// <summary>
        /// 药品基本信息加药房(药房ID p_strStorageID)的当前库存
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseMedicineForDrugStoreByStorageID(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID)
        {
            string strDeptID;
            long lngRes = m_lngGetDeptIDForStore(p_objPrincipal, p_strStorageID, out strDeptID, p_strHjalririaID);
            p_dtbMedicine = null;
            return lngRes > 0 ? m_lngGetBaseMedicineForDrugStoreByDeptID(p_objPrincipal, p_strAssistCode, strDeptID, out p_dtbMedicine, p_strHjalririaID) : lngRes;
        }
        #endregion
    }
}
