namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    /// <summary>
    /// Adds doctor details to a favourite; type, hjalriria and URL come from the base.
    /// </summary>
    [Serializable]
    public class clsCollectionDoctorVO : clsCollectionVO
    {
        public string m_strDoctorID = string.Empty;
        public string m_strDoctorName = string.Empty;
        public string m_strDoctorSex = string.Empty;
        public string m_strDoctorTechnicalRank = string.Empty;
        public string m_strDoctorAdvantage = string.Empty;
    }
}
