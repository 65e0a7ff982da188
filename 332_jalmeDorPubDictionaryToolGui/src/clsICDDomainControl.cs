/*
 * Manages a tree of diagnosis standards stored in table hjalririainfectionstandard, plus their
 * explanation texts. Read queries are built as SQL here and run through the illness-symptom
 * service's m_lngGetMaxID, which fills a DataTable. Writes, deletes and the manager check go to
 * the Hjalriria infection service together with the global m_strHJALRIRIAID_CHR. The tree loads
 * lazily: the TreeView overload loads the roots (parent 0), and the TreeNode overload loads one
 * node's children. Both store a clsHjalririaInfectionStandardValue in each node's Tag, and the
 * TreeNode overload reads its parent id back from that Tag.
 */
using System;
using System.Linq;
using System.Data ;
using System.Windows.Forms;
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
    public class clsHjalririaInfectionStandardDomain
    {
         public clsHjalririaInfectionStandardDomain()
		{
		}
 
        //根据父目录获得改目录下的所有记录
        private long m_lngGetHjalririaInfectionStandardTreeStructure(string p_strParentid, ref DataTable dtRecords)
        {
            string strSql = "";
            string strMsg = "";
            // A null or non-numeric parent id returns -1 before any query is built, and dtRecords
            // is then left unchanged. Only a value that parses as a long reaches the SQL text.
            if (p_strParentid == null)
                return -1;
            long lngParentId;
            if (!long.TryParse(p_strParentid, out lngParentId))
                return -1;
            // Selects the direct children of the parent, ordered by infection_path. The correlated
            // subquery counts each child's own children as childcount, so whether a node can
            // expand is known without a second round trip.
            strSql = @"select t.infection_id,
       t.infection_name,
       t.infection_path,
       t.infection_desc,
       t.parentid_int, 
(select count(*) from hjalririainfectionstandard where parentid_int=t.infection_id) childcount
  from hjalririainfectionstandard t
 where t.parentid_int = " + p_strParentid + " order by t.infection_path";
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            return clsServ.m_lngGetMaxID(strSql, ref dtRecords);
        }

        //从数据源中生成指定Treenode下的所有节点(数据源为数据表)
        public long m_lngShowHjalririaInfectionStandardTreeStructure(TreeNode p_trnTemp)
        {
            DataTable dtRecords = null;
            long lngRes = 0;
            TreeNode trnNode;
            // Clears the existing children, including the placeholder, before loading, so
            // expanding a node again does not duplicate its children.
            p_trnTemp.Nodes.Clear();
            // The node's Tag must be a clsHjalririaInfectionStandardValue; any other Tag type
            // makes this cast throw. Its m_strInfection_ID becomes the parent id for the query.
            lngRes = m_lngGetHjalririaInfectionStandardTreeStructure(((clsHjalririaInfectionStandardValue)p_trnTemp.Tag).m_strInfection_ID, ref dtRecords);
            if (dtRecords != null && dtRecords.Rows.Count > 0)
            {
                for (int i = 0; i <= dtRecords.Rows.Count - 1; i++)
                {
                    // The query returns lowercase column names. The DataRow name lookup falls back
                    // to a case-insensitive match, so both "Infection_Name" and "INFECTION_NAME"
                    // resolve to the same column.
                    trnNode = p_trnTemp.Nodes.Add(dtRecords.Rows[i]["Infection_Name"].ToString());
                    clsHjalririaInfectionStandardValue objHjalririaInfectionStandardValue = new clsHjalririaInfectionStandardValue();
                    objHjalririaInfectionStandardValue.m_strInfection_ID = dtRecords.Rows[i]["INFECTION_ID"].ToString();
                    objHjalririaInfectionStandardValue.m_strInfection_Name = dtRecords.Rows[i]["INFECTION_NAME"].ToString();
                    objHjalririaInfectionStandardValue.m_strInfection_Path = dtRecords.Rows[i]["INFECTION_PATH"].ToString();
                    objHjalririaInfectionStandardValue.m_strInfection_Desc = dtRecords.Rows[i]["INFECTION_DESC"].ToString();
                    objHjalririaInfectionStandardValue.m_strParentId = dtRecords.Rows[i]["PARENTID_INT"].ToString();
                    trnNode.Tag = objHjalririaInfectionStandardValue;
                    // A description of "0" marks a directory node. Any other value marks a
                    // standard, which gets the "click to view" tooltip and blue text.
                    if (objHjalririaInfectionStandardValue.m_strInfection_Desc == "0")
                    {
                        trnNode.ToolTipText = "目录,展开以查看详细标准";
                    }
                    else
                    {
                        trnNode.ToolTipText = "标准，点击查看详细内容";
                        trnNode.ForeColor = System.Drawing.Color.Blue ;
                    }
                    int count = 0;
                    // A childcount that does not parse, or is zero, adds no placeholder, so that
                    // node shows no expand glyph.
                    if (int.TryParse(dtRecords.Rows[i]["CHILDCOUNT"].ToString(), out count))
                        if (count > 0)
                            trnNode.Nodes.Add("虚拟节点");
                }
            }
            return lngRes;
        }

        //从数据源中生成指定Treeview下的所有根节点(数据源为数据表)
        public long m_lngShowHjalririaInfectionStandardTreeStructure(TreeView p_trvTemp)
        {
            DataTable dtRecords = null;
            long lngRes = 0;
            // Root rows are those with parent id "0". Unlike the TreeNode overload, this one does
            // not clear the tree first, so calling it twice adds the roots twice.
            lngRes = m_lngGetHjalririaInfectionStandardTreeStructure("0", ref dtRecords);
            if (dtRecords != null && dtRecords.Rows.Count > 0)
            {
                TreeNode trnNode;
                for (int i = 0; i <= dtRecords.Rows.Count - 1; i++)
                {
                    trnNode = p_trvTemp.Nodes.Add(dtRecords.Rows[i]["Infection_Name"].ToString());
                    clsHjalririaInfectionStandardValue objHjalririaInfectionStandardValue = new clsHjalririaInfectionStandardValue();
                    objHjalririaInfectionStandardValue.m_strInfection_ID = dtRecords.Rows[i]["Infection_ID"].ToString();
                    objHjalririaInfectionStandardValue.m_strInfection_Name = dtRecords.Rows[i]["Infection_Name"].ToString();
                    objHjalririaInfectionStandardValue.m_strInfection_Path = dtRecords.Rows[i]["Infection_Path"].ToString();
                    objHjalririaInfectionStandardValue.m_strInfection_Desc = dtRecords.Rows[i]["Infection_Desc"].ToString();
                    objHjalririaInfectionStandardValue.m_strParentId = dtRecords.Rows[i]["PARENTID_INT"].ToString();
                    trnNode.Tag = objHjalririaInfectionStandardValue;
                    if (objHjalririaInfectionStandardValue.m_strInfection_Desc == "0")
                        trnNode.ToolTipText = "目录，展开以查看详细标准";
                    else
                    {
                        trnNode.ToolTipText = "标准，点击查看详细内容";
                        trnNode.ForeColor = System.Drawing.Color.Blue ;
                    }
                    int count = 0;
                    if (int.TryParse(dtRecords.Rows[i]["CHILDCOUNT"].ToString(), out count))
                        if (count > 0)
                            trnNode.Nodes.Add("虚拟节点");
                }
            }
            return lngRes;
        }

        //根据标准ID得到该标准的解释信息
        public long m_lngGetHjalririaInfectionExplainData(string p_strInfection_ID, ref DataTable dtRecords)
        {
            string strSql = "";
            // A null, blank or non-numeric id returns -1, and no query is run.
            if (p_strInfection_ID == null)
                return -1;
            if (p_strInfection_ID.Trim().Length == 0)
                return -1;
            long lngInfectionId;
            if (!long.TryParse(p_strInfection_ID, out lngInfectionId))
                return -1;
            // Fetches the clinical and pathogeny diagnosis texts and the explanation for one
            // standard id. An id with no explanation row gives an empty table, not an error
            // status.
            strSql = "select infection_id, clinic_diagnoses, pathogeny_diagnoses, explain_vchr from HjalririaInfectionExplain where Infection_ID=" + p_strInfection_ID;
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            return clsServ.m_lngGetMaxID(strSql, ref dtRecords);
        }

        //添加医院感染诊断标准
        public long m_lngAddHjalririaInfection(string[] p_strStandardValues, string[] p_strExplanValues)
        {
            Inf_clsHjalririaInfectionServ clsInf = clsServiceProxyFactory.Create<Inf_clsHjalririaInfectionServ>();
            // Both arrays are passed to the service unchanged; their layout and length are
            // whatever the service expects. The same holds for the modify call.
            return clsInf.m_lngAddHjalririaInfection(p_strStandardValues, p_strExplanValues, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        //修改医院感染诊断标准
        public long m_lngModifyHjalririaInfection(string[] p_strStandardValues, string[] p_strExplanValues)
        {
            Inf_clsHjalririaInfectionServ clsInf = clsServiceProxyFactory.Create<Inf_clsHjalririaInfectionServ>();
            return clsInf.m_lngModifyHjalririaInfection(p_strStandardValues, p_strExplanValues, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        //删除医院感染诊断标准
        public long m_lngDeleteHjalririaInfection(string p_strId)
        {
            Inf_clsHjalririaInfectionServ clsInf = clsServiceProxyFactory.Create<Inf_clsHjalririaInfectionServ>();
            // Unlike the explanation read, the id string is passed on without any numeric check
            // here.
            return clsInf.m_lngDeleteHjalririaInfection(p_strId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        //是否是医院感染管理的人员
        public bool m_blnIsManager(string p_strEmpId)
        {
            Inf_clsHjalririaInfectionServ clsInf = clsServiceProxyFactory.Create<Inf_clsHjalririaInfectionServ>();
            // The employee id and the global value are passed on, and the service's answer is
            // returned unchanged.
            return clsInf.m_blnIsManager(p_strEmpId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
    #region 传输值类

    /// <summary>
    /// Per-node data held in TreeNode.Tag: the id is the parent key when the node's children are
    /// loaded, and the description "0" marks a directory.
    /// </summary>
    [Serializable]
    public class clsHjalririaInfectionStandardValue
    {
        public string m_strInfection_ID;
        public string m_strInfection_Name;
        public string m_strInfection_Path;
        public string m_strInfection_Desc;
        public string m_strParentId;
    }
    #endregion
}
