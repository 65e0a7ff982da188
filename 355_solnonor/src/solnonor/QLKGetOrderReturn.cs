/*
 * Holds the reply to an order query as public fields. Status and message fields sit at the top
 * level, a nested Result describes the visit and the patient, and a Goods list holds one entry per
 * charged item. All values are kept as text except error, bigType and treatmenType.
 */
namespace solnonor
{
    using System.Collections.Generic;

    public class QLKGetOrderReturn
    {
        public string errCode;
        public string errMsg;
        public bool error;
        public Result result;
        public string resMsg;
        public string retCode;

        public class Result
        {
            public int bigType;
            public string bizSerial;
            public string clinicNo;
            public string dept;
            public string deptName;
            public string icdCode;
            public string idCard;
            public string indiId;
            /// <summary>
            /// Stays null unless something fills it, so readers must check it before they loop over
            /// it.
            /// </summary>
            public List<Goods> goods;
            public string notifyUrl;
            public string patientId;
            public string platformId;
            public string retCode;
            public string returnUrl;
            public string serialNo;
            public int treatmenType;
            public string user_name;

            public class Goods
            {
                public string doctorName;
                public string doctorNo;
                public string dosage;
                public string factory;
                public string feeDate;
                public string hisItemCode;
                public string hisItemName;
                public string hosSerial;
                public string inputDate;
                public string mediItemType;
                public string model;
                /// <summary>
                /// Money and price stay as strings; nothing here parses them into numbers.
                /// </summary>
                public string money;
                public string price;
                public string rangeFlag;
                public string standard;
                public string statType;
                public string unit;
            }
        }
    }
}
