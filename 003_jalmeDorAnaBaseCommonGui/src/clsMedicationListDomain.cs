using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 药品选择窗体(frmMedicationList)的领域类: 药品/一次性用品/单位/常用方剂
    /// </summary>
    public class clsMedicationListDomain
    {
        private string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        /// <summary>
        /// 按类别取药品
        /// </summary>
        public void m_mthGetItems(string p_strCategoryID, out clsAnaDrugDesc[] p_arrDrug)
        {
            p_arrDrug = null;
            clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lstGetAllDrug(p_strCategoryID, m_strHjalririaID, out p_arrDrug);
        }

        /// <summary>
        /// 取一次性用品(列 Material_ID, MaterialName)
        /// </summary>
        public void m_mthGetUnReusedDrug(out DataTable p_dtResult)
        {
            p_dtResult = null;
            clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lngGetUnReusedMaterial(out p_dtResult, m_strHjalririaID);
        }

        /// <summary>
        /// 全部药品按类别填入树: 类别节点(Tag 为空)下挂药品节点(Tag 为 clsAnaDrugDesc)
        /// </summary>
        public void m_mthGetAllItems(TreeView p_trvList)
        {
            Dictionary<string, clsMedicineCategory> dicMedicine = clsMedicineDomain.GetInstance().m_lstGetMedicine();
            if (dicMedicine == null) return;
            foreach (clsMedicineCategory objCategory in dicMedicine.Values)
            {
                TreeNode objCategoryNode = new TreeNode(objCategory.m_strName);
                if (objCategory.m_lstMedicines != null)
                {
                    foreach (clsAnaDrugDesc objDrugDesc in objCategory.m_lstMedicines)
                    {
                        TreeNode objNode = new TreeNode(objDrugDesc.strDrugName + "(" + objDrugDesc.strEnglishName + ")" + "  "
                            + "[单位规格：" + objDrugDesc.fltQuantity.ToString() + " " + objDrugDesc.strUnitName + "]"
                            + " [规格：" + objDrugDesc.strSpecificationDesc + "]"
                            + " [常用量：" + objDrugDesc.strUsualDoseage + "]");
                        objNode.Tag = objDrugDesc;
                        objCategoryNode.Nodes.Add(objNode);
                    }
                }
                p_trvList.Nodes.Add(objCategoryNode);
            }
        }

        /// <summary>
        /// 取全部单位名称
        /// </summary>
        public long m_lngGetAllUnitName(ref string[] p_strUnitName)
        {
            clsPublicIDAndName[] arrUnit = clsMedicineDomain.GetInstance().m_lstGetUnit();
            if (arrUnit == null) return 0;
            p_strUnitName = new string[arrUnit.Length];
            for (int i = 0; i < arrUnit.Length; i++) p_strUnitName[i] = arrUnit[i].m_strName;
            return 1;
        }

        /// <summary>
        /// 取某类(诱导、抢救、维持、液体、ALL)的常用方剂药品
        /// </summary>
        public long m_lngGetConventionalLeechdomData(string p_strType, ref DataTable p_dtRecord)
        {
            return clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lngGetConventionalLeechdomData(p_strType, ref p_dtRecord, m_strHjalririaID);
        }

        /// <summary>
        /// 保存常用方剂药品
        /// </summary>
        public long m_lngSaveConventionalLeechdomData(clsConventionalLeechdom[] p_objData)
        {
            return clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lngSaveConventionalLeechdomData(p_objData, m_strHjalririaID);
        }
    }
}
