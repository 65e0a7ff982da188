/*
 * Forwards requests for item groups, departments, lab groups, samples, orders and exam places to
 * remote services, keeping no state, so its methods can be called in any order. Because of the
 * Pe.Dict.Report.Svc using directive, Inf_clsPeTransSupported_Svc here is the report namespace's
 * transfer interface, which serves most reads. Inf_clsItemGroup_Svc handles the maximum ID, the
 * exam place, saving group details and deleting groups. Some methods return a long result code
 * with data in out or ref parameters, others return the DataTable or string directly, and the void
 * ones report no result at all.
 */
using System;
using System.Data;
using System.Collections.Generic;

using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;
using Pe.Dict.Report.Svc;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// Thin client for item groups, departments, lab groups and samples. Each call creates a new
    /// proxy and, except where noted, passes the current hjalriria's ID last.
    /// </summary>
    public class clsDcl_ItemGroup : clsDomainController_Base
    {
        

        #region 获取项目列表
        /// <summary>
        /// The hjalriria ID is passed first and the table second, the reverse of most calls here.
        /// </summary>
        public DataTable dtbFindAll()
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // As an out argument, this new table is never seen by the service, which must assign
            // its own. The caller gets that table, and any return value of the call is not used.
            DataTable dtbn = new DataTable();
            objService.dtbFindAll(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbn);
            objService = null;
            return dtbn;
        }       
        #endregion

        #region 组合项目中获取项目
        public DataTable fillItem()
        {

            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // The service returns the table directly, with no separate result code.
            DataTable dt = objService.dtbFillItem(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objService = null;
            return dt;
        }
        #endregion



        #region . 获取其下分配的部门 .
        /// <summary>
        /// Takes no department argument despite its name; it loads entries for the whole current
        /// hjalriria and returns no result code.
        /// </summary>
        public void findPrjByDeptId(out DataTable p_dtbEntry)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            objService.m_mthLoadEntry(out p_dtbEntry, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objService = null;
       
        }
        #endregion



        #region look the group item detail
        public long findByGrpCode(String grpCode, out clsPESection_VO p_objSelItem)
        {
            // Looks up one group by its code; the group VO arrives through the out parameter
            // alongside the result code.
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            long lngRes = objService.m_lngFindByGrpCode(grpCode, out p_objSelItem, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objService = null;
            return lngRes;
          
        }
        #endregion

        #region 获取选定部门的未维护的体验项目
        public long getChkItem(string sltId, string sltDpt, out DataTable dt)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // sltId and sltDpt are passed in that order, and the matching entries come back
            // through dt.
            return objService.m_lngGetEntry(sltId,sltDpt, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region get maxid
        public string m_strGetMaxID()
        {
            Inf_clsItemGroup_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsItemGroup_Svc>();
            // No hjalriria ID is passed here, unlike most calls in this class.
            return objService.m_strGetMaxID();
        }
        #endregion

        #region get extime place
        /// <summary>
        /// 获取检查时间地点
        /// </summary>
        /// <returns></returns>
        public long m_lngGetExPlace(out DataTable m_dtResult)
        {
            // -1 is only a starting value; the service result replaces it.
            long p_lngRes = -1;
            Inf_clsItemGroup_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsItemGroup_Svc>();
            p_lngRes=objService.m_lngGetExPlace(out m_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objService = null;
            return p_lngRes;
            
         }
        #endregion

        #region 获取最大排序号
        /// <summary>
        /// Scoped by both the given department ID and the current hjalriria.
        /// </summary>
        public string m_strGetMaxDisporder(string p_strDeptId)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            return objService.m_strGetMaxDisporder(p_strDeptId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 保存组合项目明细
        /// <summary>
        /// oper, selectId, the group and its item list go to the service in one call; this layer
        /// adds only the hjalriria ID.
        /// </summary>
        public long saveDetail(bool oper, String selectId, clsPESection_VO groupInfo, List<grpItem_VO> itemInfoList)
        {
            Inf_clsItemGroup_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsItemGroup_Svc>();
            return objService.m_lngSaveDetail(oper,selectId, groupInfo, itemInfoList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 删除组合项目
        public long m_lngDelete(String selectId)
        {
            Inf_clsItemGroup_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsItemGroup_Svc>();
            // Two calls run in sequence for selectId: first m_mthDeleteItem, then
            // m_lngDeleteGroup. The first returns nothing, so the returned code reflects only the
            // group deletion.
            objService.m_mthDeleteItem(selectId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return objService.m_lngDeleteGroup(selectId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 功能:检查组合项目体检编号dtb
        public long m_chkId(out DataTable dt)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // The ID data comes back through dt together with the service's result code.
            return objService.m_lngCheckId(out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 功能:将以颜色区分的项目分组dtb
        public DataTable m_mthDist()
        {
            // Same argument order and out-table behaviour as dtbFindAll: the service replaces this
            // pre-created table with its own.
            DataTable dtbn = new DataTable();
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            objService.m_dtbDist(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dtbn);
            objService = null;
            return dtbn;
        }
        #endregion

        #region 功能:获取科室
        public long m_lngGetDept(out DataTable dtbResult)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // Departments for the current hjalriria come back through the out table with the
            // result code.
            return objService.m_lngGetDept(out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 功能：获取检验组信息
        public long m_lngGetLisAppGroup(out DataTable dtbResult)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // Lab group data for the current hjalriria comes back through the out table.
            return objService.m_lngGetLisAppGroup(out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 功能：获取所有检查项目类别
        public long m_lngGetOrderDic(string p_strOrderType, out DataTable dtbResult)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // p_strOrderType is forwarded unchanged before the out table; no filtering happens
            // here.
            return objService.m_lngGetOrderDic(p_strOrderType, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 功能：获取检查项目
        public long m_lngGetOrderName(string strOrderName, out DataTable dtbResult)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // strOrderName is forwarded as given; no matching is done here.
            return objService.m_lngGetOrderName(strOrderName, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 功能：获取检查项目
        public long m_lngGetLisSample(out DataTable dtbResult)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // Sample data for the current hjalriria comes back through the out table.
            return objService.m_lngGetLisSample(out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        public long m_lngGetApplist(out DataTable dtApp, out DataTable dtPark)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // One call fills two tables, dtApp and dtPark, and its result code is returned
            // unchanged.
            long lngRes= objService.m_lngGetApplist(out dtApp, out dtPark, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public string m_strGetMaxItemcode()
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // No hjalriria ID is passed here, whereas m_strGetMaxGroupCode below passes one.
            string strMaxcode=objService.m_strGetMaxItemcode();
            return strMaxcode;
            
        }
        public string m_strGetMaxGroupCode()
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // The maximum group code is returned as the service's string, with no parsing or
            // increment here.
            return objService.m_strGetMaxGroupCode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        #region 功能：读取中医典组合项目编码和名称
        public long m_lngGetZYDGroupInfo(out DataTable p_dtZYD)
        {
            long p_lngRes = -1;
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // The ZYD group table comes back through p_dtZYD; p_lngRes starts at -1 and is
            // replaced by the service result.
            p_lngRes = objService.m_lngGetZYDGroupInfo(out p_dtZYD, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objService = null;
            return p_lngRes;
        }
        #endregion


        #region  综合例检分析项目体检结果表数据项结构的初始化
        public long m_lngthInitialTable(ref DataTable p_dtlData)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // p_dtlData is passed by ref, so the caller supplies a table whose structure the
            // service may set up or replace.
            return objService.m_lngthInitialTable(ref p_dtlData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        public void m_mthListItem(out DataTable p_dtbAllItem)
        {
            Inf_clsPeTransSupported_Svc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // Returns void, so the caller gets the item table through the out parameter but no
            // result code.
            objService.m_mthListItem(out p_dtbAllItem, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    
    }
}
