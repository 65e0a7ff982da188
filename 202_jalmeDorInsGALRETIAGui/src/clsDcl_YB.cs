using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Dcl
{
    /// <summary>
    /// 医保(GALRETIA)数据处理类: 本院医保登记/结算/对照数据经中间件 Ins.GALRETIA.Svc (Inf_clsYBGALRETIASvc) 读写.
    /// No file of the tree held it; written from its callers in this part. Each method returns the middle tier's result (>0 成功), -1 when the middle tier fails.
    /// </summary>
    public class clsDcl_YB : clsDomainController_Base
    {
        /// <summary>
        /// 医保接口配置(t_sys_config: code_vchr, value_vchr), 经 Ins.GDTraceCode.Svc 已有的 Svc_Query.m_lngGetYBConfig 读取
        /// </summary>
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig)
        {
            long lngRes = -1;
            p_dtConfig = new DataTable();
            Inf_clsInsYBConfigQuery objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBConfigQuery>();
                lngRes = objSvc.m_lngGetYBConfig(p_strTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsInsYBConfigQuery.m_lngGetYBConfig 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// ICD10 诊断字典(icdcode_chr, icdname_vchr)
        /// </summary>
        public long m_lngGetICD10Data(out DataTable p_dtICD)
        {
            long lngRes = -1;
            p_dtICD = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetICD10Data(out p_dtICD, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetICD10Data 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 期间内医保住院结算记录及其出院诊断
        /// </summary>
        public long m_lngGetChargeICD(DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetChargeICD(p_dtmBegin, p_dtmEnd, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetChargeICD 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 某日医保登记/结算病人
        /// </summary>
        public long m_lngGetPatientInfo(DateTime p_dtmDate, int p_intType, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetPatientInfo(p_dtmDate, p_intType, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetPatientInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 期间内医保结算汇总或明细(月结对账)
        /// </summary>
        public long m_lngGetChargeTotal(DateTime p_dtmBegin, DateTime p_dtmEnd, int p_intType, bool p_blnIsDetail, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetChargeTotal(p_dtmBegin, p_dtmEnd, p_intType, p_blnIsDetail, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetChargeTotal 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊医保结算记录(按发票号)
        /// </summary>
        public long m_lngInpPayInfo_MZTurn(string p_strInvoiceNo, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngInpPayInfo_MZTurn(p_strInvoiceNo, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngInpPayInfo_MZTurn 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保结算记录(按发票号)
        /// </summary>
        public long m_lngInpPayInfo_Turn(string p_strInvoiceNo, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngInpPayInfo_Turn(p_strInvoiceNo, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngInpPayInfo_Turn 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保结算记录(按结算号)
        /// </summary>
        public long m_lngInpPayInfobyChargeNo(string p_strChargeNo, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngInpPayInfobyChargeNo(p_strChargeNo, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngInpPayInfobyChargeNo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// POS 刷卡记录(按发票号)
        /// </summary>
        public long m_lngInpPayInfo_POSTurn(string p_strInvoiceNo, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngInpPayInfo_POSTurn(p_strInvoiceNo, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngInpPayInfo_POSTurn 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保结算的费用明细(按就诊记录号)
        /// </summary>
        public long m_lngInpPayDetail(string p_strJZJLH, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngInpPayDetail(p_strJZJLH, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngInpPayDetail 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊处方明细及医保对照
        /// </summary>
        public long m_lngGetInsOutpatrecipedeInfo(string p_strRecipeID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetInsOutpatrecipedeInfo(p_strRecipeID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetInsOutpatrecipedeInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保登记记录
        /// </summary>
        public long m_lngGetZYYBRegister(string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetZYYBRegister(p_strRegisterID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetZYYBRegister 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 病人当前床号
        /// </summary>
        public long m_lngGetBedNo(string p_strRegisterID, out string p_strBedNo)
        {
            long lngRes = -1;
            p_strBedNo = string.Empty;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetBedNo(p_strRegisterID, out p_strBedNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetBedNo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 收费项目类别
        /// </summary>
        public long m_lngFindChargeItemCatList(out clsBaseCharegeItemCat_VO[] p_objResult)
        {
            long lngRes = -1;
            p_objResult = null;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngFindChargeItemCatList(out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngFindChargeItemCatList 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 收费项目及其医保对照(p_intType 0 全部 1 已对照 2 未对照)
        /// </summary>
        public long m_mthFindBaseChargeItem(List<string> p_lstCatID, string p_strContent, int p_intType, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_mthFindBaseChargeItem(p_lstCatID, p_strContent, p_intType, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_mthFindBaseChargeItem 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存住院医保结算
        /// </summary>
        public long m_lngInsertInpPay(string p_strRegisterID, string p_strJZJLH, string p_strInvoiceNo, string p_strChargeNo, clsGALRIRAZyjsfh_VO p_objCharge, int p_intType)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngInsertInpPay(p_strRegisterID, p_strJZJLH, p_strInvoiceNo, p_strChargeNo, p_objCharge, p_intType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngInsertInpPay 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保结算撤销(置状态)
        /// </summary>
        public long m_lngUpdateInpPay(string p_strJZJLH, string p_strJSYWH)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateInpPay(p_strJZJLH, p_strJSYWH, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateInpPay 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊医保结算撤销(置状态)
        /// </summary>
        public long m_lngUpdateInpPay_MZ(string p_strJZJLH, string p_strJSYWH)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateInpPay_MZ(p_strJZJLH, p_strJSYWH, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateInpPay_MZ 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存门诊医保结算
        /// </summary>
        public long m_lngSaveYbCharge(List<string> p_lstRecipeID, string p_strPatientID, string p_strCBH, clsZSTHZMzjsfh_VO p_objCharge, string p_strPosResult, int p_intPayResult, string p_strInvoiceNo)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngSaveYbCharge(p_lstRecipeID, p_strPatientID, p_strCBH, p_objCharge, p_strPosResult, p_intPayResult, p_strInvoiceNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngSaveYbCharge 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存 POS 刷卡记录
        /// </summary>
        public long m_lngSavePosCharge(string p_strInvoiceNo, string p_strPosInfo, int p_intType)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngSavePosCharge(p_strInvoiceNo, p_strPosInfo, p_intType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngSavePosCharge 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// POS 刷卡记录撤销(置状态)
        /// </summary>
        public long m_lngUpdatePosCharge(string p_strInvoiceNo)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdatePosCharge(p_strInvoiceNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdatePosCharge 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存住院医保登记
        /// </summary>
        public long m_lngSaveYBZYRegInfo(string p_strRegisterID, string p_strJZJLH, string p_strMD, clsGALRIRAZydj_VO p_objReg)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngSaveYBZYRegInfo(p_strRegisterID, p_strJZJLH, p_strMD, p_objReg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngSaveYBZYRegInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改住院医保登记
        /// </summary>
        public long m_lngUpdateYBZYRegInfo(string p_strRegisterID, clsGALRIRAZydj_VO p_objReg, clsDGExtra_VO p_objExtra)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateYBZYRegInfo(p_strRegisterID, p_objReg, p_objExtra, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateYBZYRegInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保出院登记信息
        /// </summary>
        public long m_lngUpdateYBZYOutRegInfo(string p_strRegisterID, string p_strJZJLH, clsGALRIRAZydj_VO p_objReg)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateYBZYOutRegInfo(p_strRegisterID, p_strJZJLH, p_objReg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateYBZYOutRegInfo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保登记状态
        /// </summary>
        public long m_lngUpdateYBZYRegStatus(string p_strRegisterID, string p_strJZJLH, string p_strStatus)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateYBZYRegStatus(p_strRegisterID, p_strJZJLH, p_strStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateYBZYRegStatus 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保登记的结算批号/业务号
        /// </summary>
        public long m_lngUpdateYBZYRegPH(string p_strRegisterID, string p_strJZJLH, string p_strPH, string p_strJSYWH)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateYBZYRegPH(p_strRegisterID, p_strJZJLH, p_strPH, p_strJSYWH, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateYBZYRegPH 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 医保目录对照状态
        /// </summary>
        public long m_lngUpdateYBMacthCodeNo(int p_intType, string p_strYBCode)
        {
            long lngRes = -1;
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngUpdateYBMacthCodeNo(p_intType, p_strYBCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngUpdateYBMacthCodeNo 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 医保字典(t_ins_galretia_dict: 类别 p_strType 的 code_vchr, name_vchr), 失败为空表
        /// </summary>
        public DataTable m_thGetDICTable(string p_strType)
        {
            DataTable dtResult;
            if (m_lngGetDict(p_strType, out dtResult) <= 0 || dtResult == null)
            {
                dtResult = new DataTable();
            }
            return dtResult;
        }

        /// <summary>
        /// 医保字典
        /// </summary>
        public long m_lngGetDict(string p_strType, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = new DataTable();
            Inf_clsYBGALRETIASvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsYBGALRETIASvc>();
                lngRes = objSvc.m_lngGetDict(p_strType, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError("连接中间件 Inf_clsYBGALRETIASvc.m_lngGetDict 操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 医保(GALRETIA)中间件: 本院医保登记/结算/对照数据(表 t_ins_galretia_*, 见 db), 每个方法末参数为院区 ID
    /// </summary>
    [ComImport("Ins.GALRETIA.Svc.dll", "jalmeDor.Ins.GALRETIA.Svc.clsYBGALRETIASvc")]
    public interface Inf_clsYBGALRETIASvc
    {
        long m_lngGetICD10Data(out DataTable p_dtICD, string p_strHjalririaID);
        long m_lngGetChargeICD(DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPatientInfo(DateTime p_dtmDate, int p_intType, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetChargeTotal(DateTime p_dtmBegin, DateTime p_dtmEnd, int p_intType, bool p_blnIsDetail, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngInpPayInfo_MZTurn(string p_strInvoiceNo, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngInpPayInfo_Turn(string p_strInvoiceNo, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngInpPayInfobyChargeNo(string p_strChargeNo, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngInpPayInfo_POSTurn(string p_strInvoiceNo, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngInpPayDetail(string p_strJZJLH, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetInsOutpatrecipedeInfo(string p_strRecipeID, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetZYYBRegister(string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetBedNo(string p_strRegisterID, out string p_strBedNo, string p_strHjalririaID);
        long m_lngFindChargeItemCatList(out clsBaseCharegeItemCat_VO[] p_objResult, string p_strHjalririaID);
        long m_mthFindBaseChargeItem(List<string> p_lstCatID, string p_strContent, int p_intType, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngInsertInpPay(string p_strRegisterID, string p_strJZJLH, string p_strInvoiceNo, string p_strChargeNo, clsGALRIRAZyjsfh_VO p_objCharge, int p_intType, string p_strHjalririaID);
        long m_lngUpdateInpPay(string p_strJZJLH, string p_strJSYWH, string p_strHjalririaID);
        long m_lngUpdateInpPay_MZ(string p_strJZJLH, string p_strJSYWH, string p_strHjalririaID);
        long m_lngSaveYbCharge(List<string> p_lstRecipeID, string p_strPatientID, string p_strCBH, clsZSTHZMzjsfh_VO p_objCharge, string p_strPosResult, int p_intPayResult, string p_strInvoiceNo, string p_strHjalririaID);
        long m_lngSavePosCharge(string p_strInvoiceNo, string p_strPosInfo, int p_intType, string p_strHjalririaID);
        long m_lngUpdatePosCharge(string p_strInvoiceNo, string p_strHjalririaID);
        long m_lngSaveYBZYRegInfo(string p_strRegisterID, string p_strJZJLH, string p_strMD, clsGALRIRAZydj_VO p_objReg, string p_strHjalririaID);
        long m_lngUpdateYBZYRegInfo(string p_strRegisterID, clsGALRIRAZydj_VO p_objReg, clsDGExtra_VO p_objExtra, string p_strHjalririaID);
        long m_lngUpdateYBZYOutRegInfo(string p_strRegisterID, string p_strJZJLH, clsGALRIRAZydj_VO p_objReg, string p_strHjalririaID);
        long m_lngUpdateYBZYRegStatus(string p_strRegisterID, string p_strJZJLH, string p_strStatus, string p_strHjalririaID);
        long m_lngUpdateYBZYRegPH(string p_strRegisterID, string p_strJZJLH, string p_strPH, string p_strJSYWH, string p_strHjalririaID);
        long m_lngUpdateYBMacthCodeNo(int p_intType, string p_strYBCode, string p_strHjalririaID);
        long m_lngGetDict(string p_strType, out DataTable p_dtResult, string p_strHjalririaID);
    }

    /// <summary>
    /// 医保配置查询(Ins.GDTraceCode.Svc.dll 的 Svc_Query): t_sys_config 某类配置 code_vchr, value_vchr
    /// </summary>
    [ComImport("Ins.GDTraceCode.Svc.dll", "jalmeDor.Ins.GDTraceCode.Svc.Svc_Query")]
    public interface Inf_clsInsYBConfigQuery
    {
        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig);
    }
}
