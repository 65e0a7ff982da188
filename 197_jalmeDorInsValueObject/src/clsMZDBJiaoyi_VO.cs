/*
 * Holds one record as strings only, including Date, Amount and OwnAmount, so a caller must parse
 * any amount itself; decimal.Parse on the empty default throws FormatException.
 */
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{

    [System.Serializable()]
    public class clsMZDBJiaoyi_VO : clsJALMEDOR_BaseVO
    {
        public string strPatientID = string.Empty;
        public string PerMedicode=string.Empty;
        public string OutpatNum =string.Empty;
        public string OutpatType=string.Empty;
        public string Date      =string.Empty;
        public string Departments=string.Empty;
        public string Doctors    =string.Empty;
        public string Amount   =string.Empty;
        public string OwnAmount = string.Empty;
    }

}
