/*
 * Groups one patient's application records that share one barcode, holding them in
 * m_lstAppMainArr. Each scalar property reads its value from the first record and, when set,
 * copies the value to every record in the list, which keeps the records in step. Getters return
 * null or an empty string when the list is null or empty, and setters then do nothing, so the list
 * has to be filled before any property is set. m_strGetKeys collects the distinct serial numbers
 * in list order, and m_strGetCheckContent joins the non-empty comments with ", ".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 按照一个病人一个条码的方式
    /// </summary>
    [Serializable]
    public class clsLisAppMainBill_TORNEVEL_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单条码集
        /// </summary>
        public List<clsLisAppMain_TORNEVEL_VO> m_lstAppMainArr;
        /// <summary>
        /// 申请单
        /// </summary>
        public clsLisAppMain_TORNEVEL_VO m_objAppMain {
            // Gives null rather than throwing when there are no records, so callers must test the
            // result before use.
            get {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return null;
                }
                // Only the first record is exposed here; the others are reached through the list.
                return this.m_lstAppMainArr[0];
            }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string m_strBarCode
        {
            // Reading only the first record is enough because the setter writes the same barcode
            // to all records.
            get {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return "";
                }
                return this.m_lstAppMainArr[0].m_strBARCODE_VCHR;
            }
            // With a null or empty list the assigned barcode is dropped and the getter still
            // returns "".
            set {
                if (this.m_lstAppMainArr != null && this.m_lstAppMainArr.Count > 0)
                {
                    // A record added to the list after this setter ran keeps its own barcode until
                    // the property is set again.
                    for (int i = 0; i < this.m_lstAppMainArr.Count; i++)
                    {
                        this.m_lstAppMainArr[i].m_strBARCODE_VCHR = value;
                    }
                }
            }
        }

        /// <summary>
        /// 是否已经打印条码0没有1已经打印 2没有关联
        /// </summary>
        public string m_strPRINT_YESNO
        {
            get
            {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return "";
                }
                return this.m_lstAppMainArr[0].m_strPRINT_YESNO;
            }
            // Assigning "1" with three records leaves all three marked "1"; the first record's
            // value is what the getter reports.
            set
            {
                if (this.m_lstAppMainArr != null && this.m_lstAppMainArr.Count > 0)
                {
                    for (int i = 0; i < this.m_lstAppMainArr.Count; i++)
                    {
                        this.m_lstAppMainArr[i].m_strPRINT_YESNO = value;
                    }
                }
            }
        }
        /// <summary>
        /// 打印条码时间
        /// </summary>
        public string m_strPrintdateTime
        {
            get
            {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return "";
                }
                return this.m_lstAppMainArr[0].m_strPrintdateTime;
            }
            set
            {
                if (this.m_lstAppMainArr != null && this.m_lstAppMainArr.Count > 0)
                {
                    for (int i = 0; i < this.m_lstAppMainArr.Count; i++)
                    {
                        this.m_lstAppMainArr[i].m_strPrintdateTime = value;
                    }
                }
            }
        }
        /// <summary>
        /// 打印条码人
        /// </summary>
        public string m_strPRINTNURSENO
        {
            get
            {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return "";
                }
                return this.m_lstAppMainArr[0].m_strPRINTNURSENO;
            }
            set
            {
                if (this.m_lstAppMainArr != null && this.m_lstAppMainArr.Count > 0)
                {
                    for (int i = 0; i < this.m_lstAppMainArr.Count; i++)
                    {
                        this.m_lstAppMainArr[i].m_strPRINTNURSENO = value;
                    }
                }
            }
        }
        /// <summary>
        /// 打印条码人姓名
        /// </summary>
        public string m_strPrintNurseNOName
        {
            get
            {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return "";
                }
                return this.m_lstAppMainArr[0].m_strPrintNurseNOName;
            }
            set
            {
                if (this.m_lstAppMainArr != null && this.m_lstAppMainArr.Count > 0)
                {
                    for (int i = 0; i < this.m_lstAppMainArr.Count; i++)
                    {
                        this.m_lstAppMainArr[i].m_strPrintNurseNOName = value;
                    }
                }
            }
        }
        /// <summary>
        /// 医嘱当前的状态（0 无效 1 有效 2 已打印 3 已接收 4 已审核）
        /// </summary>
        public string m_strSTATUS
        {
            get
            {
                if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
                {
                    return "";
                }
                return this.m_lstAppMainArr[0].m_strSTATUS;
            }
            // Changing status here also changes which key each record's m_strGetKey returns,
            // because that method branches on m_strSTATUS.
            set
            {
                if (this.m_lstAppMainArr != null && this.m_lstAppMainArr.Count > 0)
                {
                    for (int i = 0; i < this.m_lstAppMainArr.Count; i++)
                    {
                        this.m_lstAppMainArr[i].m_strSTATUS = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when there are no records; otherwise the distinct
        /// serial numbers in first-seen order, e.g. serials A, B, A give [A, B].
        /// </summary>
        public string[] m_strGetKeys()
        {
            if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
            {
                return null;
            }
            List<string> lstTemp = new List<string>();
            foreach (clsLisAppMain_TORNEVEL_VO objTemp in this.m_lstAppMainArr)
            {
                // A null or empty serial number is kept once like any other value.
                if (!lstTemp.Contains(objTemp.m_strSerialNO))
                {
                    lstTemp.Add(objTemp.m_strSerialNO);
                }
            }
            return lstTemp.ToArray();
        }
        /// <summary>
        /// 获取检验序列的检查内容。
        /// </summary>
        /// <returns></returns>
        public string m_strGetCheckContent()
        {
            // Null with no records, but "" when records exist and every comment is null or empty.
            if (this.m_lstAppMainArr == null || this.m_lstAppMainArr.Count <= 0)
            {
                return null;
            }
            string strContent = "";
            string strTempa = "";
            foreach (clsLisAppMain_TORNEVEL_VO objTemp in this.m_lstAppMainArr)
            {
                strTempa = objTemp.m_strCOMMENT_VCHR;
                // Skipping null or empty comments keeps empty items from appearing between
                // separators.
                if (!string.IsNullOrEmpty(strTempa))
                {
                    strContent = strContent + strTempa + ", ";
                }
                
            }
            if (!string.IsNullOrEmpty(strContent))
            {
                // Removes the trailing ", " left after the last comment: comments "x" and "y"
                // build "x, y, " and end as "x, y".
                strContent = strContent.Remove(strContent.Length - 2, 2);
            }
            return strContent;
        }

    }
}
