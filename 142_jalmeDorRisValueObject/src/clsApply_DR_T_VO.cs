/*
 * Holds the fields of a plain radiography (DR) application: booked cost, urgency flag, bed and
 * record numbers, requested part and method, fluoroscopy notes and the signing physician. Every
 * property only reads or writes a private string that starts empty, with no parsing or validation.
 * ToString returns a fixed label.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///普通放射检查(DR)申请单值对象
    /// </summary>
    [Serializable]
    public class clsApply_DR_T_VO
    {
        /// <summary>
        /// The cost is kept as text, so an amount such as 120.50 is neither rounded nor checked
        /// here. Any sum or comparison must parse it first.
        /// </summary>
        private string m_str_ADR_ForeCost = "";
        public string m_Str_ADR_ForeCost 
        {
            set { m_str_ADR_ForeCost = value; }
            get { return m_str_ADR_ForeCost; }
        }//预约费用

        /// <summary>
        /// The urgent or supplementary marker is a string, so its accepted values are whatever the
        /// filling code writes.
        /// </summary>
        private string m_str_ADR_Repair = "";
        public string m_Str_ADR_Repair
        {
            set { m_str_ADR_Repair = value; }
            get { return m_str_ADR_Repair; }
        }//急、补

        private string m_str_ADR_BeChkXRayID = "";
        public string m_Str_ADR_BeChkXRayID 
        {
            set { m_str_ADR_BeChkXRayID = value; }
            get { return m_str_ADR_BeChkXRayID; }
        }//被查病床号
        
        /// <summary>
        /// The outpatient or inpatient record number shares one field. The class keeps no separate
        /// indicator of which kind it holds.
        /// </summary>
        private string m_str_ADR_CaseOrClinic = "";
        public string m_Str_ADR_CaseOrClinic 
        {
            set { m_str_ADR_CaseOrClinic = value; }
            get { return m_str_ADR_CaseOrClinic; }
        }//门诊/住院病历号

        private string m_str_ADR_ApplyChkPart = "";
        public string m_Str_ADR_ApplyChkPart 
        {
            set { m_str_ADR_ApplyChkPart = value; }
            get { return m_str_ADR_ApplyChkPart; }
        }//申请检查部位

        private string m_str_ADR_CheckMode = "";
        public string m_Str_ADR_CheckMode 
        {
            set { m_str_ADR_CheckMode = value; }
            get { return m_str_ADR_CheckMode; }
        }//检查方式
       
        private string m_str_ADR_Request = "";
        public string m_Str_ADR_Request 
        {
            set { m_str_ADR_Request = value; }
            get { return m_str_ADR_Request; }
        }//要求:定位,造影等

        /// <summary>
        /// The fluoroscopy record and the fluoroscopy doctor are separate from the signing
        /// physician below.
        /// </summary>
        private string m_str_ADR_PerspectiveRec = "";
        public string m_Str_ADR_PerspectiveRec 
        {
            set { m_str_ADR_PerspectiveRec = value; }
            get { return m_str_ADR_PerspectiveRec; }
        }//透视记录

        private string m_str_ADR_PerspectiveDoc = "";
        public string m_Str_ADR_PerspectiveDoc 
        {
            set { m_str_ADR_PerspectiveDoc = value; }
            get { return m_str_ADR_PerspectiveDoc; }
        }//透视医生

        private string m_str_ADR_PhotoSignatory = "";
        public string m_Str_ADR_PhotoSignatory 
        {
            set { m_str_ADR_PhotoSignatory = value; }
            get { return m_str_ADR_PhotoSignatory; }
        }//签发医师

        /// <summary>
        /// Returns a constant label, independent of the field values.
        /// </summary>
        public override string ToString()
        {
            return "DR申请单(普通放射检查申请单)";
        }


    }
}
