/*
 * Checks pharmacy stock for the medicine details of dispensing orders, lets the user decide about
 * orders that stock cannot fully cover, and assigns stock batch rows to each order detail.
 * m_lstCheckMedicineKC totals the requested amounts per "store*medicine" key, queries stock
 * through m_objManage and, for keys still short, collects the blocked orders and passes them to
 * m_lstGetChoose, which shows frmAskForExecOrder and drops blocked orders from the list. The stock
 * query fills the field m_objDsStorageVOArr, which the pack scaling step and the dialog both read.
 * The two m_dtnPrepareForUpdate methods draw m_dblIpavailableGross down across batch rows and
 * append series IDs and amounts to each detail. Other helpers group orders by register ID and
 * prescription number, map nurse order codes to levels, detect medicine orders, remove rows from
 * the order grid, and expand selected orders into commit orders, repeats included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ipd.Nurse.Gui
{
    public partial class clsCtl_MaterialConfirm : clsController_Base,IDisposable
    {
        #region 方法
        /// <summary>
        /// Returns the orders that may go on to dispensing. When no order has detail rows, the
        /// input list is returned as it is; when the stock query does not succeed, the empty list
        /// made below is returned; when the user aborts the choice dialog, null comes back from
        /// m_lstGetChoose. Along the way it fills m_objDsStorageVOArr and adds patients of
        /// still-blocked orders to m_lstNameForMed.
        /// </summary>
        List<clsExecOrderVO> m_lstCheckMedicineKC(List<clsExecOrderVO> p_lstExecOrderList)
        {
            int intCount = p_lstExecOrderList.Count;
            // This empty list is the result whenever the stock query returns a non-positive code
            // or no stock dictionary, because no later step fills it in that case.
            List<clsExecOrderVO> glstExecOrderPO = new List<clsExecOrderVO>(intCount);

            #region 返回参数
            //每次发药没有通过的药品药房编码集合
            Dictionary<string, List<string>> dicErr = new Dictionary<string, List<string>>();

            // Reused for each store ID met for the first time, so every store in dicErr gets its
            // own list of distinct medicine IDs.
            List<string> lstMedIDPerDrug = null;

            // Filled by m_lngGetMedicineKC and read with the same "store*medicine" keys as
            // dblIsPassKCL, so the two dictionaries can be compared entry by entry.
            Dictionary<string, double> dblKCL = null;

            #region 发药通过标示,保存所有的库存数量
            // Holds the total requested quantity per "store*medicine" key over all details of all
            // orders. For example, two details of 2 and 3 for the same key give 5.
            Dictionary<string, double> dblIsPassKCL = new Dictionary<string, double>();
            #endregion

            #region 药剂发药通过标示对应发药单
            // For each key, the distinct orders that ask for it; later used to find which orders a
            // short key blocks.
            Dictionary<string, List<clsExecOrderVO>> dicIsPassExecPO = new Dictionary<string, List<clsExecOrderVO>>();
            #endregion

            #endregion

            #region 中间变量
            clsT_Bih_Opr_Putmeddetail_VO[] arrMedVO = null;
            List<clsExecOrderVO> lstExecPerMed = null;
            int intDetailCount = 0;
            long lngRes = -1;
            string strMedID = string.Empty;
            string strStoreID = string.Empty;
            string strItemTag = string.Empty;
            #endregion

            #region 循环每张发药单,统计没有发药的药品
            // One pass over every detail of every order builds dicErr, dicIsPassExecPO and
            // dblIsPassKCL together, so all three hold the same set of keys.
            foreach (clsExecOrderVO objExecPO in p_lstExecOrderList)
            {
                arrMedVO = objExecPO.m_arrPutmeddetail_VO;
                // An order with a null detail array adds nothing. If every order is like that,
                // dicErr stays empty and the input list is returned unchanged.
                if(arrMedVO!=null)
                {
                    intDetailCount = arrMedVO.Length;
                    for (int i = 0; i < intDetailCount; i++)
                    {
                        strMedID = arrMedVO[i].m_strMEDID_CHR;
                        strStoreID = arrMedVO[i].m_strMEDSTOREID_CHR;
                        // The key joins store ID and medicine ID with "*". Storage rows, stock
                        // results and m_lstGetChoose build their keys the same way, so any change
                        // here must be made in all of them.
                        strItemTag = strStoreID + "*" + strMedID;
                        #region 每次发药没有通过的药品还原药每次药房编码,药品编码
                        // dicErr maps each store to its distinct medicine IDs. It is both the
                        // request sent to the stock query and, after the comparison, the record of
                        // what is still short.
                        if (!dicErr.ContainsKey(strStoreID))
                        {
                            lstMedIDPerDrug = new List<string>();
                            lstMedIDPerDrug.Add(strMedID);
                            dicErr.Add(strStoreID, lstMedIDPerDrug);
                        }
                        else
                        {
                            if (!dicErr[strStoreID].Contains(strMedID))
                            {
                                dicErr[strStoreID].Add(strMedID);
                            }
                        }
                        #endregion

                        #region 每次领药没有通过的药剂对应该药的发药单
                        // The Contains check keeps an order once per key, even when it has several
                        // details for that key.
                        if (!dicIsPassExecPO.ContainsKey(strItemTag))
                        {
                            lstExecPerMed = new List<clsExecOrderVO>();
                            lstExecPerMed.Add(objExecPO);
                            dicIsPassExecPO.Add(strItemTag, lstExecPerMed);
                        }
                        else
                        {
                            lstExecPerMed = dicIsPassExecPO[strItemTag];
                            if (!lstExecPerMed.Contains(objExecPO))
                            {
                                dicIsPassExecPO[strItemTag].Add(objExecPO);
                            }
                        }
                        #endregion

                        #region 统计没有通过的药鞋的数量
                        // Quantities are summed as stored in m_dblGET_DEC; the pack-quantity
                        // scaling comes later, once the storage rows are known.
                        if (!dblIsPassKCL.ContainsKey(strItemTag))
                        {
                            dblIsPassKCL.Add(strItemTag, arrMedVO[i].m_dblGET_DEC);
                        }
                        else
                        {
                            dblIsPassKCL[strItemTag] = dblIsPassKCL[strItemTag] + arrMedVO[i].m_dblGET_DEC;
                        }
                        #endregion

                    }
                }
                
                
            }
            #endregion

            #region 执行未经过检验的发药单
            // The stock query runs only when at least one detail exists; otherwise there is
            // nothing to check.
            if (dicErr.Count != 0)
            {
                // Passes m_intParam1131 as it stands. Besides the stock per key in dblKCL, the
                // call also fills the field m_objDsStorageVOArr, which the scaling step below and
                // the dialog in m_lstGetChoose rely on.
                lngRes = m_objManage.m_lngGetMedicineKC(dicErr, this.m_intParam1131, out dblKCL, out m_objDsStorageVOArr);
            }
            else
            {
                return p_lstExecOrderList;
            }
            
            #endregion 

            #region 执行后的处理
            // Both a positive result code and a non-null stock dictionary are needed; otherwise
            // the method skips straight to returning the empty list.
            if (lngRes > 0 && dblKCL != null)
            {
                #region 从新格式化总量,按药房编码,药品编码
                if (m_objDsStorageVOArr != null)
                {
                    int ciCount = m_objDsStorageVOArr.Length;
                    clsDsStorageVO objDsStorageVO = null;
                    string strItemTag1 = string.Empty;
                    // Several storage rows, such as batches, can share one key, so this list
                    // records keys already scaled and stops a total from being multiplied more
                    // than once.
                    List<string> lstScaledTag = new List<string>();
                    for (int i = 0; i < ciCount;i++ )
                    {
                        objDsStorageVO = m_objDsStorageVOArr[i];
                        strItemTag1 = objDsStorageVO.m_strPharmacyID + "*" + objDsStorageVO.m_strMedicineID;
                        // Scales a requested total by the pack quantity once per key, when its key
                        // was requested and the storage row has charge flag 0. Example: 2 at pack
                        // quantity 10 becomes 20 before the comparison with dblKCL.
                        if (objDsStorageVO.m_intIpChargeFlg == 0 && dblIsPassKCL.ContainsKey(strItemTag1) && !lstScaledTag.Contains(strItemTag1))
                        {
                            lstScaledTag.Add(strItemTag1);
                            dblIsPassKCL[strItemTag1] = dblIsPassKCL[strItemTag1] * objDsStorageVO.m_dblPackqty;
                        }
                    }
                }
                #endregion

                //保存通过着药房编码+药品编码
                List<string> lstIsPassMed = new List<string>();

                List<string> lstPassMedID = null;

                string strMedID1=string.Empty;

                #region 循坏判断发过的药品这次是否有充足的库存发药,
                // For each store and medicine: a total that fits the stock removes the medicine
                // from dicErr; a shortfall with positive stock keeps it and adds the key to
                // lstIsPassMed; zero or negative stock, or a key missing from either dictionary,
                // only keeps it. Example: need 20, stock 15 gives a partial key; need 20, stock 0
                // stays in dicErr alone.
                foreach (string strStoreID_In in dicErr.Keys)
                {
                    lstPassMedID = dicErr[strStoreID_In];
                    for (int i = 0; i < lstPassMedID.Count; i++)
                    {
                        strMedID1 = lstPassMedID[i];
                        strItemTag = strStoreID_In + "*" + strMedID1;
                        if (dblIsPassKCL.ContainsKey(strItemTag) && dblKCL.ContainsKey(strItemTag))
                        {
                            if (dblIsPassKCL[strItemTag] <= dblKCL[strItemTag])
                            {
                                // The medicine list is edited while it is walked by index, so i
                                // steps back and the item that moves into slot i is not skipped.
                                lstPassMedID.Remove(strMedID1);
                                i--;
                            }
                            else if (dblKCL[strItemTag] > 0)
                            {
                                lstIsPassMed.Add(strItemTag);
                            }
                        }
                    }
                }
                #endregion

                #region 判断哪些药药房的发药单都已经发完了
                // Empty store entries are removed in a second loop, because removing keys from a
                // Dictionary while enumerating its Keys throws InvalidOperationException.
                List<string> lstRemove = new List<string>(dicErr.Count);
                foreach (string strID in dicErr.Keys)
                {
                    if (dicErr[strID].Count == 0)
                    {
                        lstRemove.Add(strID);
                    }
                }
                lstRemove.TrimExcess();
                foreach (string strMed in lstRemove)
                {
                    dicErr.Remove(strMed);
                }
                #endregion 

                #region 有可以直接发药的发药单,将可以完成的发药单直接返回发药界面
                // When every key was covered, all input orders go ahead with no dialog.
                if (dicErr.Count == 0)
                {
                    glstExecOrderPO = p_lstExecOrderList;
                }
                else if (dicErr.Count > 0)
                {
                    // Collects, once each, every order that asks for at least one key that is
                    // still short.
                    List<clsExecOrderVO> lstNonExcutablePO = new List<clsExecOrderVO>();
                    foreach (string str in dicErr.Keys)
                    {
                        lstPassMedID = dicErr[str];
                        foreach (string strMed in lstPassMedID)
                        {
                            strItemTag = str + "*" + strMed;
                            if (dicIsPassExecPO.ContainsKey(strItemTag))
                            {
                                List<clsExecOrderVO> lstExecMessage = dicIsPassExecPO[strItemTag];
                                foreach (clsExecOrderVO objExecOrder in lstExecMessage)
                                {
                                    if (!lstNonExcutablePO.Contains(objExecOrder))
                                    {
                                        lstNonExcutablePO.Add(objExecOrder);
                                    }
                                }
                            }
                        }
                    }
                    // Hands over the partially available keys and the stock so the dialog can
                    // offer the blocked orders. This list object is the same one that
                    // m_lstGetChoose edits in place.
                    glstExecOrderPO = m_lstGetChoose(p_lstExecOrderList, lstIsPassMed, lstNonExcutablePO, dblKCL);

                    // m_lstGetChoose removes from this same list the orders it moves out in its
                    // pre-check, so only patients of orders still blocked are recorded. This step
                    // runs even when the user aborted and the result is null.
                    foreach (clsExecOrderVO objExecPO in lstNonExcutablePO)
                    {
                        if (!m_lstNameForMed.Contains(objExecPO.m_objPatient))
                        {
                            m_lstNameForMed.Add(objExecPO.m_objPatient);
                        }
                    }
                }
                #endregion
            }
            #endregion

            // The result is null after an abort, so TrimExcess is guarded.
            if (glstExecOrderPO != null)
            {
                glstExecOrderPO.TrimExcess();
            }
            return glstExecOrderPO;
        }
        /// <summary>
        /// Moves blocked orders whose partial-key detail fits the stock on its own into
        /// lstAgainExecPO, builds the groups by patient and prescription, and shows
        /// frmAskForExecOrder. Abort returns null. Any other outcome removes from
        /// p_lstExecOrderList every order still in p_lstNonExcutablePO and returns that same list
        /// object, so the caller's list is changed in place.
        /// </summary>
        List<clsExecOrderVO> m_lstGetChoose(List<clsExecOrderVO> p_lstExecOrderList, List<string> p_lstMedID, List<clsExecOrderVO> p_lstNonExcutablePO,Dictionary<string,double> p_dtnKCL)
        {
            List<clsExecOrderVO> lstAgainExecPO = new List<clsExecOrderVO>();

            clsExecOrderVO objExecPO = null;
            string strItem = string.Empty;

            #region 预先检测一遍,是否开始的药有充足的库存去执行
            // Pre-check: only details whose key is in p_lstMedID, a key with positive but
            // insufficient stock, are tested, each compared directly with that key's stock.
            // Example: a detail of 3 against stock 5 frees its order.
            for (int i = 0; i < p_lstNonExcutablePO.Count; i++)
            {
                objExecPO = p_lstNonExcutablePO[i];
                if (objExecPO != null)
                {
                    foreach (clsT_Bih_Opr_Putmeddetail_VO objMed in objExecPO.m_arrPutmeddetail_VO)
                    {
                        strItem = objMed.m_strMEDSTOREID_CHR + "*" + objMed.m_strMEDID_CHR;
                        if (p_lstMedID.Contains(strItem))
                        {
                            if (p_dtnKCL.ContainsKey(strItem))
                            {
                                if (objMed.m_dblGET_DEC <= p_dtnKCL[strItem])
                                {
                                    // The Contains guard adds and removes an order only once, even
                                    // if several of its details pass, so i steps back once per
                                    // removal and the next order is not skipped.
                                    if (!lstAgainExecPO.Contains(objExecPO))
                                    {
                                        lstAgainExecPO.Add(objExecPO);
                                        p_lstNonExcutablePO.Remove(objExecPO);
                                        i--;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 构造和发药单号相同或者是补药单相同的数据
            Dictionary<string, List<clsExecOrderVO>> dicSameNoAndRecruit = new Dictionary<string, List<clsExecOrderVO>>();
            // Groups every input order by register ID and prescription number for the dialog, not
            // just the blocked ones.
            m_mthBindingSameNoAndRecruit(p_lstExecOrderList, ref dicSameNoAndRecruit);
            #endregion

            //执行弹出处方选择列表
            frmAskForExecOrder frmAsk = new frmAskForExecOrder(p_lstNonExcutablePO, lstAgainExecPO, p_dtnKCL, m_objDsStorageVOArr, dicSameNoAndRecruit, m_blnRecruit2Zero);
            // Only DialogResult.Abort stops the process; OK, Cancel or closing the dialog all go
            // on to the filtering below.
            if (frmAsk.ShowDialog() == System.Windows.Forms.DialogResult.Abort)
            {
                return null;
            }

            #region 过滤不可以发药的处方
            // Whatever p_lstNonExcutablePO holds once the dialog has closed is taken out of the
            // caller's list.
            foreach (clsExecOrderVO liveExec in p_lstNonExcutablePO)
            {
                p_lstExecOrderList.Remove(liveExec);
            }
            #endregion

            return p_lstExecOrderList;

        }

        /// <summary>
        /// 检测哪些与已执行的发药单是同一分单号
        /// </summary>
        /// <param name="p_lstExecOrderList">所有可执行的发药单列表</param>
        /// <param name="p_lstCanExcutablePO">库存数量检验通过的发药单列表</param>
        void m_mthCheckSameNo(List<clsExecOrderVO> p_lstExecOrderList, List<clsExecOrderVO> p_lstCanExcutablePO)
        {
            // Does nothing when the passing list is null or empty, or when the full list is null.
            // Otherwise it drops from p_lstCanExcutablePO every order with another ORDERID_CHR
            // that shares a register ID and prescription number with an order that did not pass.
            // Example: orders A and B for one patient under prescription 3; if only A passed, A is
            // removed too.
            if (p_lstCanExcutablePO == null || p_lstCanExcutablePO.Count == 0);
            else
            {
                if (p_lstExecOrderList != null)
                {
                    int cintExecCount = p_lstExecOrderList.Count;
                    int cintCanExcuCount = p_lstCanExcutablePO.Count;
                    List<clsExecOrderVO> lstNoCanExecOrder = new List<clsExecOrderVO>(cintExecCount);
                    clsExecOrderVO objNoCanExecOrder = null;
                    clsExecOrderVO objNext = null;
                    #region 获取当前處方外的同一處方號
                    for (int i = 0; i < cintExecCount; i++)
                    {
                        objNoCanExecOrder = p_lstExecOrderList[i];
                        // Only orders that did not pass start a search; each is added to the
                        // exclusion list together with its passing partners.
                        if (!p_lstCanExcutablePO.Contains(objNoCanExecOrder))
                        {
                            if (!lstNoCanExecOrder.Contains(objNoCanExecOrder))
                            {
                                lstNoCanExecOrder.Add(objNoCanExecOrder);
                            }
                            for (int j = 0; j < cintCanExcuCount; j++)
                            {
                                objNext = p_lstCanExcutablePO[j];
                                // A partner must have a different order ID but the same patient
                                // register ID and the same m_intRecipenNo.
                                if (objNext.ORDERID_CHR != objNoCanExecOrder.ORDERID_CHR && objNext.m_objPatient.m_strRegisterID == objNoCanExecOrder.m_objPatient.m_strRegisterID && objNext.m_intRecipenNo == objNoCanExecOrder.m_intRecipenNo)
                                {
                                    if (!lstNoCanExecOrder.Contains(objNext))
                                    {
                                        lstNoCanExecOrder.Add(objNext);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 把其余同一分单号的医嘱排除在可执行列表外
                    // The removal runs after the search is complete, so p_lstCanExcutablePO does
                    // not shrink under the inner loop while cintCanExcuCount is in use.
                    lstNoCanExecOrder.TrimExcess();
                    int cintControl = lstNoCanExecOrder.Count;
                    clsExecOrderVO objExecOrder = null;
                    for (int i = 0; i < cintControl; i++)
                    {
                        objExecOrder = lstNoCanExecOrder[i];
                        if (p_lstCanExcutablePO.Contains(objExecOrder))
                        {
                            p_lstCanExcutablePO.Remove(objExecOrder);
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Assigns stock to each detail from the storage rows with the same medicine and store, in
        /// array order. Each row it uses lowers m_dblIpavailableGross and adds its series ID and
        /// amount to the detail. Returns all rows keyed by series ID, or null when no storage array
        /// is given. Example: 2 packs at pack quantity 10 is 20 units; rows with 15 and 30 give
        /// "15*5", leaving 0 and 25.
        /// </summary>
        Dictionary<string, clsDsStorageVO> m_dtnPrepareForUpdate(List<clsExecOrderVO> p_lstExecPO, clsDsStorageVO[] p_objStorageVOArr)
        {
            if (p_objStorageVOArr == null)
            {
                return null;
            }
            else
            {
                clsExecOrderVO objExecPO = null;
                clsDsStorageVO objStorage = null;
                string strMedID = string.Empty;
                string strStoreID = string.Empty;
                double dblGetCount = 0;
                int intExecPO = p_lstExecPO.Count;
                int intStorageView = p_objStorageVOArr.Length;
                Dictionary<string, clsDsStorageVO> dicStoragePO = null;
                for (int execIndex = 0; execIndex < intExecPO; execIndex++)
                {
                    objExecPO = p_lstExecPO[execIndex];

                    if (objExecPO.m_arrPutmeddetail_VO != null && objExecPO.m_arrPutmeddetail_VO.Length != 0)
                    {
                        foreach (clsT_Bih_Opr_Putmeddetail_VO objDetail in objExecPO.m_arrPutmeddetail_VO)
                        {
                            strMedID = objDetail.m_strMEDID_CHR;
                            strStoreID = objDetail.m_strMEDSTOREID_CHR;
                            dblGetCount = objDetail.m_dblGET_DEC;
                            for (int srotageIndex = 0; srotageIndex < intStorageView; srotageIndex++)
                            {
                                objStorage = p_objStorageVOArr[srotageIndex];
                                if (strMedID == objStorage.m_strMedicineID && strStoreID == objStorage.m_strPharmacyID)
                                {
                                    // The detail's own charge flag decides the unit: with flag 0
                                    // the quantity counts packs and is turned into base units by
                                    // the row's pack quantity.
                                    if (objDetail.m_intIPChargeFlag == 0)
                                    {
                                        dblGetCount = dblGetCount * objStorage.m_dblPackqty;
                                    }
                                    // A row that covers the rest takes it all; the loop then stops
                                    // for this detail.
                                    if (dblGetCount <= objStorage.m_dblIpavailableGross)
                                    {
                                        objStorage.m_dblIpavailableGross = objStorage.m_dblIpavailableGross - dblGetCount;

                                        // "*" is added only when the field already holds a value,
                                        // so one detail builds a list like "s1*s2", and its
                                        // amounts "15*5" in the same order.
                                        if (!string.IsNullOrEmpty(objDetail.m_strSeriesID))
                                        {
                                            objDetail.m_strSeriesID += "*";
                                        }
                                        objDetail.m_strSeriesID += objStorage.m_intSeriesID.ToString();

                                        if (!string.IsNullOrEmpty(objDetail.m_strIPAvailableGross))
                                        {
                                            objDetail.m_strIPAvailableGross += "*";
                                        }
                                        objDetail.m_strIPAvailableGross += dblGetCount.ToString();
                                        break;
                                    }
                                    else
                                    {
                                        #region 解决药品库存总数核药品单数量不匹配的问题
                                        // A row with no stock records nothing; with flag 0 the
                                        // quantity is divided back into packs so the next matching
                                        // row can scale it again. Example: 20 units at pack 10
                                        // goes back to 2.
                                        if (objStorage.m_dblIpavailableGross == 0)
                                        {
                                            if (objDetail.m_intIPChargeFlag == 0)
                                            {
                                                dblGetCount = dblGetCount / objStorage.m_dblPackqty;
                                            }
                                        }
                                        else
                                        {
                                            // A partly covering row gives all it has. The rest is
                                            // carried on, turned back into packs for flag 0; with
                                            // 20 needed from 15 at pack 10 that is 0.5. The row is
                                            // then set to 0.
                                            if (objDetail.m_intIPChargeFlag == 0)
                                            {
                                                dblGetCount = (dblGetCount - objStorage.m_dblIpavailableGross) / objStorage.m_dblPackqty;
                                            }
                                            else
                                            {
                                                dblGetCount = dblGetCount - objStorage.m_dblIpavailableGross;
                                            }

                                            if (!string.IsNullOrEmpty(objDetail.m_strSeriesID))
                                            {
                                                objDetail.m_strSeriesID += "*";
                                            }
                                            objDetail.m_strSeriesID += objStorage.m_intSeriesID.ToString();

                                            if (!string.IsNullOrEmpty(objDetail.m_strIPAvailableGross))
                                            {
                                                objDetail.m_strIPAvailableGross += "*";
                                            }
                                            objDetail.m_strIPAvailableGross += objStorage.m_dblIpavailableGross.ToString();
                                            objStorage.m_dblIpavailableGross = 0;
                                        }

                                        #endregion
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }

                        }
                    }

                }

                // Every storage row is returned, changed or not. Series IDs must differ between
                // rows, since Dictionary.Add throws on a repeated key.
                dicStoragePO = new Dictionary<string, clsDsStorageVO>(intStorageView);
                foreach (clsDsStorageVO objvo in p_objStorageVOArr)
                {
                    dicStoragePO.Add(objvo.m_intSeriesID.ToString(), objvo);
                }
                return dicStoragePO;
            }
        }

        /// <summary>
        /// Works like m_dtnPrepareForUpdate but tries a single covering row first. The first pass
        /// takes the full quantity from the first matching row that can supply it alone. Only if
        /// none can does the second pass spread it over rows as the other method does. Example: 20
        /// units with rows of 15 and 30 takes 20 from the second row, leaving 15 and 10.
        /// </summary>
        Dictionary<string, clsDsStorageVO> m_dtnPrepareForUpdateForCP(List<clsExecOrderVO> p_lstExecPO, clsDsStorageVO[] p_objStorageVOArr)
        {
            if (p_objStorageVOArr == null)
            {
                return null;
            }
            else
            {
                clsExecOrderVO objExecPO = null;
                clsDsStorageVO objStorage = null;
                string strMedID = string.Empty;
                string strStoreID = string.Empty;
                double dblGetCount = 0;
                int intExecPO = p_lstExecPO.Count;
                int intStorageView = p_objStorageVOArr.Length;
                // Records whether the first pass found one row to cover the detail; it is reset
                // for every detail.
                bool blnGesture = false;
                Dictionary<string, clsDsStorageVO> dicStoragePO = null;
                for (int execIndex = 0; execIndex < intExecPO; execIndex++)
                {
                    objExecPO = p_lstExecPO[execIndex];

                    if (objExecPO.m_arrPutmeddetail_VO != null && objExecPO.m_arrPutmeddetail_VO.Length != 0)
                    {
                        foreach (clsT_Bih_Opr_Putmeddetail_VO objDetail in objExecPO.m_arrPutmeddetail_VO)
                        {
                            strMedID = objDetail.m_strMEDID_CHR;
                            strStoreID = objDetail.m_strMEDSTOREID_CHR;
                            dblGetCount = objDetail.m_dblGET_DEC;
                            blnGesture = false;
                            for (int srotageIndex = 0; srotageIndex < intStorageView; srotageIndex++)
                            {
                                objStorage = p_objStorageVOArr[srotageIndex];
                                if (strMedID == objStorage.m_strMedicineID && strStoreID == objStorage.m_strPharmacyID)
                                {
                                    // The quantity is reset from the detail for each row, so each
                                    // row is tested against the full amount and not a value
                                    // already scaled by an earlier row.
                                    dblGetCount = objDetail.m_dblGET_DEC;
                                    if (objDetail.m_intIPChargeFlag == 0)
                                    {
                                        dblGetCount = dblGetCount * objStorage.m_dblPackqty;
                                    }
                                    // The first pass changes a row only when it covers the whole
                                    // amount, so a failed first pass leaves all rows untouched for
                                    // the second.
                                    if (dblGetCount <= objStorage.m_dblIpavailableGross)
                                    {
                                        blnGesture = true;
                                        objStorage.m_dblIpavailableGross = objStorage.m_dblIpavailableGross - dblGetCount;

                                        if (!string.IsNullOrEmpty(objDetail.m_strSeriesID))
                                        {
                                            objDetail.m_strSeriesID += "*";
                                        }
                                        objDetail.m_strSeriesID += objStorage.m_intSeriesID.ToString();

                                        if (!string.IsNullOrEmpty(objDetail.m_strIPAvailableGross))
                                        {
                                            objDetail.m_strIPAvailableGross += "*";
                                        }
                                        objDetail.m_strIPAvailableGross += dblGetCount.ToString();
                                        break;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }

                            #region 解决药品库存总数核药品单数量不匹配的问题

                            if (!blnGesture)
                            {
                                // The second pass starts again from the detail's stored quantity
                                // before it spreads over rows, as in m_dtnPrepareForUpdate.
                                dblGetCount = objDetail.m_dblGET_DEC;
                                for (int srotageIndex = 0; srotageIndex < intStorageView; srotageIndex++)
                                {
                                    objStorage = p_objStorageVOArr[srotageIndex];

                                    if (strMedID == objStorage.m_strMedicineID && strStoreID == objStorage.m_strPharmacyID)
                                    {
                                        if (objDetail.m_intIPChargeFlag == 0)
                                        {
                                            dblGetCount = dblGetCount * objStorage.m_dblPackqty;
                                        }

                                        if (dblGetCount <= objStorage.m_dblIpavailableGross)
                                        {
                                            objStorage.m_dblIpavailableGross = objStorage.m_dblIpavailableGross - dblGetCount;

                                            if (!string.IsNullOrEmpty(objDetail.m_strSeriesID))
                                            {
                                                objDetail.m_strSeriesID += "*";
                                            }
                                            objDetail.m_strSeriesID += objStorage.m_intSeriesID.ToString();

                                            if (!string.IsNullOrEmpty(objDetail.m_strIPAvailableGross))
                                            {
                                                objDetail.m_strIPAvailableGross += "*";
                                            }
                                            objDetail.m_strIPAvailableGross += dblGetCount.ToString();
                                            break;
                                        }
                                        else
                                        {
                                            if (objStorage.m_dblIpavailableGross == 0)
                                            {
                                                if (objDetail.m_intIPChargeFlag == 0)
                                                {
                                                    dblGetCount = dblGetCount / objStorage.m_dblPackqty;
                                                }
                                            }
                                            else
                                            {
                                                if (objDetail.m_intIPChargeFlag == 0)
                                                {
                                                    dblGetCount = (dblGetCount - objStorage.m_dblIpavailableGross) / objStorage.m_dblPackqty;
                                                }
                                                else
                                                {
                                                    dblGetCount = dblGetCount - objStorage.m_dblIpavailableGross;
                                                }

                                                if (!string.IsNullOrEmpty(objDetail.m_strSeriesID))
                                                {
                                                    objDetail.m_strSeriesID += "*";
                                                }
                                                objDetail.m_strSeriesID += objStorage.m_intSeriesID.ToString();

                                                if (!string.IsNullOrEmpty(objDetail.m_strIPAvailableGross))
                                                {
                                                    objDetail.m_strIPAvailableGross += "*";
                                                }
                                                objDetail.m_strIPAvailableGross += objStorage.m_dblIpavailableGross.ToString();

                                                objStorage.m_dblIpavailableGross = 0;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            #endregion
                        }
                    }

                }

                dicStoragePO = new Dictionary<string, clsDsStorageVO>(intStorageView);
                foreach (clsDsStorageVO objvo in p_objStorageVOArr)
                {
                    dicStoragePO.Add(objvo.m_intSeriesID.ToString(), objvo);
                }
                return dicStoragePO;
            }
        }

        /// <summary>
        /// Groups orders under the key register ID + "*" + prescription number, keeping the order
        /// of the input list. The first order with a key opens its group and the inner loop
        /// collects all later matches. Example: keys R*2, R*3, R*2 give "R*2" with the first and
        /// third order, and "R*3" with the second.
        /// </summary>
        void m_mthBindingSameNoAndRecruit(List<clsExecOrderVO> p_lstAllExecOrder, ref Dictionary<string, List<clsExecOrderVO>> p_dtnSameNoOrRecruit)
        {
            int iciCount = p_lstAllExecOrder.Count;
            List<clsExecOrderVO> lstSameNoOrRecruit = null;
            clsExecOrderVO objSource = null;
            clsExecOrderVO objNext = null;
            string strItemTag = string.Empty;
            string strCompareItem = string.Empty;
            for (int i = 0; i < iciCount; i++)
            {
                objSource = p_lstAllExecOrder[i];
                strItemTag = objSource.m_objPatient.m_strRegisterID + "*" + objSource.m_intRecipenNo.ToString();
                // A key already present means its group is built, so the order is skipped. A key
                // that was already in the dictionary passed in is never filled at all.
                if (!p_dtnSameNoOrRecruit.ContainsKey(strItemTag))
                {
                    lstSameNoOrRecruit = new List<clsExecOrderVO>();
                    lstSameNoOrRecruit.Add(objSource);
                    p_dtnSameNoOrRecruit.Add(strItemTag, lstSameNoOrRecruit);
                }
                else
                {
                    continue;
                }
                // Only later orders are scanned, since earlier ones with this key would already
                // have opened the group.
                for (int j = i + 1; j < iciCount; j++)
                {
                    objNext = p_lstAllExecOrder[j];
                    strCompareItem = objNext.m_objPatient.m_strRegisterID + "*" + objNext.m_intRecipenNo.ToString();
                    if (strItemTag == strCompareItem)
                    {
                        p_dtnSameNoOrRecruit[strItemTag].Add(objNext);
                    }
                }

            }
        }
        
        /// <summary>
        /// 设置护理等级
        /// </summary>
        /// <param name="p_objPatientNurse">病人护理信息</param>
        void m_mthSetTheNurseLevel(ref clsPatientNurseVO p_objPatientNurse)
        {
            // A null argument leaves things as they are. The ref reference is never replaced; only
            // its m_intNURSING_CLASS is set.
            if (p_objPatientNurse == null)
            {
                return;
            }
            else
            {
                // The lists are tested in this order and the first match wins. Normal-level codes
                // and codes in no list both give -1; special gives 0, and levels one to three give
                // 1 to 3.
                if (m_lstLevelNormal.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
                {
                    p_objPatientNurse.m_intNURSING_CLASS = -1;
                }
                else if (m_lstLevelSpecial.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
                {
                    p_objPatientNurse.m_intNURSING_CLASS = 0;
                }
                else if (m_lstLevelOne.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
                {
                    p_objPatientNurse.m_intNURSING_CLASS = 1;
                }
                else if (m_lstLevelTwo.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
                {
                    p_objPatientNurse.m_intNURSING_CLASS = 2;
                }
                else if (m_lstLevelThree.Contains(p_objPatientNurse.m_strORDERDICID_CHR))
                {
                    p_objPatientNurse.m_intNURSING_CLASS = 3;
                }
                else
                {
                    p_objPatientNurse.m_intNURSING_CLASS = -1;
                }
            }
        }

        /// <summary>
        /// 监测可执行中是否存在药物医嘱
        /// </summary>
        /// <returns></returns>
        bool m_blnMed()
        {
            // Returns true at the first medicine order found. It compares the order's category
            // with both medicine category IDs in m_objSpecateVo. An empty list gives false.
            int intCount = m_glstExecOrderList.Count;
            bool isMed = false;
            for (int i = 0; i < intCount; i++)
            {
                // An order counts if its execute type is 2, or if it has attach times above 0 and
                // status 5.
                if ((m_glstExecOrderList[i].m_strOrderDicCateID == this.m_objSpecateVo.m_strMID_MEDICINE_CHR ||
                    m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == m_glstExecOrderList[i].m_strOrderDicCateID) &&
                    (m_glstExecOrderList[i].m_intExecuteType == 2 ||
                    (m_glstExecOrderList[i].m_intATTACHTIMES_INT > 0 && m_glstExecOrderList[i].m_intStatus == 5)))//将已执行未发药的药品加入到发药界面
                {
                    isMed = true;
                    break;
                }
            }
            return isMed;
        }
       
       /// <summary>
       /// 取得药品医嘱药房编码集合,目前只适用于药剂
       /// </summary>
       /// <param name="p_lstExecOrder"></param>
       /// <param name="p_lstMedStoreID"></param>
       /// <returns></returns>
        bool m_blnMed(List<clsExecOrderVO> p_lstExecOrder,out List<string> p_lstMedStoreID)
        {
            // Returns whether any order is a medicine order with m_intExecutype 2 or ISRECRUIT_INT
            // 1. It also gives the distinct store IDs of those orders, taken from each order's
            // first detail only. Example: stores S1, S1, S2 give [S1, S2]. The out list is always
            // created, and is empty when the result is false.
            int intCount = p_lstExecOrder.Count;
            p_lstMedStoreID = new List<string>(intCount);
            bool isMed = false;
            string strStoreID = string.Empty;
            for (int i = 0; i < intCount; i++)
            {
                if ((p_lstExecOrder[i].m_strOrderDicCateID == this.m_objSpecateVo.m_strMID_MEDICINE_CHR ||
                    p_lstExecOrder[i].m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR) &&
                    (p_lstExecOrder[i].m_intExecutype == 2 || p_lstExecOrder[i].ISRECRUIT_INT == 1))
                {
                    isMed = true;
                    // An order with an empty detail array still counts as medicine but adds no
                    // store ID.
                    if (p_lstExecOrder[i].m_arrPutmeddetail_VO.Length != 0)
                    {
                        strStoreID = p_lstExecOrder[i].m_arrPutmeddetail_VO[0].m_strMEDSTOREID_CHR;
                        if (!p_lstMedStoreID.Contains(strStoreID))
                        {
                            p_lstMedStoreID.Add(strStoreID);
                        }
                    }
                }
            }
            p_lstMedStoreID.TrimExcess();
            return isMed;
        }

        /// <summary>
        /// Removes every grid row whose tagged order ID is in the list, together with its entries
        /// in m_glsOrder and m_gDicChargeList. When a removed row shows bed or name and the next
        /// row is the same patient, the bed, name and area are copied down, so the patient stays
        /// labelled on the rows left.
        /// </summary>
        void DelTheOrderFromDTView(List<string> m_glstNonExcutablePhysicianOrderID)
        {
            int cintRows = m_objViewer.m_dtvOrderList.Rows.Count;
            DataGridViewRow objCurrentRow = null;
            DataGridViewRow objNextRow = null;
            clsBIHCanExecOrder objCanExecOrder = null;
            clsBIHCanExecOrder objNextCanExecOrder;
            // While rows go, the list does not select a prescription's rows again (OrderListSelect): it would select the
            // row being removed, left selected after its removal, and the next removal fails under Mono. The rows left
            // are selected once all have gone.
            bool blnFormLoad = m_objViewer.blnFormLoad;
            m_objViewer.blnFormLoad = true;
            for (int i = 0; i < cintRows; i++)
            {
                objCurrentRow = m_objViewer.m_dtvOrderList.Rows[i];
                objCanExecOrder = objCurrentRow.Tag as clsBIHCanExecOrder;

                if (m_glstNonExcutablePhysicianOrderID.Contains(objCanExecOrder.m_strOrderID))
                {

                    // && binds tighter than ||, so the copy runs when either the bed cell or the
                    // name cell is non-empty.
                    if (objCurrentRow.Cells["dtv_bedcode"].Value != null && !objCurrentRow.Cells["dtv_bedcode"].Value.ToString().Equals("") || objCurrentRow.Cells["m_dtvLastName"].Value != null && !objCurrentRow.Cells["m_dtvLastName"].Value.ToString().Equals(""))
                    {
                        // The row count is read now, not the cached cintRows, so the next-row
                        // check reflects earlier removals.
                        if (i < m_objViewer.m_dtvOrderList.Rows.Count - 1)
                        {
                            objNextRow = m_objViewer.m_dtvOrderList.Rows[i + 1];
                            objNextCanExecOrder = objNextRow.Tag as clsBIHCanExecOrder;
                            // The bed, name and area are copied only to the next row of the same
                            // patient, by register ID.
                            if (objCanExecOrder.m_strRegisterID.Equals(objNextCanExecOrder.m_strRegisterID))
                            {
                                objNextRow.Cells["dtv_bedcode"].Value = objCanExecOrder.m_strCURBEDName;
                                objNextRow.Cells["m_dtvLastName"].Value = objCanExecOrder.m_strPatientName;
                                objNextRow.Cells["dtv_DEPTNAME_VCHR"].Value = objCanExecOrder.m_strCURAREAName;
                            }
                        }
                    }

                    // After a removal the next row shifts into slot i, so i steps back and the row
                    // count is read again. The row is unselected first: a removed row left in the
                    // selection makes the next removal fail under Mono.
                    m_objViewer.m_dtvOrderList.Rows[i].Selected = false;
                    m_objViewer.m_dtvOrderList.Rows.Remove(m_objViewer.m_dtvOrderList.Rows[i]);
                    i--;
                    // The order is removed from the working list and the charge map as well, so
                    // grid and data stay in step.
                    m_glsOrder.Remove(objCanExecOrder);
                    if (m_gDicChargeList != null)
                    {
                        m_gDicChargeList.Remove(objCanExecOrder.m_strOrderID);
                    }
                    cintRows = m_objViewer.m_dtvOrderList.Rows.Count;
                }
            }
            // The flag is restored to the value it had before, not forced to false, before the
            // remaining rows are selected.
            m_objViewer.blnFormLoad = blnFormLoad;
            OrderListSelect(false);
        }

        /// <summary>
        /// Removes every row whose order belongs to a listed register ID, along with its m_glsOrder
        /// and charge entries. It copies no patient labels down and clears no selection.
        /// m_gDicChargeList is used directly here, so it must be non-null when any row matches.
        /// </summary>
        void DelTheOrderFromDTViewByRegID(List<string> p_glsRegisterID)
        {
            int cintRows = m_objViewer.m_dtvOrderList.Rows.Count;
            clsBIHCanExecOrder objCanExecOrder = null;
            for (int i = 0; i < cintRows; i++)
            {
                objCanExecOrder = m_objViewer.m_dtvOrderList.Rows[i].Tag as clsBIHCanExecOrder;
                if (p_glsRegisterID.Contains(objCanExecOrder.m_strRegisterID))
                {
                    m_objViewer.m_dtvOrderList.Rows.Remove(m_objViewer.m_dtvOrderList.Rows[i]);
                    i--;
                    m_glsOrder.Remove(objCanExecOrder);
                    m_gDicChargeList.Remove(objCanExecOrder.m_strOrderID);
                    cintRows = m_objViewer.m_dtvOrderList.Rows.Count;
                }
            }
        }


        /// <summary>
        /// 获取已选择的执行医嘱数组
        /// </summary>
        /// <param name="p_glstExecOrderVOList"></param>
        /// <returns></returns>
        private List<clsCommitOrder> GetTheSelectExecOrderArrItem(ref List<clsExecOrderVO> p_glstExecOrderVOList)
        {
            int cintCount = m_glstExecOrderList.Count;
            List<clsCommitOrder> glstCommitOrder = new List<clsCommitOrder>(cintCount);
            // The caller's list is replaced with a new one, which GetCommitOrderFromExecOrder
            // fills through ref as commit orders are built.
            p_glstExecOrderVOList = new List<clsExecOrderVO>(cintCount);

            clsBIHCanExecOrder objCanExecOrder = null;

            //执行进度条
            objFrmExecuteOrdersProgress.Show();
            objFrmExecuteOrdersProgress.lblOrderCount.Text = "共" + cintCount + "条医嘱";
            // iNumView goes up once per order and once more per repeat; it is passed to each build
            // call. Example: an order with repeat type 1 and 3 repeats moves it by 4.
            int iNumView = 0;
            for (int i = 0; i < cintCount; i++)
            {
                iNumView = iNumView + 1;
                objCanExecOrder = m_glstExecOrderList[i];
                objFrmExecuteOrdersProgress.lblOrderNum.Text = (i + 1).ToString();
                objFrmExecuteOrdersProgress.lblPatientName.Text = objCanExecOrder.m_strPatientName;
                objFrmExecuteOrdersProgress.lblPhysicianOrder.Text = objCanExecOrder.m_strName;
                objFrmExecuteOrdersProgress.Refresh();
                // DoEvents lets the progress labels repaint during the long loop.
                Application.DoEvents();


                // m_blnRepairControl chooses the repeat count: m_intRepairControl for every order,
                // or each order's own m_intRepairCount. Type 0 builds one commit, type 1 builds N
                // and type 2 builds N+1, while any other type builds none. A count of 0 with type
                // 1 also builds none.
                if (m_blnRepairControl)
                {
                    if (objCanExecOrder.m_intRepair == 0)
                    {
                        m_intRepairEveVo = 0;
                        clsCommitOrder objCommitOrder = new clsCommitOrder();
                        GetCommitOrderFromExecOrder(objCanExecOrder, ref objCommitOrder, ref p_glstExecOrderVOList, iNumView, 0);
                        glstCommitOrder.Add(objCommitOrder);
                    }
                    else if (objCanExecOrder.m_intRepair == 1)
                    {
                        m_intRepairEveVo = 1;
                        for (int j = 0; j < m_intRepairControl; j++)
                        {
                            iNumView++;
                            m_intRepairEveVoCount = j;
                            clsCommitOrder objCommitOrder = new clsCommitOrder();
                            GetCommitOrderFromExecOrder(objCanExecOrder, ref objCommitOrder, ref p_glstExecOrderVOList, iNumView, j);
                            glstCommitOrder.Add(objCommitOrder);
                        }

                    }
                    else if (objCanExecOrder.m_intRepair == 2)
                    {
                        // For type 2 the first build runs with m_intRepairEveVo 0 and later ones
                        // with 1. Example: a count of 2 gives three commits, flagged 0, 1 and 1,
                        // with m_intRepairEveVoCount 0, 1 and 2.
                        m_intRepairEveVo = 0;
                        for (int j = 0; j < m_intRepairControl + 1; j++)
                        {
                            iNumView++;
                            m_intRepairEveVoCount = j;
                            clsCommitOrder objCommitOrder = new clsCommitOrder();
                            GetCommitOrderFromExecOrder(objCanExecOrder, ref objCommitOrder, ref p_glstExecOrderVOList, iNumView, j);
                            glstCommitOrder.Add(objCommitOrder);
                            m_intRepairEveVo = 1;
                        }
                    }
                }
                else
                {
                    // This branch matches the one above, except that the repeat count comes from
                    // each order's own m_intRepairCount.
                    if (objCanExecOrder.m_intRepair == 0)
                    {
                        m_intRepairEveVo = 0;
                        clsCommitOrder objCommitOrder = new clsCommitOrder();
                        GetCommitOrderFromExecOrder(objCanExecOrder, ref objCommitOrder, ref p_glstExecOrderVOList, iNumView, 0);
                        glstCommitOrder.Add(objCommitOrder);
                    }
                    else if (objCanExecOrder.m_intRepair == 1)
                    {
                        m_intRepairEveVo = 1;
                        for (int j = 0; j < objCanExecOrder.m_intRepairCount; j++)
                        {
                            iNumView++;
                            m_intRepairEveVoCount = j;
                            clsCommitOrder objCommitOrder = new clsCommitOrder();
                            GetCommitOrderFromExecOrder(objCanExecOrder, ref objCommitOrder, ref p_glstExecOrderVOList, iNumView, j);
                            glstCommitOrder.Add(objCommitOrder);
                        }

                    }
                    else if (objCanExecOrder.m_intRepair == 2)
                    {
                        m_intRepairEveVo = 0;
                        for (int j = 0; j < objCanExecOrder.m_intRepairCount + 1; j++)
                        {
                            iNumView++;
                            m_intRepairEveVoCount = j;
                            clsCommitOrder objCommitOrder = new clsCommitOrder();
                            GetCommitOrderFromExecOrder(objCanExecOrder, ref objCommitOrder, ref p_glstExecOrderVOList, iNumView, j);
                            glstCommitOrder.Add(objCommitOrder);
                            m_intRepairEveVo = 1;
                        }

                    }
                }

            }

            return glstCommitOrder;
        }
        #endregion


    }
}
