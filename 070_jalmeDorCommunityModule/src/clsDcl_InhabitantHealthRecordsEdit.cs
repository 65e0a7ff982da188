/*
 * Client-side controller for editing an inhabitant's health record. Every method gets a fresh
 * service proxy from clsServiceProxyFactory, passes its arguments and the inherited objPrincipal
 * to one remote method, and returns that method's status and out results unchanged. Three services
 * are used: a dictionary tool for code lists, a district service for the cascading area lists, and
 * the inhabitant records service for loading, saving and deleting the record and its child tables.
 * No proxy or result is cached between calls, so the only shared state is objPrincipal and the
 * global hjalriria ID that the dictionary, staff and district lookups read. Nothing here catches
 * exceptions, so proxy or call failures reach the caller.
 */
namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// Derives from clsDomainController_Base, which supplies the objPrincipal member that every
	/// call except m_lngGetInvestigator sends as the caller's identity. The class declares no
	/// fields of its own, so instances hold no per-screen state.
	/// </summary>
	public class clsDcl_InhabitantHealthRecordsEdit : global::jalmeDor.Base.Gui.clsDomainController_Base
	{

		/// <summary>
		/// Loads many dictionaries in one round trip instead of one call per list. All IDs in
		/// strDict go to the service together, and the result arrives in the single DataTable
		/// p_dtResult. Unlike the single-list getters below, this path sends no hjalriria ID, so it
		/// does not read m_OblGlobalHjalriria.
		/// </summary>
		internal long m_lngGetBaseDictInfo(out global::System.Data.DataTable p_dtResult)
		{
            // IDs come in two forms: short ones such as "1" or "60", and ten-digit zero-padded
            // ones such as "0000000073". Each string is sent exactly as written, and none is
            // padded or trimmed here. Several of these IDs are also hard-coded in single-list
            // getters (for example "27" in m_lngGetRegisteredResidence and "0000000079" in
            // m_lngGetExerciseStyle), so a changed ID has to be edited in both places.
            string[] strDict = new string[] { "1", //民族AID_DICT
                                                "3",//血型AID_DICT
                                                "4",//关系AID_DICT
                                                "5",//婚姻状况AID_DICT
                                                "9", //职业AID_DICT
                                                "10", //性别AID_DICT
                                                "15", //疾病AID_DICT
                                                "27", //户口AID_MTX_DICT
                                                "29", //文化程度AID_DICT
                                                "60", //医疗费用支付方式AID_DICT 
                                                 "0000000073",//依从性
                                                 "0000000074",//居住条件
                                                 "0000000076",//饮食习惯
                                                 "0000000077",//主食结构
                                                 "0000000078",//每日水果摄入
                                                 "0000000079",//锻炼习惯
                                                 "0000000080",//锻炼频率
                                                 "0000000081"//锻炼时间
                                            };
			// A new proxy is created for this call alone; nothing on the controller keeps it for
			// later calls.
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC l_objClass = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// The service's long status is returned as is, and p_dtResult is whatever table the
			// service assigns through out.
			return l_objClass.m_lngGetBaseDictInfo(objPrincipal, strDict, out p_dtResult);
		}

		/// <summary>
		/// Requests dictionary "27" on its own, together with the current hjalriria ID. The same ID
		/// is also part of the batch in m_lngGetBaseDictInfo, so either path can fill this list.
		/// </summary>
		internal long m_lngGetRegisteredResidence(out global::System.Data.DataTable p_dtbSource)
		{
			// This starting 0 is never returned by itself: the service call either assigns lngRes
			// or throws before the return is reached.
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			// The hjalriria ID is read from global state on every call, so m_OblGlobalHjalriria must
			// be set before any lookup runs; if it is null, this line throws. Every dictionary
			// getter below depends on this in the same way.
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "27", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// Same pattern as m_lngGetRegisteredResidence; the single-list getters differ only in the
		/// dictionary ID literal they pass, here "9".
		/// </summary>
		internal long m_lngGetOccupation(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "9", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Dictionary "60", which m_lngGetBaseDictInfo also batches; the result table is assigned
		/// by the service through out.
		/// </summary>
		internal long m_lngGetPayment(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "60", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Dictionary "1", also included in the batch request of m_lngGetBaseDictInfo.
		/// </summary>
		internal long m_lngGetNation(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "1", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Dictionary "29"; the same ID appears in the batch list of m_lngGetBaseDictInfo.
		/// </summary>
		internal long m_lngGetCulture(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "29", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Dictionary "5", also part of the batch in m_lngGetBaseDictInfo.
		/// </summary>
		internal long m_lngGetMarriageStatus(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "5", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Passes dictionary ID "18", which is not among the IDs that m_lngGetBaseDictInfo batches.
		/// This list can therefore only be loaded through this method.
		/// </summary>
		internal long m_lngGetIrritability(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "18", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Reads from Inf_clsPublicRecordServ.m_lngGetAllEmp rather than the dictionary tool, so
		/// the table it fills comes from a different service than every other list getter here.
		/// </summary>
		internal long m_lngGetInvestigator(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::CommunitySystem_ServIWcf.Inf_clsPublicRecordServ SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
			// Unlike the other lookups, this call sends no objPrincipal, only the hjalriria ID.
			lngRes = SvrObj.m_lngGetAllEmp(global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Dictionary "4", also in the batch list of m_lngGetBaseDictInfo.
		/// </summary>
		internal long m_lngGetRealation(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "4", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Passes dictionary ID "15" through the same dictionary tool call that the other
		/// single-list getters use.
		/// </summary>
		internal long m_lngGetBloodTyp(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "15", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// Dictionary "10", also included in the batch request of m_lngGetBaseDictInfo.
		/// </summary>
		internal long m_lngGetSex(out global::System.Data.DataTable p_dtbSource)
		{
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "10", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		//获取省的下拉框信息
		internal long m_lngGetProvince(out global::System.Data.DataTable p_dtbDistrict)
		{
			long lngRes = 0u;
			global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>();
			//4.2.2.2.1	获取特定类型区域信息 有省市县街道村
			lngRes = SvrObj.m_lngGetDistrictSpecifyType(objPrincipal, 0x1, 0x0, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
			return lngRes;
		}

		//获取市的下拉框信息
		internal long m_lngGetCity(int p_intParentID, out global::System.Data.DataTable p_dtbDistrict)
		{
			long lngRes = 0u;
			global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>();
			lngRes = SvrObj.m_lngGetDistrictSpecifyType(objPrincipal, 0x2, p_intParentID, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
			return lngRes;
		}

		//获取县的下拉框信息
		internal long m_lngGetCountry(int p_intParentID, out global::System.Data.DataTable p_dtbDistrict)
		{
			long lngRes = 0u;
			global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>();
			lngRes = SvrObj.m_lngGetDistrictSpecifyType(objPrincipal, 0x3, p_intParentID, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
			return lngRes;
		}

		//获取街道的下拉框信息
		internal long m_lngGetStreet(int p_intParentID, out global::System.Data.DataTable p_dtbDistrict)
		{
			long lngRes = 0u;
			global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>();
			lngRes = SvrObj.m_lngGetDistrictSpecifyType(objPrincipal, 0x4, p_intParentID, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
			return lngRes;
		}

		//获取村委会的下拉框信息
		internal long m_lngGetCommittee(int p_intParentID, out global::System.Data.DataTable p_dtbDistrict)
		{
			long lngRes = 0u;
			global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunitySystem_DictServer_IWcf.Inf_clsDistrictMaintain>();
			lngRes = SvrObj.m_lngGetDistrictSpecifyType(objPrincipal, 0x5, p_intParentID, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
			return lngRes;
		}

		#region 健康状况的患病症状

		//获取患病症状
		public long m_lngGetMainHealthQuestionName(ref global::System.Data.DataTable p_dtbHealthQuestionName)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngGetMainHealthQuestionName(objPrincipal, out p_dtbHealthQuestionName);
			return lngRes;
		}
		//获取药物名称
		public long m_lngGetMedicineName(ref global::System.Data.DataTable p_dtbMedicineName)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngGetMedicineName(objPrincipal, out p_dtbMedicineName);
			return lngRes;
		}

		//获取药物的用法
		internal long m_lngGetUseMode(ref string p_strUseMode, string p_strMedicineID)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngGetUseMode(objPrincipal, out p_strUseMode, p_strMedicineID);
			return lngRes;
		}


		#endregion

		#region 单表新增、删除、更新 Wcf_clsInhabitantRecordsSVC.cs 根据
		/// <summary>
		/// 新增修改居民健康档案信息
		/// </summary>
		/// 4.2.2.1.1	居民健康档案表新增修改
		/// <param name="p_objInhabitantRecords">要新增的属性值</param>
		/// <param name="p_intInhabitantRecordInsertUpdate">要新增的方式</param>
		/// <returns>执行状态</returns>
		internal long m_lngSaveInhabitantRecords(ref global::jalmeDor.CommunitySystemVO.clsInhabitantRecords_VO p_objInhabitantRecords, int p_intInhabitantRecordInsertUpdate)
		{
			// Because the record is passed by ref at both levels, any object the service assigns
			// back replaces the caller's reference. p_intInhabitantRecordInsertUpdate is forwarded
			// without any check on its value here, so the choice between insert and update rests
			// with the service.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngSaveInhabitantRecords(objPrincipal, ref p_objInhabitantRecords, p_intInhabitantRecordInsertUpdate);
			return lngRes;
		}

		/// <summary>
		/// 居民档案删除
		/// </summary>
		/// 4.2.2.1.2	居民健康档案表删除
		/// <param name="p_objInhabitantRecords">SNO属性不为空，其它可为空</param>
		/// <returns>执行状态</returns>
		internal long m_lngDeleteInhabitantRecords(global::jalmeDor.CommunitySystemVO.clsInhabitantRecords_VO p_objInhabitantRecords)
		{
			// No check is made here that SNO is set; the VO is sent exactly as the caller built
			// it.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngDeleteInhabitantRecords(objPrincipal, p_objInhabitantRecords);
			return lngRes;
		}

		/// <summary>
		/// 居民健康危险因素表新增
		/// </summary>
		/// 4.2.2.1.3	居民健康危险因素表新增修改
		/// <param name="p_objHealthDangerFactor"> 居民健康危险因素对象，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_intHealthDangerFactorInsertUpdate">要新增的方式</param>
		/// <returns>执行状态</returns>
		internal long m_lngSaveHealthDangerFactor(global::jalmeDor.CommunitySystemVO.cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, int p_intHealthDangerFactorInsertUpdate)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngAddHealthDangerFactor(objPrincipal, ref p_objHealthDangerFactor, p_intHealthDangerFactorInsertUpdate);
			return lngRes;
		}

		/// <summary>
		/// 居民健康危险因素删除
		/// </summary>
		///  4.2.2.1.4 居民健康危险因素表删除
		/// <param name="p_objHealthDangerFactor"> 居民健康危险因素对象，要删除的属性不能为空</param>
		/// <returns>执行状态</returns>
		internal long m_lngDeleteHealthDangerFactor(global::jalmeDor.CommunitySystemVO.cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor)
		{
			// The VO goes to m_lngDeleteHealthDangerFactor as given, with no null or key check at
			// this layer.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngDeleteHealthDangerFactor(objPrincipal, p_objHealthDangerFactor);
			return lngRes;
		}

		/// <summary>
		/// 查询 居民健康危险因素表
		/// </summary>
		/// 4.2.2.1.5	居民健康危险因素表查询
		/// <param name='p_dtbHealthDangerFactor'>存放返回结果</param>
		public long m_lngSelectHealthDangerFactor(ref global::System.Data.DataTable p_dtbHealthDangerFactor, int p_intSeriesid)
		{
			// Takes the series ID as int, while the other select methods take it as long. The
			// incoming table is ignored, because it is forwarded as out and replaced.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngSelectHealthDangerFactor(objPrincipal, out p_dtbHealthDangerFactor, p_intSeriesid);
			return lngRes;
		}


		/// <summary>
		/// 居民生活习惯表新增
		/// </summary>
		/// 4.2.2.1.6 居民生活习惯表新增修改
		/// <param name="p_objIrritability">居民生活习惯对象组，要新增的属性值 </param>
		/// <param name="p_intIrritabilityInsertUpdate">要新增的方式</param>
		/// <returns>执行状态</returns>
		internal long m_lngSaveHealthDangerFactor(global::jalmeDor.CommunitySystemVO.cls_CS_Irritability_VO[] p_objIrritability, int p_intIrritabilityInsertUpdate)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngAddIrritability(objPrincipal, ref p_objIrritability, p_intIrritabilityInsertUpdate);
			return lngRes;
		}

		/// <summary>
		/// 查询居民生活习惯表
		/// </summary>
		/// 4.2.2.1.7 居民生活习惯表查询
		/// <param name='p_dtbIrritability'>存放返回结果</param>
		internal long m_lngSelectIrritability(ref global::System.Data.DataTable p_dtbIrritability, long p_lngSeriesid)
		{
			// The series ID travels as long, and the caller's table is replaced through out.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngSelectIrritability(objPrincipal, out p_dtbIrritability, p_lngSeriesid);
			return lngRes;
		}

		/// <summary>
		/// 删除 居民生活习惯
		/// </summary>
		/// 4.2.2.1.8居民生活习惯表删除
		/// <param name='p_objIrritability'>SNO 主键</param>
		public long m_lngDeleteIrritability(global::jalmeDor.CommunitySystemVO.cls_CS_Irritability_VO p_objIrritability)
		{
			// Deletes a single habit row described by one VO. Several rows need one call each,
			// because no array overload exists here.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngDeleteIrritability(objPrincipal, p_objIrritability);
			return lngRes;
		}
		#endregion

		#region 多表的保存  居民健康表所有表中信息
		/// <summary>
		/// 居民健康表信息保存
		/// </summary>
		/// <param name="p_objInhabitantRecords">居民档案对象，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_objHealthDangerFactor"> 居民健康危险因素对象，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_objMainHealthQuestionArr">  患病情况对象数组，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_objLastMedicineArr">  现在服用的药物对象数组，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_objTemporaryHealthArr"> 临时所患疾病临时表对象数组，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_objHealthDescriptionArr"> 自述患有其他疾病症状表对象数组，要新增的属性值 不能为空的属性必须有值</param>
		/// <param name="p_objIrritabilityArrInsert"> 要新增的居民健康习惯对象数组</param>
		/// <param name="p_objIrritabilityArrUpdate"> 要更新的居民健康习惯对象数组</param>
		/// <returns>执行状态</returns>
		internal long m_lngSaveAllInhabitantMessage(ref global::jalmeDor.CommunitySystemVO.clsInhabitantRecords_VO p_objInhabitantRecords, ref global::jalmeDor.CommunitySystemVO.cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, ref global::jalmeDor.CommunitySystemVO.clsCS_MainHealthQuestion_VO[] p_objMainHealthQuestionArr, ref global::jalmeDor.CommunitySystemVO.clsCS_LastMedicineStatus_VO[] p_objLastMedicineArr, ref global::jalmeDor.CommunitySystemVO.cls_CS_TemporarilyHealth_VO[] p_objTemporaryHealthArr, ref global::jalmeDor.CommunitySystemVO.cls_CS_HealthQuestionDescription_VO[] p_objHealthDescriptionArr, ref global::jalmeDor.CommunitySystemVO.cls_CS_Irritability_VO[] p_objIrritabilityArrInsert, ref global::jalmeDor.CommunitySystemVO.cls_CS_Irritability_VO[] p_objIrritabilityArrUpdate)
		{
			// Sends the record and all child collections in one service call, so the caller does
			// not have to order separate table saves. Whatever order or atomicity the save has is
			// decided by the service. Every argument is ref all the way through, so replacement
			// objects and arrays come back to the caller. Habits arrive already split into insert
			// and update arrays, and the caller decides which rows are new.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC l_objClass = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = l_objClass.m_lngSaveAllInhabitantMessage(objPrincipal, ref p_objInhabitantRecords, ref p_objHealthDangerFactor, ref p_objMainHealthQuestionArr, ref p_objLastMedicineArr, ref p_objTemporaryHealthArr, ref p_objHealthDescriptionArr, ref p_objIrritabilityArrInsert, ref p_objIrritabilityArrUpdate);
			return lngRes;
		}

		/// <summary>
		/// Takes one object per table, including a cls_CS_PeriodHealthQuestion_VO for which
		/// m_lngSaveAllInhabitantMessage has no parameter. All eight objects go to the service in a
		/// single call, with no null checks at this layer.
		/// </summary>
		public long m_lngDeleteAllInhabitantMessage(global::jalmeDor.CommunitySystemVO.clsInhabitantRecords_VO p_objInhabitantRecords, global::jalmeDor.CommunitySystemVO.cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, global::jalmeDor.CommunitySystemVO.clsCS_MainHealthQuestion_VO p_objMainHealth, global::jalmeDor.CommunitySystemVO.clsCS_LastMedicineStatus_VO p_objLastMedicine, global::jalmeDor.CommunitySystemVO.cls_CS_TemporarilyHealth_VO p_objTemporaryHealth, global::jalmeDor.CommunitySystemVO.cls_CS_HealthQuestionDescription_VO p_objHealthDescription, global::jalmeDor.CommunitySystemVO.cls_CS_PeriodHealthQuestion_VO p_objPeriodHealth, global::jalmeDor.CommunitySystemVO.cls_CS_Irritability_VO p_objIrritability)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC l_objClass = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = l_objClass.m_lngDeleteAllInhabitantMessage(objPrincipal, p_objInhabitantRecords, p_objHealthDangerFactor, p_objMainHealth, p_objLastMedicine, p_objTemporaryHealth, p_objHealthDescription, p_objPeriodHealth, p_objIrritability);
			return lngRes;
		}
		#endregion

		#region 健康状况的患病情况

		/// <summary>
		/// 新增 患病情况(数组)
		/// </summary>
		/// 4.2.2.2.10	主要疾病症状表新增修改(数组)
		/// <param name='p_objMainHealthQuestionArr'>患病情况对象数组，要新增的属性值 不能为空的属性必须有值</param>
		public long m_lngAddMainHealth(ref global::jalmeDor.CommunitySystemVO.clsCS_MainHealthQuestion_VO[] p_objMainHealthQuestionArr, int p_intMainHealthInsertUpdate)
		{
			// One p_intMainHealthInsertUpdate value applies to the whole array. The array is ref
			// at both levels, so an array the service returns replaces the caller's.
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngAddMainHealth(objPrincipal, ref p_objMainHealthQuestionArr, p_intMainHealthInsertUpdate);
			return lngRes;
		}

		/// <summary>
		/// 删除 患病情况
		/// </summary>
		/// 4.2.2.2.11	主要疾病症状表删除
		/// <param name='p_objMainHealthQuestion'>患病情况对象，要删除的属性值 不能为空的属性必须有值</param>
		public long m_lngDeleteMainHealth(global::jalmeDor.CommunitySystemVO.clsCS_MainHealthQuestion_VO p_objMainHealthQuestion)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// Removes one main-illness row; the VO is forwarded unchecked.
			lngRes = SvrObj.m_lngDeleteMainHealth(objPrincipal, p_objMainHealthQuestion);
			return lngRes;
		}

		/// <summary>
		/// 查询 患病情况
		/// </summary>
		/// 4.2.2.2.12	主要疾病症状表查询
		/// <param name='p_dtbMainHealth'>存放返回结果</param>
		/// <param name='p_lngSeriesId'> 档案编号，作为查询条件</param>
		public long m_lngSelectMainHealth(ref global::System.Data.DataTable p_dtbMainHealth, long p_lngSeriesId)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// The result table is assigned by the service through out, so a table passed in by the
			// caller is discarded.
			lngRes = SvrObj.m_lngSelectMainHealth(objPrincipal, out p_dtbMainHealth, p_lngSeriesId);
			return lngRes;
		}
		#endregion

		#region 健康状况的药物信息
		/// <summary>
		/// 新增 药物信息(数组)
		/// </summary>
		/// 4.2.2.2.14	现在服用的药物新增修改(数组)
		/// <param name='p_objLastMedicineArr'>药物信息对象数组，要新增的属性值 不能为空的属性必须有值</param>
		public long m_lngAddLastMedicine(ref global::jalmeDor.CommunitySystemVO.clsCS_LastMedicineStatus_VO[] p_objLastMedicineArr, int p_intLastMedicineInsertUpdate)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// A single mode value covers every medicine in the array; an array the service assigns
			// back replaces the caller's because ref is kept all the way through.
			lngRes = SvrObj.m_lngAddLastMedicine(objPrincipal, ref p_objLastMedicineArr, p_intLastMedicineInsertUpdate);
			return lngRes;
		}

		/// <summary>
		/// 删除 药物信息
		/// </summary>
		/// 4.2.2.2.15	现在服用的药物删除
		/// <param name='p_objLastMedicine'>药物信息对象，要删除的属性值 不能为空的属性必须有值</param>
		public long m_lngDeleteLastMedicine(global::jalmeDor.CommunitySystemVO.clsCS_LastMedicineStatus_VO p_objLastMedicine)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// Deletes one medicine row per call; the VO is forwarded as given.
			lngRes = SvrObj.m_lngDeleteLastMedicine(objPrincipal, p_objLastMedicine);
			return lngRes;
		}

		/// <summary>
		/// 查询 药物信息
		/// </summary>
		/// 4.2.2.2.16 现在服用的药物查询
		/// <param name='p_dtbLastMedicine'>存放返回结果</param>
		/// <param name='p_lngSeriesId'> 档案编号，作为查询条件</param>
		public long m_lngSelectLastMedicine(ref global::System.Data.DataTable p_dtbLastMedicine, long p_lngSeriesId)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// Filters by the long series ID; the caller's table is overwritten through out.
			lngRes = SvrObj.m_lngSelectLastMedicine(objPrincipal, out p_dtbLastMedicine, p_lngSeriesId);
			return lngRes;
		}

		#endregion

       	#region 健康状况的临时患病情况
		/// <summary>
		/// 新增 临时患病情况(数组)
		/// </summary>
		///  4.2.2.2.18	临时所患疾病临时表新增修改(数组)
		/// <param name='p_objTemporarilyHealthArr'>临时患病情况对象数组，要新增的属性值 不能为空的属性必须有值</param>
		public long m_lngAddTemporarilyHealth(ref global::jalmeDor.CommunitySystemVO.cls_CS_TemporarilyHealth_VO[] p_objTemporarilyHealthArr, int p_intTemporarilyHealthInsertUpdate)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// One mode value applies to every element, and the ref array flows back to the caller
			// if the service replaces it.
			lngRes = SvrObj.m_lngAddTemporarilyHealth(objPrincipal, ref p_objTemporarilyHealthArr, p_intTemporarilyHealthInsertUpdate);
			return lngRes;
		}


		/// <summary>
		/// 删除 临时患病情况
		/// </summary>
		///  4.2.2.2.19	临时所患疾病临时表删除
		/// <param name='p_objTemporarilyHealth'>临时患病情况对象，要删除的属性值 不能为空的属性必须有值</param>
		public long m_lngDeleteTemporarilyHealth(global::jalmeDor.CommunitySystemVO.cls_CS_TemporarilyHealth_VO p_objTemporarilyHealth)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// One temporary-illness row per call, forwarded without checks.
			lngRes = SvrObj.m_lngDeleteTemporarilyHealth(objPrincipal, p_objTemporarilyHealth);
			return lngRes;
		}


		/// <summary>
		/// 查询 临时患病情况
		/// </summary>
		/// 4.2.2.2.20	临时所患疾病临时表查询
		/// <param name='p_dtbTemporarilyHealth'>存放返回结果</param>
		/// <param name='p_lngSeriesId'> 档案编号，作为查询条件</param>
		public long m_lngSelectTemporarilyHealth(ref global::System.Data.DataTable p_dtbTemporarilyHealth, long p_lngSeriesId)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// The caller's table is replaced by the service's through out; the series ID is a
			// long, as in the other child-table selects.
			lngRes = SvrObj.m_lngSelectTemporarilyHealth(objPrincipal,out p_dtbTemporarilyHealth, p_lngSeriesId);
			return lngRes;
		}
		#endregion

		#region 健康状况的自述患其他疾病症状
		/// <summary>
		/// 新增 自述其他患病症状
		/// </summary>
		/// 4.2.2.2.22	自述患有其他疾病症状表新增修改(数组)
		/// <param name='p_objHealthQuestionDescriptionArr'>自述患有其他疾病症状对象数组，要新增的属性值 不能为空的属性必须有值</param>
		internal long m_lngAddHealthQuestionDescription(ref global::jalmeDor.CommunitySystemVO.cls_CS_HealthQuestionDescription_VO[] p_objHealthQuestionDescriptionArr, int p_intHealthQuestionDescriptionInsertUpdate)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// A single mode value covers the whole array; ref is kept through to the service.
			lngRes = SvrObj.m_lngAddHealthQuestionDescription(objPrincipal, ref p_objHealthQuestionDescriptionArr, p_intHealthQuestionDescriptionInsertUpdate);
			return lngRes;
		}


		/// <summary>
		/// 删除 自述其他患病症状
		/// </summary>
		/// 4.2.2.2.23	自述患有其他疾病症状表删除
		///  <param name='p_objHealthQuestionDescription'>自述患有其他疾病症状对象，要删除的属性值 不能为空的属性必须有值</param>
		internal long m_lngDeleteHealthQuestionDescription(global::jalmeDor.CommunitySystemVO.cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// Deletes one self-reported symptom row, with the VO passed on unchecked.
			lngRes = SvrObj.m_lngDeleteHealthQuestionDescription(objPrincipal, p_objHealthQuestionDescription);
			return lngRes;
		}


		/// <summary>
		/// 查询 自述患病症状
		/// </summary>
		/// 4.2.2.2.24	自述患有其他疾病症状表查询
		/// <param name='p_dtbHealthQuestionDescription'>存放返回结果</param>
		/// <param name='p_lngSeriesId'> 档案编号，作为查询条件</param>
		internal long m_lngSelectHealthQuestionDescription(ref global::System.Data.DataTable p_dtbHealthQuestionDescription, long p_lngSeriesId)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// As with the other child-table queries, the series ID is the only filter, and the
			// table comes back through out.
			lngRes = SvrObj.m_lngSelectHealthQuestionDescription(objPrincipal, out p_dtbHealthQuestionDescription, p_lngSeriesId);
			return lngRes;
		}


		/// <summary>
		/// 删除 自述患病情况
		/// </summary>
		/// 4.2.2.2.27	自述患有其他疾病症状表删除自述患有其他疾病症状相关信息
		///  <param name='p_objHealthQuestionDescription'>自述患有其他疾病症状对象，要删除的属性值 不能为空的属性必须有值</param>
		internal long m_lngDeleteAllHealthQuestionDescription(global::jalmeDor.CommunitySystemVO.cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription)
		{
			long lngRes = 0u;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			// Calls m_lngDeleteAllHealthQuestionDescription on the service, a different remote
			// method from the one m_lngDeleteHealthQuestionDescription uses, although both take
			// the same VO type. Which of the two the caller picks decides which service path runs.
			lngRes = SvrObj.m_lngDeleteAllHealthQuestionDescription(objPrincipal, p_objHealthQuestionDescription);
			return lngRes;
		}

		#endregion

		#region 健康状况的生活习惯
		//获取吸烟字典
		internal long m_lngGetSmoke(out global::System.Data.DataTable p_dtbSource)
		{
			// Uses the padded ID "0000000071", which is not in the batch of m_lngGetBaseDictInfo,
			// so this list is loaded only here.
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000071", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		//获取饮酒字典
		internal long m_lngGetDrink(out global::System.Data.DataTable p_dtbSource)
		{
			// Padded ID "0000000072", also absent from the batch in m_lngGetBaseDictInfo.
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000072", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询依从性字典表
		/// </summary>
		/// 4.2.2.2.31	生活习惯之 依从性查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetDependMedicine(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000073" is also in the batch list of m_lngGetBaseDictInfo; this call fetches
			// that one list by itself with the hjalriria ID.
			long lngRes = 0u;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000073", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询居住条件字典表
		/// </summary>
		/// 4.2.2.2.32	生活习惯之 居住条件查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetLiveCondition(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000074" also appears in the batch request, so either path can fill this list.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000074", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询公家庭史字典表
		/// </summary>
		/// 4.2.2.2.33	生活习惯之 家庭史查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetFamilyDisease(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000075" is not in the batch list, so this method is the only way shown to load
			// it.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000075", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询公饮食习惯字典表
		/// </summary>
		/// 4.2.2.2.34	生活习惯之 饮食习惯查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetEatCustom(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000076", also batched by m_lngGetBaseDictInfo.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000076", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询公主食结构字典表
		/// </summary>
		/// 4.2.2.2.35	生活习惯之 主食结构查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetMainFood(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000077", also part of the batch request.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000077", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		/// <summary>
		/// 查询公日水果摄入字典表
		/// </summary>
		///  4.2.2.2.36	生活习惯之 日水果摄入查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetEveryDayFruit(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000078", also included in the batch list.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000078", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询公锻炼习惯字典表
		/// </summary>
		/// 4.2.2.2.37	生活习惯之 锻炼习惯查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetExerciseStyle(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000079", also included in the batch list.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000079", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}

		/// <summary>
		/// 查询公锻炼频率字典表
		/// </summary>
		///  4.2.2.2.38	生活习惯之 锻炼频率查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetFrequency(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000080", also included in the batch list.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000080", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}


		/// <summary>
		/// 查询公锻炼时间字典表
		/// </summary>
		///  4.2.2.2.39	生活习惯之 锻炼时间查询
		/// <param name='p_dtbSource'>存放返回结果</param>
		internal long m_lngGetExerciseTime(out global::System.Data.DataTable p_dtbSource)
		{
			// "0000000081", the last ID in the batch list of m_lngGetBaseDictInfo.
			long lngRes = 0u;

			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = SvrObj.m_lngGetAID_DICTList(objPrincipal, "0000000081", global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
		}
		#endregion
		/// <summary>
		/// Returns bool rather than the long status the other members return. Both counts are
		/// forwarded as out, so values the caller passes in through ref are overwritten on a
		/// completed call. The family code is sent to the service as a string, unchanged.
		/// </summary>
		internal bool m_blnPersonCount(string p_lngFamilyCode, ref int p_intFamilyCount, ref int p_intSelectCount)
		{
			bool blnRes = false;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			blnRes = SvrObj.m_blnPersonCount(objPrincipal, p_lngFamilyCode, out p_intFamilyCount, out p_intSelectCount);
			return blnRes;
		}
		/// <summary>
		/// intAddDeleteButton and p_intPersonCount go to the service untouched. There is no range
		/// check at this layer, so zero or negative counts are passed on as given.
		/// </summary>
		internal long m_lngUpdatePersonCount(string p_lngFamilyCode, int intAddDeleteButton, int p_intPersonCount)
		{
			long lngRes = 0;
			global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC SvrObj = global::jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordsSVC>();
			lngRes = SvrObj.m_lngUpdatePersonCount(objPrincipal, p_lngFamilyCode, intAddDeleteButton, p_intPersonCount);
			return lngRes;
		}
	}
}
