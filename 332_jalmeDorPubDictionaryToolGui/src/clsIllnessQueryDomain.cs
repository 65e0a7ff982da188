/*
 * Runs the symptom and ICD-10 lookup queries through the illness-symptom service. One method lists
 * the symptoms of an ICD id, and another finds the ICD-10 rows that match a set of symptoms or a
 * caller-supplied subquery. The remaining methods pass caller-built SQL straight through to the
 * service.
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
    public class clsIllnessQueryDomain
    {
        public clsIllnessQueryDomain()
        {
        }

        public long m_lngGetIllnessSymptomInf(string p_strSql, ref DataTable dtResult)
        {
            string strSql = "";
            strSql = p_strSql;
            // A non-empty argument must be an ICD id that parses as a long, or -1 is returned. An
            // empty or blank argument skips the query building and is sent to the service as it
            // stands.
            if (strSql.Trim().Length != 0)
            {
                long lngIcdId;
                if (!long.TryParse(strSql, out lngIcdId))
                    return -1;
                // Joins the relation table to IllnessSymptom, so only symptoms linked to this ICD
                // id come back.
                strSql = "select IllnessSymptom.Symptom_ID,IllnessSymptom.Name from IllnessSymptom,IllnessSymptomRelation where IllnessSymptomRelation.ICD_ID=" + lngIcdId.ToString() + " and IllnessSymptomRelation.Symptom_ID=IllnessSymptom.Symptom_ID";
            }
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            // Any exception from the service is swallowed and reported as 0, so callers cannot
            // tell it apart from a call that returned 0.
            try
            {
                return clsServ.m_lngGetIllnessSymptomInf(strSql, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult);
            }
            catch
            {
                return 0;
            }
        }

        public long m_lngGetICD10IllnessInf(string p_strSql, string p_strMode, ref DataTable dtResult)
        {
            string strSql = string.Empty;
            string strTempSql = string.Empty;
            // A blank argument returns -1 in both modes.
            if (p_strSql.Trim().Length == 0)
                return -1;
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            // In mode "0", p_strSql is itself run as a query, and the first column of each row is
            // taken as a symptom id. Any other mode uses p_strSql directly as the inner id
            // subquery.
            if (p_strMode == "0")
            {
                strSql = "select ICD_ID from IllnessSymptomRelation";
                DataTable dtTemp = null;
                clsServ.m_lngGetMaxID(p_strSql, ref dtTemp);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    for (int i = 0; i <= dtTemp.Rows.Count - 1; i++)
                    {
                        if (i == 0)
                        {
                            strTempSql = strSql + " where Symptom_ID=" + dtTemp.Rows[i][0].ToString();
                        }
                        else
                        {
                            // Each further symptom nests the previous subquery, so only ICD ids
                            // linked to every symptom remain. For symptom ids 5 and 7 the text is:
                            // select ICD_ID from IllnessSymptomRelation where Symptom_ID=7 and
                            // ICD_ID in (select ICD_ID from IllnessSymptomRelation where
                            // Symptom_ID=5).
                            strTempSql = strSql + " where Symptom_ID=" + dtTemp.Rows[i][0].ToString() + " and ICD_ID in (" + strTempSql + ")";
                        }
                    }
                    strSql = strTempSql;
                }
                else
                {
                    // If the symptom query returns no rows, -1 is returned, and the ticd10 query
                    // is never run.
                    return -1;
                }
            }
            else
            {
                strSql = p_strSql;
            }
            // Whichever subquery was chosen must return only ICD ids, because it sits inside
            // ticd10's "id in (...)".
            strSql = "select id, icd_path, icd_code, icd_name, icd_py, icd_desc from ticd10 where id in (" + strSql + ")";
            return clsServ.m_lngGetICDInf(strSql, ref dtResult);
        }

        public long m_lngSaveIllnessSymptom(string p_strSql)
        {
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            return clsServ.m_lngSaveIllnessSymptom(p_strSql);
        }
        /// <summary>
        /// Runs any select text and fills dtResult. Other domain classes use the same service
        /// method as a general query runner.
        /// </summary>
        public long m_lngGetMaxID(string p_strSql, ref DataTable dtResult)
        {
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            return clsServ.m_lngGetMaxID(p_strSql, ref dtResult);
        }
    }
}
