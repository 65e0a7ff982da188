/*
 * Lists hospital departments, filters them by upload status, and sends the ticked ones to the
 * medical insurance interface to register or cancel them. The constructor styles the grid and
 * creates the data-access object. On Load, the designer-wired handler selects the first status and
 * runs the query, and then the lambda added in the constructor builds the provider. Upload and
 * cancel both go through m_mthYB, which takes each ticked row, calls the provider, and on success
 * writes the new upload flag back through the same data-access object. m_mthTurnDept is a separate
 * name-to-code lookup that the rest of this class does not call.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.SDJNYB.ValueObject;
// using jalmeDor.Pub.Utility.ControlHelper; (no part of the tree holds this namespace)
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 科室信息上传/删除
    /// </summary>
    public partial class UCYBCustomerM401 : UserControlBase, IUCYBCustomer
    {
        /// <summary>
        /// Stays null until the Load lambda in the constructor runs. m_mthYB calls it for every
        /// row, so uploading or cancelling before Load has fired would throw.
        /// </summary>
        private YBProvider provider;
        public YBCustomerParameters Parameters { get; set; } = new YBCustomerParameters();
        /// <summary>
        /// Serves both the department query (m_lngGetDeptData) and the write-back of the upload
        /// flag after a successful call (m_lngUpdateDeptUploadFlag). It is created once in the
        /// constructor and shared by every handler.
        /// </summary>
        clsDcl_Common objDomain = null;
        public UCYBCustomerM401()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the shared styling is applied to a grid whose
            // designer columns already exist.
            UtilHelper.DataGridViewStyle(dgvDeptData);
            // With auto-generation off, only the five designer columns appear, and each is filled
            // through its DataPropertyName. Any other columns in the bound DataTable stay hidden
            // but can still be read through the row's DataBoundItem, as m_mthYB does.
            this.dgvDeptData.AutoGenerateColumns = false;
            objDomain = new clsDcl_Common();
            // InitializeComponent subscribed UCYBCustomerM301_Load first, so on Load that handler
            // runs the query before this lambda builds the provider. The query does not need the
            // provider, but anything added to that handler that did would see null.
            this.Load += (s, e) =>
            {
                provider = YBProvider.Build(ybEnum);
            };
        }

        /// <summary>
        /// 初始化科室数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCYBCustomerM301_Load(object sender, EventArgs e)
        {
            // Index 0 is "全部", so the first load shows every department. Setting the index also
            // raises SelectedIndexChanged, whose handler does nothing, which is why the query is
            // called explicitly on the next line.
            this.cboDeptStauts.SelectedIndex = 0;
            // Null sender and args are fine here because the query handler reads neither.
            this.btnDeptQuery_Click(null, null);
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDeptAll_Click(object sender, EventArgs e)
        {
            // By the time Click fires, the CheckBox has already flipped Checked, so this branch
            // sees the new state. The strings "T" and "F" match the column's TrueValue and
            // FalseValue, so the cells render as ticked or unticked, and m_mthYB's filter on "T"
            // picks them up.
            if (this.chkDeptAll.Checked)
            {
                // The grid's row collection is materialised into a list so that ForEach can be
                // used. Each cell is written directly, without going through the bound data.
                this.dgvDeptData.Rows.Cast<DataGridViewRow>().ToList()
              .ForEach(p => p.Cells["Column22"].Value = "T");
            }
            else
            {
                this.dgvDeptData.Rows.Cast<DataGridViewRow>().ToList()
               .ForEach(p => p.Cells["Column22"].Value = "F");
            }
        }

        /// <summary>
        /// 查询科室数据并绑定到界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeptQuery_Click(object sender, EventArgs e)
        {
            // Clearing the binding first drops every row, together with its tick. Ticks live only
            // in the unbound check column, so each refresh starts with nothing selected.
            dgvDeptData.DataSource = null;
            // Keeps the select-all box in step with the freshly unticked rows, so the next click
            // ticks everything rather than clearing.
            this.chkDeptAll.Checked = false;
            DataTable dtDeptData = null;
            // The table comes back only through the captured variable, and it is read straight
            // after this call. The work therefore has to have finished by the time WaittingForWork
            // returns.
            WaittingUI.WaittingForWork("正在查询科室数据，请稍候...", o =>
            {
                objDomain.m_lngGetDeptData(out dtDeptData);
            });
            // Clone copies only the columns, not the rows, giving an empty table with the same
            // schema that the filtered rows can be imported into.
            DataTable dtRe = dtDeptData.Clone();
            // Index 1 is "已上传". Only rows whose uploadstatus text is exactly "1" are kept.
            if (this.cboDeptStauts.SelectedIndex.ToString() == "1")
            {
                // ToList takes a snapshot of the matching rows before importing. ImportRow copies
                // each row into dtRe and leaves dtDeptData unchanged.
                foreach (DataRow row in dtDeptData.AsEnumerable().Where(p => p["uploadstatus"].ToString() == "1").ToList())
                {
                    dtRe.ImportRow(row);
                }
            }
            else if (this.cboDeptStauts.SelectedIndex.ToString() == "2")
            {
                // Index 2 is "未上传", which keeps every row whose status is not "1". This includes
                // "0" and DBNull, since DBNull's ToString is empty.
                foreach (DataRow row in dtDeptData.AsEnumerable().Where(p => p["uploadstatus"].ToString() != "1").ToList())
                {
                    dtRe.ImportRow(row);
                }
            }
            else
                dtRe = dtDeptData;

            // The grid now shows dtRe. Its rows back the DataRowView items that m_mthYB reads.
            dgvDeptData.DataSource = dtRe;
        }

        /// <summary>
        /// Changing the status here does not re-run the query. The new filter only takes effect on
        /// the next click of "刷新".
        /// </summary>
        private void cboDeptStauts_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 上传科室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeptUpload_Click(object sender, EventArgs e)
        {
            // Type 1 skips the upload-status check in m_mthYB, so every ticked row is sent,
            // whatever its current status.
            m_mthYB(1);
        }

        private void btnDeptCancel_Click(object sender, EventArgs e)
        {
            // Type 3 goes through the status check before anything is sent, and marks the request
            // as a cancellation.
            this.m_mthYB(3);
        }

        /// <summary>
        /// 调用医保接口
        /// </summary>
        /// <param name="type">1：上传 2，调整 3：注销</param>
        private void m_mthYB(int type)
        {
            // A row counts as selected only when its check cell holds "T". Cells that were never
            // touched hold null, which the ?. operator turns into a non-match.
            List<DataGridViewRow> dgvrArr = dgvDeptData.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["Column22"].Value?.ToString() == "T").ToList();
            // Only types 2 and 3 check whether the ticked rows are already uploaded. Type 1 goes
            // straight on to sending.
            if (type == 2 || type == 3)
            {
                // A row is counted here when its status cell is empty or reads "未上传". For example,
                // with three ticked rows of which one has an empty status, except.Count() is 1.
                var except = dgvrArr.Where(p => string.IsNullOrEmpty(p.Cells["Column5"].Value?.ToString()) || p.Cells["Column5"].Value.ToString()=="未上传").ToList();
                if (except.Count() > 0)
                {
                    // The default button is the second one (No), so pressing Enter aborts.
                    // Choosing No returns before any call is made.
                    if (MessageBox.Show("所选的项目有" + except.Count().ToString() + "条未上传，是否过滤这些项目进行操作？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // On Yes, the selection is rebuilt from the grid as the ticked rows whose
                        // hidden department-id cell (Column2) is non-empty.
                        dgvrArr = dgvDeptData.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["Column22"].Value?.ToString() == "T" && !string.IsNullOrEmpty(p.Cells["Column2"].Value?.ToString())).ToList();
                    }
                    else
                        return;
                }
            }
            // When no row is selected, the method does nothing and shows no message.
            if (dgvrArr.Count > 0)
            {
                // The whole loop runs inside the waiting UI. A return inside the lambda therefore
                // leaves the entire loop, not just the current row.
                WaittingUI.WaittingForWork(o =>
                {
                    foreach (DataGridViewRow row in dgvrArr)
                    {
                        // The grid is bound to a DataTable, so each row's bound item is a
                        // DataRowView. Reading the underlying DataRow gives direct access to the
                        // code, name and id fields.
                        var curRow = (row.DataBoundItem as DataRowView).Row;
                        add_dept_vo addDepartVO = new add_dept_vo();
                        // Code and name are taken from the data row, not the grid cells, and they
                        // fill the request object.
                        addDepartVO.p_ksbm = curRow["hosp_dept_codg"].ToString();
                        addDepartVO.p_ksmc = curRow["hosp_dept_name"].ToString();
                        // For cancellation, the request carries today's date as yyyyMMdd
                        // (four-digit year, then month and day), along with flag "1". Upload sends
                        // flag "0" and no date.
                        if (type == 3)
                        {
                            //如果是删除
                            addDepartVO.p_zxrq = DateTime.Now.ToString("yyyyMMdd");
                            addDepartVO.p_zxbz = "1";
                        }
                        else
                            addDepartVO.p_zxbz = "0";
                        // Receives the raw response text from Excute. That text is parsed again
                        // below when the call fails.
                        string s;
                        // Sends one request per row, in grid order. Each call finishes before the
                        // next row is built.
                        var m = provider.Excute<add_dept_vo, add_dept_res>(addDepartVO, out s);
                        // Any nonzero resultcode counts as failure. The raw text is read as a
                        // ResponseError to get resulttext, and infno from the request names the
                        // interface in the warning.
                        if (m.resultcode != 0)
                        {

                            var error = JsonHelper.DeserializeObject<ResponseError>(s);
                            UtilHelper.ShowWarn(addDepartVO.infno + "接口调用失败," + error.resulttext);
                            // Leaves the lambda on the first failure. Rows sent before this one
                            // keep their updated flag, and rows after it are not sent.
                            return;
                        }
                        else
                        {
                            // The success message appears once per row, so ticking three rows that
                            // all succeed shows it three times.
                            UtilHelper.ShowOk("操作成功");
                            // The stored flag is 1 after an upload and 0 after a cancellation. It
                            // is keyed by the row's deptid_chr.
                            int flag = 1;
                            if (type == 3)
                                flag = 0;
                            // Only the stored record is updated. The grid keeps showing the old
                            // status until "刷新" re-runs the query.
                            objDomain.m_lngUpdateDeptUploadFlag(curRow["deptid_chr"].ToString(), flag);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Maps a department name to a category code by substring tests. Branches are tried top to
        /// bottom and the first hit wins. So the broad single-character tests ("内", "外", "骨", "妇",
        /// "产", "眼") take every name containing that character, apart from the few names each test
        /// excludes, and those names never reach the
        /// branches below. Worked example: "神经外科" has no "内", matches "外", then matches "神经外科"
        /// inside, giving "0402". "骨科" matches the outer "骨" test, misses 普通外科 and 神经外科, and gives
        /// "0403". A name that matches nothing keeps the default "0400". A null name throws on the
        /// first Contains.
        /// </summary>
        public string m_mthTurnDept(string strDeptName)
        {
            string strDeptCode = "0400";
            //预防保健科类
            if (strDeptName.Contains("预防保健") && !strDeptName.Contains("口腔预防保健"))
            {
                // Names containing 口腔预防保健 are kept out of this branch and fall through to the
                // 口腔预防保健 test further down. For example, "口腔预防保健科" misses every branch up to that
                // test and gets 1205.
                strDeptCode = "0100";
            }
            //全科
            else if (strDeptName.Contains("全科"))
            {
                // Any name containing 全科 stops here with 0200, and there are no sub-tests.
                strDeptCode = "0200";
            }
            //内科
            else if (strDeptName.Contains("内") && !strDeptName.Contains("中医"))
            {
                // The 中医 exclusion sends names like "中医内科" past every branch until the 中医 test,
                // where the inner 内科 check gives 5001. Inside this branch, a name with 内 that
                // matches no sub-test stays at 0300.
                strDeptCode = "0300";
                //呼吸内科
                if (strDeptName.Contains("呼吸内科"))
                {
                    strDeptCode = "0301";
                }
                //消化内科
                else if (strDeptName.Contains("消化内科"))
                {
                    strDeptCode = "0302";
                }
                //神经内科
                else if (strDeptName.Contains("神经内科"))
                {
                    strDeptCode = "0303";
                }
                //心血管内科
                else if (strDeptName.Contains("心血管内科"))
                {
                    strDeptCode = "0304";
                }
                //血液内科
                else if (strDeptName.Contains("血液内科"))
                {
                    strDeptCode = "0305";
                }
                //肾病内科
                else if (strDeptName.Contains("肾病学"))
                {
                    strDeptCode = "0306";
                }
                //内分泌
                else if (strDeptName.Contains("内分泌"))
                {
                    strDeptCode = "0307";
                }
                //免疫学
                else if (strDeptName.Contains("免疫学"))
                {
                    strDeptCode = "0308";
                }
                //变态反应
                else if (strDeptName.Contains("变态反应"))
                {
                    strDeptCode = "0309";
                }
                //老年病
                else if (strDeptName.Contains("老年病"))
                {
                    strDeptCode = "0310";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    // This 其他 test only applies to names that have already matched 内 in the outer
                    // test. For example, "内科其他" gives 0311.
                    strDeptCode = "0311";
                }
            }
            //外科
            else if ((strDeptName.Contains("外") && !strDeptName.Contains("口腔颌面外科")) || strDeptName.Contains("骨"))
            {
                // The reset equals the default, so a 外 or 骨 name that hits no sub-test returns
                // 0400.
                strDeptCode = "0400";
                //普通外科
                if (strDeptName.Contains("普通外科"))
                {
                    strDeptCode = "0401";
                }
                //神经外科
                else if (strDeptName.Contains("神经外科"))
                {
                    strDeptCode = "0402";
                }
                //骨科
                else if (strDeptName.Contains("骨"))
                {
                    strDeptCode = "0403";
                }
                //泌尿外科
                else if (strDeptName.Contains("泌尿外科"))
                {
                    strDeptCode = "0404";
                }
                //胸外科
                else if (strDeptName.Contains("胸外科"))
                {
                    strDeptCode = "0405";
                }
                //心脏大血管外科
                else if (strDeptName.Contains("心脏大血管外科"))
                {
                    strDeptCode = "0406";
                }
                //烧伤科
                else if (strDeptName.Contains("烧伤科"))
                {
                    strDeptCode = "0407";
                }
                //整形外科
                else if (strDeptName.Contains("整形外科"))
                {
                    strDeptCode = "0408";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "0409";
                }
            }
            //妇产科
            else if (strDeptName.Contains("妇") || strDeptName.Contains("产"))
            {
                // A name in this branch that matches none of its sub-tests keeps 0500.
                strDeptCode = "0500";
                //妇科
                if (strDeptName.Contains("妇科"))
                {
                    strDeptCode = "0501";
                }
                //产科
                else if (strDeptName.Contains("产科"))
                {
                    strDeptCode = "0502";
                }
                //计划生育
                else if (strDeptName.Contains("计划生育"))
                {
                    strDeptCode = "0503";
                }
                //优生学
                else if (strDeptName.Contains("优生学"))
                {
                    strDeptCode = "0504";
                }
                //生殖健康与不孕症
                else if (strDeptName.Contains("生殖健康与不孕症"))
                {
                    strDeptCode = "0505";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "0506";
                }
            }
            //妇女保健
            else if (strDeptName.Contains("妇女保健"))
            {
                strDeptCode = "0600";
                //青春期保健
                if (strDeptName.Contains("青春期保健"))
                {
                    strDeptCode = "0601";
                }
                //围产期保健
                else if (strDeptName.Contains("围产期保健"))
                {
                    strDeptCode = "0602";
                }
                //更年期保健
                else if (strDeptName.Contains("更年期保健"))
                {
                    strDeptCode = "0603";
                }
                //妇女心理卫生
                else if (strDeptName.Contains("妇女心理卫生"))
                {
                    strDeptCode = "0604";
                }
                //妇女营养
                else if (strDeptName.Contains("妇女营养"))
                {
                    strDeptCode = "0605";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "0606";
                }
            }
            //儿科
            else if (strDeptName.Contains("儿科"))
            {
                strDeptCode = "0700";
                //新生儿
                if (strDeptName.Contains("新生儿"))
                {
                    strDeptCode = "0701";
                }
                //小儿传染病
                else if (strDeptName.Contains("小儿传染病"))
                {
                    strDeptCode = "0702";
                }
                //小儿消化
                else if (strDeptName.Contains("小儿消化"))
                {
                    strDeptCode = "0703";
                }
                //小儿呼吸
                else if (strDeptName.Contains("小儿呼吸"))
                {
                    strDeptCode = "0704";
                }
                //小儿心脏病
                else if (strDeptName.Contains("小儿心脏病"))
                {
                    strDeptCode = "0705";
                }
                //小儿肾病
                else if (strDeptName.Contains("小儿肾病"))
                {
                    strDeptCode = "0706";
                }
                //小儿血液病
                else if (strDeptName.Contains("小儿血液病"))
                {
                    strDeptCode = "0707";
                }
                //小儿神经病学
                else if (strDeptName.Contains("小儿神经病学"))
                {
                    strDeptCode = "0708";
                }
                //小儿内分泌
                else if (strDeptName.Contains("小儿内分泌"))
                {
                    strDeptCode = "0709";
                }
                //小儿遗传病
                else if (strDeptName.Contains("小儿遗传病"))
                {
                    strDeptCode = "0710";
                }
                //小儿免疫
                else if (strDeptName.Contains("小儿免疫"))
                {
                    strDeptCode = "0711";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "0712";
                }
            }
            //儿童外科
            else if (strDeptName.Contains("儿外"))
            {
                strDeptCode = "0800";
                //小儿普通外科
                if (strDeptName.Contains("小儿普通外科"))
                {
                    strDeptCode = "0801";
                }
                //小儿骨科
                else if (strDeptName.Contains("小儿骨科"))
                {
                    strDeptCode = "0802";
                }
                //小儿泌尿外科
                else if (strDeptName.Contains("小儿泌尿外科"))
                {
                    strDeptCode = "0803";
                }
                //小儿胸心外科
                else if (strDeptName.Contains("小儿胸心外科"))
                {
                    strDeptCode = "0804";
                }
                //小儿神经外科
                else if (strDeptName.Contains("小儿神经外科"))
                {
                    strDeptCode = "0805";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "0806";
                }
            }
            //儿童保健科
            else if (strDeptName.Contains("儿童保健科"))
            {
                strDeptCode = "0900";
                //儿童生长发育
                if (strDeptName.Contains("儿童生长发育"))
                {
                    strDeptCode = "0901";
                }
                //儿童营养
                else if (strDeptName.Contains("儿童营养"))
                {
                    strDeptCode = "0902";
                }
                //儿童心理卫生
                else if (strDeptName.Contains("儿童心理卫生"))
                {
                    strDeptCode = "0903";
                }
                //儿童五官保健
                else if (strDeptName.Contains("儿童五官保健"))
                {
                    strDeptCode = "0904";
                }
                //儿童康复
                else if (strDeptName.Contains("儿童康复"))
                {
                    strDeptCode = "0905";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "0906";
                }
            }
            //眼科
            else if (strDeptName.Contains("眼") || (!strDeptName.Contains("中医") && (strDeptName.Contains("耳鼻咽喉科") || strDeptName.Contains("耳科") || strDeptName.Contains("鼻科") || strDeptName.Contains("咽喉科"))))
            {
                strDeptCode = "1000";
                //耳鼻咽喉科
                if (strDeptName.Contains("耳鼻咽喉科"))
                {
                    strDeptCode = "1100";
                }
                //耳科
                else if (strDeptName.Contains("耳科"))
                {
                    strDeptCode = "1101";
                }
                //鼻科
                else if (strDeptName.Contains("鼻科"))
                {
                    strDeptCode = "1102";
                }
                //咽喉科
                else if (strDeptName.Contains("咽喉科"))
                {
                    strDeptCode = "1103";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "1104";
                }
            }
            //口腔科
            else if (strDeptName.Contains("口腔") && !strDeptName.Contains("口腔颌面外科") && !strDeptName.Contains("正畸") && !strDeptName.Contains("口腔修复") && !strDeptName.Contains("口腔预防保健"))
            {
                strDeptCode = "1200";
            }
            //口腔内科
            else if (strDeptName.Contains("口腔内科"))
            {
                strDeptCode = "1201";
            }
            //口腔颌面外科
            else if (strDeptName.Contains("口腔颌面外科"))
            {
                strDeptCode = "1202";
            }
            //正畸
            else if (strDeptName.Contains("正畸"))
            {
                strDeptCode = "1203";
            }
            //口腔修复
            else if (strDeptName.Contains("口腔修复"))
            {
                strDeptCode = "1204";
            }
            //口腔预防保健
            else if (strDeptName.Contains("口腔预防保健"))
            {
                strDeptCode = "1205";
            }
            //其他
            else if (strDeptName.Contains("其他"))
            {
                strDeptCode = "1206";
            }
            //皮肤科
            else if (strDeptName.Contains("皮肤科"))
            {
                strDeptCode = "1300";
            }
            //皮肤病
            else if (strDeptName.Contains("皮肤病"))
            {
                strDeptCode = "1301";
            }
            //性传播疾病
            else if (strDeptName.Contains("性传播疾病"))
            {
                strDeptCode = "1302";
            }
            //其他
            else if (strDeptName.Contains("其他"))
            {
                strDeptCode = "1303";
            }
            //医疗美容科
            else if (strDeptName.Contains("医疗美容科"))
            {
                strDeptCode = "1400";
            }
            //精神科
            else if (strDeptName.Contains("精神科"))
            {
                strDeptCode = "1500";
            }
            //精神病
            else if (strDeptName.Contains("精神病"))
            {
                strDeptCode = "1501";
            }
            //精神卫生
            else if (strDeptName.Contains("精神卫生"))
            {
                strDeptCode = "1502";
            }
            //药物依赖
            else if (strDeptName.Contains("药物依赖"))
            {
                strDeptCode = "1503";
            }
            //精神康复
            else if (strDeptName.Contains("精神康复"))
            {
                strDeptCode = "1504";
            }
            //社区防治
            else if (strDeptName.Contains("社区防治"))
            {
                strDeptCode = "1505";
            }
            //临床心理
            else if (strDeptName.Contains("临床心理"))
            {
                strDeptCode = "1506";
            }
            //司法精神
            else if (strDeptName.Contains("司法精神"))
            {
                strDeptCode = "1507";
            }
            //其他
            else if (strDeptName.Contains("其他"))
            {
                strDeptCode = "1508";
            }
            //传染科
            else if (strDeptName.Contains("传染科"))
            {
                strDeptCode = "1600";
            }
            //肠道传染病
            else if (strDeptName.Contains("肠道传染病"))
            {
                strDeptCode = "1601";
            }
            //呼吸道传染病
            else if (strDeptName.Contains("呼吸道传染病"))
            {
                strDeptCode = "1602";
            }
            //肝炎
            else if (strDeptName.Contains("肝炎"))
            {
                strDeptCode = "1603";
            }
            //虫媒传染病
            else if (strDeptName.Contains("虫媒传染病"))
            {
                strDeptCode = "1604";
            }
            //动物源性传染病
            else if (strDeptName.Contains("动物源性传染病"))
            {
                strDeptCode = "1605";
            }
            //蠕虫病
            else if (strDeptName.Contains("蠕虫病"))
            {
                strDeptCode = "1606";
            }
            //其它
            else if (strDeptName.Contains("其它"))
            {
                strDeptCode = "1607";
            }
            //结核病科
            else if (strDeptName.Contains("结核病科"))
            {
                strDeptCode = "1700";
            }
            //地方病科
            else if (strDeptName.Contains("地方病科"))
            {
                strDeptCode = "1800";
            }
            //肿瘤科
            else if (strDeptName.Contains("肿瘤科"))
            {
                strDeptCode = "1900";
            }
            //急诊医学科
            else if (strDeptName.Contains("急诊医学科"))
            {
                strDeptCode = "2000";
            }
            //康复医学科
            else if (strDeptName.Contains("康复医学科"))
            {
                strDeptCode = "2100";
            }
            //运动医学科
            else if (strDeptName.Contains("运动医学科"))
            {
                strDeptCode = "2200";
            }
            //职业病科
            else if (strDeptName.Contains("职业病科"))
            {
                strDeptCode = "2300";
            }
            //职业中毒
            else if (strDeptName.Contains("职业中毒"))
            {
                strDeptCode = "2301";
            }
            //尘肺
            else if (strDeptName.Contains("尘肺"))
            {
                strDeptCode = "2302";
            }
            //放射病
            else if (strDeptName.Contains("放射病"))
            {
                strDeptCode = "2303";
            }
            //物理因素损伤
            else if (strDeptName.Contains("物理因素损伤"))
            {
                strDeptCode = "2304";
            }
            //职业健康监护
            else if (strDeptName.Contains("职业健康监护"))
            {
                strDeptCode = "2305";
            }
            //其他
            else if (strDeptName.Contains("其他"))
            {
                strDeptCode = "2306";
            }

            //临终关怀科
            else if (strDeptName.Contains("临终关怀科"))
            {
                strDeptCode = "2400";
            }
            //特种医学与军事医学科
            else if (strDeptName.Contains("特种医学与军事医学科"))
            {
                strDeptCode = "2500";
            }
            //麻醉科
            else if (strDeptName.Contains("麻醉科"))
            {
                strDeptCode = "2600";
            }
            //疼痛科
            else if (strDeptName.Contains("疼痛科"))
            {
                strDeptCode = "2700";
            }
            //医学检验科
            else if (strDeptName.Contains("医学检验科"))
            {
                strDeptCode = "3000";
            }
            //临床体液、血液
            else if (strDeptName.Contains("临床体液、血液"))
            {
                strDeptCode = "3001";
            }
            //临床微生物学
            else if (strDeptName.Contains("临床微生物学"))
            {
                strDeptCode = "3002";
            }
            //临床生化检验
            else if (strDeptName.Contains("临床生化检验"))
            {
                strDeptCode = "3003";
            }
            //临床免疫、血清学
            else if (strDeptName.Contains("临床免疫、血清学"))
            {
                strDeptCode = "3004";
            }
            //其他
            else if (strDeptName.Contains("其他"))
            {
                strDeptCode = "3005";
            }
            //病理科
            else if (strDeptName.Contains("病理科"))
            {
                strDeptCode = "3100";
            }
            //医学影像科
            else if (strDeptName.Contains("医学影像科"))
            {
                strDeptCode = "3200";
            }
            //X线诊断
            else if (strDeptName.Contains("X线诊断"))
            {
                strDeptCode = "3201";
            }
            //CT诊断
            else if (strDeptName.Contains("CT诊断"))
            {
                strDeptCode = "3202";
            }
            //磁共振成像诊断
            else if (strDeptName.Contains("磁共振成像诊断"))
            {
                strDeptCode = "3203";
            }
            //核医学
            else if (strDeptName.Contains("核医学"))
            {
                strDeptCode = "3204";
            }
            //超声诊断
            else if (strDeptName.Contains("超声诊断"))
            {
                strDeptCode = "3205";
            }
            //心电诊断
            else if (strDeptName.Contains("心电诊断"))
            {
                strDeptCode = "3206";
            }
            //脑电及脑血流图诊断
            else if (strDeptName.Contains("脑电及脑血流图诊断"))
            {
                strDeptCode = "3207";
            }
            //神经肌肉电图
            else if (strDeptName.Contains("神经肌肉电图"))
            {
                strDeptCode = "3208";
            }
            //介入放射学
            else if (strDeptName.Contains("介入放射学"))
            {
                strDeptCode = "3209";
            }
            //放射治疗
            else if (strDeptName.Contains("放射治疗"))
            {
                strDeptCode = "3210";
            }
            //其他
            else if (strDeptName.Contains("其他"))
            {
                strDeptCode = "3211";
            }
            //中医
            else if (strDeptName.Contains("中医"))
            {
                strDeptCode = "5000";
                //内科
                if (strDeptName.Contains("内科"))
                {
                    strDeptCode = "5001";
                }
                //外科
                else if (strDeptName.Contains("外科"))
                {
                    strDeptCode = "5002";
                }
                //妇产科
                else if (strDeptName.Contains("妇产科"))
                {
                    strDeptCode = "5003";
                }
                //儿科
                else if (strDeptName.Contains("儿科"))
                {
                    strDeptCode = "5004";
                }
                //皮肤科
                else if (strDeptName.Contains("皮肤科"))
                {
                    strDeptCode = "5005";
                }
                //眼科
                else if (strDeptName.Contains("眼科"))
                {
                    strDeptCode = "5006";
                }
                //耳鼻咽喉科
                else if (strDeptName.Contains("耳鼻咽喉科"))
                {
                    strDeptCode = "5007";
                }
                //口腔科
                else if (strDeptName.Contains("口腔科"))
                {
                    strDeptCode = "5008";
                }
                //肿瘤科
                else if (strDeptName.Contains("肿瘤科"))
                {
                    strDeptCode = "5009";
                }
                //骨伤科
                else if (strDeptName.Contains("骨伤科"))
                {
                    strDeptCode = "5010";
                }
                //肛肠科
                else if (strDeptName.Contains("肛肠科"))
                {
                    strDeptCode = "5011";
                }
                //老年病科
                else if (strDeptName.Contains("老年病科"))
                {
                    strDeptCode = "5012";
                }
                //针灸科
                else if (strDeptName.Contains("针灸科"))
                {
                    strDeptCode = "5013";
                }
                //推拿科
                else if (strDeptName.Contains("推拿科"))
                {
                    strDeptCode = "5014";
                }
                //康复医学
                else if (strDeptName.Contains("康复医学"))
                {
                    strDeptCode = "5015";
                }
                //急诊科
                else if (strDeptName.Contains("急诊科"))
                {
                    strDeptCode = "5016";
                }
                //预防保健科
                else if (strDeptName.Contains("预防保健科"))
                {
                    strDeptCode = "5017";
                }
                //其他
                else if (strDeptName.Contains("其他"))
                {
                    strDeptCode = "5018";
                }
                //民族医学科
                else if (strDeptName.Contains("民族医学科"))
                {
                    strDeptCode = "5100";
                }
                //维吾尔医学
                else if (strDeptName.Contains("维吾尔医学"))
                {
                    strDeptCode = "5101";
                }
                //藏医学
                else if (strDeptName.Contains("藏医学"))
                {
                    strDeptCode = "5102";
                }
                //蒙医学
                else if (strDeptName.Contains("蒙医学"))
                {
                    strDeptCode = "5103";
                }
                //彝医学
                else if (strDeptName.Contains("彝医学"))
                {
                    strDeptCode = "5104";
                }
                //傣医学
                else if (strDeptName.Contains("傣医学"))
                {
                    strDeptCode = "5105";
                }
                //其他
                else
                    strDeptCode = "5106";
            }
            //中西医结合科
            else if (strDeptName.Contains("中西医结合科"))
            {
                strDeptCode = "5200";
            }
            //内窥镜室
            else if (strDeptName.Contains("内窥镜室"))
            {
                strDeptCode = "3212";
            }
            //ICU
            else if (strDeptName.Contains("ICU"))
            {
                strDeptCode = "0312";
            }
            // Exactly one four-character code string is returned.
            return strDeptCode;
        }

        private void btnConfrim_Click(object sender, EventArgs e)
        {
            // Needs at least one row and a current row before reading any cells, so an empty grid
            // leaves the handler without doing anything.
            if (dgvDeptData.Rows.Count > 0 && this.dgvDeptData.CurrentRow != null)
            {
                //科室类型
                string deptType =
                    this.dgvDeptData.CurrentRow.Cells["Column4"].Value.ToString().PadRight(10);
                //科室编码 
                string deptCode =
                    this.dgvDeptData.CurrentRow.Cells["Column6"].Value.ToString().PadRight(20);

                // Type first, then code, so in the built string the code starts at position 10
                // when the type fits in ten characters.
                StringBuilder bidResult = new StringBuilder();
                bidResult.Append(deptType);
                bidResult.Append(deptCode);
            }
        }
    }
}
