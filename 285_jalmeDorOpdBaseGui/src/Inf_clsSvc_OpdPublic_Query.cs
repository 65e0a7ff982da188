/*
 * Declares the outpatient public query contract that GUI code calls. The attribute pairs the
 * interface with an assembly file name and a class name. It covers local settings, patient and
 * employee lookups, departments, prescriptions, quotas, ICD10 and insurance disease codes, and
 * dispensing windows. Almost every member takes a p_strHjalririaID string, so each call needs that
 * identifier. Results come back through out or ref parameters such as DataTables, value-object
 * arrays and decimals, separately from the long return value. A few members return a Dictionary,
 * decimal or bool directly instead.
 */
namespace jalmeDor.Opd.Base.Gui
{
	using System;
	using jalmeDor.Base.ObjectGenerator;
	using global::System.Collections.Generic;
	using global::System.Data;
	using jalmeDor.Opd.ValueObject;

	/// <summary>
	/// 门诊通用查询接口
	/// </summary>
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Query")]
	public interface Inf_clsSvc_OpdPublic_Query
	{
		//==========================================
		// m_lngGetLocalSetting
		//==========================================
		long m_lngGetLocalSetting(string p_strIP, string p_strHjalririaID, out global::System.Data.DataTable p_dtRecord);

		/// <summary>
		/// This overload takes a key and returns a single string through a ref parameter instead of
		/// filling a DataTable. Because the parameter is ref, C# requires the caller to assign
		/// p_strVal before the call.
		/// </summary>
		long m_lngGetLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID, ref string p_strVal);


		//========================================<根据院号查找病人信息>========================
		long m_lngCheckNO(string strNO, string p_strHjalririaID, out global::System.Data.DataTable dt);

		//==========================================
		// m_lngGetempinfo
		// 员工表数据检索
		//==========================================
		long m_lngGetempinfo(out global::System.Data.DataTable dtRecord, string empno, string p_strHjalririaID);

		//==========================================
		// 获取病人带入的已经开出来的处方信息
		//==========================================
		long m_lngGetRecipeInfo(string p_strREGISTERNO, string strRegisterDate, string p_strHjalririaID, out clsRegisterRecipe_VO objRecipe);
		
		//==========================================
		// 查找病人
		//==========================================
		long m_lngFindPatient(string p_strName, string p_strSex, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
		
		//==============================================
		/// <summary>
		/// 获取医院列表
		/// </summary>
		Dictionary<string, string> m_dictGetHjalririaList(string p_strHjalririaID);


		//==============================================
		//发药药师
		//==============================================
		long m_lngGetOPDoctor(string p_strHjalririaId, string p_strDeptId, out clsEmployeeVO[] p_objEmpArr);
		
		//==============================================
		// 共用方法 ： 根据医院ID获取该医院的所有雇员
		//==============================================
		long m_lngGetAllEmp(string strHjalririaId,out clsEmployeeVO[] p_objEmpArr);


		//===========================================
		//获取科室
		//===========================================
		long m_lngGetOpDept(string p_strHjalririaId, out System.Data.DataTable p_dtbDept);
		/// <summary>
		/// It has the same parameters and out DataTable as m_lngGetOpDept. The two are separate
		/// names rather than overloads, so the caller chooses between them by name.
		/// </summary>
		long m_lngGetOpDeptName(string p_strHjalririaId, out System.Data.DataTable p_dtbDept);

		//==================================================
		// m_lngFindModeName  模块名称的查找
		//==================================================
		long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, string p_strHjalririaID, out string p_strFormName);

		
		// 获取药品用法
		long m_lngGetAllUsageType(string p_strHjalririaID, out DataTable dtResult);


		/// <summary>
		/// 根据员工ID获取员工所在科室
		/// </summary>
		/// <param name="p_strEmpId">员工ID</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="p_objDeptArr">科室数组</param>
		long m_lngGetOwnOpDeptByEmpId(string p_strEmpId, string p_strHjalririaID, out clsDepartmentVO[] p_objDeptArr);

		
		//==========================================
		// 发药窗口信息
		//==========================================
		long m_mthMedstoreInfo(string p_strHjalririaId, out System.Data.DataTable dt, string strExpen);
		
		//=============================
		//获取医院医保类型
		//============================
		long m_lngGetPatientPayTypeIden(string p_strHjalririaID, out string p_strHjalririaIden, out string p_strInstituteIden);
		
		//===========================
		//根据患者Id 获取优惠系数
		//============================
		decimal m_mthGetDiscountByID(string ID, string PatientTypeID, string p_strHjalririaID);

		//==========================================
		// 获取病人指标
		//==========================================
		long m_lngGetQuota(int Type, string ID, string p_strTechnicalRank, string p_strHjalririaID, out decimal decQuota);

		/// <summary>
		/// It extends m_lngGetQuota's parameters with a recipe type int and the p_blnIsQuota_Q
		/// flag. The quota still comes back through the out decimal.
		/// </summary>
		long m_lngGetGovQuota_sollavio(int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, string p_strHjalririaID, out decimal decQuota);

		/// <summary>
		/// It takes a list of code strings and returns its answer as a bool directly, with no long
		/// status value.
		/// </summary>
		bool m_blnIsGovQuotaMb_sollavio(List<string> p_lstQuotaMbIcdCode, string p_strHjalririaID);
		//========================================

