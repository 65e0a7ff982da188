using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录数据(Inf_clsSvc_AnaRecordDataList_Query): 一个麻醉记录的生命体征、事件与用药, 供 013 frmAnaRecordDataList 列出
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_AnaRecordDataList_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 生命体征: 每个监护参数一行(param_id, param_color, param_image, param_name), 每个记录时间(yyyy-MM-dd HH:mm)一列
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaRecData_LifeDataList(string p_strAnaId, out DataTable p_dtbLifeDataList, out List<string> p_lstShowColumns, string p_strHjalririaId)
        {
            p_dtbLifeDataList = new DataTable();
            p_lstShowColumns = new List<string>();
            foreach (string strColumn in new string[] { "param_id", "param_color", "param_image", "param_name" })
            {
                p_dtbLifeDataList.Columns.Add(strColumn);
            }
            p_lstShowColumns.Add("param_image");
            p_lstShowColumns.Add("param_name");
            DataTable dtbParam;
            long lngRes = new clsAnaesthesiaRecordSvc().m_lngQueryAnaParm(out dtbParam, p_strHjalririaId);
            int intAnaID;
            if (lngRes <= 0 || !int.TryParse(p_strAnaId, out intAnaID))
            {
                return lngRes;
            }
            SortedDictionary<string, Dictionary<string, string>> dicValues = new SortedDictionary<string, Dictionary<string, string>>();
            foreach (DataRow drParam in dtbParam.Rows)
            {
                string strParamID = drParam["param_id"].ToString();
                foreach (string strPrefix in new string[] { "param:", "param_manual:" })
                {
                    clsAna_CollectionEqpParamValue[] objValues;
                    clsAnaRecordStore.s_lngGetItems(intAnaID, strPrefix + strParamID, out objValues, p_strHjalririaId);
                    foreach (clsAna_CollectionEqpParamValue objValue in objValues)
                    {
                        string strTime = objValue.m_dtmParamDate.ToString("yyyy-MM-dd HH:mm");
                        if (!dicValues.ContainsKey(strTime))
                        {
                            dicValues[strTime] = new Dictionary<string, string>();
                        }
                        dicValues[strTime][strParamID] = objValue.m_strParamValue;
                    }
                }
            }
            foreach (string strTime in dicValues.Keys)
            {
                p_dtbLifeDataList.Columns.Add(strTime);
                p_lstShowColumns.Add(strTime.ToLower());
            }
            foreach (DataRow drParam in dtbParam.Rows)
            {
                DataRow dr = p_dtbLifeDataList.NewRow();
                dr["param_id"] = drParam["param_id"];
                dr["param_color"] = drParam["paramcolor"];
                dr["param_name"] = drParam["paramchinesedesc"];
                foreach (KeyValuePair<string, Dictionary<string, string>> kvTime in dicValues)
                {
                    string strValue;
                    if (kvTime.Value.TryGetValue(drParam["param_id"].ToString(), out strValue))
                    {
                        dr[kvTime.Key] = strValue;
                    }
                }
                p_dtbLifeDataList.Rows.Add(dr);
            }
            return lngRes;
        }

        /// <summary>
        /// 术中事件(取自事件字典者, 带其图标): event_image, event_desc, eventdate
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaRecData_EventList(string p_strAnaId, out DataTable p_dtbEventList, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select i.event_image, nvl(t.event_desc, i.event_desc) as event_desc, t.eventdate
  from t_ana_eventrecord t
 inner join t_ana_eventimage i on i.event_id = t.event_id and i.hjalririaid_chr = t.hjalririaid_chr and i.event_image is not null
 where t.anaid_int = ? and t.hjalririaid_chr = ? and t.status = 0
 order by t.eventdate", out p_dtbEventList, Convert.ToInt32(p_strAnaId), p_strHjalririaId);
        }

        /// <summary>
        /// 用药: 单次用药(0)、持续用药(1)、输液(2), 每行一条(药序 drugseq 与行序 seq_drug, 013 clsCtl_AnaRecordDataList 按此二列排序)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaRecData_UseMedList(string p_strAnaId, out DataTable p_dtbUseMedList, string p_strHjalririaId)
        {
            p_dtbUseMedList = new DataTable();
            foreach (string strColumn in new string[] { "drugseq", "drug_usetype", "drug_name", "drug_usage", "drug_usetime", "drug_dosage", "drug_dosageunit", "drug_stoptime", "drug_usetype_flag", "seq_drug" })
            {
                p_dtbUseMedList.Columns.Add(strColumn);
            }
            long lngRes = 1;
            string[] strTypes = { "drug_single", "drug_continue", "drug_liquid" };
            string[] strNames = { "单次用药", "持续用药", "输液" };
            for (int i = 0; i < strTypes.Length && lngRes > 0; i++)
            {
                clsAna_Collection_DrugContentValue[] objDrugs;
                lngRes = clsAnaRecordStore.s_lngGetItems(Convert.ToInt32(p_strAnaId), strTypes[i], out objDrugs, p_strHjalririaId);
                foreach (clsAna_Collection_DrugContentValue objDrug in objDrugs)
                {
                    // 用药对话框所记的药名、途径、剂量在药的描述 XML(<M Name Route Dosage DosageUnitName>)里; 数量为 0(单次用药新增时所记)时剂量取 XML 的
                    System.Xml.XmlElement objDesc = s_objGetDescElement(objDrug.m_strDescXML);
                    p_dtbUseMedList.Rows.Add(objDrug.m_intDrugseq, strNames[i], s_strValue(objDrug.m_strDrugName, objDesc, "Name"), s_strValue(null, objDesc, "Route"),
                        objDrug.m_strAddDrugDate, s_strValue(objDrug.m_strQuantity == "0" ? null : objDrug.m_strQuantity, objDesc, "Dosage"), s_strValue(objDrug.m_strUnitName, objDesc, "DosageUnitName"),
                        objDrug.m_dtStopDate == DateTime.MinValue ? string.Empty : objDrug.m_dtStopDate.ToString(), i, objDrug.m_intSeq_drug);
                }
            }
            return lngRes;
        }

        private static System.Xml.XmlElement s_objGetDescElement(string p_strDescXML)
        {
            if (string.IsNullOrEmpty(p_strDescXML))
            {
                return null;
            }
            try
            {
                System.Xml.XmlDocument objDoc = new System.Xml.XmlDocument();
                objDoc.LoadXml(p_strDescXML);
                return objDoc.DocumentElement;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string s_strValue(string p_strValue, System.Xml.XmlElement p_objDesc, string p_strAttribute)
        {
            return string.IsNullOrEmpty(p_strValue) && p_objDesc != null ? p_objDesc.GetAttribute(p_strAttribute) : p_strValue;
        }
    }
}
