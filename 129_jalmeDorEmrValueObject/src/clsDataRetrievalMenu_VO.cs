/*
 * A flat serializable record for one node of a menu tree, holding parent and child node numbers
 * and names plus further string attributes. None of its eleven strings has an initializer, so each
 * starts null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    ///  文件名：clsDataRetrievalMenu_VO.cs
    /// 文件功能描述：数据检索分类目录值对象
    /// </summary>
    /// 
    [System.Serializable]
    public class clsDataRetrievalMenu_VO
    {
        #region   Value

        public String m_strSerialNo;
        public String m_strFatherNodeNo;
        public String m_strFatherNodeName;
        public String m_strChildNodeNo;
        public String m_strChildNodeName;
        public String m_strChildNodeOfFiled;
        public String m_strChildNodeOfTable;
        public String m_strChildNodeType;
        public String m_strScreeningCondition;
        public String m_strState;
        public String m_strFormName;
        #endregion

    }
}
