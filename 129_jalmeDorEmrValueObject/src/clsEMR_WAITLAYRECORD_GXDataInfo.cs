/*
 * A serializable transfer container for an array of clsEMR_WAITLAYRECORD_GX records; the array
 * starts null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsEMR_WAITLAYRECORD_GXDataInfo_VO.cs
    /// 文件功能描述：待产录值对象
    /// </summary>
    [System.Serializable]
    public class clsEMR_WAITLAYRECORD_GXDataInfo : clsTransDataInfo
    {
        public clsEMR_WAITLAYRECORD_GX[] m_objRecordArr;

    }
}
