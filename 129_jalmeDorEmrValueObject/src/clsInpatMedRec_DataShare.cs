/*
 * Serializable types for shared medical-record data: record types, the items each type holds, the
 * departments a type belongs to, and item contents with a text status. clsInpatMedRec_DataShare
 * holds the type and item arrays and filters items by type ID on request.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病历数据类型
    /// </summary>
    [Serializable]
    public class clsInpatMedRec_Type
    {
        public string m_strTypeID = string.Empty;
        public string m_strTypeName = string.Empty;

        /// <summary>
        /// Returns the type name, which is null if a caller assigned null.
        /// </summary>
        public override string ToString()
        {
            return m_strTypeName;
        }
    }
    
    /// <summary>
    /// 病历项目
    /// </summary>
    [Serializable]
    public class clsInpatMedRec_Type_Item
    {
        public string m_strTypeID = string.Empty;
        public string m_strItemID = string.Empty;
        public string m_strItemName = string.Empty;
        public string m_strItemType = string.Empty;
        public string m_strIndex = "0";
        public bool m_blnCanTemplate; //是否能保存为模板
    }
    
    /// <summary>
    /// 病历类型所属科室
    /// </summary>
    [Serializable]
    public class clsInpatMedRec_Type_Dept
    {
        public string m_strDeptID = string.Empty;
        public string m_strArea_ID = string.Empty;
        public string m_strTypeID = string.Empty;
        public string m_strTypeName = string.Empty;
    }
    
    /// <summary>
    /// 病历项内容
    /// </summary>
    [Serializable]
    public class clsInpatMedRec_Item
    {
        public string m_strItemID = string.Empty;
        public string m_strItemName = string.Empty;
        public string m_strItemContent = string.Empty;
        public string m_strItemContentXml = string.Empty;
        public EnmItemTextStatus m_enmTextStatus = EnmItemTextStatus.NONE;
    }

    /// <summary>
    /// 病历共享数据
    /// </summary>
    [Serializable]
    public class clsInpatMedRec_DataShare
    {
        public clsInpatMedRec_Type[] m_objTypeArr;
        public clsInpatMedRec_Type_Item[] m_objType_ItemArr;

        /// <summary>
        /// 获取指定病历类型的项目
        /// </summary>
        public clsInpatMedRec_Type_Item[] m_objGetInpatMedRec_Type_Item(string p_strFormId)
        {
            // Scans the whole array in order and copies each item whose m_strTypeID equals
            // p_strFormId under case-sensitive ordinal string equality; for type IDs A, B, A and
            // p_strFormId A it returns the first and third items, in that order.
            List<clsInpatMedRec_Type_Item> lstItems = new List<clsInpatMedRec_Type_Item>();
            // A null or empty item array yields an empty result, not null.
            if (m_objType_ItemArr != null && m_objType_ItemArr.Length > 0)
            {
                for (int i = 0; i < m_objType_ItemArr.Length; i++)
                {
                    // Each element must be non-null, since its m_strTypeID is read without a
                    // check; a null p_strFormId matches only items whose type ID is null.
                    if (m_objType_ItemArr[i].m_strTypeID == p_strFormId)
                    {
                        lstItems.Add(m_objType_ItemArr[i]);
                    }
                }
            }
            return lstItems.ToArray();
        }
    }
}
