/*
 * Connects symptoms with ICD-10 diseases in the WinForms controls. It lists the diseases of a
 * symptom in a ListView and walks the disease tree to find and mark a node by its path. It also
 * saves or removes single links between symptom and disease. Tree levels are loaded through an
 * owned clsICD10InfDomain, whose child Tags have the form code$path$desc$id; this class splits
 * that Tag on "$" and compares index 1 against the path it is searching for.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using System.Drawing;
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
    public class clsIssnessSymParaDomain
    {
        /// <summary>
        /// Created in the constructor and reused to load tree levels on demand.
        /// </summary>
        clsICD10InfDomain m_objclsICD10InfDomain;
        public clsIssnessSymParaDomain()
        {
            m_objclsICD10InfDomain = new clsICD10InfDomain();
        }
         //方法描述：根据SQL语句查询病症的信息，如症状
        private long m_lngLoadData(string p_strSql, ref DataTable dtResult)
        {
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            return clsServ.m_lngGetIllnessSymptomInf(p_strSql, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult);
        }
         //方法描述：查询症状所属的疾病
        public long m_lngGetIllnessBySympton(string p_strSymptom_ID, ListView lsvTemp)
        {
            string strSql = "";
            long lngRes = 0;
            // The ListView is cleared before the id is checked, so an invalid id still leaves the
            // list empty and then returns -1.
            lsvTemp.Items.Clear();
            ListViewItem lsv = null;
            DataTable dtTemp = null;
            if (p_strSymptom_ID == null)
                return -1;
            if (p_strSymptom_ID.Trim().Length <= 0)
                return -1;
            long lngSymptomId;
            if (!long.TryParse(p_strSymptom_ID, out lngSymptomId))
                return -1;
            // Only rows whose ICD_Desc is "疾病" (disease) are kept, so category rows linked to the
            // symptom are left out.
            strSql = "select id, icd_path, icd_code, icd_name, icd_py, icd_desc from ticd10 where id in" +
                    "(select icd_id from IllnessSymptomRelation where Symptom_ID=" + p_strSymptom_ID + ") and ICD_Desc='疾病'";
            lngRes = m_lngLoadData(strSql, ref dtTemp);
            if (dtTemp != null)
            {
                for (int i = 0; i <= dtTemp.Rows.Count - 1; i++)
                {
                    lsv = lsvTemp.Items.Add(dtTemp.Rows[i]["icd_name"].ToString());
                    // The Tag here holds only path$id, unlike the four-part Tag of tree nodes.
                    lsv.Tag = dtTemp.Rows[i]["ICD_Path"].ToString() + "$" + dtTemp.Rows[i]["id"].ToString() ;
                }
                return lngRes;
            }
            else
            {
                return -1;
            }
        }
        //方法描述：加载疾病信息
         void m_mthLoadIllnessInf(TreeNode p_trnNode)
        {
            string[] strTemp;
            int NodeCount = p_trnNode.GetNodeCount(false);
            // Exactly one child means the node still holds only the placeholder from
            // m_mthShowIllnessList, so its real children are loaded now. A node that already has
            // more children is left alone.
            if (NodeCount == 1)
            {
                strTemp = p_trnNode.Tag.ToString().Split("$".ToCharArray());
                // A Tag of exactly "KEY" is passed as the search text itself. Any other Tag must
                // contain at least one "$", because index 1 of the split is used as the path.
                if (p_trnNode.Tag.ToString() == "KEY")
                {
                    //关键字显示
                    m_objclsICD10InfDomain.m_mthShowIllnessList(p_trnNode.Tag.ToString(), p_trnNode);
                }
                else
                {
                    m_objclsICD10InfDomain.m_mthShowIllnessList(strTemp[1], p_trnNode);
                }
            }
        }
        //方法描述：控制节点
        public void m_mthFindNode(string p_FindPathAll, string[] p_FindPath, TreeNode Node, TreeView p_trvTemp, int Level, Color p_colorEdit, bool p_blnIsSelect, bool p_blnIsExpand)
        {
            string[] strTreeTemp;
            string TempStrPath = "";
            // With p_blnIsExpand the node is only expanded; otherwise the next level is loaded
            // directly, so its children exist when they are compared below.
            if (p_blnIsExpand)
            {
                Node.Expand();
            }
            else
            {
                 //事件执行时加载疾病列表
                m_mthLoadIllnessInf(Node);
            }
            TreeNode objNode;
            // p_FindPath must hold at least Level+1 segments. For ["A","B","C"] at Level 1 the
            // loop gives "A>>B>>", and TrimEnd then removes the trailing '>' characters, leaving
            // "A>>B".
            for (int i = 0; i <= Level; i++)
            {
                TempStrPath = TempStrPath + p_FindPath[i] + ">>";
            }
            TempStrPath = TempStrPath.TrimEnd(">".ToCharArray());
            for (int j = 0; j <= Node.GetNodeCount(false) - 1; j++)
            {
                objNode = Node.Nodes[j];
                strTreeTemp = objNode.Tag.ToString().Split("$".ToCharArray());
                // The child whose Tag path equals the prefix is on the route to the target. When
                // the prefix also equals the full path, that child is the target: it is optionally
                // selected, recoloured, and the search stops.
                if (strTreeTemp[1] == TempStrPath)
                {
                    if (p_FindPathAll == TempStrPath)
                    {
                        if (p_blnIsSelect)
                            p_trvTemp.SelectedNode = objNode;
                        
                        objNode.ForeColor = p_colorEdit;
                        return;
                    }
                    // Descends one level with the next prefix. The incremented Level also stays in
                    // effect for the siblings that the loop checks afterwards.
                    Level = Level + 1;
                    m_mthFindNode(p_FindPathAll, p_FindPath, objNode, p_trvTemp, Level, p_colorEdit, p_blnIsSelect, p_blnIsExpand);
                }
                else
                {
                    objNode = null;
                }
            }
        }
        /// <summary>
        /// 保存症状对应的疾病
        /// </summary>
        /// <param name="p_strICD_ID"></param>
        /// <param name="p_strSymptom_ID"></param>
        /// <returns></returns>
        public long m_lngSaveIllnessSymptomRelation(string p_strICD_ID, string p_strSymptom_ID, bool p_blnIsInsert)
        {
            long lngRes = 0;
            string strSql = "";
            long lngICDId, lngSymptomId;
            Inf_clsIllnessSymptomServ clsServ = clsServiceProxyFactory.Create<Inf_clsIllnessSymptomServ>();
            // Both ids must be non-blank and parse as longs; otherwise -1 is returned and nothing
            // is sent.
            if (p_strICD_ID != null && p_strICD_ID.Trim().Length != 0 && p_strSymptom_ID != null && p_strSymptom_ID.Trim().Length != 0
                && long.TryParse(p_strICD_ID, out lngICDId) && long.TryParse(p_strSymptom_ID, out lngSymptomId))
            {
                //删除原来的
                strSql = "delete from IllnessSymptomRelation where ICD_ID= " + p_strICD_ID + " and Symptom_ID= " + p_strSymptom_ID;
                // The pair is always deleted first, so inserting never leaves duplicate rows. With
                // p_blnIsInsert false, the method only deletes and returns the delete's status.
                lngRes = clsServ.m_lngSaveIllnessSymptom(strSql);
                if (p_blnIsInsert)
                {
                    //再添加新的
                    strSql = "insert into IllnessSymptomRelation (ICD_ID,Symptom_ID) values (" + p_strICD_ID + "," + p_strSymptom_ID + ")";
                    return clsServ.m_lngSaveIllnessSymptom(strSql);
                }
                else
                {
                    return lngRes;
                }
            }
            else
            {
                return -1;
            }
        }
    }
}
