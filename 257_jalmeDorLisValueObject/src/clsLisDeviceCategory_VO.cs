/*
 * Serializable pair of a device category ID and name, nested in clsLisDeviceModel_VO through
 * m_objDeviceCategory.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisDeviceCategory_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
       public string m_strDeviceCategoryID;//设备类别ID
       public string m_strDeviceCategoryName;//设备类别名称
    }
}
