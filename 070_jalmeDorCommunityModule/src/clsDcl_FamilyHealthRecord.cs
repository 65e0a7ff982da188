/*
 * Gives the family health record screens one method per remote operation. Each method builds a
 * fresh service proxy with clsServiceProxyFactory.Create, forwards its arguments, and returns the
 * service's long result unchanged; any data comes back through out parameters. No fields are kept,
 * so the calls can be made in any order and each one is a separate round trip. Every call except
 * m_lngGetEmployee passes objPrincipal, inherited from clsDomainController_Base, and some also add
 * a hjalriria id read from global state at call time. A family code, such as the one
 * m_lngInsertFamilyRecord hands back, keys the member, type, living cycle, function and visit
 * lookups, while seq ids key the deletes of single rows.
 */
using System;
using System.Data;
using System.IO;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunitySystem_ServIWcf;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// clsDcl_FamilyHealthRecord 。
	/// </summary>
	internal class clsDcl_FamilyHealthRecord : jalmeDor.Base.Gui.clsDomainController_Base
	{

      #region 获取社区员工
      /// <summary>
      /// Loads all staff for the current hjalriria. Unlike the other calls in this class, no
      /// principal is passed, so only the hjalriria id scopes the list.
      /// </summary>
      internal long m_lngGetEmployee(out System.Data.DataTable p_dtbSource)
      {
          // lngRes starts at 0, but the service result always replaces it before it is returned.
          long lngRes = 0;
          Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
		  // The id is read from the static m_OblGlobalHjalriria on every call, so a change to that
		  // global takes effect on the next call without re-creating this controller.
		  lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbSource);
		  return lngRes;
      }
      #endregion

      /// <summary>
      /// Only the principal goes in. The service fills the level, the current community code and a
      /// result table, and all three come back as out values.
      /// </summary>
      internal long m_lngGetCurrentCummunity(out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult)
      {
          Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
          return objService.m_lngGetCurrentCummunity(
                  objPrincipal, out p_intLevel, out p_strCurrentCSCode, out p_dtResult);
      }

        #region 获取组织结构及全局字典项
        /// <summary>
        /// Fetches dictionary items for several kinds in one request. p_intKindArr lists the kinds,
        /// and the hjalriria id scopes them.
        /// </summary>
        internal long m_lngGetCSDictSet(Int32[] p_intKindArr, out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The kind array sits between the principal and the hjalriria id. An empty or null
            // p_intKindArr is passed on as is, because nothing here checks it.
            return objService.m_lngGetDictInfo(
                objPrincipal, p_intKindArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
		}
        #endregion
        #region 插入家庭记录
        internal long m_lngInsertFamilyRecord(clsFamilyRecord_VO p_objRecord, out string p_strFamilyCode, out string p_strInHabitantId)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The service returns a family code and an inhabitant id through the out parameters.
            // That family code is what the member, type, living cycle and visit lookups in this
            // class take.
            return objService.m_lngInsertFamilyRecord(
                        objPrincipal, p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFamilyCode, out p_strInHabitantId);
        }
        #endregion
        #region 更新家庭记录
        internal long m_lngUpdateFamilyRecord(clsFamilyRecord_VO p_objRecord)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Only the principal and the record go to the service. Unlike the insert, no hjalriria
            // id is added.
            return objService.m_lngUpdateFamilyRecord(
                        objPrincipal, p_objRecord);
        }
		#endregion
        #region 获取当前社区最小家庭信息（家庭ID、户主姓名、户口地址）
        internal long m_lngGetMinFamilyInfo(string p_strCSCode, out DataTable p_dtResult)
		{
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Scoped by the community code the caller passes, not by the hjalriria id.
            return objService.m_lngGetMinFamilyInfo(
                     objPrincipal, p_strCSCode, out p_dtResult);
        }
        #endregion
        #region 获取家庭记录
        /// <summary>
        /// Looks up by seq id. The hjalriria id comes from the login info rather than
        /// m_OblGlobalHjalriria. It goes last in the service call, after the out parameter.
        /// </summary>
        internal long m_lngGetFamilyRecord(long p_lngSeqId, out clsFamilyRecord_VO p_objRecord)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
			return objService.m_lngGetFamilyRecord(objPrincipal,p_lngSeqId,out p_objRecord,	jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strHjalririaId);
        }
        #endregion


        internal long m_lngGetFamilyRecordByCode(string p_strFamilyCode, out clsFamilyRecord_VO p_objRecord)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Works like m_lngGetFamilyRecord but is keyed by family code. The login-info
            // hjalriria id again goes last, after the out record.
            return objService.m_lngGetFamilyRecordByCode(objPrincipal, p_strFamilyCode
                , out p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strHjalririaId);
        }

        #region 获取家庭成员信息
        internal long m_lngGetFamilyMember(string p_strFamilyCode, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            Inf_clsInhabitantRecordServ objService = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Members come from the inhabitant record service, not the family record service. They
            // arrive as an array of inhabitant VOs rather than a DataTable.
            return objService.m_lngGetInhabitantRecords(objPrincipal,p_strFamilyCode,out p_objRecordArr);
        }
        #endregion

        #region 获取主要健康问题
        internal long m_lngGetFamilyMainHealth(string p_strFamilyCode, out clsFamilyMainHealth_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilysMainHealth(objPrincipal, p_strFamilyCode, out p_objRecordArr);
        }
        #endregion

        #region 删除家庭一条主要健康问题记录
        internal long m_lngDelFamilyMainHealth(long p_longSeqID)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Removes one main health row by its seq id.
            // clsDcl_FamilyMainHealth.m_lngDelFamilyMainHealth makes the same service call.
            return objService.m_lngDelFamilyMainHealth(objPrincipal, p_longSeqID);
        }
        #endregion

        #region 获取家庭类型
        /// <summary>
        /// Family types, living cycles, Friedman functions and visits all follow the same four-call
        /// pattern. A get by family code returns a DataTable, a save or insert sends a VO array and
        /// gets back a seq id array, an update sends a VO array, and a delete sends seq ids.
        /// </summary>
        internal long m_lngGetFamilyType(string p_strFamilyCode, out DataTable p_dtResult )
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilysType(objPrincipal,p_strFamilyCode,out p_dtResult );
        }
        #endregion
        #region 保存家庭类型
        internal long m_lngSaveFamilyType(clsFamilysType_VO[] p_objRecordArr,out long [] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The service fills p_lngSeqIdArr. Those seq ids are the kind of key that
            // m_lngDelFamilyType takes.
            return objService.m_lngInsertFamilyType(objPrincipal,p_objRecordArr,out p_lngSeqIdArr);
        }
        #endregion

        #region 更新家庭类型
        internal long m_lngUpdateFamilyType(clsFamilysType_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // No ids come back from an update; only the status is returned.
            return objService.m_lngUpdateFamilyType(objPrincipal, p_objRecordArr);
        }
		internal long m_lngDelFamilyType(long[] p_lngSeqIdArr)
		{
			Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
			// The seq id array reaches the service unchanged. Nothing here checks it for null or
			// empty.
			return objService.m_lngDelFamilyType(objPrincipal, 
				p_lngSeqIdArr);
		}
		#endregion


        #region 家庭生活周期
        #region 获取家庭生活周期
        internal long m_lngGetFamilyLiving(string p_strFamilyCode, out DataTable p_dtResult)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyLiving(objPrincipal, p_strFamilyCode, out p_dtResult);
        }
        #endregion
        #region 保存家庭生活周期
        internal long m_lngSaveFamilyLiving(clsFamilyLivingCycle_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Same shape as m_lngSaveFamilyType: the service's insert call fills the out seq ids.
            return objService.m_lngInsertFamilyLiving(objPrincipal, p_objRecordArr, out p_lngSeqIdArr);
        }
        #endregion

        #region 更新家庭生活周期
        internal long m_lngUpdateFamilyLiving(clsFamilyLivingCycle_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngUpdateFamilyLiving(objPrincipal, p_objRecordArr);
        }
        #endregion

        #region 删除家庭生活周期
        internal long m_lngDelFamilyLiving(long[] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyLiving(objPrincipal,
                p_lngSeqIdArr);
        }
        #endregion
        #endregion

        #region Friedman 家庭功能结构

        #region 获取家庭功能结构
        internal long m_lngGetFamilyFunction(string p_strFamilyCode, out DataTable p_dtResult)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The service spells its methods m_lngGetFamilyFuction and so on, while these wrappers
            // use Function, so search for both spellings.
            return objService.m_lngGetFamilyFuction(objPrincipal, p_strFamilyCode, out p_dtResult);
        }
        #endregion

        #region 保存家庭功能结构
        internal long m_lngSaveFamilyFunction(clsFamilyFuction_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngInsertFamilyFuction(objPrincipal, p_objRecordArr, out p_lngSeqIdArr);
        }
        #endregion

        #region 更新家庭功能结构
        internal long m_lngUpdateFamilyFunction(clsFamilyFuction_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngUpdateFamilyFuction(objPrincipal, p_objRecordArr);
        }
        #endregion

        #region 删除家庭功能结构
        internal long m_lngDelFamilyFunction(long[] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyFuction(objPrincipal,
                p_lngSeqIdArr);
        }
        #endregion

        #endregion

        #region 家庭访视记录
        #region 获取家庭访视记录
        internal long m_lngGetFamilyVisitRecord(string p_strFamilyCode, out DataTable p_dtResult)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngGetFamilyVisitRecord(objPrincipal, p_strFamilyCode, out p_dtResult);
        }
        #endregion
        #region 插入家庭访视记录
        internal long m_lngInsertFamilyVisit(clsFamilyVisit_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // Several visits can be inserted in one call; their new seq ids come back together in
            // p_lngSeqIdArr.
            return objService.m_lngInsertFamilyVisit(objPrincipal, p_objRecordArr, out p_lngSeqIdArr);
        }
        #endregion

        #region 更新家庭访视记录
        internal long m_lngUpdateFamilyVisit(clsFamilyVisit_VO[] p_objRecordArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngUpdateFamilyVisit(objPrincipal, p_objRecordArr);
        }
        #endregion

        #region 删除家庭访视记录
        internal long m_lngDelFamilyVisit(long[] p_lngSeqIdArr)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDelFamilyVisit(objPrincipal,
                p_lngSeqIdArr);
        }
        #endregion
        #endregion
        
        #region 删除家庭
        //删除家庭
        //根据FamilyCode
        internal long m_lngDeleteFamily(string p_strFamilyCode)
        {
            // Deletes by family code. The overload below sends a seq id to the same service method
            // name, and C# picks the overload from the static type of the argument.
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngDeleteFamilyRecords(objPrincipal, p_strFamilyCode);
        }
        //根据seqID
        internal long m_lngDeleteFamily(long p_lngSeqId)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // A long argument binds here, and so does an int such as 42, which converts implicitly
            // to long. A string binds to the family-code overload instead.
            return objService.m_lngDeleteFamilyRecords(objPrincipal, p_lngSeqId);
        }
        
        #endregion
        #region 计算家庭中居民个数（增加家庭时判断家庭人口数，不超样本数

        internal long m_lngCalculateMemberCount(string p_strFamilyCode, out int p_intMemberCount)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The count comes back through p_intMemberCount. Any comparison against a limit is
            // left to the caller.
            return objService.m_lngCalculateMemberCount(objPrincipal, p_strFamilyCode, out p_intMemberCount);
        }
        #endregion

        #region 根据社区编码获取邮编
        internal long m_lngPostCodeByCommunityCode(string p_strCommunityCode, out string p_strPostCode)
        {
            Inf_clsFamilyRecordServ objService = clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            return objService.m_lngPostCodeByCommunityCode(objPrincipal, p_strCommunityCode, out p_strPostCode);
        }
        #endregion
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The argument order changes here: this method takes the two ids first, but the
            // service expects the out value before them.
            return objService.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue,p_strID1, p_strID2);
		}

        internal long m_lngGetCSInfo(string p_strcommunityCode_chr,out string p_CSName)
        {
            Inf_clsFamilyRecordServ objService=clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
            // The community name for the given code comes back through p_CSName.
            return objService.m_lngGetCSInfo(objPrincipal,p_strcommunityCode_chr,out p_CSName);
        }
	}
}
