/*
 * Runs transaction 2202 through a handle-based interface and turns the records it returns into a
 * DataTable. m_lngFun2202 creates a handle, sets FN, JJYWH and BBLB on it, runs it, and reads the
 * reply flag FHZ. When FHZ is "1", the category text in strLB picks one named dataset and a fixed
 * list of columns. A loop then copies each record's named fields, trimmed, into a new row, and
 * NextRow advances the handle to the next record. Any other reply makes the method read MSG and
 * show it in a message box. Every call shares the one handle, which is passed to DestroyInstance
 * before each return; the method returns 1 on success and -1 otherwise.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;

using jalmeDor;

using Encoding = System.Text.Encoding;
using MessageBox = System.Windows.Forms.MessageBox;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        /// <SUMMARY>
        /// 2202交易: 医院医疗费用统计情况查询
        /// </SUMMARY>
        /// <PARAM name="strJJYWH">划款单号</PARAM>
        /// <PARAM name="strLB">查询类别:  1基金收支总表,2住院医疗费用结算明细情况入库,6基金支出总表,81单病种门诊医疗费用明细,82一般门诊医疗费用明细,83一般门诊医疗费用明细,84一般门诊医疗费用明细,85特殊病和 
        /// 门诊医疗费用明细,86一般门诊医疗费用明细</PARAM>
        /// <PARAM name="dtInfo">查询结果数据集</PARAM>
        /// <RETURNS></RETURNS>
        public static long m_lngFun2202(string strJJYWH, string strLB, out DataTable dtInfo)
        {
            // lngRes starts at -1, and only the successful FHZ branch sets it to 1. Any path that
            // never reaches that assignment returns -1: a handle that is not positive, or a reply
            // other than "1".
            long lngRes = -1;

            // The handle obtained here is passed to every later SetParam, RunInstance, GetParam,
            // dataset and row call. It reaches DestroyInstance either in one of the early returns
            // for an empty result or at the end of the method.
            IntPtr Instace = CreateInstace();
            // dtInfo is assigned before any check, so the out parameter is a real table on every
            // return. When the method stops before a branch adds columns, the caller gets a table
            // with no columns and no rows.
            dtInfo = new DataTable();

            // Only a positive handle value is treated as usable. Otherwise none of the parameter,
            // run or dataset calls happen, no message is shown, lngRes stays -1, and control drops
            // straight to the DestroyInstance call at the end.
            if (Instace.ToInt32() > 0)
            {
                // All three parameters are set on the handle before RunInstance, so the run sees
                // them. "FN" carries the transaction code that also appears in the method name.
                SetParam(Instace, "FN", "2202");
                SetParam(Instace, "JJYWH", strJJYWH);
                // The category from strLB is sent under the parameter name "BBLB". The same string
                // is also used below to choose which dataset to read, so the request and the
                // reading side follow one value.
                SetParam(Instace, "BBLB", strLB);
                // RunInstance is called once. Everything read after it, including FHZ, MSG and
                // every dataset, comes from this single run on this handle.
                RunInstance(Instace);

                // The reply flag is read into its own 1024-character builder. The 1024 passed to
                // GetParam matches the builder's capacity, so change both together if either
                // changes.
                StringBuilder strFHZ = new StringBuilder(1024);
                GetParam(Instace, "FHZ", strFHZ, 1024);

                // The comparison is exact and ordinal. Only the text "1" counts as success, so an
                // empty reply, "0", or "1" with surrounding spaces all take the else branch that
                // reads and shows MSG.
                if (strFHZ.ToString() == "1")
                {
                    // This is set to 1 before the category is checked. An unmatched strLB
                    // therefore has to reset it in the final else, and a failed field read inside
                    // any loop resets it to -1 while the loop keeps running.
                    lngRes = 1;

                    // strLB is compared as text, so "1" and "01" are different categories. Each
                    // branch selects its own dataset name, builds its own column set and copies
                    // its own list of fields for each record.
                    if (strLB == "1")
                    {   
                        //基金收支总表
                        LocateDataSet(Instace, "MZTDXMFYMX");
                        // The count is read right after LocateDataSet, so it belongs to the
                        // dataset just selected. The loop below uses it as the exact number of
                        // records to read.
                        int intRow = GetRowSize(Instace);

                        // A count of zero or less is treated as failure even though FHZ was "1".
                        // For example, a dataset that reports 0 records returns -1 with a table
                        // that has no columns, because the columns are added only after this
                        // check.
                        if (intRow <= 0)
                        {
                            // The handle is released here because the return on the next line
                            // skips the DestroyInstance call at the end of the method.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // One builder serves every field of every record. Each GetFieldValue call
                        // overwrites it, so each value is copied out with ToString before the next
                        // field is fetched, as every assignment below does.
                        StringBuilder strFldValue = new StringBuilder(1024);
                        
                        // A column added by name alone holds strings, so every value, including
                        // counts and amounts, is stored as trimmed text; callers that sum or sort
                        // must convert it. These titles are the only names the caller sees, and
                        // each one must match an indexer used in the loop below.
                        dtInfo.Columns.Add("上报开始时间");
                        dtInfo.Columns.Add("上报终止时间");
                        dtInfo.Columns.Add("门诊人次");
                        dtInfo.Columns.Add("总门诊医疗费");
                        dtInfo.Columns.Add("个人帐户支付");
                        dtInfo.Columns.Add("个人自付");
                        dtInfo.Columns.Add("特病统筹支付");
                        dtInfo.Columns.Add("公务员补助支付");
                        dtInfo.Columns.Add("个人自费");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("国家基本药品目录总费用");
                        dtInfo.Columns.Add("医疗结构代码");
                        dtInfo.Columns.Add("医疗机构名称");
                        dtInfo.Columns.Add("参保人数");

                        // The loop runs intRow times whatever happens inside it. intRowCount is
                        // only a counter: the record being read is the handle's current row, not
                        // one chosen by index.
                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            // NewRow returns a row with this table's columns, but the row is not
                            // part of dtInfo until Rows.Add succeeds below.
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                // Each field is fetched by name from the current record and
                                // written, trimmed, to one column. For example, the text under
                                // "KSSJ" becomes the value of 上报开始时间, with any padding around it
                                // removed.
                                GetFieldValue(Instace, "KSSJ", strFldValue, 1024);
                                row["上报开始时间"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZZSJ", strFldValue, 1024);
                                row["上报终止时间"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RC", strFldValue, 1024);
                                row["门诊人次"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["总门诊医疗费"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZHZFJE", strFldValue, 1024);
                                row["个人帐户支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZFJE", strFldValue, 1024);
                                row["个人自付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TCZFJE", strFldValue, 1024);
                                row["特病统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCZF", strFldValue, 1024);
                                row["公务员补助支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZFEIJE", strFldValue, 1024);
                                row["个人自费"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                // "TSYPZE" is read here under the same field name used in every
                                // branch that has the 国家基本药品目录总费用 column, so those columns line up
                                // across categories.
                                GetFieldValue(Instace, "TSYPZE", strFldValue, 1024);
                                row["国家基本药品目录总费用"] = strFldValue.ToString().Trim();
                                // The dataset field names and the column titles are linked only by
                                // these line pairs. Renaming a column therefore means editing both
                                // the Columns.Add call above and the indexer here.
                                GetFieldValue(Instace, "SQBH", strFldValue, 1024);
                                row["医疗结构代码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SQMC", strFldValue, 1024);
                                row["医疗机构名称"] = strFldValue.ToString().Trim();
                                // "CBRS" is the last field of this category. It is the only branch
                                // that reads it, so 参保人数 exists only in category "1" results.
                                GetFieldValue(Instace, "CBRS", strFldValue, 1024);
                                row["参保人数"] = strFldValue.ToString().Trim();
                                // NextRow is called only after every field of the current record
                                // has been copied into row. The handle therefore moves on once per
                                // successfully read record.
                                NextRow(Instace);
                                // The row joins dtInfo only when every field read before it
                                // succeeded, so a partly filled row is never added.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // A failure is reported once for each record that throws, with the
                                // exception text appended. If three records fail, the user sees
                                // three boxes; rows added before the failure stay in dtInfo.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // lngRes drops to -1 while the loop carries on. A caller can
                                // therefore get -1 together with a table that holds some rows.
                                lngRes = -1;
                            }
                            
                        }
                    }
                    else if (strLB == "2")
                    {  
                        //住院医疗费用结算明细情况入库
                        LocateDataSet(Instace, "ZBZYFYMX");
                        // This is the same row-count gate as in the first branch, now applied to
                        // the dataset selected just above.
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // Released before returning, because this early exit skips the
                            // DestroyInstance call at the end.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // A fresh shared builder for this branch. It follows the same
                        // overwrite-then-copy pattern as the first branch.
                        StringBuilder strFldValue = new StringBuilder(1024);

                        // This branch builds twenty string columns. The "82"/"83" branch builds
                        // the same list in the same order and reads the same field names; the two
                        // differ only in the dataset they select.
                        dtInfo.Columns.Add("个人参保号");
                        dtInfo.Columns.Add("病人姓名");
                        dtInfo.Columns.Add("住院号");
                        dtInfo.Columns.Add("住院天数");
                        dtInfo.Columns.Add("入院日期");
                        dtInfo.Columns.Add("出院日期");
                        dtInfo.Columns.Add("住院总费用");
                        dtInfo.Columns.Add("个人自费");
                        dtInfo.Columns.Add("个人自付");
                        dtInfo.Columns.Add("个人帐户支付");
                        dtInfo.Columns.Add("统筹基金支付");
                        dtInfo.Columns.Add("公务员补助");
                        dtInfo.Columns.Add("备注");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("定额结算分值");
                        dtInfo.Columns.Add("国家基本药品目录总费用");
                        dtInfo.Columns.Add("ICD-10码");
                        dtInfo.Columns.Add("大病统筹支付");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("基层病种标志");

                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                // Fields are read in the order the columns were added. The
                                // hyphenated name "ICD-10" further down is passed to GetFieldValue
                                // exactly as written.
                                GetFieldValue(Instace, "GRSXH", strFldValue, 1024);
                                row["个人参保号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZGXM", strFldValue, 1024);
                                row["病人姓名"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZYH", strFldValue, 1024);
                                row["住院号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZYTS", strFldValue, 1024);
                                row["住院天数"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RYRQ", strFldValue, 1024);
                                row["入院日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "CYRQ", strFldValue, 1024);
                                row["出院日期"] = strFldValue.ToString().Trim();
                                // "YLFYZE" fills 住院总费用 here, 总门诊医疗费 in categories "1" and "6", and
                                // 总费用 in "81" and "84" to "86". The same field name appears under
                                // different titles depending on the category.
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["住院总费用"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZFEIJE", strFldValue, 1024);
                                row["个人自费"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZFJE", strFldValue, 1024);
                                row["个人自付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZHZFJE", strFldValue, 1024);
                                row["个人帐户支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TCZFJE", strFldValue, 1024);
                                row["统筹基金支付"] = strFldValue.ToString().Trim();
                                // This dataset is read with "GWYTCJE", while categories "1", "6"
                                // and "84" to "86" read "GWYTCZF". Field names differ between
                                // datasets even where the column titles look alike, so each branch
                                // keeps its own list.
                                GetFieldValue(Instace, "GWYTCJE", strFldValue, 1024);
                                row["公务员补助"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BZ", strFldValue, 1024);
                                row["备注"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DEJSFZ", strFldValue, 1024);
                                row["定额结算分值"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TSYPZE", strFldValue, 1024);
                                row["国家基本药品目录总费用"] = strFldValue.ToString().Trim();
                                // The field name contains a hyphen and is matched exactly as
                                // written, just like the column title 'ICD-10码' it fills.
                                GetFieldValue(Instace, "ICD-10", strFldValue, 1024);
                                row["ICD-10码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBTCZF", strFldValue, 1024);
                                row["大病统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZLB", strFldValue, 1024);
                                row["就诊类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JCBZBZ", strFldValue, 1024);
                                row["基层病种标志"] = strFldValue.ToString().Trim();
                                // Advance the handle only after every field of this record has
                                // been copied.
                                NextRow(Instace);
                                // Added only when no field read above threw.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // Same per-record report as in the first branch. Each failing
                                // record produces its own box, and the loop continues with the
                                // next pass.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // lngRes becomes -1 but rows already added are kept, so the table
                                // can be partly filled on a -1 result.
                                lngRes = -1;
                            }

                        }
                    }
                    else if (strLB == "6")
                    {
                        //基金支出总表
                        LocateDataSet(Instace, "ZBTDXMFYMX");
                        // Row-count gate for the dataset selected for category "6".
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // Early exit: release the handle here, because the final
                            // DestroyInstance is skipped.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        StringBuilder strFldValue = new StringBuilder(1024);

                        // Twelve columns. The first eleven are read from the same field names as
                        // category "1" but some titles differ: 人次, 统筹支付, 公务员 and 补充金额 replace the
                        // longer titles used there. The institution columns are dropped and 大病统筹支付
                        // is added.
                        dtInfo.Columns.Add("上报开始时间");
                        dtInfo.Columns.Add("上报终止时间");
                        dtInfo.Columns.Add("人次");
                        dtInfo.Columns.Add("总门诊医疗费");
                        dtInfo.Columns.Add("个人帐户支付");
                        dtInfo.Columns.Add("个人自付");
                        dtInfo.Columns.Add("统筹支付");
                        dtInfo.Columns.Add("公务员");
                        dtInfo.Columns.Add("个人自费");
                        dtInfo.Columns.Add("补充金额");
                        dtInfo.Columns.Add("国家基本药品目录总费用");
                        dtInfo.Columns.Add("大病统筹支付");

                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                // Same field-by-field copy through the shared builder. Trim
                                // removes padding before each value is stored.
                                GetFieldValue(Instace, "KSSJ", strFldValue, 1024);
                                row["上报开始时间"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZZSJ", strFldValue, 1024);
                                row["上报终止时间"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RC", strFldValue, 1024);
                                row["人次"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["总门诊医疗费"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZHZFJE", strFldValue, 1024);
                                row["个人帐户支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZFJE", strFldValue, 1024);
                                row["个人自付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TCZFJE", strFldValue, 1024);
                                row["统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCZF", strFldValue, 1024);
                                row["公务员"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZFEIJE", strFldValue, 1024);
                                row["个人自费"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TSYPZE", strFldValue, 1024);
                                row["国家基本药品目录总费用"] = strFldValue.ToString().Trim();
                                // "DBTCZF" is the last field here. Its value lands in 大病统筹支付, a
                                // column category "1" does not have.
                                GetFieldValue(Instace, "DBTCZF", strFldValue, 1024);
                                row["大病统筹支付"] = strFldValue.ToString().Trim();

                                // The cursor moves only after all twelve fields of this record are
                                // read.
                                NextRow(Instace);
                                // Only rows that were fully read are appended.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // Failure reporting identical to the other branches: one box per
                                // failing record, and the loop continues.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // Marks the whole call as failed without clearing rows already
                                // collected.
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "81")
                    {  
                        //单病种门诊医疗费用明细
                        LocateDataSet(Instace, "ZBMZDBFYMX");
                        // Row-count gate for the dataset that category "81" selects.
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // The handle is released here because this return bypasses the final
                            // cleanup.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // A new shared builder for this branch; each field value is copied out
                        // before the next overwrite.
                        StringBuilder strFldValue = new StringBuilder(1024);

                        // Twenty-six columns, the widest layout. It splits personal payment into
                        // four amounts, 个人帐户 and 现金 each as 自付 and 自费, and adds settlement, relief
                        // and identity columns after the common ones.
                        dtInfo.Columns.Add("个人参保号");
                        dtInfo.Columns.Add("病人姓名");
                        dtInfo.Columns.Add("住院号");
                        dtInfo.Columns.Add("住院天数");
                        dtInfo.Columns.Add("入院日期");
                        dtInfo.Columns.Add("出院日期");
                        dtInfo.Columns.Add("总费用");
                        dtInfo.Columns.Add("个人帐户自付金额");
                        dtInfo.Columns.Add("个人帐户自费金额");
                        dtInfo.Columns.Add("现金自付金额");
                        dtInfo.Columns.Add("现金自费金额");
                        dtInfo.Columns.Add("统筹基金支付");
                        dtInfo.Columns.Add("公务员补助");
                        dtInfo.Columns.Add("备注");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("定额结算分值");
                        dtInfo.Columns.Add("国家基本药品目录总费用");
                        dtInfo.Columns.Add("ICD-10码");
                        dtInfo.Columns.Add("大病统筹支付");
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("结算单号");
                        dtInfo.Columns.Add("双低对象类别");
                        dtInfo.Columns.Add("民政双低统筹支付金额");
                        dtInfo.Columns.Add("民政双低累计救助金额");
                        dtInfo.Columns.Add("公民身份号码");
                  
                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                GetFieldValue(Instace, "GRSXH", strFldValue, 1024);
                                row["个人参保号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZGXM", strFldValue, 1024);
                                row["病人姓名"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZYH", strFldValue, 1024);
                                row["住院号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZYTS", strFldValue, 1024);
                                row["住院天数"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RYRQ", strFldValue, 1024);
                                row["入院日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "CYRQ", strFldValue, 1024);
                                row["出院日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["总费用"] = strFldValue.ToString().Trim();
                                // The four amounts come from "GZZFUJE", "GZZFEJE", "XJZFUJE" and
                                // "XJZFEJE". They replace the "ZFEIJE", "GRZFJE" and "GRZHZFJE"
                                // trio used in categories "2" and "82"/"83".
                                GetFieldValue(Instace, "GZZFUJE", strFldValue, 1024);
                                row["个人帐户自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFEJE", strFldValue, 1024);
                                row["个人帐户自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFUJE", strFldValue, 1024);
                                row["现金自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFEJE", strFldValue, 1024);
                                row["现金自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TCZFJE", strFldValue, 1024);
                                row["统筹基金支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCJE", strFldValue, 1024);
                                row["公务员补助"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BZ", strFldValue, 1024);
                                row["备注"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DEJSFZ", strFldValue, 1024);
                                row["定额结算分值"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TSYPZE", strFldValue, 1024);
                                row["国家基本药品目录总费用"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ICD-10", strFldValue, 1024);
                                row["ICD-10码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBTCZF", strFldValue, 1024);
                                row["大病统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JSRQ", strFldValue, 1024);
                                row["结算日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZLB", strFldValue, 1024);
                                row["就诊类别"] = strFldValue.ToString().Trim();
                                // "SDYWH" fills 结算单号 here, while categories "84" to "86" put the
                                // same field under 结算序号.
                                GetFieldValue(Instace, "SDYWH", strFldValue, 1024);
                                row["结算单号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBDXLB", strFldValue, 1024);
                                row["双低对象类别"] = strFldValue.ToString().Trim();
                                // The relief fields "DBDXLB", "MZDBTCZF" and "MZDBLJJE" are also
                                // read by category "84". There the last one is titled 民政双低累计补助金额
                                // instead of 救助金额.
                                GetFieldValue(Instace, "MZDBTCZF", strFldValue, 1024);
                                row["民政双低统筹支付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZDBLJJE", strFldValue, 1024);
                                row["民政双低累计救助金额"] = strFldValue.ToString().Trim();
                                // "GMSFHM" is read last here but third or sixth in categories "84"
                                // to "86". Only the column name matters for where the value lands,
                                // not the read order.
                                GetFieldValue(Instace, "GMSFHM", strFldValue, 1024);
                                row["公民身份号码"] = strFldValue.ToString().Trim();

                                // Advance the cursor only after all twenty-six fields of the
                                // current record are copied.
                                NextRow(Instace);
                                // The row is appended only when every read succeeded.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // Each failing record gets its own message, and the loop goes on.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // The result becomes -1 while rows read so far remain in dtInfo.
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "82" || strLB == "83")
                    {
                        //一般门诊医疗费用明细
                        LocateDataSet(Instace, "ZBMZYFFYMX");
                        // Both "82" and "83" arrive here and read the same dataset, so the two
                        // codes return the same layout and data source.
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // Released before the early return, because the end-of-method
                            // DestroyInstance is skipped.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // Shared field buffer for this branch, overwritten on every GetFieldValue
                        // call.
                        StringBuilder strFldValue = new StringBuilder(1024);

                        // This column list matches category "2" title for title. Only the dataset
                        // selected above differs between the two branches.
                        dtInfo.Columns.Add("个人参保号");
                        dtInfo.Columns.Add("病人姓名");
                        dtInfo.Columns.Add("住院号");
                        dtInfo.Columns.Add("住院天数");
                        dtInfo.Columns.Add("入院日期");
                        dtInfo.Columns.Add("出院日期");
                        dtInfo.Columns.Add("住院总费用");
                        dtInfo.Columns.Add("个人自费");
                        dtInfo.Columns.Add("个人自付");
                        dtInfo.Columns.Add("个人帐户支付");
                        dtInfo.Columns.Add("统筹基金支付");
                        dtInfo.Columns.Add("公务员补助");
                        dtInfo.Columns.Add("备注");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("定额结算分值");
                        dtInfo.Columns.Add("国家基本药品目录总费用");
                        dtInfo.Columns.Add("ICD-10码");
                        dtInfo.Columns.Add("大病统筹支付");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("基层病种标志");

                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                // Same twenty field names as category "2", read in the same order.
                                GetFieldValue(Instace, "GRSXH", strFldValue, 1024);
                                row["个人参保号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZGXM", strFldValue, 1024);
                                row["病人姓名"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZYH", strFldValue, 1024);
                                row["住院号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZYTS", strFldValue, 1024);
                                row["住院天数"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RYRQ", strFldValue, 1024);
                                row["入院日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "CYRQ", strFldValue, 1024);
                                row["出院日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["住院总费用"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ZFEIJE", strFldValue, 1024);
                                row["个人自费"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZFJE", strFldValue, 1024);
                                row["个人自付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRZHZFJE", strFldValue, 1024);
                                row["个人帐户支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TCZFJE", strFldValue, 1024);
                                row["统筹基金支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCJE", strFldValue, 1024);
                                row["公务员补助"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BZ", strFldValue, 1024);
                                row["备注"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DEJSFZ", strFldValue, 1024);
                                row["定额结算分值"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "TSYPZE", strFldValue, 1024);
                                row["国家基本药品目录总费用"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "ICD-10", strFldValue, 1024);
                                row["ICD-10码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBTCZF", strFldValue, 1024);
                                row["大病统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZLB", strFldValue, 1024);
                                row["就诊类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JCBZBZ", strFldValue, 1024);
                                row["基层病种标志"] = strFldValue.ToString().Trim();
                                // Move to the next record only after the current one is fully
                                // read.
                                NextRow(Instace);
                                // Appended only after every read succeeded.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // Per-record error box. The loop still makes all intRow passes.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // Sets the failure result but keeps the rows already added.
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "84")
                    {  
                        //一般门诊医疗费用明细
                        LocateDataSet(Instace, "ZBMZDBMZFYMX");
                        // Row-count gate for the dataset chosen for category "84".
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // Early exit: the handle is freed here because the final cleanup is
                            // bypassed.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // One builder reused for all fields in this branch.
                        StringBuilder strFldValue = new StringBuilder(1024);

                        // Twenty-four columns, led by settlement date and identifiers rather than
                        // by the insured number. 姓名 and 公民身份号码 come before 参保号 here, while
                        // categories "85" and "86" put 参保号 first.
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
                        dtInfo.Columns.Add("姓名");
                        dtInfo.Columns.Add("公民身份号码");
                        dtInfo.Columns.Add("参保号");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("人员类别");
                        dtInfo.Columns.Add("总费用");
                        dtInfo.Columns.Add("统筹支付");
                        dtInfo.Columns.Add("个人帐户自付金额");
                        dtInfo.Columns.Add("个人帐户自费金额");
                        dtInfo.Columns.Add("现金自付金额");
                        dtInfo.Columns.Add("现金自费金额");
                        dtInfo.Columns.Add("公务员");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("离休类别");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("医院编号");
                        dtInfo.Columns.Add("社区编号");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        dtInfo.Columns.Add("双低对象类别");
                        dtInfo.Columns.Add("民政双低统筹支付金额");
                        dtInfo.Columns.Add("民政双低累计补助金额");

                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                GetFieldValue(Instace, "JSRQ", strFldValue, 1024);
                                row["结算日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZJLH", strFldValue, 1024);
                                row["就诊登记号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SDYWH", strFldValue, 1024);
                                row["结算序号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XM", strFldValue, 1024);
                                row["姓名"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GMSFHM", strFldValue, 1024);
                                row["公民身份号码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRSXH", strFldValue, 1024);
                                row["参保号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZLB", strFldValue, 1024);
                                row["就诊类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RYLB", strFldValue, 1024);
                                row["人员类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["总费用"] = strFldValue.ToString().Trim();
                                // "JBYLTCZF" fills 统筹支付 in this category and in "85" and "86",
                                // where earlier categories read "TCZFJE" for a pooled-payment
                                // column.
                                GetFieldValue(Instace, "JBYLTCZF", strFldValue, 1024);
                                row["统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFUJE", strFldValue, 1024);
                                row["个人帐户自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFEJE", strFldValue, 1024);
                                row["个人帐户自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFUJE", strFldValue, 1024);
                                row["现金自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFEJE", strFldValue, 1024);
                                row["现金自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCZF", strFldValue, 1024);
                                row["公务员"] = strFldValue.ToString().Trim();
                                // "JBYILCBFS" and "LXRYLB" fill 险种类型 and 离休类别. These two columns
                                // appear only in categories "84" to "86".
                                GetFieldValue(Instace, "JBYILCBFS", strFldValue, 1024);
                                row["险种类型"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "LXRYLB", strFldValue, 1024);
                                row["离休类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                // "DYYYBH" fills 医院编号 and "SQBH" fills 社区编号. In category "1" the
                                // same "SQBH" field fills 医疗结构代码 instead.
                                GetFieldValue(Instace, "DYYYBH", strFldValue, 1024);
                                row["医院编号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SQBH", strFldValue, 1024);
                                row["社区编号"] = strFldValue.ToString().Trim();
                                // "DBYLTCZF" fills 大病医疗统筹支付 here, whereas categories "2", "6",
                                // "81" and "82"/"83" read "DBTCZF" into 大病统筹支付.
                                GetFieldValue(Instace, "DBYLTCZF", strFldValue, 1024);
                                row["大病医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBDXLB", strFldValue, 1024);
                                row["双低对象类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZDBTCZF", strFldValue, 1024);
                                row["民政双低统筹支付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZDBLJJE", strFldValue, 1024);
                                row["民政双低累计补助金额"] = strFldValue.ToString().Trim();
                                // Cursor advance after the last field of the record.
                                NextRow(Instace);
                                // Only fully read rows reach the table.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // One box per failing record, without stopping the loop.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // A -1 result can come with a partly filled table.
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "85")
                    {  
                        //特殊病门诊医疗费用明细
                        LocateDataSet(Instace, "ZBMZTSYFMZFYMX");
                        // Row-count gate for the dataset chosen for category "85".
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // Freed here because this return skips the DestroyInstance at the end.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // Shared builder for this branch's field reads.
                        StringBuilder strFldValue = new StringBuilder(1024);

                        // Twenty-four columns, the same count as category "84". 参保号 moves ahead of
                        // 姓名, and the last three columns carry 优抚 data instead of 双低 data.
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
                        dtInfo.Columns.Add("参保号");
                        dtInfo.Columns.Add("姓名");
                        dtInfo.Columns.Add("公民身份号码");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("人员类别");
                        dtInfo.Columns.Add("总费用");
                        dtInfo.Columns.Add("统筹支付");
                        dtInfo.Columns.Add("个人帐户自付金额");
                        dtInfo.Columns.Add("个人帐户自费金额");
                        dtInfo.Columns.Add("现金自付金额");
                        dtInfo.Columns.Add("现金自费金额");
                        dtInfo.Columns.Add("公务员");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("离休类别");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("医院编号");
                        dtInfo.Columns.Add("社区编号");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        dtInfo.Columns.Add("优抚对象类别");
                        dtInfo.Columns.Add("民政优抚统筹支付金额");
                        dtInfo.Columns.Add("民政优抚累计补助金额");

                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                // Fields are read in the order the columns were added, each
                                // trimmed before storage.
                                GetFieldValue(Instace, "JSRQ", strFldValue, 1024);
                                row["结算日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZJLH", strFldValue, 1024);
                                row["就诊登记号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SDYWH", strFldValue, 1024);
                                row["结算序号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRSXH", strFldValue, 1024);
                                row["参保号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XM", strFldValue, 1024);
                                row["姓名"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GMSFHM", strFldValue, 1024);
                                row["公民身份号码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZLB", strFldValue, 1024);
                                row["就诊类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RYLB", strFldValue, 1024);
                                row["人员类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["总费用"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JBYLTCZF", strFldValue, 1024);
                                row["统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFUJE", strFldValue, 1024);
                                row["个人帐户自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFEJE", strFldValue, 1024);
                                row["个人帐户自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFUJE", strFldValue, 1024);
                                row["现金自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFEJE", strFldValue, 1024);
                                row["现金自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCZF", strFldValue, 1024);
                                row["公务员"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JBYILCBFS", strFldValue, 1024);
                                row["险种类型"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "LXRYLB", strFldValue, 1024);
                                row["离休类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DYYYBH", strFldValue, 1024);
                                row["医院编号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SQBH", strFldValue, 1024);
                                row["社区编号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBYLTCZF", strFldValue, 1024);
                                row["大病医疗统筹支付"] = strFldValue.ToString().Trim();
                                // "YFDXLB", "MZYFTCZF" and "MZYFLJJE" fill the three 优抚 columns.
                                // Only categories "85" and "86" read these fields.
                                GetFieldValue(Instace, "YFDXLB", strFldValue, 1024);
                                row["优抚对象类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZYFTCZF", strFldValue, 1024);
                                row["民政优抚统筹支付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZYFLJJE", strFldValue, 1024);
                                row["民政优抚累计补助金额"] = strFldValue.ToString().Trim();
                                // Advance to the next record once all twenty-four fields are
                                // copied.
                                NextRow(Instace);
                                // The row is added only if no read above threw.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // Each failing record is reported separately, and the loop
                                // continues.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // Sets the failure result while keeping rows already collected.
                                lngRes = -1;
                            }
                        }
                    }      
                    else if (strLB == "86")
                    {  
                        // Category "86" selects its own dataset. It then builds the same
                        // twenty-four columns and reads the same fields in the same order as
                        // category "85".
                        LocateDataSet(Instace, "ZBMZZDYFMZFYMX");
                        // Row-count gate for this dataset.
                        int intRow = GetRowSize(Instace);

                        if (intRow <= 0)
                        {
                            // The handle is released here because the early return skips the final
                            // cleanup.
                            DestroyInstance(Instace);
                            return -1;
                        }

                        // Shared field buffer for this branch.
                        StringBuilder strFldValue = new StringBuilder(1024);

                        // Column list identical to category "85".
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
                        dtInfo.Columns.Add("参保号");
                        dtInfo.Columns.Add("姓名");
                        dtInfo.Columns.Add("公民身份号码");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("人员类别");
                        dtInfo.Columns.Add("总费用");
                        dtInfo.Columns.Add("统筹支付");
                        dtInfo.Columns.Add("个人帐户自付金额");
                        dtInfo.Columns.Add("个人帐户自费金额");
                        dtInfo.Columns.Add("现金自付金额");
                        dtInfo.Columns.Add("现金自费金额");
                        dtInfo.Columns.Add("公务员");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("离休类别");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("医院编号");
                        dtInfo.Columns.Add("社区编号");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        dtInfo.Columns.Add("优抚对象类别");
                        dtInfo.Columns.Add("民政优抚统筹支付金额");
                        dtInfo.Columns.Add("民政优抚累计补助金额");

                        for (int intRowCount = 0; intRowCount < intRow; intRowCount++)
                        {
                            DataRow row = dtInfo.NewRow();
                            try
                            {
                                // Field reads mirror category "85" one for one.
                                GetFieldValue(Instace, "JSRQ", strFldValue, 1024);
                                row["结算日期"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZJLH", strFldValue, 1024);
                                row["就诊登记号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SDYWH", strFldValue, 1024);
                                row["结算序号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GRSXH", strFldValue, 1024);
                                row["参保号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XM", strFldValue, 1024);
                                row["姓名"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GMSFHM", strFldValue, 1024);
                                row["公民身份号码"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JZLB", strFldValue, 1024);
                                row["就诊类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "RYLB", strFldValue, 1024);
                                row["人员类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YLFYZE", strFldValue, 1024);
                                row["总费用"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JBYLTCZF", strFldValue, 1024);
                                row["统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFUJE", strFldValue, 1024);
                                row["个人帐户自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GZZFEJE", strFldValue, 1024);
                                row["个人帐户自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFUJE", strFldValue, 1024);
                                row["现金自付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "XJZFEJE", strFldValue, 1024);
                                row["现金自费金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "GWYTCZF", strFldValue, 1024);
                                row["公务员"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "JBYILCBFS", strFldValue, 1024);
                                row["险种类型"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "LXRYLB", strFldValue, 1024);
                                row["离休类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "BCYLTCZF", strFldValue, 1024);
                                row["补充医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DYYYBH", strFldValue, 1024);
                                row["医院编号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "SQBH", strFldValue, 1024);
                                row["社区编号"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "DBYLTCZF", strFldValue, 1024);
                                row["大病医疗统筹支付"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "YFDXLB", strFldValue, 1024);
                                row["优抚对象类别"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZYFTCZF", strFldValue, 1024);
                                row["民政优抚统筹支付金额"] = strFldValue.ToString().Trim();
                                GetFieldValue(Instace, "MZYFLJJE", strFldValue, 1024);
                                row["民政优抚累计补助金额"] = strFldValue.ToString().Trim();
                                // Cursor advance after the whole record is copied.
                                NextRow(Instace);
                                // Only fully read rows are appended.
                                dtInfo.Rows.Add(row);
                            }
                            catch (Exception exp)
                            {
                                // Per-record error box. The loop still runs intRow times.
                                MessageBox.Show("读取返回数据集出错:" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // Failure result, with earlier rows kept in the table.
                                lngRes = -1;
                            }
                        }
                    }
                    else
                    {
                        // An unmatched category, such as "3", "80" or an empty string, resets the
                        // result from 1 to -1. No message is shown, and dtInfo comes back with no
                        // columns.
                        lngRes = -1;
                    }
                }
                else
                {
                    // Reached when FHZ is anything but "1". The text under "MSG" is read into its
                    // own 1024-character builder with a matching length argument.
                    StringBuilder strMsg = new StringBuilder(1024);
                    GetParam(Instace, "MSG", strMsg, 1024);
                    // The returned text is shown to the user as-is. lngRes is still -1 from its
                    // initial value, and dtInfo has no columns.
                    MessageBox.Show("错误信息:" + strMsg.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            // Reached on every path except the empty-dataset returns, which release the handle
            // themselves. That includes the case where the handle check failed, so the value from
            // CreateInstace comes here even when it was not positive.
            DestroyInstance(Instace);
            // The result is 1 only when FHZ was "1", strLB matched a branch, the dataset had at
            // least one record and no field read threw. Every other outcome returns -1.
            return lngRes;
        }
    }
}
