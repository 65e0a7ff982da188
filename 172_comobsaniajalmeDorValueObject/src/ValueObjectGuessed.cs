/*
 * Serializable value objects for outpatient charges and drug deductions, all derived from
 * clsJALMEDOR_BaseVO with public fields. Most strings start as "", amounts as 0, and pack
 * quantities as 1. clsRecipeMedcineDetail groups clsMedicneDetail rows for one recipe line.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsOPCharge_VO : clsJALMEDOR_BaseVO
    {
        public string ChargeNo = "";
        public string PatientID = "";
        public string PayTypeID = "";
        public decimal TotalSum = 0m;
        public decimal SbSum = 0m;
        public decimal AcctSum = 0m;
        public string OperEmp = "";
        public string OperDate = "";
        public int RecFlag = 0;
        public string RecEmp = "";
        public string RecDate = "";
        public int Type = 0;
        public int Status = 0;
        public string DoctID = "";
        public string DeptID = "";
        public string GroupID = "";
        public string VbCode = "";
        public string VbName = "";
        public decimal YhSum = 0m;
    }

    [Serializable]
    public class clsMedDeduct_VO : clsJALMEDOR_BaseVO
    {
        public string RecipeID = "";
        public string DSSeriesID = "";
        public string DrugStoreID = "";
        public string MedicineID = "";
        public string MedicineName = "";
        public string LotNo = "";
        public int ChargeType = 0;
        public decimal PackQty = 1m;
        public decimal Amount = 0m;
        public string strRowNO2 = "";
        public string StorageRackID = "";

        /// <summary>
        /// These two rack fields have no initializer, so they start null rather than "".
        /// </summary>
        public string strStoragerackcode_vchr;
        public string strStoragerackname_vchr;
        public decimal MidPackQty = 1m;
        public decimal MidAmount = 0m;
    }

    [Serializable]
    public class clsMedicneDetail : clsJALMEDOR_BaseVO
    {
        public string DSSeriesID = "";
        public string DrugStoreID = "";
        public string LotNo = "";
        public int ChargeType = 0;
        public decimal PackQty = 1m;
        public decimal IPAmount = 0m;
        public decimal OPAmount = 0m;

        /// <summary>
        /// These fields have no initializer, so the rack code, rack name and medicine name start
        /// null.
        /// </summary>
        public string strStoragerackcode_vchr;
        public string strStoragerackname_vchr;
        /// <summary>
        /// This amount is a double, while the other amounts here are decimal.
        /// </summary>
        public double m_dblMidAmount_dec = 0;
        public string m_strMedName;
    }

    [Serializable]
    public class clsRecipeMedcineDetail : clsJALMEDOR_BaseVO
    {
        public string RecipeID = "";
        public string strRowNO2 = "";
        public string MedicineID = "";
        /// <summary>
        /// The list starts null, so a caller must create it before adding detail rows.
        /// </summary>
        public List<clsMedicneDetail> m_objMedDetailList = null;
    }

    /// <summary>
    /// Unlike the classes above, this one is not marked Serializable.
    /// </summary>
    public class clsOPChargeItemBillCompare_VO : clsJALMEDOR_BaseVO, IComparable
    {
        public int RowNO = 0;
        public int ItemType = 0;
        public DataRow DR = null;
        #region IComparable 成员

        /// <summary>
        /// Orders items by RowNO alone. For example, RowNO 3 against 5 gives a negative result, so
        /// sorting puts row 3 first. Any other object, including null, compares as equal (0).
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is clsOPChargeItemBillCompare_VO)
            {
                return this.RowNO.CompareTo((obj as clsOPChargeItemBillCompare_VO).RowNO);
            }
            return 0;
        }

        #endregion
    }
}
