/*
 * Shows the orders whose pharmacy stock falls short and lets the nurse tick which of the remaining
 * ones to run. The constructor builds package factors and moves orders with no stock entry, or
 * whose prescription group asks for more than the stock holds, into the not-executable list. It
 * then fills the upper grid (m_dgvView1) with those orders and the lower tickable grid
 * (m_dgvView2) with the rest, and pre-ticks it. Orders sharing a register ID and recipe number
 * form a group keyed "registerID*recipeNo", and in the lower grid a group is one run of adjacent
 * rows that is ticked or unticked as a whole, deducting from or restoring to m_dtnKCL. On OK, the
 * order of each unticked row is appended to the not-executable list; closing from the title bar
 * gives Abort, as the abort button does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Gui
{
	public partial class frmAskForExecOrder : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        /// <summary>
        /// Stock per "pharmacyID*medicineID" key, in the unit reached by multiplying a requested
        /// quantity by its m_dtnPack factor. It holds the dictionary object passed to the
        /// constructor, so ticking and unticking rows change that same dictionary.
        /// </summary>
        private Dictionary<string, double> m_dtnKCL = null;//当前药房及药品库存量
        /// <summary>
        /// Package factor per stock key. A requested quantity of 2 with factor 10 needs 20 of
        /// stock; a key with no factor uses the requested quantity as it is.
        /// </summary>
        private Dictionary<string, double> m_dtnPack = null;//转换系数
        /// <summary>
        /// Holds the same list object as the constructor's p_lstNotExcutablePO, so the in-place
        /// sort in m_mthFillDgv1 and the additions made by m_mthChooseResult are seen through every
        /// reference to it.
        /// </summary>
        private List<clsExecOrderVO> m_lstNotExcutablePO = null;
        /// <summary>
        /// Pharmacy ID to display name, set by m_mthGetPharmacyInfo; both fill methods test it for
        /// null before use.
        /// </summary>
        private Dictionary<string, string> m_dtnPharmacy = null;
        /// <summary>
        /// Groups of orders keyed "registerID*recipeNo". The constructor drops single-member groups
        /// it meets, and both fill methods take out the members they show, so the content shrinks
        /// while the dialog is built.
        /// </summary>
        private Dictionary<string, List<clsExecOrderVO>> m_dtnSameNoOrRecruit = null;//存放同方或补次医嘱

		/// <summary>
		/// Only lays out the controls; the internal constructor chains here before any data work.
		/// </summary>
		public frmAskForExecOrder()
		{
            InitializeComponent(); 
		}

        /// <summary>
        /// Both lists are changed in place: orders move from p_lstPO4Choose to p_lstNotExcutablePO,
        /// and those moves are visible through the references passed in. When p_blnRecruit2Zero is
        /// set and a not-executable order has ISRECRUIT_INT 1, only the recruit members of its
        /// group are forced out, and its other members are kept choosable in lstOrderVO.
        /// </summary>
        internal frmAskForExecOrder(List<clsExecOrderVO> p_lstNotExcutablePO, List<clsExecOrderVO> p_lstPO4Choose, Dictionary<string, double> p_dtnKCL, clsDsStorageVO[] p_objStorageVOArr, Dictionary<string, List<clsExecOrderVO>> p_dtnSameNoOrRecruit, Boolean p_blnRecruit2Zero)
            : this()
        {
             // Loaded first because both fill methods at the end read m_dtnPharmacy.
             m_mthGetPharmacyInfo();
            m_dtnSameNoOrRecruit = p_dtnSameNoOrRecruit;
            string strKey = string.Empty;
            //药品转换系数
            m_dtnPack = new Dictionary<string, double>();
            if (p_objStorageVOArr != null)
            {
                foreach (clsDsStorageVO objStorageVO in p_objStorageVOArr)
                {
                    // The same pharmacy ID, '*', medicine ID format is built from putmed details
                    // below, so m_dtnPack, m_dtnKCL and the grid tags share one key space.
                    strKey = objStorageVO.m_strPharmacyID + "*" + objStorageVO.m_strMedicineID;
                    // Only storage rows with m_intIpChargeFlg 0 give a factor, and the first such
                    // row for a key wins; later duplicates are ignored.
                    if (objStorageVO.m_intIpChargeFlg == 0)
                    {
                        if (!m_dtnPack.ContainsKey(strKey))
                            m_dtnPack.Add(strKey, objStorageVO.m_dblPackqty);
                    }
                }
            }
            // Kept by reference, not copied, so later deductions land in the dictionary passed in.
            m_dtnKCL = p_dtnKCL;
            //首先查看有没有库存药品没有设置药房
            clsExecOrderVO objExecPO = null;
            //检查库存不存在药品
            for (int i = 0; i < p_lstPO4Choose.Count; i++)
            {
                objExecPO = p_lstPO4Choose[i];
                // A null order or one with no detail array is skipped here and stays choosable.
                if (objExecPO == null || objExecPO.m_arrPutmeddetail_VO == null)
                    continue;
                foreach (clsT_Bih_Opr_Putmeddetail_VO objpPutmeddetail_VO in objExecPO.m_arrPutmeddetail_VO)
                {
                    strKey = objpPutmeddetail_VO.m_strMEDSTOREID_CHR + "*" + objpPutmeddetail_VO.m_strMEDID_CHR;                   
                    // A single detail with no stock entry moves the whole order out. The i-- makes
                    // the next pass read the order that slid into slot i after Remove, and break
                    // stops checking this order's other details.
                    if (!m_dtnKCL.ContainsKey(strKey))
                    {
                        p_lstNotExcutablePO.Add(objExecPO);
                        p_lstPO4Choose.Remove(objExecPO);
                        i--;
                        break;
                    }
                }
            }
            // The count is taken before the loop, so group siblings appended during it are not
            // used as seeds themselves.
            int intNum = p_lstNotExcutablePO.Count;
            List<clsExecOrderVO> lstOrderVO = new List<clsExecOrderVO>();
            for (int i = 0; i < intNum; i++)
            {
                clsExecOrderVO objVO = p_lstNotExcutablePO[i];
                // Group key in the same format as the m_dtnSameNoOrRecruit keys and the
                // samenoflags tags of the lower grid.
                string strKey4Recruit = objVO.m_objPatient.m_strRegisterID + "*" + objVO.m_intRecipenNo.ToString();
                if (m_dtnSameNoOrRecruit.ContainsKey(strKey4Recruit))
                {
                    // A group with one member is removed from the dictionary, so later steps treat
                    // that order as ungrouped.
                    if ( m_dtnSameNoOrRecruit[strKey4Recruit].Count>1)
                    {
                        foreach (clsExecOrderVO odlvo in m_dtnSameNoOrRecruit[strKey4Recruit])
                        {
                            // Recruit-to-zero case: a recruit seed forces out only the recruit
                            // members of its group.
                            if (p_blnRecruit2Zero && objVO.ISRECRUIT_INT == 1)
                            {
                                if (odlvo.ISRECRUIT_INT == 1)
                                {
                                    if (!p_lstNotExcutablePO.Contains(odlvo))
                                        p_lstNotExcutablePO.Add(odlvo);
                                    if (p_lstPO4Choose.Contains(odlvo))
                                        p_lstPO4Choose.Remove(odlvo);

                                }
                                else
                                {
                                    // Non-recruit siblings are remembered in lstOrderVO;
                                    // m_mthFillDgv1 leaves them out of the upper grid and keeps
                                    // them in the group for the lower grid.
                                    if(!lstOrderVO.Contains(odlvo))
                                        lstOrderVO.Add(odlvo);
                                }
                            }
                            else
                            {
                                // Without the recruit-to-zero case, one not-executable member
                                // sends every member of its group to the not-executable list, each
                                // only once.
                                if (!p_lstNotExcutablePO.Contains(odlvo))
                                    p_lstNotExcutablePO.Add(odlvo);
                                if (p_lstPO4Choose.Contains(odlvo))
                                    p_lstPO4Choose.Remove(odlvo);
                            }
                        }
                    }
                    else
                    {
                        m_dtnSameNoOrRecruit.Remove(strKey4Recruit);
                    }
                }
            }
            //验证这些医嘱是否同方或者补次
            //将可执行的药品标志移除
            int intOrderCount = p_lstPO4Choose.Count;
            // Second pass: for each choosable order in a group of two or more, the demand of every
            // group member on each of its stock keys is totalled and compared with that key's
            // stock.
            for (int i = 0; i < intOrderCount;i++ )
            {
                clsExecOrderVO objVO = p_lstPO4Choose[i];
                double dblUseKCL = 0;
                string strKey4Recruit = objVO.m_objPatient.m_strRegisterID + "*" + objVO.m_intRecipenNo.ToString();
                if (objVO.m_arrPutmeddetail_VO == null)
                {
                    continue;
                }
                foreach (clsT_Bih_Opr_Putmeddetail_VO p_Putmeddetail_VO in objVO.m_arrPutmeddetail_VO)
                {
                    strKey = p_Putmeddetail_VO.m_strMEDSTOREID_CHR + "*" + p_Putmeddetail_VO.m_strMEDID_CHR;
                    // Reset for each detail, so each stock key is totalled on its own.
                    dblUseKCL = 0;
                    if (!m_dtnKCL.ContainsKey(strKey))
                    {
                        break;
                    }
                    //第二次验证可以执行的是否同方                
                    if (m_dtnSameNoOrRecruit.ContainsKey(strKey4Recruit) && m_dtnSameNoOrRecruit[strKey4Recruit].Count > 1)
                    {                     
                        foreach (clsExecOrderVO odlvo in m_dtnSameNoOrRecruit[strKey4Recruit])
                        {
                            if (odlvo.m_arrPutmeddetail_VO != null)
                            {
                                foreach (clsT_Bih_Opr_Putmeddetail_VO p_Putmeddetail_VO1 in odlvo.m_arrPutmeddetail_VO)
                                {
                                    string strKey1 = p_Putmeddetail_VO1.m_strMEDSTOREID_CHR + "*" + p_Putmeddetail_VO1.m_strMEDID_CHR;
                                    if (strKey == strKey1)
                                    {
                                        // Members are summed in stock units. Example: stock 10,
                                        // factor 5; two members each asking for 1 need 5+5=10,
                                        // which is not above 10, so the group stays; requests of 2
                                        // and 1 need 15 and the group moves out.
                                        dblUseKCL += m_dtnPack.ContainsKey(strKey1) ? p_Putmeddetail_VO1.m_dblGET_DEC * m_dtnPack[strKey1] : p_Putmeddetail_VO1.m_dblGET_DEC;
                                    }
                                }
                            }
                        }
                        // The whole group leaves p_lstPO4Choose, and the scan starts again over
                        // the orders left, so no order that moves up into an earlier slot is
                        // skipped.
                        if(dblUseKCL>m_dtnKCL[strKey])//因药品不足不能执行
                        {
                            foreach (clsExecOrderVO odlvo in m_dtnSameNoOrRecruit[strKey4Recruit])
                            {
                                if (!p_lstNotExcutablePO.Contains(odlvo))
                                    p_lstNotExcutablePO.Add(odlvo);
                                if (p_lstPO4Choose.Contains(odlvo))
                                    p_lstPO4Choose.Remove(odlvo);
                                // Once a group is out, none of its members may still be shown as a
                                // choosable sibling in the upper grid.
                                if (lstOrderVO.Contains(odlvo))
                                    lstOrderVO.Remove(odlvo);
                            }                            
                            i = -1;
                            // The bound is refreshed because the list has just shrunk; the old
                            // count would index past its end.
                            intOrderCount = p_lstPO4Choose.Count;
                            break;
                        }                        
                    }
                }
            }
            // Same list object as p_lstNotExcutablePO, which m_mthChooseResult extends on OK.
            m_lstNotExcutablePO = p_lstNotExcutablePO;
            if (p_lstNotExcutablePO.Count != 0)
            {
                // Order matters: m_mthFillDgv1 takes members out of m_dtnSameNoOrRecruit, which
                // m_mthFillDgv2 reads next.
                m_mthFillDgv1(m_lstNotExcutablePO, lstOrderVO);
            }
            if (p_lstPO4Choose.Count != 0)
            {
                m_mthFillDgv2(p_lstPO4Choose);
                // Auto-ticking reads the row tags that m_mthFillDgv2 has just written, so it must
                // come second.
                m_mthAutoCheck();
            }
		}


		#region 私有函数
        /// <summary>
        /// Comparison for List.Sort: null orders come first, then orders go by bed name with
        /// string.CompareTo, then by recipe number. Example: two orders at the same bed with recipe
        /// numbers 2 and 5 sort 2 first.
        /// </summary>
        private static int m_intCompareMethod(clsExecOrderVO p_objVO1, clsExecOrderVO p_objVO2)
        {
            if (p_objVO1 == null)
            {
                if (p_objVO2 == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (p_objVO2 == null)
                {
                    return 1;
                }
                else
                {
                    if (p_objVO1.m_objPatient.m_strBedName == p_objVO2.m_objPatient.m_strBedName)
                    {
                        return p_objVO1.m_intRecipenNo.CompareTo(p_objVO2.m_intRecipenNo);
                    }
                    return p_objVO1.m_objPatient.m_strBedName.CompareTo(p_objVO2.m_objPatient.m_strBedName);
                }
            }
        }

        /// <summary>
        /// Fills the upper grid. Each group is listed once: the first member met gets one row per
        /// detail, then its siblings not in p_lstCanExePO follow on rows with bed and name left
        /// empty. The list passed in is sorted in place first.
        /// </summary>
        void m_mthFillDgv1(List<clsExecOrderVO> p_lstNotExcutablePO, List<clsExecOrderVO> p_lstCanExePO)
        {
            p_lstNotExcutablePO.Sort(m_intCompareMethod);
            m_dgvView1.Rows.Clear();
            clsExecOrderVO objTempVO = null;
            DataGridViewRow objRow = null;
            List<string> lstStrKey = new List<string>();
            string strKCLkey = string.Empty;
             int intCount1 = 0;
            for (int i = 0, j = p_lstNotExcutablePO.Count; i < j; i++)
            {
                objTempVO = p_lstNotExcutablePO[i];
                // Group key of this order; used both to skip later members of a group and to look
                // up its siblings.
                string sameno =objTempVO.m_objPatient.m_strRegisterID+"*"+ objTempVO.m_intRecipenNo.ToString();
                // Members of a group already listed are skipped here, since the first member met
                // also listed its siblings.
                if (objTempVO != null && !lstStrKey.Contains(sameno))
                {
                    m_dgvView1.Rows.Add();
                    objRow = m_dgvView1.Rows[m_dgvView1.Rows.Count - 1];
                    objRow.Cells["colBedNo2"].Value = objTempVO.m_objPatient.m_strBedName;
                    objRow.Cells["colPatientName2"].Value = objTempVO.m_objPatient.m_strPatientName;
                    // With no detail array the order keeps a single row showing only bed and name,
                    // and its row Tag stays unset.
                    if (objTempVO.m_arrPutmeddetail_VO == null)
                    {
                        intCount1 = 0;

                    }
                    else
                    {
                        intCount1 = objTempVO.m_arrPutmeddetail_VO.Length;
                    }
                    // The first detail reuses the row that already holds bed and name; each
                    // further detail adds a row below it.
                    for (int k = 0; k < intCount1; k++)
                    {
                        if (k != 0)
                        {
                            m_dgvView1.Rows.Add();
                            objRow = m_dgvView1.Rows[m_dgvView1.Rows.Count - 1];
                        }
                        // Recruit orders get a fixed suffix after the medicine name so they can be
                        // told apart in the grid.
                        if (objTempVO.ISRECRUIT_INT == 1)
                        {
                            objRow.Cells["colPOName2"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strMEDNAME_VCHR + "(补次)";
                        }
                        else
                        {
                            objRow.Cells["colPOName2"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strMEDNAME_VCHR;
                        }
                        // A pharmacy ID missing from m_dtnPharmacy, or a null dictionary, shows a
                        // fixed placeholder text.
                        if (m_dtnPharmacy != null && m_dtnPharmacy.ContainsKey(objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR))
                        {
                            objRow.Cells["colPharmacy2"].Value = m_dtnPharmacy[objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR];
                        }
                        else
                        {
                            objRow.Cells["colPharmacy2"].Value = "未知";
                        }
                        // The detail's own spec is used only when the order has no patient charge
                        // items; otherwise the first charge item with a matching ID supplies it,
                        // and the cell stays empty when none matches.
                        if (objTempVO.m_arrPatientChareVO == null || objTempVO.m_arrPatientChareVO.Length == 0)
                        {
                            objRow.Cells["colSpec2"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strMedSpec;
                        }
                        else
                        {
                            foreach (clsBihPatientCharge_VO bihPatientChareVO in objTempVO.m_arrPatientChareVO)
                            {
                                //当前的chargeitem码和patientcharge的chargitem码一致获取对应规格
                                if (objTempVO.m_arrPutmeddetail_VO[k].m_strCHARGEITEMID_CHR == bihPatientChareVO.ChargeItemID)
                                {
                                    objRow.Cells["colSpec2"].Value = bihPatientChareVO.SPEC_VCHR;
                                    break;
                                }
                            }
                        }
                        objRow.Cells["colGet2"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_dblGET_DEC;
                        strKCLkey = objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR + "*" + objTempVO.m_arrPutmeddetail_VO[k].m_strMEDID_CHR;
                        // Stock is shown in package units: stock 20 with factor 10 shows 2, a key
                        // with no factor shows the raw stock, and a key with no stock entry shows
                        // 0.
                        if (m_dtnKCL.ContainsKey(strKCLkey))
                        {
                            if (m_dtnPack.ContainsKey(strKCLkey))
                            {
                                objRow.Cells["colKCL2"].Value = m_dtnKCL[strKCLkey] / m_dtnPack[strKCLkey];
                            }
                            else
                            {
                                objRow.Cells["colKCL2"].Value = m_dtnKCL[strKCLkey];
                            }
                        }
                        else
                        {
                            objRow.Cells["colKCL2"].Value = 0;
                        }

                        objRow.Cells["colUnit2"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strUNIT_VCHR;
                        objRow.Tag = objTempVO;
                    }
                    //不能执行医嘱的同方或补次的医嘱名填充
                    if (m_dtnSameNoOrRecruit.ContainsKey(sameno))
                    {
                        // The order already shown is taken out of its group list first, so it is
                        // not listed twice. At the end the listed members leave the group and an
                        // emptied entry is removed, so m_mthFillDgv2 expands only choosable siblings.
                        m_dtnSameNoOrRecruit[sameno].Remove(objTempVO);
                        foreach (clsExecOrderVO objCanExeVO in m_dtnSameNoOrRecruit[sameno])
                        {
                            // Siblings listed in p_lstCanExePO stay out of this grid; they remain
                            // in the group and appear in the lower grid.
                            if (p_lstCanExePO.Contains(objCanExeVO))
                            {
                                continue;
                            }
                            m_dgvView1.Rows.Add();
                            objRow = m_dgvView1.Rows[m_dgvView1.Rows.Count - 1];
                            // A sibling with no detail array gets one row showing its order name
                            // instead of medicine rows.
                            if (objCanExeVO.m_arrPutmeddetail_VO != null)
                            {
                                intCount1 = objCanExeVO.m_arrPutmeddetail_VO.Length;
                                for (int k = 0; k < intCount1; k++)
                                {
                                    if (k != 0)
                                    {
                                        m_dgvView1.Rows.Add();
                                        objRow = m_dgvView1.Rows[m_dgvView1.Rows.Count - 1];
                                    }
                                    if (objCanExeVO.ISRECRUIT_INT == 1)
                                    {
                                        objRow.Cells["colPOName2"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDNAME_VCHR + "(补次)";
                                    }
                                    else
                                    {
                                        objRow.Cells["colPOName2"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDNAME_VCHR;
                                    }
                                    if (m_dtnPharmacy != null && m_dtnPharmacy.ContainsKey(objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR))
                                    {
                                        objRow.Cells["colPharmacy2"].Value = m_dtnPharmacy[objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR];
                                    }
                                    else
                                    {
                                        objRow.Cells["colPharmacy2"].Value = "未知";
                                    }
                                    if (objCanExeVO.m_arrPatientChareVO == null || objCanExeVO.m_arrPatientChareVO.Length == 0)
                                    {
                                        objRow.Cells["colSpec2"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMedSpec;
                                    }
                                    else
                                    {
                                        foreach (clsBihPatientCharge_VO bihPatientChareVO in objCanExeVO.m_arrPatientChareVO)
                                        {
                                            //当前的chargeitem码和patientcharge的chargitem码一致获取对应规格
                                            if (objCanExeVO.m_arrPutmeddetail_VO[k].m_strCHARGEITEMID_CHR == bihPatientChareVO.ChargeItemID)
                                            {
                                                objRow.Cells["colSpec2"].Value = bihPatientChareVO.SPEC_VCHR;
                                                break;
                                            }
                                        }
                                    }
                                    objRow.Cells["colGet2"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_dblGET_DEC;
                                    strKCLkey = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR + "*" + objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDID_CHR;
                                    if (m_dtnKCL.ContainsKey(strKCLkey))
                                    {
                                        if (m_dtnPack.ContainsKey(strKCLkey))
                                        {
                                            objRow.Cells["colKCL2"].Value = m_dtnKCL[strKCLkey] / m_dtnPack[strKCLkey];
                                        }
                                        else
                                        {
                                            objRow.Cells["colKCL2"].Value = m_dtnKCL[strKCLkey];
                                        }
                                    }
                                    else
                                    {
                                        objRow.Cells["colKCL2"].Value = 0;
                                    }

                                    objRow.Cells["colUnit2"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strUNIT_VCHR;
                                }
                            }
                            else
                            {
                                if (objCanExeVO.ISRECRUIT_INT == 1)
                                {
                                    objRow.Cells["colPOName2"].Value = objCanExeVO.m_strOrderName + "(补次)";
                                }
                                else
                                {
                                    objRow.Cells["colPOName2"].Value = objCanExeVO.m_strOrderName;
                                }
                            }
                            objRow.Tag = objCanExeVO;
                        }
                        m_dtnSameNoOrRecruit[sameno].RemoveAll(delegate(clsExecOrderVO objVO) { return !p_lstCanExePO.Contains(objVO); });
                        if (m_dtnSameNoOrRecruit[sameno].Count == 0)
                            m_dtnSameNoOrRecruit.Remove(sameno);
                    }
                }
                // Recorded for every order, so any later member of the same group fails the check
                // above.
                lstStrKey.Add(sameno);
            }
        }

        /// <summary>
        /// Fills the lower grid. Each row carries the group key in the samenoflags Tag (which marks
        /// block bounds), the stock key in the colCheck1 Tag, the detail VO in the colPOName1 Tag
        /// and the order in the row Tag; every tick cell starts at "0". The list passed in is
        /// sorted in place.
        /// </summary>
        void m_mthFillDgv2(List<clsExecOrderVO> p_lstPO4Choose)
        {
            p_lstPO4Choose.Sort(m_intCompareMethod);
            m_dgvView2.Rows.Clear();
            clsExecOrderVO objTempVO = null;
            DataGridViewRow objRow = null;
            List<string> lstStrKey = new List<string>();
            string strKCLkey = string.Empty;
            int intCount1 = 0;
            for (int i = 0, j = p_lstPO4Choose.Count; i < j; i++)
            {
                objTempVO = p_lstPO4Choose[i];
                string sameno = objTempVO.m_objPatient.m_strRegisterID+"*"+objTempVO.m_intRecipenNo.ToString();
                if (objTempVO != null && !lstStrKey.Contains(sameno))
                {
                    m_dgvView2.Rows.Add();
                    objRow = m_dgvView2.Rows[m_dgvView2.Rows.Count - 1];
                    objRow.Cells["colBedNo1"].Value = objTempVO.m_objPatient.m_strBedName;
                    objRow.Cells["colPatientName1"].Value = objTempVO.m_objPatient.m_strPatientName;
                    intCount1 = objTempVO.m_arrPutmeddetail_VO == null ? 0 : objTempVO.m_arrPutmeddetail_VO.Length;
                    // An order with no details still gets one row with its order name and group
                    // key but no stock key, so stock checks skip it while it is ticked with its
                    // block.
                    if (intCount1 == 0)
                    {
                        objRow.Cells["colPOName1"].Value = objTempVO.m_strOrderName;
                        objRow.Cells["colCheck1"].Value = "0";
                        objRow.Cells["samenoflags"].Value = sameno;
                        objRow.Cells["samenoflags"].Tag = sameno;
                        objRow.Tag = objTempVO;
                    }
                    for (int k = 0; k < intCount1; k++)
                    {
                        if (k != 0)
                        {
                            m_dgvView2.Rows.Add();
                            objRow = m_dgvView2.Rows[m_dgvView2.Rows.Count - 1];
                        }
                        objRow.Cells["colPOName1"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strMEDNAME_VCHR;
                        objRow.Cells["colPOName1"].Tag = objTempVO.m_arrPutmeddetail_VO[k];
                        if (m_dtnPharmacy != null && m_dtnPharmacy.ContainsKey(objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR))
                        {
                            objRow.Cells["colPharmacy1"].Value = m_dtnPharmacy[objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR];
                        }
                        else
                        {
                            // Unlike the upper grid, an unknown pharmacy shows its raw ID.
                            objRow.Cells["colPharmacy1"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR;
                        }
                        if (objTempVO.m_arrPatientChareVO == null || objTempVO.m_arrPatientChareVO.Length == 0)
                        {
                            objRow.Cells["colSpec1"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strMedSpec;
                        }
                        else
                        {
                            foreach (clsBihPatientCharge_VO bihPatientChareVO in objTempVO.m_arrPatientChareVO)
                            {
                                //当前的chargeitem码和patientcharge的chargitem码一致获取对应规格
                                if (objTempVO.m_arrPutmeddetail_VO[k].m_strCHARGEITEMID_CHR == bihPatientChareVO.ChargeItemID)
                                {
                                    objRow.Cells["colSpec1"].Value = bihPatientChareVO.SPEC_VCHR;
                                    break;
                                }
                            }
                        }
                        objRow.Cells["colGet1"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_dblGET_DEC;
                        strKCLkey = objTempVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR + "*" + objTempVO.m_arrPutmeddetail_VO[k].m_strMEDID_CHR;
                        // m_dtnKCL is indexed directly; the constructor moved every choosable
                        // order with a detail key missing from it into the not-executable list.
                        if (m_dtnPack.ContainsKey(strKCLkey))
                        {
                            objRow.Cells["colKCL1"].Value = m_dtnKCL[strKCLkey] / m_dtnPack[strKCLkey];
                        }
                        else
                        {
                            objRow.Cells["colKCL1"].Value = m_dtnKCL[strKCLkey];
                        }
                        objRow.Cells["colUnit1"].Value = objTempVO.m_arrPutmeddetail_VO[k].m_strUNIT_VCHR;

                        // m_mthAutoCheck and m_blnCanSelected read this tag to find the stock
                        // entry of the row.
                        objRow.Cells["colCheck1"].Tag = strKCLkey;
                        objRow.Cells["colCheck1"].Value = "0";
                        objRow.Cells["samenoflags"].Value = sameno;
                        objRow.Cells["samenoflags"].Tag = sameno;
                        objRow.Tag = objTempVO;
                    }
                    //根据存在的同方医嘱继续填充dgv2,可执行的医嘱
                    if (m_dtnSameNoOrRecruit.ContainsKey(sameno))
                    {
                        // The order already shown is taken out of its group list so the loop lists
                        // only its siblings.
                        m_dtnSameNoOrRecruit[sameno].Remove(objTempVO);
                        foreach(clsExecOrderVO objCanExeVO in m_dtnSameNoOrRecruit[sameno])
                        {
                            // Every sibling row gets the same samenoflags tag, so the whole group
                            // ends up as one run of adjacent rows.
                            m_dgvView2.Rows.Add();
                            objRow = m_dgvView2.Rows[m_dgvView2.Rows.Count - 1];
                            if (objCanExeVO.m_arrPutmeddetail_VO != null)
                            {
                                intCount1 = objCanExeVO.m_arrPutmeddetail_VO.Length;
                                for (int k = 0; k < intCount1; k++)
                                {
                                    if (k != 0)
                                    {
                                        m_dgvView2.Rows.Add();
                                        objRow = m_dgvView2.Rows[m_dgvView2.Rows.Count - 1];
                                    }
                                    objRow.Cells["colPOName1"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDNAME_VCHR;
                                    objRow.Cells["colPOName1"].Tag = objCanExeVO.m_arrPutmeddetail_VO[k];
                                    if (m_dtnPharmacy != null && m_dtnPharmacy.ContainsKey(objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR))
                                    {
                                        objRow.Cells["colPharmacy1"].Value = m_dtnPharmacy[objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR];
                                    }
                                    else
                                    {
                                        objRow.Cells["colPharmacy1"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR;
                                    }
                                    if (objCanExeVO.m_arrPatientChareVO == null || objCanExeVO.m_arrPatientChareVO.Length == 0)
                                    {
                                        objRow.Cells["colSpec1"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMedSpec;
                                    }
                                    else
                                    {
                                        foreach (clsBihPatientCharge_VO bihPatientChareVO in objCanExeVO.m_arrPatientChareVO)
                                        {
                                            //当前的chargeitem码和patientcharge的chargitem码一致获取对应规格
                                            if (objCanExeVO.m_arrPutmeddetail_VO[k].m_strCHARGEITEMID_CHR == bihPatientChareVO.ChargeItemID)
                                            {
                                                objRow.Cells["colSpec1"].Value = bihPatientChareVO.SPEC_VCHR;
                                                break;
                                            }
                                        }
                                    }
                                    objRow.Cells["colGet1"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_dblGET_DEC;
                                    strKCLkey = objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDSTOREID_CHR + "*" + objCanExeVO.m_arrPutmeddetail_VO[k].m_strMEDID_CHR;
                                    if (m_dtnPack.ContainsKey(strKCLkey))
                                    {
                                        objRow.Cells["colKCL1"].Value = m_dtnKCL[strKCLkey] / m_dtnPack[strKCLkey];
                                    }
                                    else
                                    {
                                        objRow.Cells["colKCL1"].Value = m_dtnKCL[strKCLkey];
                                    }
                                    objRow.Cells["colUnit1"].Value = objCanExeVO.m_arrPutmeddetail_VO[k].m_strUNIT_VCHR;
                                    objRow.Cells["colCheck1"].Tag = strKCLkey;
                                    objRow.Cells["samenoflags"].Value = sameno;
                                    objRow.Cells["samenoflags"].Tag = sameno;
                                    objRow.Cells["colCheck1"].Value = "0";
                                    objRow.Tag = objCanExeVO;
                                }
                            }
                            else
                            {
                                objRow.Cells["colPOName1"].Value = objCanExeVO.m_strOrderName;
                            }
                           
                            // A sibling with no details still gets its group key and "0", keeping
                            // it inside the block.
                            objRow.Cells["samenoflags"].Value = sameno;
                            objRow.Cells["samenoflags"].Tag = sameno;
                            objRow.Cells["colCheck1"].Value = "0";
                            objRow.Tag = objCanExeVO;
                        }
                    }
                }
                // Recorded for every order, so later members of the same group are not listed a
                // second time.
                lstStrKey.Add(sameno);
            }
        }

        /// <summary>
        /// Pre-ticks each block of rows that fits the stock left after earlier blocks. Example:
        /// stock 12 on one key; the first block needs 5+5=10 and is ticked, leaving 2; the next
        /// block needs 5 and stays unticked.
        /// </summary>
        private void m_mthAutoCheck()//自动验证可以执行的医嘱
        {
            int intRowsCount = m_dgvView2.Rows.Count;
            DataGridViewRow objRow = null;
            clsExecOrderVO objVO = null;
            clsT_Bih_Opr_Putmeddetail_VO objPutmeddetail_VO = null;
            List<int> indexs = new List<int>();
            object strKey = null;
            double dblKCL = 0;
            double s_DP = 0;
            string skclkey = string.Empty;
            Dictionary<string, double> keyandcount = null;
            //将同方扣除医嘱并把同方医嘱的下标保存
            for (int intRowIndex = 0; intRowIndex < intRowsCount; )
            {
                indexs.Clear();
                objRow = m_dgvView2.Rows[intRowIndex];
                objVO = objRow.Tag as clsExecOrderVO;
                // A fresh trial copy per block, so a block that fails leaves m_dtnKCL untouched.
                keyandcount = new Dictionary<string, double>();
                strKey = m_dgvView2.Rows[intRowIndex].Cells["samenoflags"].Tag;
                Boolean canselect = true;
                // Consumes rows while the samenoflags tag matches the block's first row, taking at
                // least that row, so the outer loop moves on past each block.
                for (; intRowIndex < intRowsCount; )
                {
                    objRow = m_dgvView2.Rows[intRowIndex];
                    if (!(objRow.Cells["samenoflags"].Tag.Equals(strKey)))
                    {
                        break;
                    }
                    indexs.Add(intRowIndex);
                    intRowIndex++;
                    skclkey = objRow.Cells["colCheck1"].Tag as string;
                    if (!String.IsNullOrEmpty(skclkey))
                    {
                        if (!keyandcount.ContainsKey(skclkey))
                        {
                            // First use of a key copies its current shared stock, which earlier
                            // ticked blocks have already reduced.
                            keyandcount.Add(skclkey, m_dtnKCL[skclkey]);
                        }
                        objPutmeddetail_VO = objRow.Cells["colPOName1"].Tag as clsT_Bih_Opr_Putmeddetail_VO;
                        if (objPutmeddetail_VO != null)
                        {
                            dblKCL = keyandcount[skclkey];
                            if (m_dtnPack.ContainsKey(skclkey))
                            {
                                s_DP = objPutmeddetail_VO.m_dblGET_DEC * m_dtnPack[skclkey];
                            }
                            else
                            {
                                s_DP = objPutmeddetail_VO.m_dblGET_DEC;
                            }
                            if (s_DP > dblKCL)//领量超过剩余库存量，则该组医嘱不自动勾选
                            {
                                 canselect= false;
                                // Scanning goes on so every row of the block is consumed and the
                                // next block starts at the right row.
                                continue;
                            }
                            keyandcount[skclkey] = dblKCL - s_DP;
                        }
                    }
                }
                // Only a block whose every row fitted is ticked; then its demand is taken from the
                // shared stock.
                if (canselect)
                {
                    foreach (int index in indexs)
                    {
                        m_dgvView2.Rows[index].Cells["colCheck1"].Value = "1";
                        skclkey = m_dgvView2.Rows[index].Cells["colCheck1"].Tag as string;
                        if (!string.IsNullOrEmpty(skclkey))
                        {
                            if (m_dtnKCL.ContainsKey(skclkey))
                            {
                                objPutmeddetail_VO = m_dgvView2.Rows[index].Cells["colPOName1"].Tag as clsT_Bih_Opr_Putmeddetail_VO;
                                if (objPutmeddetail_VO == null)
                                {
                                    continue;
                                }
                                if (m_dtnPack.ContainsKey(skclkey))
                                {
                                    s_DP = objPutmeddetail_VO.m_dblGET_DEC * m_dtnPack[skclkey];
                                }
                                else
                                {
                                    s_DP = objPutmeddetail_VO.m_dblGET_DEC;
                                }                               
                                // Deducting here makes later blocks compete only for what remains.
                                m_dtnKCL[skclkey] -= s_DP;
                            }
                        }
                    }
                }                  

            }
            m_dgvView2.Refresh();
        }

        /// <summary>
        /// The OK button's DialogResult is OK, so the form closes after this handler has collected
        /// the result.
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_mthChooseResult();
        }

        /// <summary>
        /// Each row still at "0" adds its order to the not-executable list; Contains keeps an order
        /// with several detail rows from being added more than once.
        /// </summary>
        void m_mthChooseResult()
        {
            int intCount = m_dgvView2.Rows.Count;
            DataGridViewRow objRow = null;
            for (int i = 0; i < intCount; i++)
            {
                objRow = m_dgvView2.Rows[i];
                if (objRow.Cells["colCheck1"].Value.ToString() == "0")
                {
                    if (!m_lstNotExcutablePO.Contains(objRow.Tag as clsExecOrderVO))
                        m_lstNotExcutablePO.Add(objRow.Tag as clsExecOrderVO);
                }
            }
        }

        /// <summary>
        /// The grid and its tick column are read-only, so ticks change only through this handler.
        /// </summary>
        private void m_dgvView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int intRowIndex = e.RowIndex;
            // A click below row 0 walks back to the first row of its block. Example: rows 3 to 5
            // share a tag and row 5 is clicked; the walk stops at row 2, whose tag differs, and
            // the ++ below gives 3. Header clicks give -1 and skip the toggle.
            if(intRowIndex>0)
            {
                DataGridViewRow objRow = m_dgvView2.Rows[intRowIndex];
                object strKey = objRow.Cells["samenoflags"].Tag;
                object strTem = objRow.Cells["samenoflags"].Tag;
                while(strKey.Equals(strTem))
                {
                    intRowIndex--;
                    if (intRowIndex < 0)
                        break;
                    strTem = m_dgvView2.Rows[intRowIndex].Cells["samenoflags"].Tag;
                }
                ++intRowIndex;
            }
            // The warning appears when m_blnCanSelected refuses, which happens on ticking a block
            // that does not fit or lacks a needed package factor.
            if (intRowIndex >= 0 && !m_blnCanSelected(intRowIndex))
            {
                MessageBox.Show("库存量不足，请重新选择！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Toggles the whole block starting at p_intRowIndex and returns whether the toggle
        /// happened; ticking deducts the block's demand from m_dtnKCL and unticking adds it back.
        /// </summary>
        private Boolean m_blnCanSelected(int p_intRowIndex)                                                    //判断当前医嘱是否可选
        {
            if (p_intRowIndex < 0)
            {
                return false;
            }
            List<int> indexs = new List<int>();
            DataGridViewRow objRow = m_dgvView2.Rows[p_intRowIndex];
            clsExecOrderVO objVO = null;
            clsT_Bih_Opr_Putmeddetail_VO objPutmeddetail_VO = null;
            string strKey = null;
            double Need_get = 0;
            int rowIndex = 0;
            // Trial copy for the check pass; m_dtnKCL is changed only after every row has fitted.
            Dictionary<string, double> keyandcount = new Dictionary<string, double>();
            object tag = m_dgvView2.Rows[p_intRowIndex].Cells["samenoflags"].Tag; 
            // Tick cells hold "0" or "1"; "0" on the block's first row means the block is
            // unticked, so this branch ticks it.
            if (objRow.Cells["colCheck1"].Value.Equals("0"))
            {
                int j=0;
                do
                {
                     rowIndex = p_intRowIndex+j;
                     objRow = m_dgvView2.Rows[rowIndex];
                    objVO = objRow.Tag as clsExecOrderVO;
                    objPutmeddetail_VO = objRow.Cells["colPOName1"].Tag as clsT_Bih_Opr_Putmeddetail_VO;
                    strKey = objRow.Cells["colCheck1"].Tag as string;
                    // Rows without a stock key join the block with no stock check.
                    if (string.IsNullOrEmpty(strKey))
                    {
                        indexs.Add(rowIndex);
                        j++;
                        continue;
                    }
                    if (!keyandcount.ContainsKey(strKey))
                    {
                        keyandcount.Add(strKey, m_dtnKCL[strKey]);
                    }
                    // A detail with IP charge flag 0 needs a package factor, and a key without one
                    // refuses the whole block; any other flag uses the requested quantity as it
                    // is.
                    if (objPutmeddetail_VO.m_intIPChargeFlag == 0)
                    {
                        string ss=objPutmeddetail_VO.m_strMEDSTOREID_CHR + "*" + objPutmeddetail_VO.m_strMEDID_CHR;
                        if (m_dtnPack.ContainsKey(ss))
                        {
                            Need_get = objPutmeddetail_VO.m_dblGET_DEC * m_dtnPack[ss];
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        Need_get = objPutmeddetail_VO.m_dblGET_DEC;
                    }
                    // Example: 8 remaining, two rows needing 5 each; the second row fails, false
                    // is returned and neither row is ticked.
                    if (Need_get > keyandcount[strKey])
                    {
                        return false;
                    }
                    indexs.Add(rowIndex);
                    keyandcount[strKey] -= Need_get;
                    j++;
                }
                while ((p_intRowIndex+j<m_dgvView2.Rows.Count)&& tag.Equals(m_dgvView2.Rows[p_intRowIndex + j].Cells["samenoflags"].Tag));
                // Commit pass: every row of the block is ticked and its demand, computed as in the
                // check pass, leaves the shared stock.
                foreach (int index in indexs)
                {
                    objRow = m_dgvView2.Rows[index];
                    strKey = objRow.Cells["colCheck1"].Tag as string;
                    objPutmeddetail_VO = objRow.Cells["colPOName1"].Tag as clsT_Bih_Opr_Putmeddetail_VO;
                    if (!string.IsNullOrEmpty(strKey))
                    {
                        if (objPutmeddetail_VO.m_intIPChargeFlag == 0)
                        {
                            string ss = objPutmeddetail_VO.m_strMEDSTOREID_CHR + "*" + objPutmeddetail_VO.m_strMEDID_CHR;
                            if (m_dtnPack.ContainsKey(ss))
                            {
                                Need_get = objPutmeddetail_VO.m_dblGET_DEC * m_dtnPack[ss];
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            Need_get = objPutmeddetail_VO.m_dblGET_DEC;
                        }
                        m_dtnKCL[strKey] -= Need_get;

                    }
                    objRow.Cells["colCheck1"].Value = "1";
                } 
            }
            else
            {
                // Untick branch: each row gives back the demand computed the same way as when it
                // was ticked, so ticking then unticking leaves m_dtnKCL as it was.
                int j = 0;
                do
                {
                    rowIndex = p_intRowIndex+j;
                objRow = m_dgvView2.Rows[rowIndex];
                objVO = objRow.Tag as clsExecOrderVO;
                objPutmeddetail_VO = objRow.Cells["colPOName1"].Tag as clsT_Bih_Opr_Putmeddetail_VO;
                strKey = objRow.Cells["colCheck1"].Tag as string;
                if (!string.IsNullOrEmpty(strKey))
                {
                    if (objPutmeddetail_VO.m_intIPChargeFlag == 0)
                    {
                        string ss = objPutmeddetail_VO.m_strMEDSTOREID_CHR + "*" + objPutmeddetail_VO.m_strMEDID_CHR;
                        if (m_dtnPack.ContainsKey(ss))
                        {
                            Need_get = objPutmeddetail_VO.m_dblGET_DEC * m_dtnPack[ss];
                        }
                        else
                        {
                            return false;
                        }

                    }
                    else
                    {
                        Need_get = objPutmeddetail_VO.m_dblGET_DEC;
                    }
                    m_dtnKCL[strKey] += Need_get;

                }
                objRow.Cells["colCheck1"].Value = "0";
                j++;
                }
                while ((p_intRowIndex + j < m_dgvView2.Rows.Count) && tag.Equals(m_dgvView2.Rows[p_intRowIndex + j].Cells["samenoflags"].Tag));
            }
            // True means the block was ticked or unticked; the click handler warns only on false.
            return true;
        }

      

        //获取药房字典
        void m_mthGetPharmacyInfo()
        {
            // Whatever the data layer sets in the out parameter becomes m_dtnPharmacy; lngRes is
            // only stored.
            clsDcl_ExecuteOrder objDcl = new clsDcl_ExecuteOrder();
            long lngRes = objDcl.m_lngGetPharmacyInfo(out m_dtnPharmacy);
        }

        #endregion

        private void frmAskForExecOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A title-bar close yields Abort, the same result as the abort button, and
            // m_mthChooseResult does not run.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.DialogResult = DialogResult.Abort;
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
