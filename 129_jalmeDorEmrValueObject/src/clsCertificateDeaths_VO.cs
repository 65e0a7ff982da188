/*
 * Holds one record as plain public strings: personal details, dates, addresses, a contact person,
 * six numbered diagnosis slots and report fields. No field has an initializer, so every string is
 * null until assigned. Dates and age are text, not DateTime or numbers.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsCertificateDeaths_VO : clsTrackRecordContent
    {
        public string strregister;
        public string strname;
        public string strsex;
        public string strfemail;
        public string strrace;
        public string strocception;
        public string stridcard;
        public string strsourceaddress;
        public string strnowaddress;
        public string strmarriage;
        public string strculture;
        public string strcompany;
        public string strborndate;
        public string strdeathdate;
        public string strage;
        public string strdeathaddress;
        public string strrelationname;
        public string strrelationphone;
        public string strrelationaddress;
        /// <summary>
        /// The three numbered sets (stricdname, stricdcode and stricdtime) each run from 1 to 6 and
        /// line up by number, so stricdname2 goes with stricdcode2 and stricdtime2.
        /// </summary>
        public string stricdname1;
        public string stricdname2;
        public string stricdname3;
        public string stricdname4;
        public string stricdname5;
        public string stricdname6;
        public string stricdcode1;
        public string stricdcode2;
        public string stricdcode3;
        public string stricdcode4;
        public string stricdcode5;
        public string stricdcode6;
        public string stricdtime1;
        public string stricdtime2;
        public string stricdtime3;
        public string stricdtime4;
        public string stricdtime5;
        public string stricdtime6;
        public string strdigonsedw;
        public string strdigonseyj;
        public string strdoctorsginname;
        public string strinpatient;
        public string strwritereportdate;
        public string strremark;
        public string strdiseasesource;
        public string strdcrecord;

    }
}
