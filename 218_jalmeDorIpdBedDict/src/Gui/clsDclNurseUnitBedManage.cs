/*
 * Gives the bed dictionary screen one controller for its remote calls. Bed and charge-item queries
 * go through Inf_clsHisNurseUnitBedSearchSvc, and bed inserts, updates and deletes go through
 * Inf_clsNurseUnitBedManageSvc. A proxy is requested from clsServiceProxyFactory inside each
 * method and never kept in a field, so the methods hold no shared state and can be called in any
 * order. The only shared inputs are objPrincipal, inherited from clsDomainController_Base, and the
 * global hjalriria ID, both read at call time. Data comes back through out parameters, and the
 * long return value is the service's own result code.
 */
#region 命名空间

using System;
using jalmeDor;
using Bed = jalmeDor.Ipd.Bed.Dict.Gui;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Bed.Dict.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Bed.Dict.Svc;
#endregion

namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    /// <summary>
    /// Every public method follows one pattern: create a service proxy, pass objPrincipal, the
    /// arguments and the current hjalriria ID, and return the service's long result unchanged. A
    /// caught exception is logged and gives 0. m_lngGetAreaInfo is the exception to this pattern.
    /// </summary>
    class clsDclNurseUnitBedManage : clsDomainController_Base
    {
        #region 中间件查询操作
        /// <summary>
        /// 查询所有床位
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAllBeds(out DataTable p_dtbResult)
        {
            // An out parameter must be assigned before every exit, including the path through the
            // catch block, so it is set to null first; a call that fails before the service
            // assigns the table leaves null here.
            p_dtbResult = null;
            // lngRes changes only when the service call returns normally, so after an exception
            // from either Create or the service call it still holds this 0.
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // The hjalriria ID is read from clsGlobalValueTool on every call, so it must be
                // loaded before this class is used. If m_OblGlobalHjalriria is null, the
                // NullReferenceException is thrown inside the try and ends as a logged 0.
                lngRes = objBedInfoSvc.m_lngGetAllBeds(objPrincipal, out p_dtbResult, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A successful call returns here, and the finally block still runs before control
                // leaves the method.
                return lngRes;
            }
            catch (Exception ex)
            {
                // A new clsLogText is built for each failure, and only ex.Message goes into the
                // log text; the exception is not rethrown, so the caller learns of the failure
                // only through the result.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Setting the local to null only drops this method's reference; nothing in this
                // block closes or disposes the proxy.
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            // Reached only through the catch block, so this returns the 0 set at the start.
            return lngRes;
        }

        /// <summary>
        /// 按病区ID查询床位
        /// </summary>
        /// <param name="p_strAreaId">病区Id</param>
        /// <param name="p_dtbResult">查询出来的结果数据集</param>
        /// <returns></returns>
        public long m_lngGetBedsByAreaId(String p_strAreaId, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // p_strAreaId is forwarded as given, with no null or empty check here, so whatever
                // an empty area ID yields is decided by the service.
                lngRes = objBedInfoSvc.m_lngGetBedsByAreaId(objPrincipal, p_strAreaId, out p_dtbResult, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按ID查询收费项目
        /// </summary>
        /// <param name="p_strChargeItemId">收费项目ID</param>
        /// <param name="p_objChargeItemVO">收费项目VO</param>
        /// <returns></returns>
        public long m_lngGetChargeItemById(String p_strChargeItemId, out clsChargeItem_VO p_objChargeItemVO)
        {
            // The VO starts as null, so a caller should check both the returned code and
            // p_objChargeItemVO before using the item.
            p_objChargeItemVO = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // The charge item ID goes to the service unchanged, and the single VO it fills
                // comes back through the out parameter.
                lngRes = objBedInfoSvc.m_lngGetChargeItemById(objPrincipal, p_strChargeItemId, out p_objChargeItemVO, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 按ID查询床位信息
        /// </summary>
        /// <param name="p_strBedId">床位ID</param>
        /// <param name="p_objBedInfoVO">床位VO</param>
        /// <returns></returns>
        public long m_lngGetBedInfoById(String p_strBedId, out clsT_Bse_Bed_VO p_objBedInfoVO)
        {
            // Starts as null for the out-parameter rule, so the bed VO is only usable when the
            // service has filled it.
            p_objBedInfoVO = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // This returns only the bed VO; the bed's attach items are fetched separately, as
                // a table, by m_lngGetAttachInfoByBedId.
                lngRes = objBedInfoSvc.m_lngGetBedInfoById(objPrincipal, p_strBedId, out p_objBedInfoVO, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 按床位ID查询床位附加项目
        /// </summary>
        /// <param name="p_strBedId">床位ID</param>
        /// <param name="p_dtbResult">根据床位ID查询得到的床位附加项目集</param>
        /// <returns></returns>
        public long m_lngGetAttachInfoByBedId(String p_strBedId, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // The service method called here is m_lngGetAttachByBedId, a different name from
                // this wrapper, which matters when tracing the call to the server side.
                lngRes = objBedInfoSvc.m_lngGetAttachByBedId(objPrincipal, p_strBedId, out p_dtbResult, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按条件查询收费项目信息
        /// </summary>
        /// <param name="p_strCondition">条件</param>
        /// <param name="p_objChargeItemVoArr">查询出来的VO集合</param>
        /// <returns></returns>
        public long m_lngGetChargeItemByCondition(String p_strCondition, out clsChargeItem_VO[] p_objChargeItemVoArr)
        {
            // The array starts as null, so with no matching items the caller may get null or an
            // empty array, depending on what the service returns.
            p_objChargeItemVoArr = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // p_strCondition is passed through unchanged; its expected format is defined by
                // the service, not checked here.
                lngRes = objBedInfoSvc.m_lngGetChargeItemByCondition(objPrincipal, p_strCondition, out p_objChargeItemVoArr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 中间件实体操作

        /// <summary>
        /// 插入新床位
        /// </summary>
        /// <param name="p_objBedInfoVO">床位VO</param>
        /// <param name="p_objBedAttachVoArr">床位附加项目VO集合</param>
        /// <returns></returns>
        public long m_lngAddNewBed(clsT_Bse_Bed_VO p_objBedInfoVO, clsBseBedAttachVO[] p_objBedAttachVoArr)
        {
            //insert result:insert数据库是否成功，0：成功；1：异常错误，2:该床位信息已经存在
            string strInsertResult = "0";
            long lngRes = 0;
            Inf_clsNurseUnitBedManageSvc objBedInfoSvc = null;
            try
            {
                // Writes use Inf_clsNurseUnitBedManageSvc, while every query in this class,
                // including the bed code check, uses Inf_clsHisNurseUnitBedSearchSvc.
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsNurseUnitBedManageSvc>();
                // The bed VO and its attach array go to the service together in one call, passed
                // as given, so a null or empty attach array reaches the service as it is.
                lngRes = objBedInfoSvc.m_lngAddNewBed(objPrincipal, out strInsertResult, p_objBedInfoVO, p_objBedAttachVoArr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsNurseUnitBedManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 修改床位信息
        /// </summary>
        /// <param name="p_objBedInfoVO">床位VO</param>
        /// <param name="p_objBedAttachVO">床位附加项目VO集合</param>
        /// <returns></returns>
        public long m_lngUpdateBed(clsT_Bse_Bed_VO p_objBedInfoVO, clsBseBedAttachVO[] p_objBedAttachVO)
        {
            long lngRes = 0;
            Inf_clsNurseUnitBedManageSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsNurseUnitBedManageSvc>();
                // Update also sends the bed and the full attach array together; it has no out
                // value, so the long code is the only report of the outcome.
                lngRes = objBedInfoSvc.m_lngUpdateBed(objPrincipal, p_objBedInfoVO, p_objBedAttachVO, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsNurseUnitBedManageSvc)操作异常，" + ex.Message);

            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 删除床位
        /// </summary>
        /// <param name="p_strBedId">床位Id</param>
        /// <returns></returns>
        public long m_lngDeleteBed(String p_strBedId)
        {
            long lngRes = 0;
            Inf_clsNurseUnitBedManageSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsNurseUnitBedManageSvc>();
                // Only the bed ID and hjalriria ID are sent. This method makes no separate call for
                // the bed's attach items.
                lngRes = objBedInfoSvc.m_lngDeleteBed(objPrincipal, p_strBedId, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                // Failures of the write calls are logged under the manage service's name, which
                // tells them apart from query failures in the log.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsNurseUnitBedManageSvc)操作异常，" + ex.Message);

            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 根据病区ID与床位编码查询床位是否已存在
        /// </summary>
        /// <param name="p_strNurseunitID_chr">病区病ID</param>
        /// <param name="p_strBedId">床位ID</param>
        /// <param name="p_strCode_chr">床位编码</param>
        /// <returns></returns>
        public long IsExistBedByAreaIDAndCode(String p_strNurseunitID_chr, string p_strBedId, String p_strCode_chr)
        {
            // Returns the raw code from m_lngCheckBedCode; nothing here turns it into a yes or no,
            // so the caller must read the code as the service defines it.
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objBedInfoSvc = null;
            try
            {
                objBedInfoSvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // The bed ID is sent together with the nurse unit ID and the bed code, so all
                // three reach the service, not just the area and code named in the method.
                lngRes = objBedInfoSvc.m_lngCheckBedCode(objPrincipal, p_strNurseunitID_chr, p_strBedId, p_strCode_chr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBedInfoSvc != null)
                {
                    objBedInfoSvc = null;
                }
            }
            return lngRes;
        }




        /// <summary>
        /// 得到病区信息
        /// </summary>
        /// <param name="p_strFilter"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetAreaInfo(string p_strFilter, out clsT_BSE_DEPTDESC_VO[] p_objRecordArr)
        {
            long lngRes = 0;

            // Unlike the other methods, the out array starts as an empty array rather than null.
            p_objRecordArr = new clsT_BSE_DEPTDESC_VO[0];

            // The proxy is created at its declaration, outside the try block, and this method has
            // no finally step to clear it.
            Inf_clsHisNurseUnitBedSearchSvc objgetnurseunitinfosvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();

            try
            {
                // The filter string goes to the service unchanged, and the area records come back
                // as clsT_BSE_DEPTDESC_VO, the same type m_lngGetDeptArrByNurseUnitID fills.
                lngRes = objgetnurseunitinfosvc.m_lngGetAreaInfo(objPrincipal, p_strFilter, out p_objRecordArr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch
            {
                // Any exception inside the try gives 0 at once, with no log entry written.
                return 0;
            }


            return lngRes;
        }


        /// <summary>
        /// 按病区ID查询所属的科室
        /// </summary>
        /// <param name="p_strNurseUnitID"></param>
        /// <param name="p_objDeptInfoArr"></param>
        /// <returns></returns>
        public long m_lngGetDeptArrByNurseUnitID(String p_strNurseUnitID, out clsT_BSE_DEPTDESC_VO[] p_objDeptInfoArr)
        {
            long lngRes = 0;
            // Starts as null, so after a failure a caller sees null here, where m_lngGetAreaInfo
            // would have left an empty array.
            p_objDeptInfoArr = null;
            Inf_clsHisNurseUnitBedSearchSvc objsearchsvc = null;
            try
            {

                objsearchsvc = clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // p_strNurseUnitID is forwarded unchanged, and the departments for that nurse unit
                // come back as an array of department VOs.
                lngRes = objsearchsvc.m_lngGetDeptArrByNurseUnitID(objPrincipal, p_strNurseUnitID, out p_objDeptInfoArr, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objsearchsvc != null)
                {
                    objsearchsvc = null;
                }
            }
            return lngRes;
        }
        #endregion


        /// <summary>
        /// 得到床位的金额
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllBedCharge(out DataTable dtResult)
        {
            // This query takes no filter argument, so its rows depend only on the principal and
            // the current hjalriria ID.
            dtResult = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objGetBedChargeSvc = null;
            try
            {
                // The factory is written with its full namespace here, while the earlier methods
                // use the short name.
                objGetBedChargeSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                lngRes = objGetBedChargeSvc.m_lngGetAllBedCharge(objPrincipal, out dtResult, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objGetBedChargeSvc != null)
                {
                    objGetBedChargeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到空调费用
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAirCondistionMoney(out DataTable dtResult)
        {
            // Like m_lngGetAllBedCharge, this takes no filter and gives one table through the out
            // parameter, starting from null.
            dtResult = null;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objGetAirRevenueSvc = null;
            try
            {
                objGetAirRevenueSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                // The service method name is used exactly as it is spelled; the table's columns
                // are defined by the service.
                lngRes = objGetAirRevenueSvc.m_lngGetAirCondistionMoney(objPrincipal, out dtResult, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objGetAirRevenueSvc != null)
                {
                    objGetAirRevenueSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据当前帐户所在的所有病区的床位总数
        /// </summary>
        /// <param name="strBedTotalNum">返回该病区的床位总数</param>
        /// <returns></returns>
        public long m_lngGetBedTotalNum(out string strBedTotalNum)
        {
            // Starts as string.Empty, not null, so a failed call leaves an empty string. The count
            // arrives as text and is not parsed here. In this service signature the hjalriria ID
            // comes before the out parameter, unlike the other calls.
            strBedTotalNum = string.Empty;
            long lngRes = 0;
            Inf_clsHisNurseUnitBedSearchSvc objGetBedTotalNumSvc = null;
            try
            {
                // The proxy comes from the same search service as the other queries, requested
                // again for this call.
                objGetBedTotalNumSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHisNurseUnitBedSearchSvc>();
                lngRes = objGetBedTotalNumSvc.m_lngGetBedTotalNum(objPrincipal, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strBedTotalNum);
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Unlike the other log lines, this message also names the service method that
                // failed.
                objLog.LogError("连接中间件Inf_clsHisNurseUnitBedSearchSvc.m_lngGetBedTotalNum)操作异常，" + ex.Message);
            }
            finally
            {
                if (objGetBedTotalNumSvc != null)
                {
                    objGetBedTotalNumSvc = null;
                }
            }
            // After a caught exception this gives 0, and a caller should test strBedTotalNum
            // against string.Empty, not null, to spot a missing count.
            return lngRes;
        }
    }
}
