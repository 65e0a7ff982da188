/*
 * Turns drug entries on the anaesthesia record into one flat value object and passes it to
 * middleware services to add, modify, stop, delete or query the entry. There are three kinds of
 * entry: continuous drugs, single-dose drugs and infusion liquids, marked by flags "1", "0" and
 * "2". The add, modify and stop paths first call the parent record form's m_lngDeterminStartTime
 * with the relevant time, and they stop with 0 when it returns 0. Most add, modify and delete
 * paths check clsDBConnectionManager.IsDBAvailable first. When the database is unavailable they
 * return 1 without calling any service. Every service call is given the current employee ID and
 * the global m_strHJALRIRIAID_CHR value taken from clsGlobalValueTool.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 应用药物项目的业务处理层类
    /// </summary>
    class clsCtl_AnaUseDrug
    {
        frmAnaUseDrug m_objViewer;
        /// <summary>
        /// Parent anaesthesia record form whose m_lngDeterminStartTime gates every add, modify and
        /// stop call. Only the two-argument constructor assigns it.
        /// </summary>
        frmAnaesthesiaRecord m_objParentViewer;
        /// <summary>
        /// This constructor leaves m_objParentViewer null, so any method that runs the start-time
        /// check needs an instance built with the other constructor.
        /// </summary>
        public clsCtl_AnaUseDrug(frmAnaUseDrug p_frmAnaContinuesDrug)
        {
            m_objViewer  = p_frmAnaContinuesDrug;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_AnaUseDrug(frmAnaUseDrug p_frmAnaContinuesDrug, Form p_frmAnaParent)
        {
            m_objViewer = p_frmAnaContinuesDrug;
            // The explicit cast throws InvalidCastException if the parent form is not a
            // frmAnaesthesiaRecord. A null parent passes the cast and stays null.
            m_objParentViewer = (frmAnaesthesiaRecord)p_frmAnaParent;
        }
        /// <summary>
        /// 连续药品项目不关联收费项目时(发送中间件层）
        /// </summary>
        /// <param name="p_objContinueDrug">参数</param>
        /// <param name="p_objCollectSetting">获取输入基本参数</param>
        /// <param name="p_strOperateTime">用户操作时间</param>
        /// <returns>long 0失败 1成功</returns>
        public long m_lngAddAnaConDrugRecord(clsAnaContinueDrugInfo p_objContinueDrug, clsParamSetting p_objCollectSetting, String p_strOperateTime)
        {
            // Builds the value object for a new continuous drug from three sources: the drug item,
            // the patient and operation settings in p_objCollectSetting, and the logged-in
            // employee.
            clsAna_Collection_DrugContentValue objValue = new clsAna_Collection_DrugContentValue();
            // The clock is read once, so the add date, the modify date and the strAddDrugDate
            // written back to the drug item all hold the same instant.
            DateTime objTime = clsSystemTime.m_dtmNow;
            objValue.m_strAddDrugDate = objTime.ToString();
            objValue.m_strDrugFlag = p_objContinueDrug.m_strFlag;//1只表示连续药物项目
            objValue.m_strQuantity = p_objContinueDrug.fltQuantity.ToString();
            objValue.m_strDrug_ID = p_objContinueDrug.m_strID;
            objValue.m_strDrugName = p_objContinueDrug.m_strName;
            objValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objValue.m_strOperate_Date = p_strOperateTime;
            // Status "0" marks a live row. The delete methods send "1" instead.
            objValue.m_strStatus = "0";
            objValue.m_strModifyDate = objTime.ToString();
            objValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            objValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            objValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            // These write-backs to the caller's drug item happen before the database check, so the
            // in-memory item gets its add date and parsed operate time even when offline.
            // Convert.ToDateTime throws FormatException if p_strOperateTime cannot be parsed.
            p_objContinueDrug.strAddDrugDate = objTime.ToString();
            p_objContinueDrug.m_DtmOperateTime = Convert.ToDateTime(p_strOperateTime);
            objValue.m_intDrugstatus_int = 1;
            objValue.m_intAnaid_int = p_objContinueDrug.m_intAnaid_int;
            objValue.m_intDrugseq = p_objContinueDrug.m_intDrugseq;
            // m_objTag must hold a clsAnaDrugsItemXML, because its XML is serialised into
            // m_strDescXML on the next line.
            clsAnaDrugsItemXML objXml = (clsAnaDrugsItemXML)p_objContinueDrug.m_objTag;
            objValue.m_strDescXML = objXml.m_strGetXML();
            // When the database is unavailable the method returns 1 at once. The entry then exists
            // only in the caller's objects and no service is called.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return 1;
            }
            else
            {//把修改的时间和麻醉开始时间进行比较
                // The operate time is checked against the anaesthesia start through the parent
                // form. A result of 0 is returned unchanged and nothing is sent.
                long m_intResult =m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_strOperateTime));
                if (m_intResult == 0)
                {
                    return m_intResult;
                }
                Inf_clsAnaContinuesDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
                // objValue is passed by ref so the service can fill in the sequence numbers it
                // assigns.
                long lngRes = objSVC.m_lngAddDrugContentServ(ref objValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                  
                    // The new keys are copied back only when the service result is positive. Later
                    // modify, stop and delete calls identify the row by m_intDrugseq and
                    // m_intSeq_drug, so the item must carry them.
                    p_objContinueDrug.m_intDrugseq = objValue.m_intDrugseq;
                    p_objContinueDrug.m_intSeq_drug = objValue.m_intSeq_drug;
                }
                return lngRes;
              
            }
         
        }
        /// <summary>
        /// 修改已有记录--给连续药物项目用
        /// </summary>
        /// <param name="p_objContinueDrugBefore">连续药物项目</param>
        /// <param name="p_arlModifyContent">连续药物项目修改的参数</param>
        /// <param name="p_objCollectSetting">获取输入基本参数</param>
        /// <returns>long -1 失败 0成功</returns>
        public long m_lngModifyAnaDrugRecord(clsAnaContinueDrugInfo p_objContinueDrugBefore, List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            // Rebuilds a continuous drug row. Identity, flag, add date, stop date and status come
            // from the item before editing. The edited values come from p_arlModifyContent.
            clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
            objDrugValue.m_strAddDrugDate = p_objContinueDrugBefore.strAddDrugDate;
            objDrugValue.m_strDrugFlag = p_objContinueDrugBefore.m_strFlag;//1只表示连续药物项目
            // Index layout used here: [0] is the operate time, [1] the drug name, [2] the quantity
            // and [5] the clsAnaDrugsItemXML. Indexes [3] and [4] are not read for continuous
            // drugs.
            objDrugValue.m_strQuantity = p_arlModifyContent[2].ToString();
            objDrugValue.m_strDrug_ID = p_objContinueDrugBefore.m_strID;
            objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objDrugValue.m_strOperate_Date = p_arlModifyContent[0].ToString(); ;
            objDrugValue.m_strStatus = "0";
            objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
            objDrugValue.m_strDrugName = p_arlModifyContent[1].ToString();
            objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            objDrugValue.m_strDescXML = ((clsAnaDrugsItemXML)p_arlModifyContent[5]).m_strGetXML();
            // The three keys m_intDrugseq, m_intAnaid_int and m_intSeq_drug are taken from the
            // existing item, so the service updates that row and does not create a new one.
            objDrugValue.m_intDrugseq = p_objContinueDrugBefore.m_intDrugseq;
            objDrugValue.m_intAnaid_int = p_objContinueDrugBefore.m_intAnaid_int;
            objDrugValue.m_intSeq_drug = p_objContinueDrugBefore.m_intSeq_drug;
            // The stop date and drug status are carried over unchanged, so editing a stopped
            // infusion keeps it stopped.
            objDrugValue.m_dtStopDate = p_objContinueDrugBefore.m_dtStopDate;
            objDrugValue.m_intDrugstatus_int = p_objContinueDrugBefore.m_intDrugstatus_int;
              // Convert.ToDateTime on [0] throws if the edited time is not a date. A result of 0
              // from the start-time check aborts before any service call.
              long m_intResult = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
              if (m_intResult == 0)
              {
                  return m_intResult;
              }
            Inf_clsAnaContinuesDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            return objSVC.m_lngModifContinueDrug(objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           
        }
        /// <summary>
        /// 终止连续给药
        /// </summary>
        /// <param name="p_objContinueDrugBefore"></param>
        /// <returns></returns>
        internal long m_lngStopAnaDrug(clsAnaContinueDrugInfo p_objContinueDrugBefore)
        {
           // Stopping is validated with the stop date, not the operate time. The caller must set
           // m_dtStopDate on the item before calling.
           long m_intResult= m_objParentViewer.m_lngDeterminStartTime(p_objContinueDrugBefore.m_dtStopDate);
           if (m_intResult == 0)
           {
               return m_intResult;
           }
            Inf_clsAnaContinuesDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            // Only the drug sequence and the stop date go to the service. The row is found by
            // m_intDrugseq alone.
            long lngRes = objSVC.m_lngStopContinueDrug(p_objContinueDrugBefore.m_intDrugseq, p_objContinueDrugBefore.m_dtStopDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objSVC = null;
            return lngRes;
        }
        /// <summary>
        /// 删除连续药物项目（传值中间件层）
        /// </summary>
        /// <param name="p_objContinueDrug">连续药物项目信息</param>
        /// <param name="p_objCollectSetting">手术基本参数信息</param>
        /// <returns> long -1 失败， 0成功</returns>
        public long m_lngDeleteContinueDrug(clsAnaContinueDrugInfo p_objContinueDrug, clsParamSetting p_objCollectSetting)
        {
            // Offline deletes report 1 and change nothing on the server.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return 1;
            }
            else
            {
                clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
               
                Inf_clsAnaContinuesDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
                objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
                objDrugValue.m_strDrug_ID = p_objContinueDrug.m_strID;
                objDrugValue.m_strDrugName = p_objContinueDrug.m_strName;
                objDrugValue.m_strOperate_Date = p_objContinueDrug.m_DtmOperateTime.ToString();
                objDrugValue.m_strQuantity = p_objContinueDrug.fltQuantity.ToString();
                // The flag is fixed to "1" here, while the add path copies m_strFlag from the
                // item.
                objDrugValue.m_strDrugFlag = "1";//1表示连续药物项目
                objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objDrugValue.m_strAddDrugDate = p_objContinueDrug.strAddDrugDate;
                objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                objDrugValue.m_intSeq_drug = p_objContinueDrug.m_intSeq_drug;
                objDrugValue.m_intDrugseq = p_objContinueDrug.m_intDrugseq;
                // Status "1" marks the row as deleted. The full row is sent with it, not just its
                // keys.
                objDrugValue.m_strStatus = "1";
                // An item with no XML tag is sent with an empty description and does not fail on
                // the cast.
                if (p_objContinueDrug.m_objTag == null)
                    objDrugValue.m_strDescXML = "";
                else
                    objDrugValue.m_strDescXML = ((clsAnaDrugsItemXML)p_objContinueDrug.m_objTag).m_strGetXML();
                return objSVC.m_lngDelDrugContentServ(objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
        /// <summary>
        /// 得到连续药物项目给药方式（从中间件层）
        /// </summary>
        public void m_mthGetGiveDrugRoute()
        {

        }
        /// <summary>
        /// 得到连续药物的推荐输入速度（从中间件层）
        /// </summary>
        public void m_mthGetSuggestDosageSpeed()
        {

        }
        /// <summary>
        /// 单次药物项目的修改
        /// </summary>
        /// <param name="p_objDrug"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <returns></returns>
        internal long m_lngModifyDrug(ref clsAnaContinueDrugInfo p_objDrug, clsParamSetting p_objCollectSetting)
        {
            // This start-time check uses the operate time, as the other modify methods do.
            long m_intResult = m_objParentViewer.m_lngDeterminStartTime(p_objDrug.m_DtmOperateTime);
            if (m_intResult == 0)
            {
                return m_intResult;
            }
                // The row is sent through the continuous service's m_lngAddContiuneDrug by ref. On
                // a positive result only m_intSeq_drug is copied back to the caller's item, which
                // is itself passed by ref.
                Inf_clsAnaContinuesDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
                clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
                objDrugValue.m_strDrugFlag = p_objDrug.m_strFlag;
                objDrugValue.m_strAddDrugDate = p_objDrug.strAddDrugDate;
                objDrugValue.m_strQuantity = p_objDrug.fltQuantity.ToString();
                objDrugValue.m_strDrug_ID = p_objDrug.m_strID;
                objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                // The operate time is formatted as "yyyy-MM-dd HH:mm:ss". The other methods use
                // the culture-dependent default DateTime.ToString().
                objDrugValue.m_strOperate_Date = p_objDrug.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                objDrugValue.m_strStatus = "0";
                objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                objDrugValue.m_strDrugName = p_objDrug.m_strName;
                objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
                objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                // The description comes from the item's stored strDescXML string, not from
                // serialising m_objTag.
                objDrugValue.m_strDescXML = p_objDrug.strDescXML;
                objDrugValue.m_intDrugseq = p_objDrug.m_intDrugseq;
                objDrugValue.m_intAnaid_int = p_objDrug.m_intAnaid_int;
                // The drug status is forwarded as it stands, so a single edit does not change
                // whether the entry is running or stopped.
                objDrugValue.m_intDrugstatus_int = p_objDrug.m_intDrugstatus_int;
                long lngRes = objSVC.m_lngAddContiuneDrug(ref objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    p_objDrug.m_intSeq_drug = objDrugValue.m_intSeq_drug;
                }
                objSVC = null;
                return lngRes;
         
        }


        /// <summary>
        /// 单次药品项目删除（传到中间件层）
        /// </summary>
        /// <param name="p_objSingleDrug">单次药品的信息</param>
        /// <param name="p_objCollectSetting">手术基本参数信息</param>
        /// <returns> long -1失败， 0 成功</returns>
        public long m_lngDeleteSingleDrug(clsAnaSingleDrugInfo p_objSingleDrug, clsParamSetting p_objCollectSetting)
        {

            // Single-dose deletion goes through only when the database is available. Otherwise the
            // else branch returns 1.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
                clsAnaDrugsItemXML objXml = (clsAnaDrugsItemXML)p_objSingleDrug.m_objTag;
                objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();

                // Without an XML tag, the ID, name and description fall back to the item's own
                // fields, and any null among them is sent as "". For example, an item with
                // m_strName null is sent with an empty drug name.
                if (objXml == null)
                {
                    if (p_objSingleDrug.m_strID != null)
                        objDrugValue.m_strDrug_ID = p_objSingleDrug.m_strID;
                    else
                        objDrugValue.m_strDrug_ID = "";
                    objDrugValue.m_strDrugName = p_objSingleDrug.m_strName == null ? "" : p_objSingleDrug.m_strName;
                    objDrugValue.m_strDescXML = p_objSingleDrug.strDescXML == null ? "" : p_objSingleDrug.strDescXML;
                }
                else
                {
                    // With a tag, the drug ID and name come from the XML item, not from the
                    // single-drug object, so the two sources can differ.
                    objDrugValue.m_strDrug_ID = objXml.strItemID;
                    objDrugValue.m_strDrugName = objXml.strItemName;
                    objDrugValue.m_strDescXML = objXml.m_strGetXML();
                  
                }
                objDrugValue.m_strOperate_Date = p_objSingleDrug.m_DtmOperateTime.ToString();
                objDrugValue.m_strQuantity = p_objSingleDrug.fltQuantity.ToString();
                objDrugValue.m_strDrugFlag = "0";//0表示单次药物项目
                objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objDrugValue.m_strAddDrugDate = p_objSingleDrug.strAddDrugDate;
                objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                objDrugValue.m_strStatus = "1";//1表示删除状态
                objDrugValue.m_intDrugseq = p_objSingleDrug.m_intDrugseq;
                objDrugValue.m_intSeq_drug = p_objSingleDrug.m_intSeq_drug;
        
                // Single-dose rows use the operation drug service, not the continuous drug service
                // used above.
                Inf_clsOperationAnaDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>();
                return objSVC.m_lngDeleteSingleDrugServ(objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 液体项目的删除
        /// </summary>
        /// <param name="p_objLiquidDrug">液体项目的信息</param>
        /// <param name="p_objCollectSetting">手术基本参数信息</param>
        /// <returns>long -1失败， 0 成功</returns>
        public long m_lngDeleteLiquidDrug(clsAnaSupplyLiquidInfo p_objLiquidDrug, clsParamSetting p_objCollectSetting)
        {
            // Liquid deletion mirrors the continuous delete. It uses flag "2", status "1" and the
            // liquid service.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return 1;
            }
            else
            {
                clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
                
                objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
                // A null ID or name is replaced by "" before sending.
                if (p_objLiquidDrug.m_strID != null)
                    objDrugValue.m_strDrug_ID = p_objLiquidDrug.m_strID;
                else
                    objDrugValue.m_strDrug_ID = "";
                if (p_objLiquidDrug.m_strName != null)
                    objDrugValue.m_strDrugName = p_objLiquidDrug.m_strName;
                else
                    objDrugValue.m_strDrugName = "";
                objDrugValue.m_strOperate_Date = p_objLiquidDrug.m_DtmOperateTime.ToString();
                objDrugValue.m_strQuantity = p_objLiquidDrug.fltQuantity.ToString();
                objDrugValue.m_strDrugFlag = "2";//2表示液体项目
                objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objDrugValue.m_strAddDrugDate = p_objLiquidDrug.strAddDrugDate;
                objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                objDrugValue.m_strStatus = "1";//1表示删除状态
                objDrugValue.m_intSeq_drug = p_objLiquidDrug.m_intSeq_drug;
                objDrugValue.m_intDrugseq = p_objLiquidDrug.m_intDrugseq;
              
                // Same null-tag fallback as the other deletes: no tag gives an empty description.
                if (p_objLiquidDrug.m_objTag == null)
                    objDrugValue.m_strDescXML = "";
                else
                    objDrugValue.m_strDescXML = ((clsAnaDrugsItemXML)p_objLiquidDrug.m_objTag).m_strGetXML();
                Inf_clsOperationAnaLiquidService objSVC = clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>();
                return objSVC.m_lngDeleteLiquidDrugServ(objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
        /// <summary>
        /// 单次药品项目的修改
        /// </summary>
        /// <param name="p_objSingleDrugBefore">修改前的单次用药项目</param>
        /// <param name="p_arlModifyContent">修改后的输入内容</param>
        /// <param name="p_objCollectSetting"></param>
        /// <returns></returns>
        public long m_lngModifyAnaDrugRecord(clsAnaSingleDrugInfo p_objSingleDrugBefore, List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            // Rebuilds a single-dose row from the edited values only when the database is
            // available. Otherwise it returns 1 without validating the time.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
                objDrugValue.m_strAddDrugDate = p_objSingleDrugBefore.strAddDrugDate;
                objDrugValue.m_strDrugFlag = "0";
                // Index layout here differs from the continuous overload: [0] is the time, [1] the
                // name, [2] the quantity, [3] the unit name, [4] the drug ID and [5] the XML. The
                // drug ID may therefore change in an edit, while the continuous overload keeps the
                // old one.
                objDrugValue.m_strQuantity = p_arlModifyContent[2].ToString();
                objDrugValue.m_strDrug_ID = p_arlModifyContent[4].ToString();
                objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objDrugValue.m_strOperate_Date = p_arlModifyContent[0].ToString();
                objDrugValue.m_strStatus = "0";
                objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                objDrugValue.m_strDrugName = p_arlModifyContent[1].ToString();
                objDrugValue.m_strUnitName = p_arlModifyContent[3].ToString();
                objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
                objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                objDrugValue.m_intAnaid_int = p_objSingleDrugBefore.m_intAnaid_int;
                objDrugValue.m_intDrugseq = p_objSingleDrugBefore.m_intDrugseq;
                // A null at [5] casts to null and gives an empty description. A non-null object of
                // another type throws InvalidCastException.
                clsAnaDrugsItemXML objXml = (clsAnaDrugsItemXML)p_arlModifyContent[5];
                if (objXml == null)
                    objDrugValue.m_strDescXML = "";
                else
                    objDrugValue.m_strDescXML = objXml.m_strGetXML();
                // The start-time check runs after the value object is built but before any service
                // is created. A result of 0 discards the built row.
                long m_intResult = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
                if (m_intResult == 0)
                {
                    return m_intResult;
                }
                Inf_clsOperationAnaDrugService objSVC = clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>();
                // The operation drug service's m_lngModifContinueDrug performs the update for
                // single-dose rows, keyed by the carried-over m_intDrugseq and m_intAnaid_int.
                long lngRes = objSVC.m_lngModifContinueDrug(objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
                return lngRes;
            }
            else
                return 1;
          
        }
        /// <summary>
        ///修改--补液
        /// </summary>
        public long m_lngModifyAnaDrugRecord(clsAnaSupplyLiquidInfo p_objLiquidBefore, List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            // The value object is filled before the availability check, so bad entries in
            // p_arlModifyContent throw even when offline.
            clsAna_Collection_DrugContentValue objDrugValue = new clsAna_Collection_DrugContentValue();
            objDrugValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            objDrugValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            objDrugValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            objDrugValue.m_strAddDrugDate = p_objLiquidBefore.strAddDrugDate;
            objDrugValue.m_strDrugFlag = "2";
            // Index layout for liquids: [0] is the time, [1] the name, [2] the quantity and [3]
            // the drug ID. There is no XML slot.
            objDrugValue.m_strQuantity = p_arlModifyContent[2].ToString();
            objDrugValue.m_strDrug_ID = p_arlModifyContent[3].ToString();
            objDrugValue.m_strDrugName = p_arlModifyContent[1].ToString();
            objDrugValue.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objDrugValue.m_strOperate_Date = p_arlModifyContent[0].ToString();
            objDrugValue.m_strStatus = "0";
            objDrugValue.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
            // The description XML is kept from the item before editing. The edited content never
            // changes it.
            objDrugValue.m_strDescXML = p_objLiquidBefore.strDescXML;
            // The unit is always "ml" for liquid rows, whatever the item holds.
            objDrugValue.m_strUnitName = "ml";
            objDrugValue.m_intAnaid_int = p_objLiquidBefore.m_intAnaid_int;
            objDrugValue.m_intDrugseq = p_objLiquidBefore.m_intDrugseq;
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return 1;
            }
            else
            {//把修改的时间和麻醉开始时间进行比较
                // Same start-time gate as the other modify paths. A result of 0 is returned before
                // the liquid service is created.
                long m_intResult = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
                if (m_intResult == 0)
                {
                    return m_intResult;
                }
                Inf_clsOperationAnaLiquidService objSVC = clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>();
                return objSVC.m_lngModifContinueDrug(objDrugValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
        //粒度搜药用药法对应收费方式
        public long m_lngQueryChargeByUsegeID(string p_strDrugID, out System.Data.DataTable p_dtResult)
        {
            // Looks up the charge item(s) linked to a drug's usage. The rows come back through
            // p_dtResult, filled by the service.
            Inf_clsAnaUseDrugQuerySvc objSVC = clsServiceProxyFactory.Create<Inf_clsAnaUseDrugQuerySvc>();
            return objSVC.m_lngQueryChargeByUsegeID(p_strDrugID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        //是否是输液的最后一袋，用于输液药品自动停止项目
        public long m_lngCheckContinuesIsLastMed(int p_intDrugSeq, int p_intSeq_Drug, out bool p_blnIsLastMed)
        {
            // The result starts at -1 and the out flag at false. If creating the proxy or calling
            // the service throws, the caller gets -1 and false.
            long lngRes = -1;
            p_blnIsLastMed = false;
            Inf_clsAnaUseDrugQuerySvc objSVC = null;
            try
            {
                objSVC = clsServiceProxyFactory.Create<Inf_clsAnaUseDrugQuerySvc>();
                // The service reports through p_blnIsLastMed whether this sequence pair is the
                // last bag of the infusion. The caller can use that to stop the continuous drug
                // automatically.
                lngRes = objSVC.m_lngCheckContinuesIsLastMed(p_intDrugSeq, p_intSeq_Drug, out p_blnIsLastMed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                // Exceptions are logged with their message and are not rethrown.
                objLogger.LogError("访问中间件（m_lngCheckContinuesIsLastMed）的方法（m_lngCheckContinuesIsLastMed）失败。\r\n\r\n" + ex.Message);
                objLogger = null;
            }
            finally
            {
                // The proxy reference is cleared whether or not the call succeeded.
                if (objSVC != null)
                {
                    objSVC = null;
                }
            }
            return lngRes;
        }
    }
}