		//==========================================
		// 获取病人优惠系数
		//==========================================
		long m_lngGetPayTypeScale(string ID, string p_strHjalririaID, out decimal decScale);

		
		
		//==========================================
		// 获取取血科室
		//==========================================
		long m_lngGetBloodDept(string p_strHjalririaId, string p_strOperID, out DataTable p_dtRecord);

		/// <summary>
		/// 获取处方快照
		/// </summary>
		/// <param name="p_blnGetPsResult">是否获取皮试结果；false会快很多</param>
		long m_lngGetAllRecipePrintData(string p_strRecipeID,
            out clsOutpatientPrintRecipe_VO p_objRecipeDetail, out clsRecipeType_VO p_objRecType,
            jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, bool p_blnGetPsResult, string p_strHjalririaID);

		/// <summary>
		/// Its out value has the same clsRecipeType_VO type that m_lngGetAllRecipePrintData also
		/// fills. This lets a caller get the recipe type without the print detail.
		/// </summary>
		long m_lngGetRecipeTypeInfo(string m_strRecipeID, string p_strHjalririaID, out clsRecipeType_VO m_objRTVO);

		//==============================================
		//m_lngGetInfectAliasInfo
		//==============================================
		long m_lngGetInfectAliasInfo(string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// It has the same shape as m_lngGetInfectAliasInfo: only the identifier in and a DataTable
		/// out.
		/// </summary>
		long m_lngGetInfectDict(string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// It looks up by a code string, like the three m_lngGetICD10ByDeacode members that follow.
		/// </summary>
		long m_lngGetICD10ByInfectcode(string deacode, string p_strHjalririaID, out DataTable dt);

		long m_lngGetICD10ByDeacode(string deacode, string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// The _GYJM and _GYZG variants keep exactly the same signature as m_lngGetICD10ByDeacode.
		/// Swapping between them is therefore a name change only.
		/// </summary>
		long m_lngGetICD10ByDeacode_GYJM(string deacode, string p_strHjalririaID, out DataTable dt);

		long m_lngGetICD10ByDeacode_GYZG(string deacode, string p_strHjalririaID, out DataTable dt);

		long m_lngGetYBSpeciaTypeDisease(string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// Like m_lngGetYBSpeciaTypeDisease, the suffixed variants take only the identifier and
		/// fill a DataTable.
		/// </summary>
		long m_lngGetYBSpeciaTypeDisease_GYJM(string p_strHjalririaID, out DataTable dt);

		long m_lngGetYBSpeciaTypeDisease_GYZG(string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// This is the one disease lookup keyed by icd10_id rather than by deacode.
		/// </summary>
		long m_lngGetYBSpeciaTypeDiseaseByICD10(string icd10_id, string p_strHjalririaID, out DataTable dt);

		long m_lngGetYBSpecChargeItemByDeacode(string deacode, string p_strHjalririaID, out global::System.Data.DataTable dt);

		/// <summary>
		/// This overload of m_mthMedstoreInfo adds an IPrincipal as its first argument. The rest of
		/// the parameter order matches the other overload, with strExpen still last.
		/// </summary>
		long m_mthMedstoreInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out global::System.Data.DataTable dt, string strExpen);

        /// <summary>
        /// Here the out DataTable sits between the identifier and the trailing strEx string, not at
        /// the end.
        /// </summary>
        long m_mthGetChangePriceInfo(string strID, string p_strHjalririaID, out global::System.Data.DataTable dt, string strEx);

		/// <summary>
		/// 按接收大科类型 获取大收费科目
		/// </summary>
		/// <param name="intFlag">0/1 -- OutpMedType==1（收费处方接收方式来源）</param>
		long m_lngFindChargeItemEXTypeListByFlag(System.Security.Principal.IPrincipal p_objPrincipal, string intFlag, string p_strHjalririaID, out clsChargeItemEXType_VO[] objResult);

		/// <summary>
		/// It takes only the identifier and fills a DataTable.
		/// </summary>
		long m_lngRelationInfo(string p_strHjalririaID, out DataTable dt);

		//获取挂号费金额
		long m_mthGetRegisterMoney(string m_strRegisterID, string p_strHjalririaID, ref string m_strRegisterMoney);

		//获取患者就诊号
		long m_mthGetMaxRecipeID(string m_strRegisterID, string p_strHjalririaID, ref string m_strMaxRecipeID);

		//==============================================

		// 检查药品是否限制使用
		long m_lngCheckPSMedIsPassed(string p_strPatientId, string p_strHjalririaID,
			string p_strItemId, string p_strUsageId, out bool p_blnIsPassed, out string p_strMsg);

        //==============================================
        // 需要调用药品追溯码的接口的方式：取药
        //==============================================
        // m_lngGetPrescriptionType
        // 查询提取药处方类型
        //==============================================
        long m_lngGetPrescriptionType(string m_strRecipeID, out DataTable dtb,string p_strHjalririaID);

        // m_lngGetRetrievData
        // 读取病人基本信息
        //==============================================
        long m_lngGetRetrievData(string m_strRecipeID, out global::System.Data.DataTable dtb
            , out global::System.Data.DataTable dtb5
            , string p_strHjalririaID, string index, int i);
        

        //==============================================
        
        
        long m_lngGetAccessToDrugs(string m_strRecipeID, out global::System.Data.DataTable dtb, out global::System.Data.DataTable dtb1, string p_strHjalririaID);
        //============================================
	}//end interface
}
