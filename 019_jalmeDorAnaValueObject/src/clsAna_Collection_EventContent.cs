/*
 * Serializable rows for the anesthesia collection table: event, drug and equipment-parameter
 * units, each keyed by patient ID and dates. The event row converts from clsAnaEventInfo, the
 * reverse direction of m_mthConvert2Value. The equipment row builds a clsEquipmentParamInfo by
 * combining a base parameter definition with its own recorded value and times.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 采集表-事件单元
    /// </summary>
    [Serializable]
    public class clsAna_Collection_EventContentValue
    {
        public string m_strInPatientID;
        public string m_strInPatientDate;
        public string m_strOpenDate;
        public string m_strEventDate;
        public string m_strModifyDate;
        public string m_strModifyUserID;
        public string m_strEvent_ID;
        public string m_strOperate_Date;
        /// <summary>
        /// m_mthConvert2Value copies this into m_lngQuenceEvent, where it breaks ties between
        /// events that have equal operate times.
        /// </summary>
        public Int64 m_intQuenceEventContent;
        public string m_strStatus;
        public string m_strEventDesc;
        public System.Drawing.Image m_imgEventImage;
        public System.Drawing.Image m_imgEventImageSmall;
        public string m_strEventFlag;

        public int m_intAnaID;
        //根据事件类型的对象转换为记数数据单元
        public void m_mthConvertObject(clsAnaEventInfo p_objPatient)
        {
			// Copies only the ID, description, images and operate time; the flag, event date and
			// sequence keep whatever values this row already had.
			m_strEvent_ID = p_objPatient.m_strID;
			m_strEventDesc = p_objPatient.m_strName;
			m_imgEventImage = p_objPatient.m_imgEventSymbol;
			m_imgEventImageSmall = p_objPatient.m_imgEventSymbolSmall;
			// DateTime.ToString() uses the current culture's format, and m_mthConvert2Value reads
			// it back with Convert.ToDateTime under the current culture, so both ends need the
			// same culture settings.
			m_strOperate_Date = p_objPatient.m_DtmOperateTime.ToString();
        }
    }


    /// <summary>
    /// 采集表-药物单元
    /// </summary>
    [Serializable]
	public class clsAna_Collection_DrugContentValue
	{
        public string m_strInPatientID;
        public string m_strInPatientDate;
        public string m_strOpenDate;
        public string m_strAddDrugDate;
        public string m_strModifyDate;
        public string m_strDrugFlag;
        public string m_strModifyUserID;
        public string m_strDrug_ID;
        public string m_strQuantity;
        public string m_strOperate_Date;
        public string m_strStatus;
        public string m_strDrugName;
        public string m_strUnitName;
        public string m_strDescXML;
        public System.DateTime m_dtStopDate;
        public int m_intDrugstatus_int;
        public int m_intDrugseq;
        public int m_intAnaid_int;
        public int m_intSeq_drug;
	}

    /// <summary>
    /// 采集表-医疗设备单元
    /// </summary>
    [Serializable]
	public class clsAna_CollectionEqpParamValue
	{
        public string m_strInPatientID;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmModifyDate;
		public DateTime m_dtmParamDate;
        public string m_strModifyUserID;
        public string m_strParamID;
        public string m_strParamChineseDesc;
        public string m_strParamEnglishDesc;
        public DateTime m_dtmOperateDate;
        public string m_strParamValue;
        public string m_strStatus;
        public string m_strMonitorID;
        public int m_intAnaesthesiaID;
        public string m_strShortDesc;

        //转换成页面上的VO方便操作
        public jalmeDor.Base.ValueObject.clsEquipmentParamInfo m_objConvertObj(jalmeDor.Base.ValueObject.clsEquipmentParameterValue p_objBase)
        {
            jalmeDor.Base.ValueObject.clsEquipmentParamInfo objInfo = new jalmeDor.Base.ValueObject.clsEquipmentParamInfo();
            // Runs before the assignments below, so those three fields end up with this row's data
            // whatever m_mthConvertObj wrote to them.
            objInfo.m_mthConvertObj(p_objBase);

            // Convert.ToSingle parses with the current culture: "36.5" becomes 36.5f, null becomes
            // 0, and non-numeric text throws FormatException.
            objInfo.fltVaule = Convert.ToSingle(this.m_strParamValue);
            objInfo.m_dtmParamTime = this.m_dtmParamDate;
            objInfo.m_dtmOperateTime = this.m_dtmOperateDate;
                            
            return objInfo;
        }
    }
}
