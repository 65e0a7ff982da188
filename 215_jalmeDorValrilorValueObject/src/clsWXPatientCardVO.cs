/*
 * Serializable patient card record joining an account, patient and card ID to a hjalriria and
 * personal details. Strings start empty, the birthday starts at DateTime.MinValue, and the default
 * flag starts at 1.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWXPatientCardVO
    {
        public string m_strAccountID = string.Empty;
        public string m_strPatientID = string.Empty;
        public string m_strPatientCardID = string.Empty;
        public string m_strHjalririaID = string.Empty;
        public string m_strHjalririaName = string.Empty;
        public string m_strPhone = string.Empty;
        public string m_strName = string.Empty;
        public string m_strSex = string.Empty;
        /// <summary>
        /// Age is kept as text apart from the birthday; nothing here derives one from the other.
        /// </summary>
        public string m_strAge = string.Empty;
        public string m_strIDCardNO = string.Empty;
        public DateTime m_datBirthday = DateTime.MinValue;
        public string m_strAddress = string.Empty;
        /// <summary>
        /// Starts at 1, unlike the -1 defaults elsewhere, so a new card carries this value until
        /// changed.
        /// </summary>
        public int m_intDefaultHjalriria = 1;
    }
}
