/*
 * Record content whose room object is created along with it, so it starts non-null.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsParamSetting : clsRecordContentBase 
    {
        /// <summary>
        /// 手术房间
        /// </summary>
        public clsOperationRoom m_objRoom = new clsOperationRoom();
    }
}
