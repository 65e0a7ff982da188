/*
 * Passes each back-office request from the GUI controllers to one of two remote services: reads go
 * through a proxy for Inf_clsMktBackStageQuerySvc and writes go through a proxy for
 * Inf_clsMktBackStageModifySvc. Every method creates a fresh proxy with clsServiceProxyFactory and
 * forwards its arguments, many of them together with the hjalriria ID read from
 * clsGlobalValueTool. Each method returns the service's long result unchanged. Any exception is
 * logged with clsLogText and swallowed, leaving the result at -1, so callers learn of failure only
 * from the return value. The class keeps no state of its own; the only shared state is the global
 * hjalriria and login info that it reads on each call.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using Mkt.Tool.ValueObject;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace Mkt.Tool.Backstage.Gui {
    /// <summary>
    /// Has no fields, so each controller can safely create its own instance in its constructor, as
    /// ctlChargeSetting, ctlCouponsSetting and ctlRecommendedAwardsList do. The callers shown treat
    /// a result above zero as success. A -1 can mean either that the service itself returned -1 or
    /// that an exception was caught, and the two cases are not told apart here.
    /// </summary>
    internal class clsMktDomain : clsDomainController_Base {

        #region 获得优惠券或任务卡的类型
        /// <summary>
        /// Sends the current hjalriria ID together with p_intType. ctlCouponsSetting asks for type
        /// 1.
        /// </summary>
        public long m_lngGetCouponsTypeList(int p_intType,out DataTable p_dtResult) {
            // Stays -1 when proxy creation or the service call throws, because the catch block
            // does not assign it.
            long lngRes = -1;
            // Out parameters must be assigned on every path, including the catch path. Presetting
            // null means the caller gets null if the proxy cannot be created, which is why the
            // controllers null-check the table before reading rows.
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                // A new proxy is created on every call; none is cached between methods or between
                // calls.
                objMktBackStageQuerySvc=clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                // The hjalriria ID is read from global state, which must be set before any call
                // here. If it is not, the exception is caught and the method returns -1.
                lngRes = objMktBackStageQuerySvc.m_lngGetCouponsTypeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intType, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                // The exception is logged and not rethrown, so the method falls through to return
                // whatever lngRes holds.
                new clsLogText().LogError(ex);
            } finally {
                // This only clears the local reference; nothing is closed or disposed here.
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion  

        #region 优惠方式折扣管理
        #region 获得优惠方式列表
        /// <summary>
        /// Reads the discount-way list through the query service for the current hjalriria ID.
        /// p_dtResult stays null if proxy creation throws.
        /// </summary>
        public long m_lngGetDiscountWay(out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                lngRes = objMktBackStageQuerySvc.m_lngGetDiscountWay(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 保存优惠方式类型
        /// <summary>
        /// The hjalriria ID goes first, ahead of the value object. p_strSeqID receives whatever ID
        /// the modify service reports for the saved coupon, and it is left null if proxy creation
        /// throws.
        /// </summary>
        public long m_lngSaveCouponVO(clsCouponVO p_CouponVO,out string p_strSeqID) {
            long lngRes = -1;
            p_strSeqID = null;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModifySvc.m_lngSaveCouponVO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_CouponVO, out p_strSeqID);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 保存修改后的优惠券
        /// <summary>
        /// Unlike the list methods, this sends no hjalriria ID; the service gets only the value
        /// object.
        /// </summary>
        public long m_lngModifyCouponsVO(clsCouponVO p_CouponVO) {
            // The service's code is returned as is, so a caller that tests for a value above zero
            // relies on the service's own success convention.
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModSvc = null;
            try {
                objMktBackStageModSvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModSvc.m_lngModifyCouponsVO(p_CouponVO);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModSvc != null) {
                    objMktBackStageModSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获得优惠券列表
        /// <summary>
        /// ctlCouponsSetting.initDgridview reads columns such as id_vchr, stock_int, outstock_int,
        /// saveacount, getfree_int and allowdonation_int from this table, so the service's column
        /// names must stay in step with that controller.
        /// </summary>
        public long m_lngGetCouponsList(out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                lngRes = objMktBackStageQuerySvc.m_lngGetCouponsList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 删除优惠券设置
        /// <summary>
        /// The whole ID list goes in one call, together with the hjalriria ID.
        /// </summary>
        public long m_lngDeleteCoupon(List<string> p_lstID) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // ctlCouponsSetting.m_mthDeletes ignores this result, so a failed delete shows up
                // only in the log.
                lngRes = objMktBackStageModifySvc.m_lngDeleteCoupon(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstID);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        } 
        #endregion

        #region 保存优惠方式关联优惠券
        /// <summary>
        /// ctlCouponsSetting calls this only with a non-empty list, and it shows a save-success or
        /// save-failure tip depending on whether the result is above zero.
        /// </summary>
        public long m_lngModifyPartCouponList(List<clsCouponVO> p_ListCouponVO) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModifyummarySvc = null;
            try {
                objMktBackStageModifyummarySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModifyummarySvc.m_lngModifyPartCouponList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ListCouponVO);

            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifyummarySvc != null) {
                    objMktBackStageModifyummarySvc = null;
                }
            }
            return lngRes;
        } 
        #endregion

        #region 优惠券充值中心设置
        /// <summary>
        /// ctlChargeSetting and ctlCouponsSetting both forward p_strSettID and status here
        /// unchanged and discard the returned code.
        /// </summary>
        public long m_lngUpdateSet(string p_strSettID,int status) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModSvc = null;
            try {
                objMktBackStageModSvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModSvc.m_lngUpdateSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strSettID,status);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModSvc != null) {
                    objMktBackStageModSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// str2017 receives the stored value for p_strSetID. ctlCouponsSetting.init passes "2017"
        /// and compares the value with "1" and "2" to pick a radio button; if the value stays null,
        /// neither button is set.
        /// </summary>
        public long m_lngGetSettingParam(string p_strSetID,out string str2017) {
            long lngRes = -1;
            str2017 = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc=null;
            try {
                objMktBackStageQuerySvc=clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                lngRes = objMktBackStageQuerySvc.m_lngGetSettingParam(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strSetID, out str2017);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        } 
        #endregion
        #endregion

        #region 充值钱数设置
        /// <summary>
        /// Type, amount and rule go to the service in a single call. Both new IDs stay null on
        /// failure, and no hjalriria ID is sent.
        /// </summary>
        public long m_lngSaveTypeAndMoney(clsWebTypeVO p_TypeVO, clsWebMoneyVO p_MoneyVO, clsWebRuleVO p_RuleVO, out string p_strSeqTypeID, out string p_strCardID) {
            long lngRes = -1;
            p_strSeqTypeID = null;
            p_strCardID = null;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // Neither output ID is examined here; both reach the caller exactly as the service
                // set them.
                lngRes = objMktBackStageModifySvc.m_lngSaveTypeAndMoney(p_TypeVO, p_MoneyVO, p_RuleVO, out p_strSeqTypeID, out p_strCardID);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends only the amount and rule objects, with no hjalriria ID.
        /// </summary>
        public long m_lngUpdateMoneyVO(clsWebMoneyVO p_MoneyVO, clsWebRuleVO p_RuleVO) {
            // As elsewhere, -1 covers both a failure reported by the service and a caught
            // exception.
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModSvc = null;
            try {
                objMktBackStageModSvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModSvc.m_lngUpdateMoneyVO(p_MoneyVO, p_RuleVO);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModSvc != null) {
                    objMktBackStageModSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This table feeds ctlChargeSetting.m_thInit, which expects isdeleted_int, title_vchr,
        /// price_dec, colexplain and the two validity-date columns.
        /// </summary>
        public long m_lngChargeCardList(out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                lngRes = objMktBackStageQuerySvc.m_lngChargeCardList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 基础任务设置

        /// <summary>
        /// Scoped by the current hjalriria ID.
        /// </summary>
        public long m_lngGetBaseTask(out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                // The table is handed back as the service built it; no filtering or column mapping
                // happens here.
                lngRes = objMktBackStageQuerySvc.m_lngGetBaseTask(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 每日任务设置
        /// <summary>
        /// Scoped by the current hjalriria ID.
        /// </summary>
        public long m_lngGetTasks(out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                // Uses the same query service as m_lngGetBaseTask but a separate service method;
                // both take only the hjalriria ID.
                lngRes = objMktBackStageQuerySvc.m_lngGetTasks(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Called by ctlChargeSetting.m_mthDelRow with a card ID and a status value, which are
        /// forwarded unchanged with the hjalriria ID.
        /// </summary>
        public long m_lngDeleteType(string p_strID, int p_Status) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // ctlChargeSetting reloads its grid only when this returns more than zero;
                // otherwise it shows a failure message.
                lngRes = objMktBackStageModifySvc.m_lngDeleteType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strID, p_Status);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }


        #endregion

        #region 患者留言查询
        /// <summary>
        /// No hjalriria ID is sent; the value object goes as is.
        /// </summary>
        public long m_lngModifyBaseTask(clsWebBaseTaskVO vo) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModSvc = null;
            try {
                objMktBackStageModSvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // The result code is passed straight back; nothing here checks vo for null.
                lngRes = objMktBackStageModSvc.m_lngModifyBaseTask(vo);

            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModSvc != null) {
                    objMktBackStageModSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// No hjalriria ID is sent; the value object goes as is.
        /// </summary>
        public long m_lngSaveBaseTask(clsWebBaseTaskVO vo) {
            // Unlike m_lngSavePointTask, this save returns no new ID to the caller.
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModifySvc.m_lngSaveBaseTask(vo);

            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// No hjalriria ID is sent; the value object goes as is.
        /// </summary>
        public long m_lngModifyPointTask(clsPointTaskVO vo) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModSvc = null;
            try {
                objMktBackStageModSvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // The same modify service and pass-through pattern as m_lngModifyBaseTask, applied
                // to a point-task value object.
                lngRes = objMktBackStageModSvc.m_lngModifyPointTask(vo);

            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModSvc != null) {
                    objMktBackStageModSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// p_strID receives the ID the service reports for the saved point task, and it stays null
        /// if proxy creation throws. No hjalriria ID is sent.
        /// </summary>
        public long m_lngSavePointTask(clsPointTaskVO vo, out string p_strID) {
            long lngRes = -1;
            p_strID = null;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                lngRes = objMktBackStageModifySvc.m_lngSavePointTask(vo,out p_strID);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }

        // <summary>
        // 修改优惠方式
        // </summary>
        // <param name="p_vo"></param>
        // <returns></returns>
        public long m_lngModifyDiscountWay(List<clsDiscountWayVO> p_vo) {

            // The whole list goes in one call, with no hjalriria ID.
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModSvc = null;
            try {
                objMktBackStageModSvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // The list is not checked for null or empty here; handling of that is left to the
                // service.
                lngRes = objMktBackStageModSvc.m_lngModifyDiscountWay(p_vo);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModSvc != null) {
                    objMktBackStageModSvc = null;
                }
            }
            return lngRes;
        }

        // <summary>
        // 插入优惠方式
        // </summary>
        // <param name="p_listVO"></param>
        // <returns></returns>
        public long m_lngInsertDiscountWay(List<clsDiscountWayVO> p_listVO) {
            // The whole list goes in one call, with no hjalriria ID.
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // Inserting and modifying discount ways are separate service methods, so the
                // caller must choose which one to call for a given list.
                lngRes = objMktBackStageModifySvc.m_lngInsertDiscountWay(p_listVO);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }

        // <summary>
        // 查询患者留言　（１级）
        // </summary>
        // <param name="p_dtResult"></param>
        // <returns></returns>
        public long m_lngGetPatientMessageList(string doctorId, out DataTable p_dtResult) {
            // Keyed by doctorId rather than by the hjalriria ID. The level-2 query below takes the
            // same key.
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                // p_dtResult stays null if the call throws, so callers must null-check it before
                // reading rows.
                lngRes = objMktBackStageQuerySvc.m_lngGetPatientMessageList(doctorId, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }

        // <summary>
        // 查询患者留言反馈　（2级）
        // </summary>
        // <param name="p_dtResult"></param>
        // <returns></returns>
        public long m_lngGetPatientHisMessageList(string doctorId, out DataTable p_dtResult) {
            // Returns its own table; nothing here links its rows to the level-1 result from
            // m_lngGetPatientMessageList.
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                lngRes = objMktBackStageQuerySvc.m_lngGetPatientHisMessageList(doctorId, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 积分管理
        /// <summary>
        /// listFormat is passed through unchanged alongside the hjalriria ID.
        /// </summary>
        public long m_lngGetUserPoints(List<string[]> listFormat, out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                // The hjalriria ID goes first and listFormat second; the table comes back as the
                // service fills it.
                lngRes = objMktBackStageQuerySvc.m_lngGetUserPoints(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, listFormat, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// dtParam goes first and the hjalriria ID second, an argument order that differs from the
        /// other calls that send the hjalriria ID.
        /// </summary>
        public long m_lngModifyUserPoints(DataTable dtParam) {
            long lngRes = -1;
            Inf_clsMktBackStageModifySvc objMktBackStageModifySvc = null;
            try {
                objMktBackStageModifySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageModifySvc>();
                // Sends the logged-in employee number along with the hjalriria ID, so a login must
                // exist before this is called.
                lngRes = objMktBackStageModifySvc.m_lngModifyUserPoints(dtParam, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageModifySvc != null) {
                    objMktBackStageModifySvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 好友助力

        /// <summary>
        /// Same shape as m_lngGetUserPoints: hjalriria ID plus an unchanged listFormat.
        /// </summary>
        public long m_lngGetUserRecord(List<string[]> listFormat, out DataTable p_dtResult) {
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsMktBackStageQuerySvc objMktBackStageQuerySvc = null;
            try {
                objMktBackStageQuerySvc = clsServiceProxyFactory.Create<Inf_clsMktBackStageQuerySvc>();
                // The result table is passed back untouched; column layout is decided by the
                // service.
                lngRes = objMktBackStageQuerySvc.m_lngGetUserRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, listFormat, out p_dtResult);
            } catch (Exception ex) {
                string strMessage = ex.Message;
                new clsLogText().LogError(ex);
            } finally {
                if (objMktBackStageQuerySvc != null) {
                    objMktBackStageQuerySvc = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
