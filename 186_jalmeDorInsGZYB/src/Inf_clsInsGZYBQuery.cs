using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 查询类
    /// </summary>
    [ComImportAttribute("Ins.GZYB.Svc.dll", "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery")]
    public interface Inf_clsInsGZYBQuery
    {
        /// <summary>
        /// 根据医保项目编码获得项目本次类别
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lstItemID">项目ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_hasYBCatCode">流水号,项目本次类别</param>
        /// <returns></returns>
        Int64 m_lngGetItemRailwayCatCode(IPrincipal p_objPrincipal, List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasYBCatCode);

        /// <summary>
        /// 获取病种
        /// </summary>
        /// <param name="intFlag">收费类型(0 门诊,1 住院,2 病区,3 指定)</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt">返回病种信息</param>
        /// <returns></returns>
        Int64 m_lngGetRailwayDisease(IPrincipal p_objPrincipal, int intFlag, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 获取前三个诊断
        /// </summary>
        /// <param name="RecipeID">处方ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        Int64 m_lngGetOPRecipeDiagICD10(IPrincipal p_objPrincipal, string RecipeID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Takes an entity code and a select type, and returns a name through
        /// p_strPatientAloneName. As with the other members here, data comes back through out
        /// parameters.
        /// </summary>
        Int64 m_lngBoolYBType(IPrincipal p_objPrincipal, string p_strAloneEntityCode, string p_strSelectType, string p_strHjalririaID, out string p_strPatientAloneName);

        /// <summary>
        /// 获得广铁
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objChargeVO"></param>
        /// <returns></returns>
        Int64 m_lngGetGTChaegeInfo(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strHjalririaID, out clsGTCharge_VO p_objChargeVO);

        /// <summary>
        /// 获得广铁
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objChargeVO"></param>
        /// <returns></returns>
        Int64 m_lngGetGTChaegeInfoBySerialno(IPrincipal p_objPrincipal, string p_strSerialno, string p_strHjalririaID, out clsGTCharge_VO p_objChargeVO);

        /// <summary>
        /// 获取处方分类并判断广铁
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="type"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        Int64 m_lngGetChargeInfoByID(string ID, int type, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 获取处方分类并判断广铁
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="type">账单类型 0 记账单 1处方 2 门诊登记 3门诊记账</param>
        /// <param name="searchType"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        Int64 m_lngGetChargeInfoByID(string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Looked up by city code as well as hjalriria, and the result comes back as a table.
        /// </summary>
        Int64 m_lngGetYbDefCategory(string p_strCityCode, string p_strHjalririaID, out DataTable p_dtbReulst);

        /// <summary>
        /// Takes a charge id, an item id, a register id and a quantity, and returns another charge
        /// id through p_strPchargeidorg.
        /// </summary>
        Int64 m_lngGetChargeItemID(string p_strPchargeid, string p_strItemID, string p_strRegisterID, decimal p_dmlQnt, string p_strHjalririaID, out string p_strPchargeidorg);

        /// <summary>
        /// Returns the departments for strEmpID as a table.
        /// </summary>
        Int64 m_mthGetDepartmentByUserID(string strEmpID, string p_strHjalririaID, out DataTable p_dt);

        /// <summary>
        /// The date range arrives as strings here, unlike the DateTime range of the
        /// m_lngGetPJ3MZChargeInfo overload. Matching patients come back as a list.
        /// </summary>
        Int64 m_lngGetNoChargePatient(string p_strStartDate, string p_strEndDate, List<string> p_lstPayTypeArr, Dictionary<string, string> p_dnyParm, string p_strHjalririaID, out List<clsBihPatient_VO> p_lstBihPatientArr);

        /// <summary>
        /// p_blnIsZy tells how p_strId is to be read. Both the ID card number and the name come
        /// back as out values.
        /// </summary>
        Int64 m_lngGetJalmeDorPatientInfo(bool p_blnIsZy, string p_strId, string p_strHjalririaID, out string p_strIdCardNo, out string p_strPatientName);

        /// <summary>
        /// One recipe ID yields two tables: the recipe and its ICD rows.
        /// </summary>
        Int64 m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbRecipe, out DataTable p_dtbICD);

        /// <summary>
        /// 获取门诊特殊类型
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbBizType"></param>
        /// <returns></returns>
        Int64 m_lngGetPJ3MZBizTypeInfo(string p_strHjalririaID, out DataTable p_dtbBizType);

        /// <summary>
        /// 获取诊疗类型信息
        /// </summary>
        /// <param name="p_strBizTypeCode"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbTreatmentType"></param>
        /// <returns></returns>
        Int64 m_lngGetPJ3MZTreatmentTypeInfo(string p_strBizTypeCode, string p_strHjalririaID, out DataTable p_dtbTreatmentType);

        /// <summary>
        /// This overload selects by recipe ID. The one below selects by charge VO and a date range.
        /// </summary>
        Int64 m_lngGetPJ3MZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge);

        /// <summary>
        /// Resolves a serial number to a business type. The next member resolves the same key to a
        /// recipe ID.
        /// </summary>
        Int64 m_lngGetPJ3MZBizTypeBySerialNo(string p_strSerialNo, string p_strHjalririaID, out string p_strBizType);

        Int64 m_lngGetPJ3MZRecipeIDBySerialNo(string p_strSerialNo, string p_strHjalririaID, out string p_strRecipeID);

        /// <summary>
        /// p_datOPDate1 and p_datOPDate2 bound the date range used together with p_objChargeVo.
        /// </summary>
        Int64 m_lngGetPJ3MZChargeInfo(clsGZPJ3MZCharge_VO p_objChargeVo, DateTime p_datOPDate1, DateTime p_datOPDate2, string p_strHjalririaID, out DataTable p_dtbCharge);

        Int64 m_lngGetPJ3MZChargeItem(string p_strChargeid, string p_strHjalririaID, out DataTable p_dtbChargeItem);

        Int64 m_lngGetPJ3ICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo);

        /// <summary>
        /// Same shape as m_lngGetPJ3ICDInfo: an ICD code in, a table out.
        /// </summary>
        Int64 m_lngGetGZRailwayICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo);

        /// <summary>
        /// The parameter order differs here: the out table comes first, before p_intFlag and the
        /// hjalriria ID.
        /// </summary>
        Int64 m_lngGetGZRailwayBizType(out DataTable p_dtbBizType, int p_intFlag, string p_strHjalririaID);

        Int64 m_lngGetGZRailwayChargeTypeInfo(int p_intFlag, string p_strHjalririaID, out DataTable p_dtbChargeType);

        Int64 m_lngGetRailwayMZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge);

        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_strCode"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        string m_strGetSystemConfig(string p_strType, string p_strCode, string p_strHjalririaID);

        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <param name="p_strTypes">类型以","分隔</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_htConfig"></param>
        /// <returns></returns>
        Int64 m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig);

    }

}
