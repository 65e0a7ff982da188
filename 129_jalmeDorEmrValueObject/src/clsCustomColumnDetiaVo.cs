/*
 * Serializable descriptor for one custom column. isRead starts false and every string field starts
 * empty, so an unfilled instance has no null strings. ColumnNum and ColumnIndex reuse the field
 * names found in clsBatchData.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsCustomColumnDetiaVo
    {
        /// <summary>
        /// 是否只读
        /// </summary>
        public bool isRead;
        public string ColumnNum = string.Empty;
        public string ColumnName = string.Empty;
        public string ColumnIndex = string.Empty;
        public string ColumnWidth = string.Empty;
        public string fatherId = string.Empty;
        public string sortId = string.Empty;
        public string FormId = string.Empty;
        public string stuats = string.Empty;
        public string hjalririaid_chr = string.Empty;
        public string Isleaf = string.Empty;  
    }
}
