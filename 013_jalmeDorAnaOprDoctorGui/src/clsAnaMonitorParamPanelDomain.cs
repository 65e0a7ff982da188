/*
 * Builds collection-parameter records from one monitor parameter and a patient's collection
 * setting, then sends them to the collection-parameter service to update or delete that
 * parameter's entry on the anaesthesia record. The update path first asks the anaesthesia form to
 * check the parameter time against the record's start time, and stops if that check returns 0.
 * Otherwise it sends a pair of records to the service. The first is keyed by the parameter
 * object's own time, with status "1" and value "-1". The second is at the passed parameter time,
 * with status "0", the new value, the monitor ID and server timestamps. Both methods overwrite the
 * shared m_objParamValue field, and both stamp the operator ID captured at construction.
 */
using System;
using jalmeDor.Ana.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Gui;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 功能描述：监护仪设备参数面板Domain类
    /// </summary>
    public class clsAnaMonitorParamPanelDomain
    {
        private frmAnaMonitorParamPanel m_objViewer;
        private string m_strOperater;
        private frmAnaesthesiaRecord m_objAnaForm;
        /// <summary>
        /// Holds whichever record the last update or delete call built; each call replaces it.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue m_objParamValue;

        public clsAnaMonitorParamPanelDomain(frmAnaMonitorParamPanel p_objViewer, System.Windows.Forms.Form p_objAnaForm)
        {
            m_objViewer = p_objViewer;
            // A form of another type throws InvalidCastException here, so callers must pass the
            // anaesthesia record form.
            m_objAnaForm = (frmAnaesthesiaRecord)p_objAnaForm;
            // The operator ID is read once, so every record this instance builds carries the
            // employee who was logged in when it was created.
            m_strOperater = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// 更新麻醉表格中指定参数的值
        /// </summary>
        /// <param name="p_objParam"></param>
        /// <param name="m_strMonitorID"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <param name="p_dtmParamTime"></param>
        /// <param name="p_dtmServerTime"></param>
        /// <returns></returns>
        public long m_lngUpdateMonitorParam(jalmeDor.Ana.ValueObject.clsParamValueArg p_objParam, string m_strMonitorID, jalmeDor.Ana.ValueObject.clsParamSetting p_objCollectSetting,DateTime p_dtmParamTime, DateTime p_dtmServerTime)
        {
            // A result of 0 returns at once, with no service proxy created and no record sent.
            long lngRes = m_objAnaForm.m_lngDeterminStartTime(p_dtmParamTime);
            if (lngRes == 0)
            {
                return lngRes;
            }

            Inf_clsCollectionParamService objParamSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();

            m_objParamValue = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue();
            m_objParamValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
            m_objParamValue.m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
            m_objParamValue.m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
            m_objParamValue.m_strModifyUserID = m_strOperater;
            m_objParamValue.m_strStatus = "1";
            // This record is built from the parameter object's own time and operate time, while
            // the second record uses p_dtmParamTime and the server time, so the two can differ.
            m_objParamValue.m_strParamValue = "-1";
            m_objParamValue.m_strParamID = p_objParam.m_objParamID.ToString();
            m_objParamValue.m_dtmParamDate = p_objParam.m_dtmParamTime;
            m_objParamValue.m_dtmOperateDate = p_objParam.m_dtmOperateTime;
            m_objParamValue.m_dtmModifyDate = p_dtmServerTime;
            m_objParamValue.m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;

            jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue objCurrentValue = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue();
            objCurrentValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
            objCurrentValue.m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
            objCurrentValue.m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
            objCurrentValue.m_strModifyUserID = m_strOperater;
            objCurrentValue.m_strStatus = "0"; //不是人为修改的数据
            // The float is formatted with the current culture, for example 36.5 becomes "36.5",
            // and stored as text.
            objCurrentValue.m_strParamValue = p_objParam.m_fltValue.ToString();
            objCurrentValue.m_strParamID = p_objParam.m_objParamID.ToString();
            objCurrentValue.m_dtmParamDate = p_dtmParamTime;
            objCurrentValue.m_dtmOperateDate = p_dtmServerTime;
            objCurrentValue.m_dtmModifyDate = p_dtmServerTime;
            // Only this second record carries the monitor ID; the status-"1" record leaves it
            // unset.
            objCurrentValue.m_strMonitorID = m_strMonitorID;
            objCurrentValue.m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;


            // The service receives both records and the global hjalriria ID, and its return code
            // is passed back to the caller unchanged.
            return objParamSvc.m_lngUpdateParamRecord(m_objParamValue, objCurrentValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            
        }



        /// <summary>
        /// Unlike the update path, this skips the start-time check, keeps the real value in the
        /// record and adds the Chinese description.
        /// </summary>
        public long m_lngDeleteMonitorParam(jalmeDor.Ana.ValueObject.clsParamValueArg p_objParam, jalmeDor.Ana.ValueObject.clsParamSetting p_objCollectSetting)
       {

           Inf_clsCollectionParamService objParamSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();

           m_objParamValue = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue();
           m_objParamValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
           m_objParamValue.m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
           m_objParamValue.m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
           m_objParamValue.m_strModifyUserID = m_strOperater;
           m_objParamValue.m_strStatus = "1";
           m_objParamValue.m_strParamValue = p_objParam.m_fltValue.ToString();
           m_objParamValue.m_strParamID = p_objParam.m_objParamID.ToString();
           m_objParamValue.m_dtmParamDate = p_objParam.m_dtmParamTime;
           // A null m_strParamString would throw NullReferenceException before any service call.
           m_objParamValue.m_strParamChineseDesc = p_objParam.m_strParamString.ToString();
           m_objParamValue.m_dtmOperateDate = p_objParam.m_dtmOperateTime;
           // The modify time comes from the local clock here, not from a server time argument as
           // in the update path.
           m_objParamValue.m_dtmModifyDate = DateTime.Now;
           m_objParamValue.m_intAnaesthesiaID = p_objCollectSetting.m_intAnaesthesiaID;


           // The record is sent together with the global hjalriria ID, and the service's return
           // code is returned as is.
           return objParamSvc.m_lngDeleteParamRecord(m_objParamValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

       }
   }
}
