/*
 * Loads ICD-10 disease entries through the ICD10 information service and turns them into lazily
 * filled WinForms tree nodes. Every service call passes the global m_strHJALRIRIAID_CHR value
 * along with the caller's arguments. m_mthShowIllnessList fills a node's children and stores the
 * code, path, description and id in each child's Tag as one "$"-separated string. It also checks
 * each row with m_blnIsChildNode, so only rows that have children of their own get a placeholder
 * child. The same class also saves patient ICD records in a batch.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using System.Runtime.Serialization.Json;
using System.IO;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public class clsICD10InfDomain
    {
        Color m_SelectColor;         //查询显示有效节点颜色
        Color m_NoSelectColor;       //无效节点颜色
        Color m_colorIllnessSort;    //分类节点颜色
         public clsICD10InfDomain()
         {
             m_SelectColor = Color.Red;
             m_NoSelectColor = Color.Black;
             m_colorIllnessSort = Color.Blue;
         }
        //在线查询ICD及其关键字的信息
        public long m_lngGetInf(string p_FindStr, int p_CzTye, ref DataTable dtResult)
        {
             // Passes the search text and p_CzTye to the service unchanged. Whatever the service
             // returns is handed back: the status as the return value and the rows in dtResult.
             Inf_clsICD10InfServ clsServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
             return clsServ.m_lngGetIllnessInf(p_FindStr, p_CzTye, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult);
        }

        public long m_lngIllnessList(string p_FindStr, ref DataTable dtResult)
        {
            Inf_clsICD10InfServ clsServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
            return clsServ.m_lngGetIllnessList(p_FindStr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult);
        }
        /// <summary>
        /// Treats a non-positive service status, a null table and an empty table alike as "no
        /// children". Each call is a separate service round trip.
        /// </summary>
        public bool m_blnIsChildNode(string p_FindStr)
        {
            DataTable dtTemp = null;
            Inf_clsICD10InfServ clsServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
            long lngReturn = clsServ.m_lngGetIllnessList(p_FindStr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtTemp);
            if (lngReturn <= 0 || dtTemp == null || dtTemp.Rows.Count == 0)
            {
               return false;
            }
            else
            {
                return true;
            }
        }
         /// <summary>
        /// 查询疾病列表
        /// </summary>
        /// <param name="p_FindStr"></param>
        public void m_mthShowIllnessList(string p_FindStr, TreeNode Node)
        {
            // Existing children, including a placeholder, are removed first, so calling this again
            // rebuilds the level rather than appending to it.
            Node.Nodes.Clear();
            long lngReturn = 0;
            DataTable dtTemp=null;
            TreeNode trnNode;

            lngReturn = m_lngIllnessList(p_FindStr,ref dtTemp);
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                for (int i = 0; i <= dtTemp.Rows.Count - 1; i++)
                {
                    // Processes pending window messages for each row, so the form keeps repainting
                    // while the rows are added.
                    Application.DoEvents();
                    trnNode = Node.Nodes.Add(dtTemp.Rows[i]["icd_name"].ToString().Trim());

                    // The Tag keeps the order code$path$desc$id. clsIssnessSymParaDomain splits on
                    // "$" and reads index 1 as the path, so that position must not move.
                    trnNode.Tag = dtTemp.Rows[i]["icd_code"].ToString().Trim() + "$" + dtTemp.Rows[i]["icd_path"].ToString().Trim() + "$" + dtTemp.Rows[i]["icd_desc"].ToString().Trim() + "$" + dtTemp.Rows[i]["id"].ToString().Trim();
                    if (dtTemp.Rows[i]["icd_desc"].ToString().Trim() == "疾病")
                        trnNode.ForeColor = m_colorIllnessSort;

                    // The row's icd_path is used as the search text for the next level. When it
                    // has children, a placeholder "虚拟节点" ("virtual node") child is added so the
                    // node can be expanded; a later load replaces it.
                    if (m_blnIsChildNode(dtTemp.Rows[i]["icd_path"].ToString().Trim()))
                    {
                        trnNode.Nodes.Add("虚拟节点");
                    }
                }
            }
            dtTemp = null;
        }
        /// <summary>
        /// 保存ICD患者信息
        /// </summary>
        /// <param name="p_objInPatient_ICDInf"></param>
        public void m_mthSaveInPatient_ICD(clsInPatient_ICDInf[] p_objInPatient_ICDInf)
        {
            Inf_clsICD10InfServ clsServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
            // Every element is sent with flag 0. The first element is also sent once before that
            // with flag 1. An empty array makes no calls, and the return values of the service are
            // ignored.
            for (int i = 0; i <= p_objInPatient_ICDInf.Length - 1; i++)
            {

                if (i == 0)
                    clsServ.m_lngSaveInPatient_ICD(p_objInPatient_ICDInf[i], 1, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                clsServ.m_lngSaveInPatient_ICD(p_objInPatient_ICDInf[i], 0, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
    }

}
