/*
 * Serializable stock limit row for one drug in one pharmacy department, with alarm, upper and
 * lower stock levels and the drug's code, name, spec and unit.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsDS_MedicineLimit : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The three levels are plain doubles that start at 0; nothing here checks their order.
        /// </summary>
        public double m_dblRealgross_int = 0; //报警库存
        public double m_dblTiptoplimit_int = 0;//库存上限
        public double m_dblNeaplimit_int = 0;//库存下限
        public string m_strAssistcode_chr = string.Empty;//药品助记符
        public string m_strMedicineid_chr = string.Empty;//药品ID
        public string m_strMedicinename_vchr = string.Empty;//药品名称
        public string m_strMedspec_vchr = string.Empty;//药品规格
        public string m_strOpunit_chr = string.Empty;//单位
        public string m_strDrugstoreid_chr = string.Empty;//药剂科室
        public string m_strMedstorename_vchr = string.Empty;//药剂科室名称
    }
}
