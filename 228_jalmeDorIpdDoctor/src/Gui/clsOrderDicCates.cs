/*
 * Keeps one static cache of order categories, shared by every instance and by the static lookups.
 * The constructor fills the cache through a service proxy for the global m_strHJALRIRIAID_CHR
 * value. Each lookup first calls s_initCate, which re-reads the list through clsDcl_InputOrder
 * until one re-read matches the cache. IsMedOrder and m_objGetCate then scan the cache by category
 * ID.
 */
using System;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public class clsOrderDicCates : clsDomainController_Base
    {
        /// <summary>
        /// Null means no category list is available, and both lookups then report no match.
        /// </summary>
        private static clsBIHOrderCate[] s_arrCate;
        public clsOrderDicCates()
        {
            long lngRes = 0;
            Inf_clsBIHOrderService objService = null;
            try
            { 
                objService = clsServiceProxyFactory.Create < Inf_clsBIHOrderService > ();
                lngRes = objService. m_lngGetOrderCate(objPrincipal, out s_arrCate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderService)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // An exception leaves lngRes at 0, so a thrown error and a non-positive service result
            // both clear the cache.
            if (lngRes <= 0)
                s_arrCate = null;
        }
        /// <summary>
        /// Becomes true only when a reload finds every cached element equal to the new one. While
        /// it is true and the cache is non-null, lookups skip reloading.
        /// </summary>
        public static bool Cate_tag = false;

        private static void s_initCate()
        {
            // Starts at 1 so that when no reload happens, the check at the end keeps the cache.
            long lngRes = 1;
            clsBIHOrderCate[] arrTempCate = null;

            // Example: the constructor caches three categories, and the first lookup reads the
            // same three, so Cate_tag turns true and later lookups use the cache.
            if (!Cate_tag || s_arrCate == null)
            {
                clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
                lngRes = objDcl.m_lngDclGetOrderCate(out arrTempCate);
                objDcl.Dispose();
                objDcl = null;
                // When the lengths differ or the cache is empty, Cate_tag keeps its old value.
                if (lngRes > 0 && s_arrCate != null && s_arrCate.Length != 0 && s_arrCate.Length == arrTempCate.Length)
                {
                    for (int i = 0; i < s_arrCate.Length; i++)
                    {
                        // Elements are matched by position across ten fields. The first difference
                        // sets the flag false and stops the loop.
                        if (s_arrCate[i].m_intISATTACH_INT == arrTempCate[i].m_intISATTACH_INT
                            && s_arrCate[i].m_strCLASSNAME_VCHR.Equals(arrTempCate[i].m_strCLASSNAME_VCHR)
                            && s_arrCate[i].m_strDes.Equals(arrTempCate[i].m_strDes)
                            && s_arrCate[i].m_strDLLNAME_VCHR.Equals(arrTempCate[i].m_strDLLNAME_VCHR)
                            && s_arrCate[i].m_strName.Equals(arrTempCate[i].m_strName)
                            && s_arrCate[i].m_strOPRADD_VCHR.Equals(arrTempCate[i].m_strOPRADD_VCHR)
                            && s_arrCate[i].m_strOPRUPD_VCHR.Equals(arrTempCate[i].m_strOPRUPD_VCHR)
                            && s_arrCate[i].m_strOrderCateID.Equals(arrTempCate[i].m_strOrderCateID)
                            && s_arrCate[i].m_strSourceTable.Equals(arrTempCate[i].m_strSourceTable)
                            && s_arrCate[i].m_strTABLEPK_VCHR.Equals(arrTempCate[i].m_strTABLEPK_VCHR))
                        {
                            Cate_tag = true;
                        }
                        else { Cate_tag = false; break; }
                    }
                }
                // The new list replaces the cache whether or not it matched.
                s_arrCate = arrTempCate;
               
            }
            // A failed reload clears the cache, so the next lookup reloads again.
            if (lngRes <= 0)
                s_arrCate = null;
        }

        /// <summary>
        /// 判断医嘱类型是否为用药医嘱
        /// </summary>
        /// <param name="strCateID">医嘱类型编码</param>
        /// <returns>布尔值,是否为用药医嘱</returns>
        public static bool IsMedOrder(string strCateID)
        {
            s_initCate();
            if (s_arrCate == null)
                return false;
            for (int i = 0; i < s_arrCate.Length; i++)
            {
                // Both IDs are trimmed, so " 05" matches "05", but only when that category's
                // m_intISATTACH_INT is 1.
                if (s_arrCate[i].m_strOrderCateID.ToString().Trim() == strCateID.Trim() && s_arrCate[i].m_intISATTACH_INT == 1)
                {

                    return true;
                }
            }
            return false;
        }

        public static clsBIHOrderCate m_objGetCate(string strCateID)
        {
            s_initCate();
            if (s_arrCate != null)
            {
                for (int i = 0; i < s_arrCate.Length; i++)
                {
                    // Only the argument is trimmed here, so a cached ID with surrounding spaces
                    // never matches.
                    if (s_arrCate[i].m_strOrderCateID == strCateID.Trim())
                    {
                        return s_arrCate[i];
                    }
                }
                return null;
            }
            else return null;
        }
    }
}
