/*
 * Wraps three medical-insurance interface calls that follow one pattern on a native instance
 * handle: create the instance, set named string parameters including the function number, run it,
 * read the return flag FHZ, and destroy the handle on the normal return paths. The query method
 * then walks a returned data set row by row into a DataTable whose columns depend on the category
 * code. The upload and cancel methods only report success or show the interface's MSG text. Every
 * method returns 1 on success and -1 otherwise, and each creates and releases its own instance, so
 * no state is carried between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        /// <summary>
        /// 住院医疗统筹明细查询
        /// </summary>
        /// <param name="strStart">开始日期</param>
        /// <param name="strEnd">结束日期</param>
        /// <param name="strLB">类别1门诊，2住院</param>
        /// <param name="dtInfo">返回信息</param>
        /// <returns></returns>
        public static long m_lngFun4020(string strStart, string strEnd, string strLB, out DataTable dtInfo)
        {
            // lngRes starts at -1 and is raised to 1 only once the interface answers FHZ as "1". A
            // failed instance creation or any other flag therefore returns -1 with a table that
            // has no columns. Unlike the two upload methods, this query shows no message in that
            // case.
            long lngRes = -1;
            // Each call gets a fresh instance. That handle has to reach DestroyInstance on every
            // normal exit, which is why the early empty-result returns below release it themselves
            // rather than falling through to the shared exit.
            System.IntPtr m_pEai = CreateInstace();//创建实例
            // dtInfo is an out parameter, so it is assigned before any check. Callers that get a
            // return value always hold a non-null table, though it may have no columns and no
            // rows.
            dtInfo = new DataTable();
            // A handle whose 32-bit value is zero or negative is treated as a failed creation. All
            // interface work is skipped, the handle is still passed to DestroyInstance at the end,
            // and -1 is returned.
            if (m_pEai.ToInt32() > 0)
            {
                // All inputs are passed as named string parameters. The dates are forwarded
                // exactly as given with no format check here, so callers must supply whatever
                // format the interface accepts.
                SetParam(m_pEai, "FN", "4020");//功能号
                SetParam(m_pEai, "KSRQ", strStart);//开始日期
                SetParam(m_pEai, "ZZRQ", strEnd);//终止日期
                // strLB is sent unchanged and is also compared below to pick the data set and
                // column layout. A code with no branch below still runs the query. For example,
                // "3" with FHZ "1" returns 1 with an empty, column-less dtInfo.
                SetParam(m_pEai, "TJLB", strLB);//统计类别：1门诊;2住院;81门诊低保;82门诊优抚;84住院低保;85住院优抚；
                // No result is taken from RunInstance itself; success is judged only from the FHZ
                // parameter read right after it.
                RunInstance(m_pEai);//运行

                // The capacity given to the StringBuilder and the size argument passed to GetParam
                // are both 1024, so the two numbers must be changed together.
                StringBuilder strValues = new StringBuilder(1024);
                GetParam(m_pEai, "FHZ", strValues, 1024);//得到返回值
                // Only the exact text "1" counts as success. Any other flag leaves lngRes at -1
                // and skips every branch, so no data set is located or read.
                if (strValues.ToString() == "1")
                {
                    // lngRes is set to 1 before any rows are read. A per-row error in the loops
                    // below can then lower it back to -1 even though the query itself was
                    // answered.
                    lngRes = 1;
                    // Each handled category code has its own branch with its own data set name and
                    // column list; the strings are compared exactly, so "01" or " 1" match no
                    // branch.
                    if (strLB == "1")
                    {
                        // The row count, field reads and row advances that follow all act on the
                        // data set selected here, so this call must come before them.
                        LocateDataSet(m_pEai, "MZDZMXCX");//门诊对账明细
                        // The loop below runs exactly intRows times, reading the current row and
                        // then advancing with NextRow.
                        int intRows = GetRowSize(m_pEai);
                        // A zero or negative row count is a successful query with no detail. The
                        // instance is released and 1 is returned before any column is added, so
                        // with strLB "1" and no rows the caller gets 1 and a table without
                        // columns. Callers must not assume columns exist just because the result
                        // is 1.
                        if(intRows  <= 0)
                        {
                            DestroyInstance(m_pEai);
                            return 1;
                        }
                        // One 1024-capacity buffer is reused for every field of every row. Each
                        // value is turned into a string and trimmed immediately after its
                        // GetFieldValue call, before the next call writes into the buffer.
                        StringBuilder strValue = new StringBuilder(1024);
                        // Columns.Add with only a name creates string columns, so dates and
                        // amounts come back as text and callers must parse them. Callers index by
                        // these captions, not by the interface field names.
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
                        dtInfo.Columns.Add("参保号");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("人员类别");
                        dtInfo.Columns.Add("总费用");
                        dtInfo.Columns.Add("统筹支付");
                        dtInfo.Columns.Add("个帐");
                        dtInfo.Columns.Add("自付");
                        dtInfo.Columns.Add("自费");
                        dtInfo.Columns.Add("公务员");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("离休类别");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("医院编号");
                        dtInfo.Columns.Add("社区编号");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        // Each pass reads all fields of the current row, advances the cursor and
                        // only then adds the row. A row whose read throws is never added to
                        // dtInfo.
                        for (int i = 0; i < intRows; i++)
                        {
                            // NewRow gives a row with this table's schema that is not yet part of
                            // the table; it is attached only by Rows.Add at the end of the try
                            // block.
                            DataRow dr = dtInfo.NewRow();
                            try
                            {
                                // Each interface field name is copied into the column captioned on
                                // the following assignment. Renaming a caption means changing both
                                // its Columns.Add line and this assignment, or the indexer throws
                                // and the row is lost.
                                GetFieldValue(m_pEai, "JSRQ", strValue, 1024);
                                dr["结算日期"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZJLH", strValue, 1024);
                                dr["就诊登记号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SDYWH", strValue, 1024);
                                dr["结算序号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GRSXH", strValue, 1024);
                                dr["参保号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZLB", strValue, 1024);
                                dr["就诊类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "RYLB", strValue, 1024);
                                dr["人员类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YLFYZE", strValue, 1024);
                                dr["总费用"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYLTCZF", strValue, 1024);
                                dr["统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YBZHZF", strValue, 1024);
                                dr["个帐"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "ZFJE", strValue, 1024);
                                dr["自付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "CZFJE", strValue, 1024);
                                dr["自费"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GWYTCZF", strValue, 1024);
                                dr["公务员"] = strValue.ToString().Trim();
                                // Values are assigned by column name, so the order of these reads
                                // need not follow the column order; only the Columns.Add order
                                // decides how the columns appear when the table is shown.
                                GetFieldValue(m_pEai, "JBYILCBFS", strValue, 1024);
                                dr["险种类型"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "LXRYLB", strValue, 1024);
                                dr["离休类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "BCYLTCZF", strValue, 1024);
                                dr["补充医疗统筹支付"] = strValue.ToString().Trim();
                                // The hospital and community numbers are read only in this branch
                                // and in the 84 and 85 branches; the inpatient layout has no such
                                // columns.
                                GetFieldValue(m_pEai, "DYYYBH", strValue, 1024);
                                dr["医院编号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SQBH", strValue, 1024);
                                dr["社区编号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DBYLTCZF", strValue, 1024);
                                dr["大病医疗统筹支付"] = strValue.ToString().Trim();
                                // NextRow moves the interface cursor before the row is attached;
                                // Rows.Add only touches the local table.
                                NextRow(m_pEai);
                                dtInfo.Rows.Add(dr);
                            }
                            catch (Exception objKe)
                            {
                                // A failed read shows a message and marks the result -1, but the
                                // loop goes on with the remaining iterations. The caller can
                                // therefore receive -1 together with a partly filled table.
                                MessageBox.Show("读取返回数据集出错:" + objKe.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                // Once set here, lngRes stays -1 for the rest of the method,
                                // because the only assignment of 1 happens before the branches.
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "2")
                    {
                        // The inpatient branch uses its own data set but the same flow. Its
                        // columns are those of code 1 without the hospital and community numbers,
                        // with the supplementary amount placed before the insurance type.
                        LocateDataSet(m_pEai, "ZYDZMXCX");//住院对账明细
                        int intRows = GetRowSize(m_pEai);
                        // As in every branch, an empty result releases the instance and returns 1
                        // before any column exists.
                        if (intRows <= 0)
                        {
                            DestroyInstance(m_pEai);
                            return 1;
                        }
                        // A new buffer is created per branch; only one branch runs per call, so no
                        // buffer outlives its branch.
                        StringBuilder strValue = new StringBuilder(1024);
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
                        dtInfo.Columns.Add("参保号");
                        dtInfo.Columns.Add("就诊类别");
                        dtInfo.Columns.Add("人员类别");
                        dtInfo.Columns.Add("总费用");
                        dtInfo.Columns.Add("统筹支付");
                        dtInfo.Columns.Add("个帐");
                        dtInfo.Columns.Add("自付");
                        dtInfo.Columns.Add("自费");
                        dtInfo.Columns.Add("公务员");
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("离休类别");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        // The loop count comes from GetRowSize above, not from checking for an end
                        // of data.
                        for (int i = 0; i < intRows; i++)
                        {
                            DataRow dr = dtInfo.NewRow();
                            try
                            {
                                // The first twelve reads, from settlement date to the
                                // civil-servant amount, use the same field names and captions as
                                // the outpatient branch.
                                GetFieldValue(m_pEai, "JSRQ", strValue, 1024);
                                dr["结算日期"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZJLH", strValue, 1024);
                                dr["就诊登记号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SDYWH", strValue, 1024);
                                dr["结算序号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GRSXH", strValue, 1024);
                                dr["参保号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZLB", strValue, 1024);
                                dr["就诊类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "RYLB", strValue, 1024);
                                dr["人员类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YLFYZE", strValue, 1024);
                                dr["总费用"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYLTCZF", strValue, 1024);
                                dr["统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YBZHZF", strValue, 1024);
                                dr["个帐"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "ZFJE", strValue, 1024);
                                dr["自付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "CZFJE", strValue, 1024);
                                dr["自费"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GWYTCZF", strValue, 1024);
                                dr["公务员"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "BCYLTCZF", strValue, 1024);
                                dr["补充医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYILCBFS", strValue, 1024);
                                dr["险种类型"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "LXRYLB", strValue, 1024);
                                dr["离休类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DBYLTCZF", strValue, 1024);
                                dr["大病医疗统筹支付"] = strValue.ToString().Trim();
                                // Same ordering as the outpatient branch: advance the cursor
                                // first, then attach the row.
                                NextRow(m_pEai);
                                dtInfo.Rows.Add(dr);
                            }
                            catch (Exception objKe)
                            {
                                // Rows already added before an error stay in dtInfo, and the loop
                                // continues after the message.
                                MessageBox.Show("读取返回数据集出错:" + objKe.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "81")
                    {
                        // The 81 branch replaces the single personal-account, self-pay and
                        // self-funded columns with four split amounts for account and cash. It
                        // adds three assistance fields and the citizen ID number, and has no
                        // retirement-category, hospital or community columns.
                        LocateDataSet(m_pEai, "MZDBDZMXCX");//门诊对账明细
                        int intRows = GetRowSize(m_pEai);
                        if (intRows <= 0)
                        {
                            DestroyInstance(m_pEai);
                            return 1;
                        }
                        // Shared per-row buffer for this branch, reused for all of its fields as
                        // in the branches above.
                        StringBuilder strValue = new StringBuilder(1024);
                        // This layout has 20 columns. Callers that handle several category codes
                        // must check which columns exist before reading them, since the layouts
                        // differ by code.
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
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
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("双低对象类别");
                        dtInfo.Columns.Add("民政双低统筹支付金额");
                        dtInfo.Columns.Add("民政双低累计救助金额");
                        dtInfo.Columns.Add("公民身份号码");
                        // Same loop shape as the other branches: read every field, advance, then
                        // attach.
                        for (int i = 0; i < intRows; i++)
                        {
                            DataRow dr = dtInfo.NewRow();
                            try
                            {
                                GetFieldValue(m_pEai, "JSRQ", strValue, 1024);
                                dr["结算日期"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZJLH", strValue, 1024);
                                dr["就诊登记号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SDYWH", strValue, 1024);
                                dr["结算序号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GRSXH", strValue, 1024);
                                dr["参保号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZLB", strValue, 1024);
                                dr["就诊类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "RYLB", strValue, 1024);
                                dr["人员类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YLFYZE", strValue, 1024);
                                dr["总费用"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYLTCZF", strValue, 1024);
                                dr["统筹支付"] = strValue.ToString().Trim();
                                // The four split amounts come from GZZFUJE, GZZFEJE, XJZFUJE and
                                // XJZFEJE rather than the YBZHZF, ZFJE and CZFJE fields read for
                                // codes 1 and 2.
                                GetFieldValue(m_pEai, "GZZFUJE", strValue, 1024);
                                dr["个人帐户自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFEJE   ", strValue, 1024);
                                dr["个人帐户自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFUJE", strValue, 1024);
                                dr["现金自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFEJE", strValue, 1024);
                                dr["现金自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GWYTCZF", strValue, 1024);
                                dr["公务员"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "BCYLTCZF", strValue, 1024);
                                dr["补充医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DBYLTCZF", strValue, 1024);
                                dr["大病医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYILCBFS", strValue, 1024);
                                dr["险种类型"] = strValue.ToString().Trim();
                                // The three assistance fields are read from DBDXLB, MZDBTCZF and
                                // MZDBLJJE. The 84 branch reads the same three fields.
                                GetFieldValue(m_pEai, "DBDXLB", strValue, 1024);
                                dr["双低对象类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZDBTCZF", strValue, 1024);
                                dr["民政双低统筹支付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZDBLJJE", strValue, 1024);
                                dr["民政双低累计救助金额"] = strValue.ToString().Trim();
                                // Only the 81 and 82 layouts carry this ID-number column; 84 and
                                // 85 do not read GMSFHM.
                                GetFieldValue(m_pEai, "GMSFHM", strValue, 1024);
                                dr["公民身份号码"] = strValue.ToString().Trim();
                                NextRow(m_pEai);
                                dtInfo.Rows.Add(dr);
                            }
                            catch (Exception objKe)
                            {
                                // An error in this branch is handled like the others: message, -1,
                                // and the loop continues.
                                MessageBox.Show("读取返回数据集出错:" + objKe.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "82")
                    {
                        // The 82 branch has the same 20-column layout as 81. The three assistance
                        // columns are taken from YFDXLB, MZYFTCZF and MZYFLJJE instead of DBDXLB,
                        // MZDBTCZF and MZDBLJJE.
                        LocateDataSet(m_pEai, "MZYFDZMXCX");//门诊对账明细
                        int intRows = GetRowSize(m_pEai);
                        if (intRows <= 0)
                        {
                            DestroyInstance(m_pEai);
                            return 1;
                        }
                        StringBuilder strValue = new StringBuilder(1024);
                        // The columns match the 81 layout one for one apart from the three
                        // assistance captions, so display code for both can share everything else.
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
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
                        dtInfo.Columns.Add("补充医疗统筹支付");
                        dtInfo.Columns.Add("大病医疗统筹支付");
                        dtInfo.Columns.Add("险种类型");
                        dtInfo.Columns.Add("优抚对象类别");
                        dtInfo.Columns.Add("民政优抚统筹支付金额");
                        dtInfo.Columns.Add("民政优抚累计救助金额");
                        dtInfo.Columns.Add("公民身份号码");
                        // Loop count and order of operations are the same as in the 81 branch.
                        for (int i = 0; i < intRows; i++)
                        {
                            DataRow dr = dtInfo.NewRow();
                            try
                            {
                                GetFieldValue(m_pEai, "JSRQ", strValue, 1024);
                                dr["结算日期"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZJLH", strValue, 1024);
                                dr["就诊登记号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SDYWH", strValue, 1024);
                                dr["结算序号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GRSXH", strValue, 1024);
                                dr["参保号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZLB", strValue, 1024);
                                dr["就诊类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "RYLB", strValue, 1024);
                                dr["人员类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YLFYZE", strValue, 1024);
                                dr["总费用"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYLTCZF", strValue, 1024);
                                dr["统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFUJE", strValue, 1024);
                                dr["个人帐户自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFEJE   ", strValue, 1024);
                                dr["个人帐户自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFUJE", strValue, 1024);
                                dr["现金自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFEJE", strValue, 1024);
                                dr["现金自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GWYTCZF", strValue, 1024);
                                dr["公务员"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "BCYLTCZF", strValue, 1024);
                                dr["补充医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DBYLTCZF", strValue, 1024);
                                dr["大病医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYILCBFS", strValue, 1024);
                                dr["险种类型"] = strValue.ToString().Trim();
                                // These three reads are the only ones that differ from the 81
                                // branch.
                                GetFieldValue(m_pEai, "YFDXLB", strValue, 1024);
                                dr["优抚对象类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZYFTCZF", strValue, 1024);
                                dr["民政优抚统筹支付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZYFLJJE", strValue, 1024);
                                dr["民政优抚累计救助金额"] = strValue.ToString().Trim();
                                // The ID number is read last here as in 81, after the assistance
                                // amounts, matching the column order.
                                GetFieldValue(m_pEai, "GMSFHM", strValue, 1024);
                                dr["公民身份号码"] = strValue.ToString().Trim();
                                NextRow(m_pEai);
                                dtInfo.Rows.Add(dr);
                            }
                            catch (Exception objKe)
                            {
                                // Same error rule: message, -1, keep looping.
                                MessageBox.Show("读取返回数据集出错:" + objKe.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "84")
                    {
                        // The 84 branch combines the code 1 outpatient columns, including
                        // retirement category and hospital and community numbers, with the four
                        // split amounts. It also adds the DBDXLB, MZDBTCZF and MZDBLJJE assistance
                        // fields, giving 22 columns and no ID number.
                        LocateDataSet(m_pEai, "DBMZDZMXCX");//门诊对账明细
                        int intRows = GetRowSize(m_pEai);
                        if (intRows <= 0)
                        {
                            DestroyInstance(m_pEai);
                            return 1;
                        }
                        // Per-branch buffer, reused across all fields and rows below.
                        StringBuilder strValue = new StringBuilder(1024);
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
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
                        // This caption ends in 补助金额, while the 81 branch stores the same MZDBLJJE
                        // field under 救助金额. Callers must use the caption of the layout they asked
                        // for.
                        dtInfo.Columns.Add("民政双低累计补助金额");
                        for (int i = 0; i < intRows; i++)
                        {
                            // Each row is detached until the final Rows.Add, exactly as in the
                            // branches above.
                            DataRow dr = dtInfo.NewRow();
                            try
                            {
                                GetFieldValue(m_pEai, "JSRQ", strValue, 1024);
                                dr["结算日期"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZJLH", strValue, 1024);
                                dr["就诊登记号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SDYWH", strValue, 1024);
                                dr["结算序号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GRSXH", strValue, 1024);
                                dr["参保号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZLB", strValue, 1024);
                                dr["就诊类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "RYLB", strValue, 1024);
                                dr["人员类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YLFYZE", strValue, 1024);
                                dr["总费用"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYLTCZF", strValue, 1024);
                                dr["统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFUJE", strValue, 1024);
                                dr["个人帐户自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFEJE   ", strValue, 1024);
                                dr["个人帐户自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFUJE", strValue, 1024);
                                dr["现金自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFEJE", strValue, 1024);
                                dr["现金自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GWYTCZF", strValue, 1024);
                                dr["公务员"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYILCBFS", strValue, 1024);
                                dr["险种类型"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "LXRYLB", strValue, 1024);
                                dr["离休类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "BCYLTCZF", strValue, 1024);
                                dr["补充医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DYYYBH", strValue, 1024);
                                dr["医院编号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SQBH", strValue, 1024);
                                dr["社区编号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DBYLTCZF", strValue, 1024);
                                dr["大病医疗统筹支付"] = strValue.ToString().Trim();
                                // The assistance fields are read last, after the serious-illness
                                // amount, and NextRow follows only once all of them are read.
                                GetFieldValue(m_pEai, "DBDXLB", strValue, 1024);
                                dr["双低对象类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZDBTCZF", strValue, 1024);
                                dr["民政双低统筹支付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZDBLJJE", strValue, 1024);
                                dr["民政双低累计补助金额"] = strValue.ToString().Trim();
                                NextRow(m_pEai);
                                dtInfo.Rows.Add(dr);
                            }
                            catch (Exception objKe)
                            {
                                // Same error rule as every branch: message, -1, loop continues.
                                MessageBox.Show("读取返回数据集出错:" + objKe.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                lngRes = -1;
                            }
                        }
                    }
                    else if (strLB == "85")
                    {
                        // The 85 branch mirrors 84 field for field. It takes the assistance
                        // category and amounts from YFDXLB, MZYFTCZF and MZYFLJJE, and its 22
                        // columns likewise have no ID number.
                        LocateDataSet(m_pEai, "YFMZDZMXCX");//门诊对账明细
                        int intRows = GetRowSize(m_pEai);
                        if (intRows <= 0)
                        {
                            DestroyInstance(m_pEai);
                            return 1;
                        }
                        StringBuilder strValue = new StringBuilder(1024);
                        dtInfo.Columns.Add("结算日期");
                        dtInfo.Columns.Add("就诊登记号");
                        dtInfo.Columns.Add("结算序号");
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
                        dtInfo.Columns.Add("优抚对象类别");
                        dtInfo.Columns.Add("民政优抚统筹支付金额");
                        // As in 84, the accumulated-amount caption ends in 补助金额, where the 82
                        // branch stores the same MZYFLJJE field under 救助金额.
                        dtInfo.Columns.Add("民政优抚累计补助金额");
                        for (int i = 0; i < intRows; i++)
                        {
                            DataRow dr = dtInfo.NewRow();
                            try
                            {
                                // From here the reads follow the 84 branch one for one up to the
                                // serious-illness amount.
                                GetFieldValue(m_pEai, "JSRQ", strValue, 1024);
                                dr["结算日期"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZJLH", strValue, 1024);
                                dr["就诊登记号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SDYWH", strValue, 1024);
                                dr["结算序号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GRSXH", strValue, 1024);
                                dr["参保号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JZLB", strValue, 1024);
                                dr["就诊类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "RYLB", strValue, 1024);
                                dr["人员类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "YLFYZE", strValue, 1024);
                                dr["总费用"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYLTCZF", strValue, 1024);
                                dr["统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFUJE", strValue, 1024);
                                dr["个人帐户自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GZZFEJE   ", strValue, 1024);
                                dr["个人帐户自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFUJE", strValue, 1024);
                                dr["现金自付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "XJZFEJE", strValue, 1024);
                                dr["现金自费金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "GWYTCZF", strValue, 1024);
                                dr["公务员"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "JBYILCBFS", strValue, 1024);
                                dr["险种类型"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "LXRYLB", strValue, 1024);
                                dr["离休类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "BCYLTCZF", strValue, 1024);
                                dr["补充医疗统筹支付"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DYYYBH", strValue, 1024);
                                dr["医院编号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "SQBH", strValue, 1024);
                                dr["社区编号"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "DBYLTCZF", strValue, 1024);
                                dr["大病医疗统筹支付"] = strValue.ToString().Trim();
                                // Only these last three reads differ from the 84 branch.
                                GetFieldValue(m_pEai, "YFDXLB", strValue, 1024);
                                dr["优抚对象类别"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZYFTCZF", strValue, 1024);
                                dr["民政优抚统筹支付金额"] = strValue.ToString().Trim();
                                GetFieldValue(m_pEai, "MZYFLJJE", strValue, 1024);
                                dr["民政优抚累计补助金额"] = strValue.ToString().Trim();
                                NextRow(m_pEai);
                                dtInfo.Rows.Add(dr);
                            }
                            catch (Exception objKe)
                            {
                                // An error in this last branch follows the same rule: message, -1,
                                // and the loop goes on.
                                MessageBox.Show("读取返回数据集出错:" + objKe.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                lngRes = -1;
                            }
                        }
                    }
                }
            }
            // Shared exit for every normal path except the empty-result returns. It runs after a
            // failed creation, a flag other than "1", an unhandled category code, or a finished
            // read, and lngRes holds 1, or -1 after any failure.
            DestroyInstance(m_pEai);
            return lngRes;
        }
        /// <summary>
        /// 结算业务上传
        /// </summary>
        /// <param name="strJJYWH">交易业务号</param>
        /// <param name="dt">结算数据：人次、医疗费用总额、个帐、个人自付、个人自费、统筹支付、补充医疗统筹支付、公务员补助、大病统筹支付、住院天数、定额结算分值</param>
        /// <returns></returns>
        public static long m_lngFun2205(string strJJYWH, DataTable dt)
        {
            // Returns 1 only when FHZ reads "1". A failed instance gives -1 silently; any other
            // flag gives -1 after showing the interface's MSG text.
            long lngRes = -1;
            System.IntPtr m_pEai = CreateInstace();//创建实例
            // Same handle check as the query: a zero or negative value skips the upload entirely
            // and returns -1 without a message.
            if (m_pEai.ToInt32() > 0)
            {
                SetParam(m_pEai, "FN", "2205");//功能号
                SetParam(m_pEai, "JJYWH", strJJYWH);//交易业务号
                // Only the first row of dt is read. It must exist and carry every column named
                // below, spelled exactly as written, with RC in Latin letters and the rest as
                // Chinese captions; otherwise DataTable indexing throws before RunInstance. A dt
                // with two rows uploads only the first.
                SetParam(m_pEai, "RC", dt.Rows[0]["RC"].ToString());//人次
                // Each cell is sent as its ToString text, so a DBNull cell is sent as an empty
                // string and numbers use their default text form.
                SetParam(m_pEai, "YLFYZE", dt.Rows[0]["医疗费用总额"].ToString());//医疗费用总额
                // The parameter names here differ from the field names the 4020 query returns for
                // similar amounts, such as GRZHZFJE here against YBZHZF there, so values cannot be
                // mapped by name between the two.
                SetParam(m_pEai, "GRZHZFJE", dt.Rows[0]["个帐"].ToString());//个人账户支付金额
                SetParam(m_pEai, "GRZFJE", dt.Rows[0]["个人自付"].ToString());//个人自付金额
                SetParam(m_pEai, "ZFEIJE", dt.Rows[0]["个人自费"].ToString());//自费金额
                SetParam(m_pEai, "TCZFJE", dt.Rows[0]["统筹支付"].ToString());//统筹支付金额
                SetParam(m_pEai, "BCYLTCZF", dt.Rows[0]["补充医疗统筹支付"].ToString());//补充医疗统筹支付
                SetParam(m_pEai, "GWYTCJE", dt.Rows[0]["公务员补助"].ToString());//公务员补助
                SetParam(m_pEai, "DBTCZF", dt.Rows[0]["大病统筹支付"].ToString());//大病统筹支付金额
                SetParam(m_pEai, "ZYTS", dt.Rows[0]["住院天数"].ToString());//住院天数
                SetParam(m_pEai, "DEJSFZ", dt.Rows[0]["定额结算分值"].ToString());//定额分值
                // The outcome is read from FHZ afterwards, not from RunInstance.
                RunInstance(m_pEai);

                StringBuilder strValues = new StringBuilder(1024);
                GetParam(m_pEai, "FHZ", strValues, 1024);//得到返回值
                // Only the exact text "1" is success; any other flag is treated as a rejected
                // upload.
                if (strValues.ToString() == "1")
                {
                    lngRes = 1;
                }
                else
                {
                    // MSG is read into the same buffer that held the flag before it is shown.
                    GetParam(m_pEai, "MSG", strValues, 1024);//得到返回值
                    // Failures are reported here with a blocking message box, so callers only need
                    // the return code and should not show a second message.
                    MessageBox.Show("错误信息:" + strValues.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // The instance is released after success, after a rejected upload and after a failed
            // creation.
            DestroyInstance(m_pEai);
            return lngRes;
        }
        ///<summary>
        /// 结算业务撤销上传
        /// </summary>
        /// <param name="strJJYWH"></param>
        /// <returns></returns>
        public static long m_lngFun2208(string strJJYWH)
        {
            // Cancels an upload by business number alone: only FN and JJYWH are set, so the
            // interface identifies the settlement to undo solely from strJJYWH, which is not
            // checked here for null or empty.
            long lngRes = -1;
            System.IntPtr m_pEai = CreateInstace();//创建实例
            // A zero or negative handle skips the cancel and returns -1 with no message, as in the
            // upload method.
            if (m_pEai.ToInt32() > 0)
            {
                SetParam(m_pEai, "FN", "2208");//功能号
                SetParam(m_pEai, "JJYWH", strJJYWH);//交易业务号
                // As with the upload, the result is read from FHZ after the run rather than from
                // RunInstance.
                RunInstance(m_pEai);

                StringBuilder strValues = new StringBuilder(1024);
                GetParam(m_pEai, "FHZ", strValues, 1024);//得到返回值
                // Exact match on "1" again; any other flag leads to the MSG display below and a
                // result of -1.
                if (strValues.ToString() == "1")
                {
                    lngRes = 1;
                }
                else
                {
                    // The error text reuses the flag buffer and is shown in a blocking message box
                    // before the method returns -1.
                    GetParam(m_pEai, "MSG", strValues, 1024);//得到返回值
                    MessageBox.Show("错误信息:" + strValues.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // The handle is released on the success path, the failure path and after a failed
            // creation alike.
            DestroyInstance(m_pEai);
            return lngRes;
        }
    }
}
