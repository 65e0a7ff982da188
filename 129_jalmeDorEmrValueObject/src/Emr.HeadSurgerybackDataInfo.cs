namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// No [Serializable] attribute. SerializableAttribute is not inherited, so deriving from
    /// clsTransDataInfo does not make this type serializable.
    /// </summary>
    public class clsHeadSurgerybackDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 靠左
        /// </summary>
        public clsHeadSurgeryRecordbackContent[] m_objTransDataArr;
      
    }
}
