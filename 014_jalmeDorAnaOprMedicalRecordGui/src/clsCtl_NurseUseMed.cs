/*
 * Loads medicine categories from a middleware query service once, when the object is constructed,
 * and caches them in a dictionary keyed by category ID. Later calls read that cache to return one
 * category's drugs or to fill a TreeView with category nodes and drug leaves, optionally filtered
 * by a transfusion-type keyword. The remaining methods pass straight through to query and update
 * service proxies for dosage unit names and common-use medicine tables. Each service call passes
 * the global ID from clsGlobalValueTool, catches and logs any exception with clsLogText, and never
 * rethrows.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Data.OleDb;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.ValueObject;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    
    public class clsCtl_NurseUseMed
    {
        /// <summary>
        /// Cache filled by the constructor; it stays null when the service call throws or returns
        /// no categories, so every reader checks for null first.
        /// </summary>
        internal Dictionary<string, clsMedicineCategory> m_lstMedicine = null;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_NurseUseMed()
        {
            // The remote call runs synchronously during construction; since m_lstGetMedicine
            // swallows exceptions, construction itself does not throw on a service failure.
            m_lstMedicine = m_lstGetMedicine();
        }

        #endregion

        /// <summary>
        /// 获取所有的药物分类
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, clsMedicineCategory> m_lstGetMedicine()
        {
            // Remains null unless the service returns at least one category, so callers get null
            // rather than an empty dictionary.
            Dictionary<string, clsMedicineCategory> lstCategory = null;

            clsMedicineCategory[] arrItems = null;
            long lngRes = -1;
            Inf_clsSvc_NurseUseMed_Query objMsgProxy = null;

            try
            {
                objMsgProxy = clsServiceProxyFactory.Create<Inf_clsSvc_NurseUseMed_Query>();
                lngRes = objMsgProxy.m_lngGetAllCategory(out arrItems, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (arrItems != null && arrItems.Length > 0)
                {
                    lstCategory = new Dictionary<string, clsMedicineCategory>();
                    foreach (clsMedicineCategory objItem in arrItems)
                    {
                        // When two categories share an ID, the first one wins and later ones are
                        // dropped, which keeps Add from throwing.
                        if (lstCategory.ContainsKey(objItem.m_strID) == false)
                        {
                            lstCategory.Add(objItem.m_strID, objItem);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only the exception message is logged; the method then returns whatever
                // dictionary was built so far, possibly null.
                objLogger.LogError("访问中间件(Inf_clsSvc_NurseUseMed_Query)的方法(m_lngGetAllCategory)失败。\r\n\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                // Setting the variable to null only clears the local reference.
                if (objMsgProxy != null)
                {
                    objMsgProxy = null;
                }
            }
            return lstCategory;
        }




        /// <summary>
        /// Gives back the array stored on the cached category itself, so changes the caller makes
        /// to it show up in the cache; the result is null for an unknown ID or an empty cache.
        /// </summary>
        public void m_mthGetItems(string p_strCategoryID, out clsAnaDrugDesc[] lstDrug)
        {
            lstDrug = null;
            if (m_lstMedicine != null && m_lstMedicine.ContainsKey(p_strCategoryID) == true)
            {
                lstDrug = m_lstMedicine[p_strCategoryID].m_lstMedicines;
            }
        }


        /// <summary>
        /// p_strUnitNameArr is left unchanged when the service returns no units or throws. The
        /// return value is the service's result code, or -1 if proxy creation or the call threw
        /// before assignment.
        /// </summary>
        public long m_lngGetAllUnitName(ref string[] p_strUnitNameArr)
        {
            clsPublicIDAndName[] objArr;
            long lngRes = -1;

            Inf_clsSvc_NurseUseMed_Query objMsgProxy = null;
            try
            {
                objMsgProxy = clsServiceProxyFactory.Create<Inf_clsSvc_NurseUseMed_Query>();

                lngRes = objMsgProxy.m_lngGetSuggestDosageUnitArr(out objArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (objArr != null && objArr.Length > 0)
                {
                    List<string> lstUnitName = new List<string>(objArr.Length);
                    foreach (clsPublicIDAndName objUint in objArr)
                    {
                        // Only names are kept, in service order; IDs are discarded and duplicate
                        // names are not removed.
                        lstUnitName.Add(objUint.m_strName);
                    }
                    p_strUnitNameArr = lstUnitName.ToArray();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件(Inf_clsSvc_NurseUseMed_Query)的方法(m_lngGetSuggestDosageUnitArr)失败。\r\n\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objMsgProxy != null)
                {
                    objMsgProxy = null;
                }
            }
            return lngRes;
        }

        #region 完全树医嘱工具
        /// <summary>
        /// When p_strType contains 输液 or 补液, only categories whose names contain either word are
        /// shown, and the same holds for 输血 or 补血. For example, a type of "静脉输液" matches a category
        /// named "补液类". Any other type leaves the filter list empty, so all categories are loaded.
        /// </summary>
        public void m_mthGetAllItems(string p_strType, TreeView p_trvItem)
        {
            List<string> lstCategory = new List<string>();//需要加载的药物大类名称
            if (p_strType.Contains("输液") || p_strType.Contains("补液"))
            {
                lstCategory.Add("输液");
                lstCategory.Add("补液");
            }
            else if (p_strType.Contains("输血") || p_strType.Contains("补血"))
            {
                lstCategory.Add("输血");
                lstCategory.Add("补血");
            }


            // The tree is cleared before the null check, so it ends up empty when no categories
            // are cached.
            p_trvItem.Nodes.Clear();
            if (m_lstMedicine == null)
            {
                return;
            }

            //树总体结构：增加一个总树。树中的药物类别作为总树的子树，子树的子树是药物名称
            //药物名称作为树的叶子节点
            foreach (clsMedicineCategory objCategory in m_lstMedicine.Values)
            {
                //需要检测名称
                if (lstCategory.Count > 0)
                {
                    bool blnHas = false;
                    foreach (string item in lstCategory)
                    {
                        if (objCategory.m_strName.Contains(item))
                        {
                            blnHas = true;
                            break;
                        }
                    }
                    if (blnHas == false)
                    {
                        continue;
                    }
                }

                TreeNode objCTN = new TreeNode(objCategory.m_strName);
                // Category nodes carry no Tag while drug leaves carry their clsAnaDrugDesc, so a
                // non-null Tag marks a drug leaf.
                objCTN.Tag = null;

                //循环加载药物至对应药物分类叶子节点
                clsAnaDrugDesc[] arrMedicines = objCategory.m_lstMedicines;
                if (arrMedicines != null)
                {
                    TreeNode objCTN1;
                    for (int j = 0; j < arrMedicines.Length; j++)
                    {
                        // Builds a label such as "name(English)  [单位规格：10 mg] [规格：spec]
                        // [常用量：dose]"; fltQuantity is formatted with the current culture.
                        objCTN1 = new TreeNode(arrMedicines[j].strDrugName + "(" + arrMedicines[j].strEnglishName + ")" + "  [单位规格：" + arrMedicines[j].fltQuantity.ToString() + " " + arrMedicines[j].strUnitName
                            + "] [规格：" + arrMedicines[j].strSpecificationDesc + "]" + " [常用量：" + arrMedicines[j].strUsualDoseage + "]");
                        objCTN1.Tag = arrMedicines[j];
                        objCTN.Nodes.Add(objCTN1);
                    }
                }
                p_trvItem.Nodes.Add(objCTN);
                // Filtered categories are expanded so their drugs are visible at once, while the
                // unfiltered full tree stays collapsed.
                if (lstCategory.Count > 0)
                {
                    objCTN.Expand();
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取常规药物数据
        /// </summary>
        /// <param name="p_strType">查询条件：ALL全部；SELF个人；物理科室ID</param>
        /// <param name="p_dtbRecord"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public long m_lngGetConventionalLeechdomData(string p_strType, out DataTable p_dtbRecord)
        {
            // Set before the call so that, when proxy creation throws, the caller receives null
            // together with -1.
            p_dtbRecord = null;
            long lngRes = -1;

            Inf_clsSvc_NurseUseMed_Query objMsgProxy = null;
            try
            {
                objMsgProxy = clsServiceProxyFactory.Create<Inf_clsSvc_NurseUseMed_Query>();
                // The table arrives through the service's out parameter; its contents and layout
                // are decided by the service.
                lngRes = objMsgProxy.m_lngGetCommonUseMed(p_strType, out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件(Inf_clsSvc_NurseUseMed_Query)的方法(m_lngGetCommonUseMed)失败。\r\n\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objMsgProxy != null)
                {
                    objMsgProxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存常用药物数据
        /// </summary>
        /// <param name="p_dtbRecord"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public long m_lngSaveConventionalLeechdomData(DataTable p_dtbRecord)
        {
            // Stays -1 when proxy creation or the save call throws; otherwise it holds the
            // service's own result code.
            long lngRes = -1;

            Inf_clsSvc_NurseUseMed_Update objMsgProxy = null;
            try
            {
                objMsgProxy = clsServiceProxyFactory.Create<Inf_clsSvc_NurseUseMed_Update>();
                // The DataTable is sent as given, with no checks made here on its rows or changes.
                lngRes = objMsgProxy.m_lngSaveCommonUseMed(p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件(clsSvc_NurseUseMed_Update)的方法(m_lngSaveCommonUseMed)失败。\r\n\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objMsgProxy != null)
                {
                    objMsgProxy = null;
                }
            }
            return lngRes;
        }

    }
}
