namespace Emr.EditorValueObject
{
    /// <summary>
    /// Unlike the other records, this class is not marked [Serializable], so binary serialization
    /// rejects it and anything that holds it.
    /// </summary>
    public class clsQuerySqlVo
    {

        /// <summary>
        /// RID
        /// </summary>
        public string m_strSQlId;

        /// <summary>
        /// m_strTableGenId
        /// </summary>
        public string m_strTableGenId;

       

        /// <summary>
        /// Sql
        /// </summary>
        public string m_strSqlContext;
      
    }
}
