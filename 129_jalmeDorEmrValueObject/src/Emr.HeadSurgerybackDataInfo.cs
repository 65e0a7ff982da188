namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Marked [Serializable] explicitly. SerializableAttribute is not inherited, so deriving from
    /// clsTransDataInfo does not make this type serializable.
    /// </summary>
    [System.Serializable]
    public class clsHeadSurgerybackDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 靠左
        /// </summary>
        public clsHeadSurgeryRecordbackContent[] m_objTransDataArr;
      
    }
}
