/*
 * Reads and writes the links between illness and symptom and the description texts stored per ICD
 * id. Each method builds one SQL statement from the arguments and hands it to a service. Writes go
 * through the illness-description service, and reads go through the illness-symptom service's
 * m_lngGetMaxID. Every id argument must parse as a long, or -1 is returned before any SQL is
 * built.
 */
using System;
using System.Linq;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using System.Runtime.Serialization.Json;
using System.IO;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public class clsIllnessDescDomain
    {
        public clsIllnessDescDomain()
        {
        }
        public long m_lngSaveIllnessSymptomRelationInf(string p_strICD10_ID, string p_strSymptom_ID)
        {
            string strSql = "";
            long lngTemp;
            // Both ids must parse; the parsed value itself is discarded, and the original strings
            // are placed in the SQL text.
            if (!long.TryParse(p_strICD10_ID, out lngTemp) || !long.TryParse(p_strSymptom_ID, out lngTemp))
                return -1;
            Inf_clsIllnessDescServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessDescServ>();
            // Adds one link row without checking for an existing identical pair.
            // clsIssnessSymParaDomain deletes the pair first when it saves.
            strSql = "insert into IllnessSymptomRelation (ICD_ID,Symptom_ID) values (" + p_strICD10_ID + "," + p_strSymptom_ID + ")";
            return clsServ.m_lngSaveIllnessSymptomRelation(strSql);
        }
        public long m_lngDelIllnessSymptomRelationInf(string p_strICD10_ID)
        {
            string strSql = "";
            long lngTemp;
            if (!long.TryParse(p_strICD10_ID, out lngTemp))
                return -1;
            Inf_clsIllnessDescServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessDescServ>();
            // Removes every symptom link of the given ICD id at once.
            strSql = "delete from IllnessSymptomRelation where icd_id=" + p_strICD10_ID;
            return clsServ.m_lngSaveIllnessSymptomRelation(strSql);
        }
        public long m_lngSaveIllnessDesc(string p_strICD_ID, string[] p_strSaveValue)
        {
            string strSql = "";
            long lngTemp;
            if (!long.TryParse(p_strICD_ID, out lngTemp))
                return -1;
            // m_blnChkIllnessDesc returns true when no row exists yet, so true here means insert
            // and false means update. p_strSaveValue must hold at least four elements, in the
            // order summary, clinical behaviour, cure method and prevention measure.
            if (m_blnChkIllnessDesc(p_strICD_ID))
            {
                //insert
                strSql = "insert into IllnessDesc (ICD_ID,IllnessSummarize,ClinicBehave,CureMethod,PreventMeasure)  values (" + p_strICD_ID + ",'" + m_strEscapeSqlText(p_strSaveValue[0]) + "','" + m_strEscapeSqlText(p_strSaveValue[1]) + "','" + m_strEscapeSqlText(p_strSaveValue[2]) + "','" + m_strEscapeSqlText(p_strSaveValue[3]) + "')";
            }
            else
            {
                //update
                strSql = "update IllnessDesc set IllnessSummarize='" + m_strEscapeSqlText(p_strSaveValue[0]) + "',ClinicBehave='" + m_strEscapeSqlText(p_strSaveValue[1]) + "',CureMethod='" + m_strEscapeSqlText(p_strSaveValue[2]) + "',PreventMeasure='" + m_strEscapeSqlText(p_strSaveValue[3]) + "'  where ICD_ID=" + p_strICD_ID;
            }
            // The insert or update statement is sent through the same service method that saves
            // the relation rows.
            Inf_clsIllnessDescServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessDescServ>();
            return clsServ.m_lngSaveIllnessSymptomRelation(strSql);
        }
        private static string m_strEscapeSqlText(string p_strValue)
        {
            // Doubles each single quote, so a value such as O'Brien becomes O''Brien inside the
            // quoted literal. A null stays null, and string concatenation then writes it as an
            // empty literal ''.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }
        private bool m_blnChkIllnessDesc(string p_strICD_ID)
        {
            string strSql = "";
            strSql = "select ICD_ID from IllnessDesc where ICD_ID=" + p_strICD_ID;
            DataTable dtTemp = null;
            long lngRes = 0;
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            lngRes = clsServ.m_lngGetMaxID(strSql, ref dtTemp);
            // Returns true when no row was found, including when the query gave a null table. Its
            // status code is not checked.
            if (dtTemp == null || dtTemp.Rows.Count <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public long m_lngGetIllnessDesc(string p_strIcd_Id, ref DataTable dtRecord)
        {
            string strSql = "";
            long lngTemp;
            // A non-numeric id returns -1 and leaves dtRecord unchanged.
            if (!long.TryParse(p_strIcd_Id, out lngTemp))
                return -1;
            strSql = "select icd_id, illnesssummarize, clinicbehave, curemethod, preventmeasure from IllnessDesc where icd_id=" + p_strIcd_Id;
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            return clsServ.m_lngGetMaxID(strSql, ref dtRecord);
        }
    }
}
