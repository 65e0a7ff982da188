/*
 * Extends the check item record with its matching device item's ID, name and graph-result flag.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///检验项目
	/// </summary>
    [Serializable]
    public class clsCheckItemAndDeviceItem_VO : clsCheckItem_VO
    {
        public string m_strDeviceCheckItemID;
        public string m_strDeviceCheckItemName;
        public int m_intHasGraphResult = -1;
    }
}
