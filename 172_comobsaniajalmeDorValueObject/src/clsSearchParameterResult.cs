/*
 * Groups blood-stock search criteria and patient details as strings, plus one stock status enum.
 * It declares no base class, and its dates and counts are kept as text, so callers must parse
 * them.
 */
namespace com.obsania.jalmeDor.ValueObject
{
    using System;

    [Serializable]
    public class clsSearchParameterResult
    {
        public string strBloodKind;
        public string strBloodType;
        public string strBloodRhType;
        public string strInDateBegin;
        public string strInDateEnd;
        public string strOutDateBegin;
        public string strOutDateEnd;
        public string strBloodNO;
        public string strBloodCount;
        public string strBloodCountUnit;
        public string strBloodOverdueStatus;
        public string strBloodProvider;
        public string strBloodDrawer;
        public string strBloodSender;
        public string strPatientName;
        public string strPatientAge;
        public string strPatientSex;
        public string strPatientBloodType; //病人血型
        public string strPatientBloodRhType;
        public string strPatientHjalririaID;
        public string strPatientOffice;
        public string strPatientBedNO;
        /// <summary>
        /// If it is never assigned, the enum field holds its zero value.
        /// </summary>
        public enmBIS_StockStatus m_enmSTATUS_INT;
        public string strPaidFlag ;
    }
}
