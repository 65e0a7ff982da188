/*
 * Holds one row of the head-surgery back sheet: medicine and fluid columns, intake and output,
 * tube and urine observations, stool count, eight custom items, and blood-gas and lab values, all
 * as strings. Custom medicine and wet items come in two layers. The CUSTOMCOLUMN fields have names
 * that match clsHeadSurgeryBackcolum, and the CUSTOM value fields each have a RIGHT twin. Rows of
 * this type travel in the array of clsHeadSurgerybackDataInfo.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsHeadSurgeryRecordbackContent : clsTrackRecordContent
    {
        /// <summary>
        /// As in clsHeadSurgeryRecordContent, the sequence is text, so ordering by it needs
        /// parsing.
        /// </summary>
        public string m_strSEQUENCE = string.Empty;
        /// <summary>
        /// The five medicine column fields line up by number with the five CUSTOMMEDCINE values
        /// below; for example, CUSTOMCOLUMNMEDCINE2 lines up with CUSTOMMEDCINE2.
        /// </summary>
        public string m_strCUSTOMCOLUMNMEDCINE1 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE2 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE3 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE4 = string.Empty;
        public string m_strCUSTOMCOLUMNMEDCINE5 = string.Empty;

        /// <summary>
        /// Value and RIGHT fields alternate here. A sixth medicine would need two new fields here,
        /// plus a sixth column field above and another in clsHeadSurgeryBackcolum.
        /// </summary>
        public string m_strCUSTOMMEDCINE1 = string.Empty;
        public string m_strCUSTOMMEDCINE1RIGHT = string.Empty;
        public string m_strCUSTOMMEDCINE2 = string.Empty;
        public string m_strCUSTOMMEDCINE2RIGHT = string.Empty;
        public string m_strCUSTOMMEDCINE3 = string.Empty;
        public string m_strCUSTOMMEDCINE3RIGHT = string.Empty;
        public string m_strCUSTOMMEDCINE4 = string.Empty;
        public string m_strCUSTOMMEDCINE4RIGHT = string.Empty;
        public string m_strCUSTOMMEDCINE5 = string.Empty;
        public string m_strCUSTOMMEDCINE5RIGHT = string.Empty;

        /// <summary>
        /// There are six wet columns against five medicine columns, and the wet values below also
        /// run to six.
        /// </summary>
        public string m_strCUSTOMCOLUMNWET1 = string.Empty;
        public string m_strCUSTOMCOLUMNWET2 = string.Empty;
        public string m_strCUSTOMCOLUMNWET3 = string.Empty;
        public string m_strCUSTOMCOLUMNWET4 = string.Empty;
        public string m_strCUSTOMCOLUMNWET5 = string.Empty;
        public string m_strCUSTOMCOLUMNWET6 = string.Empty;


        public string m_strCUSTOMWET1 = string.Empty;
        public string m_strCUSTOMWET1RIGHT = string.Empty;
        public string m_strCUSTOMWET2 = string.Empty;
        public string m_strCUSTOMWET2RIGHT = string.Empty;
        public string m_strCUSTOMWET3 = string.Empty;
        public string m_strCUSTOMWET3RIGHT = string.Empty;
        public string m_strCUSTOMWET4 = string.Empty;
        public string m_strCUSTOMWET4RIGHT = string.Empty;
        public string m_strCUSTOMWET5 = string.Empty;
        public string m_strCUSTOMWET5RIGHT = string.Empty;
        public string m_strCUSTOMWET6 = string.Empty;
        public string m_strCUSTOMWET6RIGHT = string.Empty;


        /// <summary>
        /// Intake, output, tube and urine items are plain strings with RIGHT twins; no field in
        /// this class has an XML twin.
        /// </summary>
        public string m_strEATER = string.Empty;
        public string m_strEATERRIGHT = string.Empty;
        public string m_strINTMUCH = string.Empty;
        public string m_strINTMUCHRIGHT = string.Empty;
        public string m_strOUTMUCH = string.Empty;
        public string m_strOUTMUCHRIGHT = string.Empty;
        public string m_strPIPECOLOUR = string.Empty;
        public string m_strPIPECOLOURRIGHT = string.Empty;
        public string m_strPIPEMOVE = string.Empty;
        public string m_strPIPEMOVERIGHT = string.Empty;
        public string m_strPIPEFLUX = string.Empty;
        public string m_strPIPEFLUXRIGHT = string.Empty;
        public string m_strURINEMUCH = string.Empty;
        public string m_strURINEMUCHRIGHT = string.Empty;
        public string m_strNRINECOLOUR = string.Empty;
        public string m_strNRINECOLOURRIGHT = string.Empty;

        /// <summary>
        ///大便次数1
        /// </summary>
        public string m_strBIGCOLUN = string.Empty;

        /// <summary>
        /// These eight numbered columns have the same names as COLUMN1 to COLUMN8 in
        /// clsHeadSurgeryBackcolum, and their count matches the eight CUSTOM values that follow.
        /// </summary>
        public string m_strCOLUMN1 = string.Empty;
        public string m_strCOLUMN2 = string.Empty;
        public string m_strCOLUMN3 = string.Empty;
        public string m_strCOLUMN4 = string.Empty;
        public string m_strCOLUMN5 = string.Empty;
        public string m_strCOLUMN6 = string.Empty;
        public string m_strCOLUMN7 = string.Empty;
        public string m_strCOLUMN8 = string.Empty;

        public string m_strCUSTOM1 = string.Empty;

        public string m_strCUSTOM1RIGHT = string.Empty;
        public string m_strCUSTOM2 = string.Empty;
        public string m_strCUSTOM2RIGHT = string.Empty;
        public string m_strCUSTOM3 = string.Empty;
        public string m_strCUSTOM3RIGHT = string.Empty;
        /// <summary>
        /// This field is spelled m_strCUSTOMN4, so code that finds the fourth value by building
        /// "m_strCUSTOM" plus a number will not reach it; reflection or mapping code has to use
        /// this exact name.
        /// </summary>
        public string m_strCUSTOMN4 = string.Empty;
        public string m_strCUSTOMN4RIGHT = string.Empty;
        public string m_strCUSTOM5 = string.Empty;
        public string m_strCUSTOM5RIGHT = string.Empty;
        public string m_strCUSTOM6 = string.Empty;
        public string m_strCUSTOM6RIGHT = string.Empty;
        public string m_strCUSTOM7 = string.Empty;
        public string m_strCUSTOM7RIGHT = string.Empty;
        public string m_strCUSTOM8 = string.Empty;
        public string m_strCUSTOM8RIGHT = string.Empty;

        /// <summary>
        /// pH
        /// </summary>
        public string m_strPH = string.Empty;

        /// <summary>
        /// Blood-gas values are strings, so a pH entered as "7.40" keeps its trailing zero.
        /// </summary>
        public string m_strPHRIGHT = string.Empty;

        /// <summary>
        /// pCO2
        /// </summary>
        public string m_strPCO = string.Empty;

        public string m_strPCORIGHT = string.Empty;


        /// <summary>
        /// PO2
        /// </summary>
        public string m_strPO = string.Empty;

        public string m_strPORIGHT = string.Empty;

        /// <summary>
        /// BE
        /// </summary>
        public string m_strBE = string.Empty;

        public string m_strBERIGHT = string.Empty;

        /// <summary>
        /// HCO3
        /// </summary>
        public string m_strHCO = string.Empty;

        public string m_strHCORIGHT = string.Empty;

        /// <summary>
        /// K+
        /// </summary>
        public string m_strK = string.Empty;

        public string m_strKRIGHT = string.Empty;

        /// <summary>
        /// Na+
        /// </summary>
        public string m_strNA = string.Empty;

        public string m_strNARIGHT = string.Empty;

        /// <summary>
        /// ca2+(mmmol/L )
        /// </summary>
        public string m_strCA = string.Empty;

        public string m_strCARIGHT = string.Empty;

        /// <summary>
        /// WBC(10^9/L)WBC(10^9/L)
        /// </summary>
        public string m_strWBC = string.Empty;

        public string m_strWBCRIGHT = string.Empty;

        /// <summary>
        /// HGB(g/L)
        /// </summary>
        public string m_strHGB = string.Empty;

        public string m_strHGBRIGHT = string.Empty;

        /// <summary>
        /// HCT(%)
        /// </summary>
        public string m_strHCT = string.Empty;

        /// <summary>
        /// This is the last lab pair; every lab item from pH to HCT follows the value-then-RIGHT
        /// order.
        /// </summary>
        public string m_strHCTRIGHT = string.Empty;
    }
}
