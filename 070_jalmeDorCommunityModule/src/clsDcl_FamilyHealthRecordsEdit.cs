/*
 * Supplies the family health record edit form with lookup data, and with save and delete of a
 * whole clsCS_FamilyHealthRecords. Dictionary lists come from the dictionary tool service and
 * staff from the public record service. District levels come from a clsDistrictMaintain object
 * created directly, not through clsServiceProxyFactory. The district getters form a chain: the
 * province list needs no parent, and each lower level takes the id of its parent. Each method uses
 * a fresh service or object and keeps no state.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using CommunitySystem_ServIWcf;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_FamilyHealthRecordsEdit : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取住房类型
        /// <summary>
        /// The five dictionary getters below differ only in the list id passed to
        /// m_lngGetAID_DICTList. That id alone selects the list, and the hjalriria id scopes it.
        /// </summary>
        internal long m_lngGetHouseType(out System.Data.DataTable p_dtbSource)
        {
            // The dictionary service result replaces lngRes before it is returned.
            long lngRes = 0;
			// global:: is needed because inside jalmeDor.CommunityModule the name Base would
			// otherwise resolve to jalmeDor.Base.
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc objService = clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = objService.m_lngGetAID_DICTList( objPrincipal ,"0000000066", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
        #endregion
        #region 获取厕所类型
        internal long m_lngGetToiletType(out System.Data.DataTable p_dtbSource)
        {
			long lngRes = 0;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc objService = clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = objService.m_lngGetAID_DICTList(objPrincipal ,"0000000067", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
        }
        #endregion
        #region 获取燃料类型
        internal long m_lngGetFuleType(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = 0;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc objService = clsServiceProxyFactory.Create< global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = objService.m_lngGetAID_DICTList(objPrincipal, "0000000068", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
			return lngRes;
        }

        #endregion
        #region 获取家庭收入类型
        internal long m_lngGetFamilyEarning(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = 0;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc objService = clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
            lngRes = objService.m_lngGetAID_DICTList(objPrincipal,"0000000069", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        #endregion
        #region 获取医疗机构距离
        internal long m_lngGetMedicalInstitutionDistance(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = 0;
			global::Base.Global.SvcIWcf.Inf_clsDictToolSvc objService = clsServiceProxyFactory.Create<global::Base.Global.SvcIWcf.Inf_clsDictToolSvc>();
			lngRes = objService.m_lngGetAID_DICTList(objPrincipal, "0000000070", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        #endregion

        #region 获取社区员工
        /// <summary>
        /// Identical to clsDcl_FamilyHealthRecord.m_lngGetEmployee: no principal is passed, only
        /// the hjalriria id from m_OblGlobalHjalriria.
        /// </summary>
        internal long m_lngGetEmployee(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = 0;
            Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
        #endregion

        #region 获取省市地区信息
        internal long m_lngGetProvince(out System.Data.DataTable p_dtbDistrict)
        {
            long lngRes = 0;
            // clsDistrictMaintain is constructed here and called in process, unlike the other
            // lookups in this class, which go through service proxies.
            jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain objDistrict = new jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain();
            // Level 1 with parent 0 gives the top-level list. The ids in that list are what
            // m_lngGetCity takes as p_intParentID.
            objDistrict.m_lngGetDistrictSpecifyType(objPrincipal, 1, 0, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
            return lngRes;
        }
        internal long m_lngGetCity(System.Int32 p_intParentID, out System.Data.DataTable p_dtbDistrict)
        {
            long lngRes = 0;
            jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain objDistrict = new jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain();
            // Level 2 under the given parent. Each getter down to m_lngGetCommittee raises the
            // level by one, ending at 5.
            objDistrict.m_lngGetDistrictSpecifyType(objPrincipal, 2, p_intParentID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
            return lngRes;
        }
        internal long m_lngGetCountry(System.Int32 p_intParentID, out System.Data.DataTable p_dtbDistrict)
        {
            long lngRes = 0;
            jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain objDistrict = new jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain();
            // The parent id passed here is one taken from the level-2 list that m_lngGetCity
            // returns.
            objDistrict.m_lngGetDistrictSpecifyType(objPrincipal, 3, p_intParentID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
            return lngRes;
        }

        internal long m_lngGetStreet(System.Int32 p_intParentID, out System.Data.DataTable p_dtbDistrict)
        {
            long lngRes = 0;
            jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain objDistrict = new jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain();
            objDistrict.m_lngGetDistrictSpecifyType(objPrincipal, 4, p_intParentID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
            return lngRes;
        }
        internal long m_lngGetCommittee(System.Int32 p_intParentID, out System.Data.DataTable p_dtbDistrict)
        {
            long lngRes = 0;
            jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain objDistrict = new jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain();
            objDistrict.m_lngGetDistrictSpecifyType(objPrincipal, 5, p_intParentID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDistrict);
            return lngRes;
        }
        #endregion

        #region 保存家庭记录
        internal long m_lngSaveFamilyHealthRecords(ref clsCS_FamilyHealthRecords p_objFamilyRecord)
        {
            long lngRes = 0;
            Inf_clsFamilyHealthRecordsSVC objService = clsServiceProxyFactory.Create<Inf_clsFamilyHealthRecordsSVC>();
            // p_objFamilyRecord is passed by ref, so after the call the caller's variable holds
            // the record as the service handed it back.
            lngRes = objService.m_lngSaveFamilyHealthRecords(objPrincipal, ref p_objFamilyRecord);
            return lngRes;
        }
        #endregion

        #region 删除家庭信息
        /// <summary>
        /// 删除家庭记录以及对应家庭生活周期、家庭成员、访视记录等其它信息
        /// </summary>
        /// <param name="p_objFamilyRecord"> 家庭记录信息</param>
        internal long m_lngDeleteFamilyHealthRecords(clsCS_FamilyHealthRecords p_objFamilyRecord)
        {
            long lngRes = 0;
            Inf_clsFamilyHealthRecordsSVC objService = clsServiceProxyFactory.Create<Inf_clsFamilyHealthRecordsSVC>();
            // The whole record goes to the service, not just a key.
            lngRes = objService.m_lngDeleteFamilyRecords(objPrincipal, p_objFamilyRecord);
            return lngRes;
        }
        #endregion	
    }
}
