/*
 * Plain mutable holder for four patient strings: name, HjalririaName, sex and age, each exposed
 * through a get/set property over its private field. The constructor fills three of them, and age
 * is set only through its property.
 */
namespace jalmeDor
{
    namespace Pacs.Control.Dicom.Gui
    {
        public class clsPatientInfo
        {
            private string m_strPatientName ;
            private string m_strHjalririaName;
            private string m_strSex ;
            /// <summary>
            /// The constructor does not set this field, so it stays null until Age is assigned.
            /// </summary>
            private string m_strAge;

            /// <summary>
            /// Stores the arguments as given with no checks, so null or empty strings pass straight
            /// through to the properties.
            /// </summary>
            public clsPatientInfo(
                string patientName,
                string hjalririaName,
                string sex)
            { 
                m_strPatientName = patientName ;
                m_strHjalririaName = hjalririaName;
                m_strSex = sex ;
            }

            public string PatientName
            {
                get
                {
                    return m_strPatientName ;
                }
                set
                {
                    m_strPatientName = value ;
                }
            }

            public string HjalririaName
            {
                get
                {
                    return m_strHjalririaName;
                }
                set
                {
                    m_strHjalririaName = value;
                }
            }

            public string Sex
            {
                get
                {
                    return m_strSex ;
                }
                set
                {
                    m_strSex  = value ;
                }
            }

            public string Age
            {
                get
                {
                    return m_strAge ;
                }
                set
                {
                    m_strAge = value ;
                }
            }
        }
    }
}
