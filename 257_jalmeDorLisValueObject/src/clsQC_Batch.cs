/*
 * Holds one QC batch row: work group, device, sample lot, source, vendor, reagent, begin and end
 * dates as strings, sort number and operator.
 */
using System;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsQC_Batch:clsJALMEDOR_BaseVO
    {
        public long m_lngQCBATCH_SEQ_INT;
        public int m_intWORKGROUP_SEQ_INT;
        public string m_strDEVICEID_CHR;
        public string m_strQCSAMPLE_LOTNO_VCHR;
        public string m_strQCSAMPLE_SOURCE_VCHR;
        public string m_strQCSAMPLE_VENDOR_VCHR;
        public string m_strREAGENT_VCHR;
        public string m_strREAGENT_BATCH_VCHR;
        public string m_strBEGIN_DAT;
        public string m_strEND_DAT;
        public int m_intSORT_NUM_INT;
        public string m_strMODIFY_DAT;
        public string m_strOPERATOR_ID_CHR;
     
        /// <summary>
        /// Concentration key and text for one concentration of the batch.
        /// </summary>
        public int m_intCONCENTRATION_SEQ_INT;
        public string m_strConcentration;

        public string m_strDEVICESAMPLE_ID_VCHR;
        public int m_intSTATUS_INT;

        /// <summary>
        /// Work group and device names, carried alongside the IDs above.
        /// </summary>
        public string m_strWorkGroupName;
        public string m_strDeviceName;
    }
}
