/*
 * Describes one checkup item type by id, name, remark and a status int, as public fields.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.CommunitySystemVO
{

    /// <summary>
    /// 体检中检查项目的类型值对象clsCheckItemType_VO
    /// </summary>
    [Serializable]
    public class clsCheckItemType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strCheckItemTypeID;        //检查项目类型ID
        public string m_strCheckItemTypeName;      //检查项目类型名称
        public string m_strRemark;                 //备注
        public int m_intStatus;

        /// <summary>
        /// Name and id also have properties that only pass the public fields through, so writing
        /// the field or the property changes the same value; remark and status have no property.
        /// </summary>
        public string M_strCheckItemTypeName
        {
            get { return m_strCheckItemTypeName; }
            set { m_strCheckItemTypeName = value; }
        }

        public string M_strCheckItemTypeID
        {
            get { return m_strCheckItemTypeID; }
            set { m_strCheckItemTypeID = value; }
        }
    }

}
