using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsMedicineCategory
    {
        public string m_strID = "";
        public string m_strName = "";
        public clsAnaDrugDesc[] m_lstMedicines;
        public string m_strType;
    }
}
