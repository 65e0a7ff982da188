/*
 * Serializable description of one form, built on clsJALMEDOR_BaseVO, whose seven private strings
 * are exposed through matching get/set properties with no checks.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInactiveFormInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These fields have no initializers, so every backing string starts null, unlike the
        /// string.Empty defaults used by the other classes in this namespace.
        /// </summary>
        private string m_strFormId;
        private string m_strFormType;
        private string m_strFormName;
        private string m_strDll;
        private string m_strFormOperaClass;
        private string m_strFormOperation;
        private string m_strFromState;

        /// <summary>
        /// The properties only pass values through; a null or empty assignment is stored as it is.
        /// </summary>
        public string m_StrFormId
        {
            set { m_strFormId = value; }
            get { return m_strFormId; }
        }

        public string m_StrFormType
        {
            set { m_strFormType = value; }
            get { return m_strFormType; }
        }

        public string m_StrFormName
        {
            set { m_strFormName = value; }
            get { return m_strFormName; }
        }

        public string m_StrDll
        {
            set { m_strDll = value; }
            get { return m_strDll; }
        }

        public string m_StrFormOperaClass
        {
            set { m_strFormOperaClass = value; }
            get { return m_strFormOperaClass; }
        }

        public string m_StrFormOperation
        {
            set { m_strFormOperation = value; }
            get { return m_strFormOperation; }
        }

        public string m_StrFromState
        {
            set { m_strFromState = value; }
            get { return m_strFromState; }
        }

        /// <summary>
        /// Returns the form name, or an empty string when the name is null or empty, so formatting
        /// this object never yields null.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(m_strFormName))
            {
                return m_strFormName;
            }
            return "";
        }
    }
}
