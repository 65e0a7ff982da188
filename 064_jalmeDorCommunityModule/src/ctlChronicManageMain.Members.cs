using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病管理: the members the other parts of ctlChronicManageMain call and no file of the tree held
    /// (print tool, check-box code helpers, chart settings, visit-page clear/check methods, the designer's
    /// event handlers and InitializeComponentPart4). Written from their callers.
    /// </summary>
    public partial class ctlChronicManageMain
    {
        #region 变量
        /// <summary>
        /// 当前打印工具
        /// </summary>
        private infPrintTool objPrintTool;
        /// <summary>
        /// 打印工具是否已创建
        /// </summary>
        private bool m_blnTNBPrintTool;

        /// <summary>
        /// 防治效果评价曲线图: 标题, X轴标题, Y轴标题, 曲线, 是否画限制线及上下限
        /// </summary>
        internal ControlLibrary.clsPlanarTitle _m_objTitle = new ControlLibrary.clsPlanarTitle("", new Font("宋体", 16), Color.DarkBlue);
        internal ControlLibrary.clsPlanarTitle _m_objXTitle = new ControlLibrary.clsPlanarTitle("", new Font("宋体", 13), Color.Black);
        internal ControlLibrary.clsPlanarTitle _m_objYTitle = new ControlLibrary.clsPlanarTitle("", new Font("宋体", 13), Color.Black);
        internal List<ControlLibrary.clsNewPlanarLine> m_lstPlanarLine = new List<ControlLibrary.clsNewPlanarLine>();
        internal bool _m_blnIsNeedLimit;
        internal double _m_dblLowLimit;
        internal double _m_dblUpperLimit;

        /// <summary>
        /// 随访用药(编辑用药时取出的全部记录)
        /// </summary>
        private clsVisitRecordDrugVO[] m_objVisitRecordDrugVOArr;
        #endregion

        #region 复选框编码: 每个复选框一位, 选中为'1', 否则为'0'
        /// <summary>
        /// 按复选框顺序取编码
        /// </summary>
        internal void m_mthGetCheck_checkbox(Control[] p_ctlArr, ref StringBuilder p_strValue)
        {
            if (p_strValue == null)
            {
                p_strValue = new StringBuilder();
            }
            foreach (Control ctl in p_ctlArr)
            {
                CheckBox chk = ctl as CheckBox;
                p_strValue.Append(chk != null && chk.Checked ? '1' : '0');
            }
        }

        /// <summary>
        /// 按编码设置复选框
        /// </summary>
        internal void m_mthSetCheck_checkbox(Control[] p_ctlArr, string p_strValue)
        {
            if (p_strValue == null)
            {
                p_strValue = "";
            }
            for (int i = 0; i < p_ctlArr.Length; i++)
            {
                CheckBox chk = p_ctlArr[i] as CheckBox;
                if (chk != null)
                {
                    chk.Checked = i < p_strValue.Length && p_strValue[i] == '1';
                }
            }
        }

        /// <summary>
        /// 清除复选框
        /// </summary>
        internal void m_mthClearCheck_checkbox(Control[] p_ctlArr)
        {
            foreach (Control ctl in p_ctlArr)
            {
                CheckBox chk = ctl as CheckBox;
                if (chk != null)
                {
                    chk.Checked = false;
                }
            }
        }

        /// <summary>
        /// 是否数字
        /// </summary>
        internal bool m_blnIsNUmber(string p_strValue)
        {
            double dblValue;
            return double.TryParse(p_strValue, out dblValue);
        }
        #endregion

        #region 高血压/糖尿病随访页
        /// <summary>
        /// 居民是否已有高血压或糖尿病记录
        /// </summary>
        internal bool m_blnIsExistDisHistory
        {
            get
            {
                if (m_objController.m_lstChronice == null)
                {
                    return false;
                }
                foreach (clsChroniceMain_VO objVO in m_objController.m_lstChronice)
                {
                    string strName = m_objController.m_strReturnDictName(objVO.m_lngChroniceId_int);
                    if (strName == "高血压" || strName == "糖尿病")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 清空高血压随访页(旧版与国标)
        /// </summary>
        /// <param name="p_intMode">0 新增(同时清除所选历史记录), 1 显示记录前清空</param>
        internal void m_mthClearGXYVisitRecordView(int p_intMode)
        {
            m_mthClearVisitPage(m_tbpGXYVisitRecord);
            m_mthClearVisitPage(m_tbpGXYVisitRecord_GB);
            if (p_intMode == 0)
            {
                m_cboCheckedHistory.Tag = null;
                m_cboGXYVisitHistory.Tag = null;
            }
        }

        /// <summary>
        /// 清空糖尿病随访页(旧版与国标)
        /// </summary>
        /// <param name="p_intMode">0 新增(同时清除所选历史记录), 1 显示记录前清空</param>
        internal void m_mthClearTNBVisitRecordView(int p_intMode)
        {
            m_mthClearVisitPage(m_tbpTNBVisitRecord);
            m_mthClearVisitPage(m_tbpTNBVisitRecord_GB);
            if (p_intMode == 0)
            {
                m_cboTNBHistoryRecord.Tag = null;
                m_cboTNBVisitHistory.Tag = null;
            }
        }

        /// <summary>
        /// 清空随访页的输入: 复选框、单选框、文本、用药列表(历史记录下拉框和日期框不变)
        /// </summary>
        private void m_mthClearVisitPage(Control p_ctlParent)
        {
            foreach (Control ctl in p_ctlParent.Controls)
            {
                if (ctl is CheckBox)
                {
                    ((CheckBox)ctl).Checked = false;
                }
                else if (ctl is RadioButton)
                {
                    ((RadioButton)ctl).Checked = false;
                }
                else if (ctl is jalmeDor.Base.Control.ctlMaskedDateTimePicker)
                {
                }
                else if (ctl is TextBoxBase || ctl is jalmeDor.Base.Control.ctlComboBox)
                {
                    ctl.Text = "";
                }
                else if (ctl is ListView)
                {
                    ((ListView)ctl).Items.Clear();
                }
                else if (ctl.HasChildren)
                {
                    m_mthClearVisitPage(ctl);
                }
            }
        }

        /// <summary>
        /// 随访记录(旧版)必填检查: 随访日期、随访医生; 有空项时提示并返回true
        /// </summary>
        internal bool m_blnVisitRecordCheckNotNull(jalmeDor.Base.Control.ctlMaskedDateTimePicker p_dtpRecordDate, Control p_ctlDoctor)
        {
            return m_blnCheckDateAndDoctor(p_dtpRecordDate, p_ctlDoctor);
        }

        /// <summary>
        /// 随访记录(国标)必填检查: 随访日期、随访医生签名; 有空项时提示并返回true
        /// </summary>
        internal bool m_blnVisitRecordCheckNotNull2(jalmeDor.Base.Control.ctlMaskedDateTimePicker p_dtpRecordDate, Control p_ctlDoctor)
        {
            return m_blnCheckDateAndDoctor(p_dtpRecordDate, p_ctlDoctor);
        }

        private bool m_blnCheckDateAndDoctor(jalmeDor.Base.Control.ctlMaskedDateTimePicker p_dtpRecordDate, Control p_ctlDoctor)
        {
            DateTime dtmValue;
            if (!jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(p_dtpRecordDate.Text, out dtmValue))
            {
                MessageBox.Show("请填写随访日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                p_dtpRecordDate.Focus();
                return true;
            }
            if (string.IsNullOrEmpty(p_ctlDoctor.Text.Trim()))
            {
                MessageBox.Show("请填写随访医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                p_ctlDoctor.Focus();
                return true;
            }
            return false;
        }
        #endregion

        #region 设计器事件
        /// <summary>
        /// "其他"/"是"/"不规则服药"类选项: 选中时同一面板中的文本输入可用, 否则清空并禁用
        /// </summary>
        private void m_mthEnableSiblingInput(object sender)
        {
            Control ctlSender = sender as Control;
            if (ctlSender == null || ctlSender.Parent == null)
            {
                return;
            }
            bool blnChecked = (sender is CheckBox) ? ((CheckBox)sender).Checked : ((RadioButton)sender).Checked;
            foreach (Control ctl in ctlSender.Parent.Controls)
            {
                if (ctl is TextBoxBase || ctl is jalmeDor.Base.Control.ctlComboBox)
                {
                    ctl.Enabled = blnChecked;
                    if (!blnChecked)
                    {
                        ctl.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// "以上情况全无": 选中时清除并禁用同一面板中的其他复选框
        /// </summary>
        private void m_mthNoneOfAbove(object sender)
        {
            CheckBox chkSender = sender as CheckBox;
            if (chkSender == null || chkSender.Parent == null)
            {
                return;
            }
            foreach (Control ctl in chkSender.Parent.Controls)
            {
                CheckBox chk = ctl as CheckBox;
                if (chk != null && chk != chkSender)
                {
                    if (chkSender.Checked)
                    {
                        chk.Checked = false;
                    }
                    chk.Enabled = !chkSender.Checked;
                }
            }
        }

        private void checkBox17_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void checkBox45_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void checkBox68_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void checkBox80_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void checkBox91_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void checkBox113_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void m_chkZLZZ_QT_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void checkBox29_CheckedChanged(object sender, EventArgs e) { m_mthNoneOfAbove(sender); }
        private void checkBox31_CheckedChanged(object sender, EventArgs e) { m_mthNoneOfAbove(sender); }
        private void checkBox97_CheckedChanged(object sender, EventArgs e) { m_mthNoneOfAbove(sender); }
        private void radioButton11_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void radioButton12_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void radioButton16_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void radioButton22_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void radioButton23_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void radioButton27_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }
        private void radioButton33_CheckedChanged(object sender, EventArgs e) { m_mthEnableSiblingInput(sender); }

        /// <summary>
        /// 肿瘤诊断: 回车按名称查ICD编码, 选中后填入诊断名称
        /// </summary>
        private void m_txtZLDiagnosis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || string.IsNullOrEmpty(((Control)m_txtZLDiagnosis).Text.Trim()))
            {
                return;
            }
            string[] strResultArr;
            if (m_objController.m_intFindICDCodeByName(((Control)m_txtZLDiagnosis).Text.Trim(), out strResultArr) == 1 && strResultArr != null)
            {
                ((Control)m_txtZLDiagnosis).Text = strResultArr[1];
                ((Control)m_txtZLDiagnosis).Tag = strResultArr[0];
            }
        }
        #endregion

        #region InitializeComponentPart4
        /// <summary>
        /// The designer part that laid out the CRBRS page's date, diagnosis, dressing and movement groups and the
        /// first page of the old 高血压患者随访记录 page is in no file: a plain layout of those controls.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // CRBRS: 日期/医生/历史记录
            this.m_grbCRBRSDate.Name = "m_grbCRBRSDate";
            this.m_grbCRBRSDate.Text = "";
            this.m_grbCRBRSDate.Location = new Point(0, 0);
            this.m_grbCRBRSDate.Size = new Size(975, 64);
            m_mthLayoutRow(this.m_grbCRBRSDate, 22, new Control[] { this.label27, this.m_dtpCRBRSDate, this.label28, this.m_txtListDutyDoctor, this.label29, this.m_cboHistory },
                new string[] { "评定日期:", null, "评定医生:", null, "历史记录:", null });
            this.m_txtListDutyDoctor.Size = new Size(120, 26);
            this.m_txtListDutyDoctor.m_blnFocuseShow = true;
            this.m_txtListDutyDoctor.m_strFieldsArr = new string[] { "empno_chr", "lastname_vchr", "pycode_chr" };
            this.m_txtListDutyDoctor.m_strSaveField = "empid_chr";
            this.m_txtListDutyDoctor.m_strShowField = "lastname_vchr";
            this.m_txtListDutyDoctor.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            this.m_cboHistory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboHistory.Size = new Size(200, 26);
            this.m_cboHistory.SelectedIndexChanged += new EventHandler(this.m_cboHistory_SelectedIndexChanged);

            // CRBRS: 诊断及总分
            this.m_gboCerDiagnose.Name = "m_gboCerDiagnose";
            this.m_gboCerDiagnose.Text = "诊断";
            this.m_gboCerDiagnose.Location = new Point(0, 627);
            this.m_gboCerDiagnose.Size = new Size(975, 64);
            m_mthLayoutRow(this.m_gboCerDiagnose, 24, new Control[] { this.label77, this.m_txtCerBodyDisease, this.label78, this.m_txtCerMainDisease, this.label79, this.m_txtCerMainORBody, this.label80, this.m_txtCerTotal, this.label81 },
                new string[] { "身体照顾:", null, "精神障碍:", null, "主要障碍:", null, "总分:", null, "分" });
            this.m_txtMainMarking.Name = "m_txtMainMarking";
            this.m_txtMainMarking.Location = new Point(880, 64);
            this.m_txtMainMarking.Size = new Size(60, 26);
            this.m_txtMainMarking.BringToFront();
            this.m_txtBodyMarking.Name = "m_txtBodyMarking";
            this.m_txtBodyMarking.Location = new Point(380, 64);
            this.m_txtBodyMarking.Size = new Size(60, 26);
            this.m_txtBodyMarking.BringToFront();

            // CRBRS: 一、行动 二、穿衣
            this.m_gboCerMovement.Name = "m_gboCerMovement";
            this.m_gboCerMovement.Text = "一、行动";
            this.m_gboCerMovement.Dock = DockStyle.Left;
            this.m_gboCerMovement.Size = new Size(232, 164);
            m_mthLayoutScale(this.m_gboCerMovement, new RadioButton[] { this.m_rdbCerMoveMent0, this.m_rdbCerMoveMent1, this.m_rdbCerMoveMent2, this.m_rdbCerMoveMent3, this.m_rdbCerMoveMent4 });
            this.m_gboCerPullOn.Name = "m_gboCerPullOn";
            this.m_gboCerPullOn.Text = "二、穿衣";
            this.m_gboCerPullOn.Dock = DockStyle.Fill;
            m_mthLayoutScale(this.m_gboCerPullOn, new RadioButton[] { this.m_rdbCerPull0, this.m_rdbCerPull1, this.m_rdbCerPull2, this.m_rdbCerPull3, this.m_rdbCerPull4 });

            // 高血压患者随访记录(旧版)
            this.m_tbpGXYVisitRecord.Name = "m_tbpGXYVisitRecord";
            this.m_tbpGXYVisitRecord.Text = "高血压患者随访记录";
            this.m_tbpGXYVisitRecord.Controls.Add(this.tabControl1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "第一页";
            this.tabPage1.AutoScroll = true;
            this.tabPage2.Text = "第二页";

            this.panel88.Name = "panel88";
            this.panel88.Location = new Point(3, 3);
            this.panel88.Size = new Size(960, 36);
            m_mthLayoutRow(this.panel88, 5, new Control[] { this.label32, this.m_dtp_RecordDate, this.label33, this.m_cboCheckedHistory },
                new string[] { "随访日期:", null, "历史记录:", null });
            this.m_cboCheckedHistory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboCheckedHistory.Size = new Size(220, 26);

            this.panel16.Name = "panel16";
            this.panel16.Location = new Point(3, 42);
            this.panel16.Size = new Size(960, 36);
            m_mthLayoutRow(this.panel16, 5, new Control[] { this.label35, this.m_rdbSFFL_MZ, this.m_rdbSFFL_JT, this.m_rdbSFFL_DH },
                new string[] { "随访方式:", "门诊", "家庭", "电话" });

            this.panel5.Name = "panel5";
            this.panel5.Location = new Point(3, 81);
            this.panel5.Size = new Size(960, 72);
            m_mthLayoutRow(this.panel5, 5, new Control[] { this.label16, this.m_chkZZ_TT, this.m_chkZZ_TY, this.m_chkZZ_XJ, this.m_chkZZ_NS, this.m_chkZZ_XZSZ, this.m_chkZZ_ZTMM,
                this.m_chkZZ_HXKN, this.m_chkZZ_YNZD, this.m_chkZZ_EM, this.m_chkZZ_FZ, this.m_chkZZ_MSZB, this.m_chkZZ_SLMH, this.m_chk_QT, this.m_txt_QT },
                new string[] { "症状:", "头痛", "头晕", "心悸", "恶心呕吐", "下肢水肿", "肢体麻木", "呼吸困难", "夜尿增多", "耳鸣", "浮肿", "面色苍白", "视力模糊", "其他", null });

            this.panel6.Name = "panel6";
            this.panel6.Location = new Point(3, 156);
            this.panel6.Size = new Size(960, 72);
            m_mthLayoutRow(this.panel6, 5, new Control[] { this.label19, this.m_chkBFZ_NCX, this.m_chkBFZ_TIA, this.m_chkBFZ_XJGS, this.m_chkBFZ_XJT, this.m_chkBFZ_XLSJ,
                this.m_chkBFZ_GXYSB, this.m_chkBFZ_SGNSJ, this.m_chkBFZ_QXXCZ, this.m_chkBFZ_W },
                new string[] { "并发症:", "脑出血", "TIA", "心肌梗死", "心绞痛", "心力衰竭", "高血压肾病", "肾功能衰竭", "眼底出血渗出", "无" });

            m_mthLayoutRow(this.tabPage1, 248, new Control[] { this.label34, this.m_txtJC_SBP, this.label50, this.label36, this.m_txtJC_Pulstar, this.label263,
                this.label47, this.m_txtJC_Breathe, this.label264, this.label37, this.m_txtJC_Other, this.label265 },
                new string[] { "收缩压:", null, "mmHg", "心率:", null, "次/分", "呼吸:", null, "次/分", "其他:", null, "" }, 360);
            this.label20.Location = new Point(85, 249);
            this.label52.Name = "label52";
            this.label52.AutoSize = true;
            this.label52.Text = "mmHg";
            this.label52.Location = new Point(330, 252);
            this.label55.Name = "label55";
            this.label55.AutoSize = true;
            this.label55.Text = "用药情况:";
            this.label55.Location = new Point(3, 290);
            this.label31.Location = new Point(3, 320);
            this.tabPage1.Controls.AddRange(new Control[] { this.panel88, this.panel16, this.panel5, this.panel6, this.label20, this.m_txtJC_DBP, this.label52,
                this.label55, this.label31, this.m_listGXYDrugUsage });

            foreach (RadioButton rdb in new RadioButton[] { this.m_rdbCerMoveMent0, this.m_rdbCerMoveMent1, this.m_rdbCerMoveMent2, this.m_rdbCerMoveMent3, this.m_rdbCerMoveMent4,
                this.m_rdbCerPull0, this.m_rdbCerPull1, this.m_rdbCerPull2, this.m_rdbCerPull3, this.m_rdbCerPull4 })
            {
                rdb.CheckedChanged += new EventHandler(this.m_mthBodyMarking_Changed);
            }
            this.m_cboCheckedHistory.SelectedIndexChanged += new EventHandler(this.m_cboCheckedHistory_SelectedIndexChanged);
            this.m_chk_QT.CheckedChanged += new EventHandler(this.m_chk_QT_CheckedChanged);
            this.m_chkBFZ_W.CheckedChanged += new EventHandler(this.m_chkBFZ_W_CheckedChanged);
            this.m_rdbSFFL_DH.CheckedChanged += new EventHandler(this.m_rdbSFFL_DH_CheckedChanged);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
        }

        /// <summary>
        /// 把控件从左到右排成一行(行满换行), 并设置名称和文字
        /// </summary>
        private void m_mthLayoutRow(Control p_ctlParent, int p_intTop, Control[] p_ctlArr, string[] p_strTextArr, int p_intLeft = 5)
        {
            int intLeft = p_intLeft;
            int intTop = p_intTop;
            int intWidth = p_ctlParent.Width > 0 ? p_ctlParent.Width : 960;
            for (int i = 0; i < p_ctlArr.Length; i++)
            {
                Control ctl = p_ctlArr[i];
                string strName = m_strFieldName(ctl);
                if (!string.IsNullOrEmpty(strName) && string.IsNullOrEmpty(ctl.Name))
                {
                    ctl.Name = strName;
                }
                if (p_strTextArr != null && i < p_strTextArr.Length && p_strTextArr[i] != null)
                {
                    ctl.Text = p_strTextArr[i];
                }
                if (ctl is Label || ctl is CheckBox || ctl is RadioButton)
                {
                    ctl.AutoSize = true;
                }
                else if (ctl.Width < 60)
                {
                    ctl.Width = 100;
                }
                int intCtlWidth = ctl.AutoSize ? TextRenderer.MeasureText(ctl.Text, ctl.Font).Width + (ctl is Label ? 6 : 24) : ctl.Width;
                if (intLeft + intCtlWidth > intWidth && intLeft > p_intLeft)
                {
                    intLeft = p_intLeft;
                    intTop += 30;
                }
                ctl.Location = new Point(intLeft, intTop + (ctl is Label ? 4 : 0));
                intLeft += intCtlWidth + 6;
                if (!p_ctlParent.Controls.Contains(ctl))
                {
                    p_ctlParent.Controls.Add(ctl);
                }
            }
        }

        /// <summary>
        /// 行为量表的一组单选项(文字首位为评分)
        /// </summary>
        private void m_mthLayoutScale(GroupBox p_grb, RadioButton[] p_rdbArr)
        {
            string[] strTextArr = new string[] { "0 =正常自顾", "1 =需要照顾", "2 =需很多帮助", "3 =需完全帮助", "4 =不能" };
            for (int i = 0; i < p_rdbArr.Length; i++)
            {
                RadioButton rdb = p_rdbArr[i];
                rdb.Name = m_strFieldName(rdb);
                rdb.Text = strTextArr[i];
                rdb.AutoSize = true;
                rdb.Location = new Point(8, 21 + i * 28);
                p_grb.Controls.Add(rdb);
            }
        }

        /// <summary>
        /// 控件对应的字段名
        /// </summary>
        private string m_strFieldName(Control p_ctl)
        {
            foreach (System.Reflection.FieldInfo fi in typeof(ctlChronicManageMain).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                if (object.ReferenceEquals(fi.GetValue(this), p_ctl))
                {
                    return fi.Name;
                }
            }
            return null;
        }
        #endregion
    }
}
