/*
 * Dispatches examination applications to registered handlers and routes their status queries and
 * cancellations. The constructor reads configuration once: whether to merge records by major item,
 * whether to dispatch by executing department, the green-channel pay type, lookup maps for types
 * and order items, and the third-party handlers loaded by reflection. m_lngSend groups incoming
 * records under shared apply IDs, merges their charge lines and parts into each group head, then
 * calls each head's handler. m_lngGetStatus and m_lngCancel pick handlers through the order-item
 * map, or take a shortcut in dispatch-by-department mode. objGetHandler is the one handler lookup
 * these methods share, and it falls back to clsCommonApplyHandler.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Mt.Ris.Utility
{
    public class clsDispatch_Service
    {
        #region 构造函数
        /// <summary>
        /// Settings and handlers are read only here, so changed configuration takes effect only in
        /// a new instance.
        /// </summary>
        public clsDispatch_Service()
        {
            m_mthInit();
        }
        #endregion

        #region 成员变量
        public const string strSeparate = ",";//检查部位合并分隔符

        /// <summary>
        /// Maps a check type ID to the major item ID it merges under; it is loaded only when
        /// merging is on and stays null otherwise.
        /// </summary>
        private Dictionary<int, int> lstAttachType = null;//所有检查大项集合
        /// <summary>
        /// Maps a check type ID to the title copied onto each record's m_strApplyTitle during send.
        /// </summary>
        private Dictionary<int, string> lstCheckType = null;//所有检查单项目集合
        /// <summary>
        /// Maps an order item ID to its check type ID; status and cancel use it to pick a handler
        /// and to group items.
        /// </summary>
        private Dictionary<string, int> lstOrderdic = null;//所有检查医嘱项目集合
        private bool blnIsMergeApply = false;//是否按大项合并
        private bool blnIsDispatchByExecuteDept = false;//是否按执行科室分发开关
        private bool blnIsInit = false;//是否已初始化配置项
        /// <summary>
        /// Handlers kept in registration order; objGetHandler returns the first whose registered
        /// types match, so this order decides which handler wins when types overlap.
        /// </summary>
        private LinkedList<infApplyHandler> lstHandler = new LinkedList<infApplyHandler>();//已注册URL集合

        /// <summary>
        /// Pay type that marks a record for the green channel; reset to this default when reading
        /// parameter "0151" throws.
        /// </summary>
        private string m_strGreenChannelID = "0012";//优先项目ID(如VIP，急诊等)
        private string m_strTypeID = string.Empty;//检查大项ID
        /// <summary>
        /// Read once at init and left empty if the lookup throws, in which case the special
        /// hjalriria branches in status and cancel are not taken.
        /// </summary>
        private string strHjalririaID = string.Empty;//医院ID
        #endregion

        #region 初始化内参
        private void m_mthInit()
        {
            // The guard makes a repeated call a no-op, so handlers are not appended to lstHandler
            // a second time.
            if (blnIsInit)
            {
                return;
            }

            clsSystemConfigSvc svcSystemConfig = new clsSystemConfigSvc();
            int intStatus = 0;
            try
            {
                // If reading "8050" throws, intStatus stays 0 and merging stays off.
                svcSystemConfig.m_lngGetSetting("8050", out intStatus);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
            }
            if (intStatus == 0)
            {
                //不按大项合并
                blnIsMergeApply = false;
            }
            else
            {
                //按大项合并
                blnIsMergeApply = true;
                // The attach type map is only needed to build merge keys in m_lngSend, so it is
                // loaded only in merge mode.
                if (lstAttachType == null)
                {
                    svcSystemConfig.m_lngGetAttachTypeList(out lstAttachType);
                }
            }
            try
            {
                svcSystemConfig.m_lngGetSystemParam("0151", out m_strGreenChannelID);
            }
            catch (Exception ex)
            {
                m_strGreenChannelID = "0012";
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex.Message);
            }

            //加载申请单类型集合和医嘱项目集合
            svcSystemConfig.m_lngGetApplyTypeList(out lstCheckType);
            // Unlike the setting reads, these two map loads are not wrapped in try, so an
            // exception from either leaves the constructor.
            svcSystemConfig.m_lngGetOrderdicList(out lstOrderdic);

            try
            {
                //判断是否启用按执行科室分向开关
                svcSystemConfig.m_lngGetSetting("0203", out intStatus);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
            }
            // Any non-zero value turns on dispatch by executing department, which makes status and
            // cancel take their early-return branches.
            if (intStatus == 0)
            {
                //不按执行科室
                blnIsDispatchByExecuteDept = false;
            }
            else
            {
                //按执行科室
                blnIsDispatchByExecuteDept = true;
            }
            try
            {
                clsRequisition_QuerySvc query = new clsRequisition_QuerySvc();
                // Cached for m_lngGetStatus and m_lngCancel. m_lngSend queries the hjalriria again
                // on each call.
                strHjalririaID = query.m_lngGetHjalriria("talrara");
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex.Message);
            }

            // Handlers are registered before blnIsInit is set; objGetHandler depends on lstHandler
            // being filled here.
            init3RdPartHandler();
            blnIsInit = true;
        }
        #endregion

        #region 设置绿色通道
        /// <summary>
        /// An empty relation status becomes "0", and a "0" status becomes "1" when the patient pay
        /// type equals m_strGreenChannelID. Any other status is left as is, and a record without a
        /// relation is skipped.
        /// </summary>
        private void m_mthSetGreenChannel(clsApplyRecord objRecord)
        {
            if (objRecord.m_objAttachRelation == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(objRecord.m_objAttachRelation.strSTATUS_INT))
                objRecord.m_objAttachRelation.strSTATUS_INT = "0";

            if (objRecord.m_objAttachRelation.strSTATUS_INT == "0" && objRecord.m_strPatientPayType == m_strGreenChannelID)
            {
                objRecord.m_objAttachRelation.strSTATUS_INT = "1";//绿色通道
            }
        }
        #endregion

        #region 获取费用信息
        /// <summary>
        /// Builds one charge line for the record. The charge item must be a
        /// clsOutpatientTestRecipeDe_VO, because quantity, total price and discount are read
        /// through that cast. Example: name "CT", spec "S", qty 1, unit "次", price 200, discount
        /// 100 gives "CT  S  1次  200元  100%"; quantity and unit are joined without a space.
        /// </summary>
        private string m_strGetChargeInfo(clsApplyRecord vo)
        {
            //项目名称   规格 数量 单位 单元价格  折扣%
            string strResult = "{0}  {1}  {2}{3}  {4}元  {5}%";
            return string.Format(strResult,
                vo.m_objChargeItem.m_strItemName,
                vo.m_objChargeItem.m_strSpec,
                ((clsOutpatientTestRecipeDe_VO)vo.m_objChargeItem).m_decQty,
                vo.m_objChargeItem.m_strUnit,
                ((clsOutpatientTestRecipeDe_VO)vo.m_objChargeItem).m_decTolPrice,
                ((clsOutpatientTestRecipeDe_VO)vo.m_objChargeItem).m_decDiscount);
        }
        #endregion

        #region 发送方法
        /// <summary>
        /// Records in p_lstApply are changed in place (check type, apply ID, title, relation
        /// fields), so the caller reads the assigned IDs from the same collection. Returns the last
        /// handler's m_lngAdd result, or 0 with p_strMessage set on failure; it also returns 0 with
        /// an empty message when no record has a type ID.
        /// </summary>
        public long m_lngSend(ref ICollection<clsApplyRecord> p_lstApply, out string p_strMessage)
        {
            long lngRes = 0;
            p_strMessage = string.Empty;
            if (p_lstApply == null || p_lstApply.Count == 0)
            {
                p_strMessage = "异常001：申请内容为空！";
                return 0;
            }

            try
            {
                //申请单集合，根据大项分组，每个大项对应一个申请单
                Dictionary<int, clsApplyRecord> dicApply = new Dictionary<int, clsApplyRecord>();
                // Maps a merge key to a group number: the first distinct key gets 1, the next 2,
                // and so on; these numbers are the keys of dicApply in merge mode.
                Dictionary<string, int> dicGroupKey = new Dictionary<string, int>();
                int intKey = 0;
                IConvertor convertor;
                clsApplyRecord vo = null;
                clsRequisition_ModifySvc modifyService = new clsRequisition_ModifySvc();
                string strApplyID = string.Empty;
                string strChargeDetail = string.Empty;
                //超音波申请单的所有申请单
                Dictionary<string, clsApplyRecord> dicUSApply = new Dictionary<string, clsApplyRecord>();
                string strUSApplyID = string.Empty;
                clsRequisition_QuerySvc query = new clsRequisition_QuerySvc();
                string strHjalriria = query.m_lngGetHjalriria("talrara");
                // A new convertor is built per call, so it rereads its settings on every send.
                convertor = new clsExcuteDeptConvertor();

                foreach (clsApplyRecord applyVO in p_lstApply)
                {
                    // Copies the type before the convertor may overwrite m_strTypeID with an
                    // executing department ID, so m_strCheckTypeID and the per-type grouping below
                    // keep the requested type.
                    applyVO.m_strCheckTypeID = applyVO.m_strTypeID;
                    //如果是超音波医院，需要相同的申请单号
                    if (strHjalriria == "0000506")
                    {
                        // The first record of each check type draws a fresh sequence value, and
                        // later records of that type reuse it. Example: types A, A, B give two
                        // sequence values, with both A records sharing the first.
                        if (!dicUSApply.ContainsKey(applyVO.m_strCheckTypeID))
                        {
                            dicUSApply.Add(applyVO.m_strCheckTypeID, applyVO);
                            strUSApplyID = query.m_lngQuerySeq();
                            applyVO.m_strUSApplyID = strUSApplyID;
                        }
                        else
                        {
                            applyVO.m_strUSApplyID = dicUSApply[applyVO.m_strCheckTypeID].m_strUSApplyID;
                        }

                    }

                    //按执行科室检查的院区转换
                    convertor.m_mthConvert(applyVO);

                    // A record with an empty type ID is skipped entirely: it gets no apply ID or
                    // relation, and no handler is called for it.
                    if (!string.IsNullOrEmpty(applyVO.m_strTypeID))
                    {
                        // In merge mode the key stands for the major item mapped from the type ID
                        // together with the record's hjalriria, and types missing from the map are
                        // skipped. Otherwise the key counts 1, 2,
                        // 3..., so every record becomes its own application.
                        if (blnIsMergeApply)
                        {
                            // Convert.ToInt32 throws FormatException for a non-numeric type ID,
                            // which ends the whole send with code 007.
                            if (!lstAttachType.ContainsKey(Convert.ToInt32(applyVO.m_strTypeID)))
                            {//部门与检查大项不一致则不分发
                                continue;
                            }
                            // Example: type 12 mapped to major item 3 with hjalriria "H1" gives
                            // the key "3,H1"; another type also mapped to 3 under "H1" joins the
                            // same group.
                            string strGroupKey = lstAttachType[Convert.ToInt32(applyVO.m_strTypeID)] + strSeparate + applyVO.m_strHjalririaid_chr;
                            if (!dicGroupKey.ContainsKey(strGroupKey))
                            {
                                dicGroupKey.Add(strGroupKey, dicGroupKey.Count + 1);
                            }
                            intKey = dicGroupKey[strGroupKey];
                        }
                        else
                        {
                            intKey++;
                        }
                        strChargeDetail = m_strGetChargeInfo(applyVO);
                        // The first record of a group becomes its head and gets a newly generated
                        // apply ID. An empty ID aborts with code 002 before any handler has been
                        // called, although earlier records have already been changed.
                        if (!dicApply.ContainsKey(intKey))
                        {

                            strApplyID = modifyService.m_strGetApplyID();
                            if (string.IsNullOrEmpty(strApplyID))
                            {
                                p_strMessage = "异常002：创建申请单号出错！";
                                return 0;
                            }
                            else
                            {
                                applyVO.m_strApplyID = strApplyID;
                                vo = applyVO;
                                vo.m_strChargeDetail = strChargeDetail;
                                dicApply.Add(intKey, vo);
                            }
                        }
                        else
                        {
                            vo = dicApply[intKey];
                            // For the same key and the same hjalriria, the record shares the head's
                            // apply ID. Its charge line is added on a new line, and its part is
                            // joined with a comma. Example: "chest" and "abdomen" give
                            // "chest,abdomen".
                            if (vo.m_strHjalririaid_chr == applyVO.m_strHjalririaid_chr)
                            {
                                vo.m_strChargeDetail += Environment.NewLine + strChargeDetail;
                                vo.m_strDiagnosePart = vo.m_strDiagnosePart + strSeparate + applyVO.m_strDiagnosePart;
                                applyVO.m_strApplyID = vo.m_strApplyID;
                            }
                            else
                            {
                                applyVO.m_strApplyID = strApplyID;
                                vo = applyVO;
                                vo.m_strChargeDetail = strChargeDetail;
                                dicApply.Add(intKey, vo);
                            }
                        }
                        // The title lookup uses the type ID after conversion; a type missing from
                        // lstCheckType leaves the title unchanged.
                        if (lstCheckType.ContainsKey(Convert.ToInt32(applyVO.m_strTypeID)))
                        {
                            applyVO.m_strApplyTitle = lstCheckType[Convert.ToInt32(applyVO.m_strTypeID)];
                        }
                        //设置绿色通道
                        m_mthSetGreenChannel(applyVO);
                        // Every record, the head included, adds its relation to the head's
                        // m_lstRelation. The head therefore carries one relation per merged
                        // record, each stamped with the shared apply ID and its own charge line.
                        applyVO.m_objAttachRelation.strATTACHID_VCHR = applyVO.m_strApplyID;
                        applyVO.m_objAttachRelation.m_strDiagnosePart = applyVO.m_strDiagnosePart;
                        applyVO.m_objAttachRelation.m_strChargeDetail = strChargeDetail;
                        vo.m_lstRelation.Add(applyVO.m_objAttachRelation);
                    }
                }
                infApplyHandler handler;
                // Handlers are called only after all records are grouped, one m_lngAdd per group
                // head, chosen by the head's type ID. The first result of 0 or less stops with
                // code 003, and groups already added are not undone.
                foreach (int intValue in dicApply.Keys)
                {
                    handler = objGetHandler(dicApply[intValue].m_strTypeID);
                    if (handler != null)
                    {
                        lngRes = handler.m_lngAdd(dicApply[intValue]);
                        if (lngRes <= 0)
                        {
                            p_strMessage = "异常003：未能生成申请单！";
                            return 0;
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Each exception is logged and mapped to a code from 004 to 008, and 0 is
                // returned. ArgumentNullException is caught before its base ArgumentException, so
                // it keeps its own code.
                clsLogText log = new clsLogText();
                log.LogError(ex.Message);
                p_strMessage = "异常004：" + ex.Message;
                lngRes = 0;
            }
            catch (ArgumentNullException ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.Message);
                p_strMessage = "异常005：" + ex.Message;
                lngRes = 0;
            }
            catch (ArgumentException ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.Message);
                p_strMessage = "异常006：" + ex.Message;
                lngRes = 0;
            }
            catch (FormatException ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.Message);
                p_strMessage = "异常007：" + ex.Message;
                lngRes = 0;
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.Message);
                p_strMessage = "异常008：" + ex.Message;
                lngRes = 0;
            }
            return lngRes;
        }
        #endregion

        #region 退号方法
        /// <summary>
        /// Sets status 2 on every attach relation row for the source item and source type. The two
        /// "?" parameters are positional, so the item ID must be set before the source type.
        /// Returns the service result, or 0 when an exception is logged; the table service is
        /// disposed either way.
        /// </summary>
        public long m_lngRefund(string p_strSourceItemID, int p_intSourceType)
        {
            string strSQL = @"update t_opr_attachrelation t
   set t.status_int = 2
 where t.sourceitemid_vchr = ?
   and t.sysfrom_int = ?
";
            clsHRPTableService objDService = new clsHRPTableService();
            long lngRes = 0, lngRsCount = 0;

            try
            {
                IDataParameter[] objParams = null;
                objDService.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strSourceItemID;
                objParams[1].Value = p_intSourceType;
                lngRes = objDService.lngExecuteParameterSQL(strSQL,
                    ref lngRsCount, objParams);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objDService.Dispose();
            }
            return lngRes;
        }
        #endregion

        #region 状态查询
        /// <summary>
        /// 根据专科ID和检查医嘱项目ID查询是否接收
        /// </summary>
        /// <param name="p_strApplyID"></param>
        /// <param name="p_strOrderDicID"></param>
        /// <param name="p_strSerialID"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        public long m_lngGetStatus(string p_strApplyID, string p_strOrderDicID, string p_strSerialID, out int p_intStatus)
        {
            // In dispatch-by-dept mode the method always returns 0 without asking any handler.
            // Only hjalriria 0000506 gets a real status there; other hjalririas get 0. Otherwise the
            // order item's major item picks the handler. An unknown order item returns 0 with
            // status 0.
            long lngRes = 0;
            p_intStatus = 0;
            if (blnIsDispatchByExecuteDept)
            {
                //按医技科室分发直接查询本地表
                clsRequisition_QuerySvc bsService = new clsRequisition_QuerySvc();
                //如果是超音波医院，特殊处理
                if (strHjalririaID == "0000506")
                {
                    //这个接口会将状态为2，3的置为已接收
                    bsService.m_lngGetBsStatus(p_strApplyID, p_strOrderDicID, out p_intStatus);
                    //相同的状态值不进行传递
                    if (p_intStatus == 2 || p_intStatus == 3)
                    {
                        p_intStatus = 2;
                    }
                }
                bsService = null;
                return 0;
            }
            // The order item's type ID is turned into a string because handlers are looked up by
            // string; the handler's result and status are passed back.
            if (lstOrderdic.ContainsKey(p_strOrderDicID))
            {
                int intTypeID = lstOrderdic[p_strOrderDicID];
                infApplyHandler objHandler = objGetHandler(intTypeID.ToString());
                if (objHandler != null)
                {
                    lngRes = objHandler.m_lngGetStatus(p_strApplyID, p_strOrderDicID, p_strSerialID, out p_intStatus);
                }
            }
            else
            {
                return 0;
            }
            return lngRes;
        }
        #endregion

        #region 停单方法
        /// <summary>
        /// 因医嘱停止执行或变更而修改项目，则需要先停止执行原有的检查部位。
        /// </summary>
        /// <param name="p_strOldSourceItemID"></param>
        /// <param name="p_strNewSourceItemID"></param>
        /// <param name="p_intSourceType"></param>
        /// <param name="p_lstInfo"></param>
        /// <returns></returns>
        public long m_lngCancel(string p_strOldSourceItemID, string p_strNewSourceItemID, int p_intSourceType, ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo)
        {
            // In dispatch-by-dept mode the method returns 1, and only hjalriria 0000506 cancels
            // anything. An empty old source ID returns 0. The result comes from the last handler
            // call.
            long lngRes = 0;
            if (blnIsDispatchByExecuteDept)
            {
                //按医技科室分发直接查询本地表
                clsRequisition_QuerySvc bsService = new clsRequisition_QuerySvc();
                //如果是超音波医院，特殊处理
                if (strHjalririaID == "0000506")
                {
                    clsBS_ModifySvc bsOrderSvc = new clsBS_ModifySvc();
                    bsOrderSvc.m_lngCancel(p_strOldSourceItemID, ref p_lstInfo);
                }
                return 1;
            }
            if (string.IsNullOrEmpty(p_strOldSourceItemID))
            {
                return lngRes;
            }
            Dictionary<int, List<clsAppUnitOrderdicID_VO>> dicTemp = new Dictionary<int, List<clsAppUnitOrderdicID_VO>>();
            int intTypeID = 0;
            // Items are grouped by type ID only when a new source ID and items are given; items
            // whose order ID is missing from lstOrderdic are dropped. Example: order IDs mapping
            // to types 4, 4, 7 give {4: [a, b], 7: [c]}.
            if (p_lstInfo != null && p_lstInfo.Count > 0 && !string.IsNullOrEmpty(p_strNewSourceItemID))
            {
                //将检查信息按大项分组
                foreach (clsAppUnitOrderdicID_VO vo in p_lstInfo)
                {
                    if (lstOrderdic.ContainsKey(vo.m_strOrderdicID))
                    {
                        intTypeID = lstOrderdic[vo.m_strOrderdicID];
                        if (dicTemp.ContainsKey(intTypeID))
                        {
                            dicTemp[intTypeID].Add(vo);
                        }
                        else
                        {
                            List<clsAppUnitOrderdicID_VO> list = new List<clsAppUnitOrderdicID_VO>();
                            list.Add(vo);
                            dicTemp.Add(intTypeID, list);
                        }
                    }
                }
            }

            clsRequisition_QuerySvc query = new clsRequisition_QuerySvc();
            string strApplyID = string.Empty;
            //查询原有业务中的所有大项业务
            List<int> lstTypeID = null;
            // The types come from the old source item, so each type it was dispatched under gets a
            // cancel call, whether or not new items exist for that type.
            query.m_lngGetTypes(p_strOldSourceItemID, p_intSourceType, out lstTypeID);
            infApplyHandler handler = null;
            foreach (var itr in lstTypeID)
            {
                handler = objGetHandler(itr.ToString());
                if (handler != null)
                {
                    if (dicTemp.ContainsKey(itr))
                    {
                        var lstApp = dicTemp[itr];
                        // Merge mode cancels the whole group once, using the first item's apply
                        // ID; otherwise each item is cancelled on its own with its own apply ID in
                        // a one-item list.
                        if (blnIsMergeApply)
                        {
                            strApplyID = lstApp[0].m_strApplID;
                            if (handler != null)
                            {
                                lngRes = handler.m_lngCancel(strApplyID, p_strNewSourceItemID, p_intSourceType, ref lstApp);
                            }
                        }
                        else
                        {
                            foreach (var itr2 in lstApp)
                            {
                                strApplyID = itr2.m_strApplID;
                                if (handler != null)
                                {
                                    List<clsAppUnitOrderdicID_VO> lstApp1 = new List<clsAppUnitOrderdicID_VO>(1);
                                    lstApp1.Add(itr2);
                                    lngRes = handler.m_lngCancel(strApplyID, p_strNewSourceItemID, p_intSourceType, ref lstApp1);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A type with no new items is cancelled with an empty apply ID, the old
                        // source ID in the new-source position, and a single item whose
                        // m_strOrderdicID is set to the type ID.
                        List<clsAppUnitOrderdicID_VO> lstApp = new List<clsAppUnitOrderdicID_VO>();
                        clsAppUnitOrderdicID_VO vo = new clsAppUnitOrderdicID_VO();
                        vo.m_strOrderdicID = itr.ToString();
                        lstApp.Add(vo);
                        lngRes = handler.m_lngCancel("", p_strOldSourceItemID, p_intSourceType, ref lstApp);
                    }
                }
            }

            return lngRes;
        }
        /// <summary>
        /// Cancels by source item through the requisition modify service without using handlers or
        /// settings.
        /// </summary>
        public long m_lngCancel(string p_strSourceItemID, int p_intSourceType)
        {
            long lngRes = 0;

            //兼容之前的中心模式医技科室推送停单信息
            clsRequisition_ModifySvc modifyService = new clsRequisition_ModifySvc();
            lngRes = modifyService.m_lngCancel(p_strSourceItemID, p_intSourceType);

            return lngRes;
        }
        #endregion

        #region 设置申请单的收费状态
        /// <summary>
        /// Passes the recipe and hjalriria IDs to the requisition modify service and returns its
        /// result.
        /// </summary>
        public long m_lngSetChargeStatus(string p_strOutpatRecipeID, string p_strHjalririaID)
        {
            clsRequisition_ModifySvc svcModify = new clsRequisition_ModifySvc();
            return svcModify.m_lngSetChargeStatus(p_strOutpatRecipeID, p_strHjalririaID);
        }
        #endregion

        #region Private Method
        //初始化第三方的处理程序
        private void init3RdPartHandler()
        {
            // Each configured unit names an assembly file and a class, and the created instance is
            // registered with that unit's type list. Units whose instance cannot be created are
            // skipped, and nothing is registered when the lookup returns 0 or less or a null list.
            clsSystemConfigSvc svcBase = new clsSystemConfigSvc();
            List<cls3rdPartUnit> lstReult;
            long lngRes = svcBase.m_lngGet3rdPartUnit(out lstReult);
            if (lngRes > 0)
            {
                if (lstReult != null)
                {
                    infApplyHandler objHandler = null;
                    foreach (var itr in lstReult)
                    {
                        objHandler = (infApplyHandler)m_objCreateInstance(itr.m_strFileName, itr.m_strClassName);
                        if (objHandler != null)
                        {
                            // The register type is set before the handler is added, because
                            // objGetHandler calls m_blnIsRegisterType on each registered handler.
                            objHandler.m_mthSetRegisterType(itr.m_strRegisterType);
                            lstHandler.AddLast(objHandler);
                        }
                    }
                }
            }
        }
        //实例化服务
        public object m_objCreateInstance(string p_strFileName, string p_strClass)
        {
            // The assembly file is resolved next to the executing assembly. A missing file, a null
            // argument or a missing constructor is logged and gives null; Assembly.CreateInstance
            // also returns null when the class name is not found.
            object objValue = null;
            string filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + p_strFileName;

            try
            {
                Assembly objAssembly = Assembly.LoadFile(filename);
                objValue = objAssembly.CreateInstance(p_strClass);
            }
            catch (IOException objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger.LogError(filename + "丢失");
            }
            catch (ArgumentNullException objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger.LogError("参数值为空");
            }
            catch (MissingMethodException objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx.Message);
            }
            return objValue;

        }
        //获取处理程序
        public infApplyHandler objGetHandler(string p_intTypeID)
        {
            // Linear scan in registration order, where the first handler that claims the type
            // wins. With no match a new clsCommonApplyHandler is returned, so callers get a
            // non-null handler.
            foreach (var itr in lstHandler)
            {
                if (itr.m_blnIsRegisterType(p_intTypeID))
                {
                    return itr;
                }
            }
            return new clsCommonApplyHandler();
        }
        #endregion

        #region 获取申请单列表
        public long m_lngGetApplyList(string p_strSourceItemID, out List<clsApplyRecord> p_lstApply)
        {
            // The list is returned as the query service fills it.
            clsRequisition_QuerySvc svcQuery = new clsRequisition_QuerySvc();
            return svcQuery.m_lngGetApplyList(p_strSourceItemID, out p_lstApply);
        }
        #endregion
    }
}
