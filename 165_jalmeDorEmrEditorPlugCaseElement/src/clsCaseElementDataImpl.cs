/*
 * Adapts a case-element dictionary service to the editor's data interface. Each method creates a
 * service proxy, queries it with the global hjalriria ID, and copies the results into arrays of
 * plain data objects. The service's return code is passed back unchanged, and no state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.EmrEditor.Plug.CaseElement.Data;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.EmrEditor.Plug.CaseElement.DataInterfaceImpl
{
    public class clsCaseElementDataImpl : jalmeDor.EmrEditor.Plug.CaseElement.DataInterface.IDataCaseElement
    {
        /// <summary>
        /// Loads every case element for the current hjalriria, one entry per returned row.
        /// </summary>
        public long m_lngGetCaseElement(ref jalmeDor.EmrEditor.Plug.CaseElement.Data.clsCaseElementData[] p_objCaseElement)
        {
            // The ref parameter is cleared before the early return below.
            p_objCaseElement = null;
            System.Data.DataTable objdt=null;
            Inf_clsCaseElementDictServ objCaseElementServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            long lngRes = objCaseElementServ.m_lngGetAllElementMain(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out objdt);
            // On a null or empty table the array stays null rather than empty, and the service's
            // code is still returned.
            if((objdt==null)||(objdt.Rows.Count==0))
                return lngRes;
            List<clsCaseElementData> listTemp = new List<clsCaseElementData>();
            foreach (System.Data.DataRow dr in objdt.Rows)
            {
                jalmeDor.EmrEditor.Plug.CaseElement.Data.clsCaseElementData objTemp = new jalmeDor.EmrEditor.Plug.CaseElement.Data.clsCaseElementData();
                // Each column is read by name and converted to a string, so a DBNull field becomes
                // an empty string, while a missing column throws ArgumentException.
                objTemp.m_strCode = dr["code"].ToString();
                objTemp.m_strName = dr["name"].ToString();
                objTemp.m_strSEQID = dr["seq_id"].ToString();
                objTemp.m_strEmrDe = dr["emr_de_vchr"].ToString();
                listTemp.Add(objTemp);
            }
            p_objCaseElement = listTemp.ToArray();
            return lngRes;
        }

        /// <summary>
        /// Loads the allowed values of one element for the current hjalriria.
        /// </summary>
        public long m_lngGetCaseElementValue(string p_strSeqID, ref jalmeDor.EmrEditor.Plug.CaseElement.Data.clsCaseElementValue[] p_ArrCaseElementValues)
        {
            Inf_clsCaseElementDictServ objCaseServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            string[] lsst=null;
            // The sequence ID must parse as a 64-bit integer: "12" becomes 12L, null becomes 0,
            // and non-numeric text throws FormatException before the service is called.
            long lngRes=objCaseServ.m_lngGetElementValueBySeqID(Convert.ToInt64(p_strSeqID),clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out lsst);
            List<clsCaseElementValue> listelementvalue = new List<clsCaseElementValue>();
            // Each returned string becomes one value object, in the order the service gave them.
            foreach (string str in lsst)
            {
                clsCaseElementValue objTemp = new clsCaseElementValue();
                objTemp.m_strValue = str;
                listelementvalue.Add(objTemp);
            }
            // An empty string array from the service yields an empty result array, not null.
            p_ArrCaseElementValues = listelementvalue.ToArray();
            return lngRes;
        }
    }
}
