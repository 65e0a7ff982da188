using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The designer part InitializeComponentPart2 that no file held: it set up the first-visit page's option panels
    /// (their radio buttons/check boxes) and the fields whose layout no other part gives. Written plainly from the
    /// controls the other parts create and use: option texts from the controls' names, the fields without a place
    /// laid out in rows below the page's placed controls when the control loads.
    /// </summary>
    public partial class ctlPregnantWomanManageSB
    {
        private List<KeyValuePair<TabPage, KeyValuePair<System.Windows.Forms.Control[], string[]>>> m_lstUnplaced = new List<KeyValuePair<TabPage, KeyValuePair<System.Windows.Forms.Control[], string[]>>>();

        private void InitializeComponentPart2()
        {
            this.m_rdbFJ_WJYC.Name = "m_rdbFJ_WJYC";
            this.m_rdbFJ_WJYC.Text = "未见异常";
            this.m_rdbFJ_WJYC.AutoSize = false;
            this.m_rdbFJ_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbFJ_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel7.Controls.Add(this.m_rdbFJ_WJYC);
            this.m_rdbFJ_YC.Name = "m_rdbFJ_YC";
            this.m_rdbFJ_YC.Text = "异常";
            this.m_rdbFJ_YC.AutoSize = false;
            this.m_rdbFJ_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbFJ_YC.Location = new System.Drawing.Point(97, 3);
            this.panel7.Controls.Add(this.m_rdbFJ_YC);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(159, 28);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(60, 28);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(60, 28);
            this.m_rdbTJ_Y.Name = "m_rdbTJ_Y";
            this.m_rdbTJ_Y.Text = "有";
            this.m_rdbTJ_Y.AutoSize = false;
            this.m_rdbTJ_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTJ_Y.Location = new System.Drawing.Point(3, 3);
            this.panel35.Controls.Add(this.m_rdbTJ_Y);
            this.m_rdbTJ_W.Name = "m_rdbTJ_W";
            this.m_rdbTJ_W.Text = "无";
            this.m_rdbTJ_W.AutoSize = false;
            this.m_rdbTJ_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTJ_W.Location = new System.Drawing.Point(49, 3);
            this.panel35.Controls.Add(this.m_rdbTJ_W);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(95, 28);
            this.m_rdbYJL_S.Name = "m_rdbYJL_S";
            this.m_rdbYJL_S.Text = "少";
            this.m_rdbYJL_S.AutoSize = false;
            this.m_rdbYJL_S.Size = new System.Drawing.Size(40, 24);
            this.m_rdbYJL_S.Location = new System.Drawing.Point(3, 3);
            this.panel34.Controls.Add(this.m_rdbYJL_S);
            this.m_rdbYJL_Z.Name = "m_rdbYJL_Z";
            this.m_rdbYJL_Z.Text = "中";
            this.m_rdbYJL_Z.AutoSize = false;
            this.m_rdbYJL_Z.Size = new System.Drawing.Size(40, 24);
            this.m_rdbYJL_Z.Location = new System.Drawing.Point(49, 3);
            this.panel34.Controls.Add(this.m_rdbYJL_Z);
            this.m_rdbYJL_D.Name = "m_rdbYJL_D";
            this.m_rdbYJL_D.Text = "多";
            this.m_rdbYJL_D.AutoSize = false;
            this.m_rdbYJL_D.Size = new System.Drawing.Size(40, 24);
            this.m_rdbYJL_D.Location = new System.Drawing.Point(95, 3);
            this.panel34.Controls.Add(this.m_rdbYJL_D);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(141, 28);
            this.m_rdbHLSY_BX.Name = "m_rdbHLSY_BX";
            this.m_rdbHLSY_BX.Text = "不详";
            this.m_rdbHLSY_BX.AutoSize = false;
            this.m_rdbHLSY_BX.Size = new System.Drawing.Size(56, 24);
            this.m_rdbHLSY_BX.Location = new System.Drawing.Point(3, 3);
            this.panel33.Controls.Add(this.m_rdbHLSY_BX);
            this.m_rdbHLSY_N.Name = "m_rdbHLSY_N";
            this.m_rdbHLSY_N.Text = "否";
            this.m_rdbHLSY_N.AutoSize = false;
            this.m_rdbHLSY_N.Size = new System.Drawing.Size(40, 24);
            this.m_rdbHLSY_N.Location = new System.Drawing.Point(65, 3);
            this.panel33.Controls.Add(this.m_rdbHLSY_N);
            this.m_rdbHLSY_Y.Name = "m_rdbHLSY_Y";
            this.m_rdbHLSY_Y.Text = "有";
            this.m_rdbHLSY_Y.AutoSize = false;
            this.m_rdbHLSY_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbHLSY_Y.Location = new System.Drawing.Point(111, 3);
            this.panel33.Controls.Add(this.m_rdbHLSY_Y);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(157, 28);
            this.m_chkJZS_YCXJBS.Name = "m_chkJZS_YCXJBS";
            this.m_chkJZS_YCXJBS.Text = "遗传性疾病史";
            this.m_chkJZS_YCXJBS.AutoSize = false;
            this.m_chkJZS_YCXJBS.Size = new System.Drawing.Size(120, 24);
            this.m_chkJZS_YCXJBS.Location = new System.Drawing.Point(3, 3);
            this.panel16.Controls.Add(this.m_chkJZS_YCXJBS);
            this.m_chkJZS_JSJBS.Name = "m_chkJZS_JSJBS";
            this.m_chkJZS_JSJBS.Text = "精神疾病史";
            this.m_chkJZS_JSJBS.AutoSize = false;
            this.m_chkJZS_JSJBS.Size = new System.Drawing.Size(104, 24);
            this.m_chkJZS_JSJBS.Location = new System.Drawing.Point(129, 3);
            this.panel16.Controls.Add(this.m_chkJZS_JSJBS);
            this.m_chkJZS_QT.Name = "m_chkJZS_QT";
            this.m_chkJZS_QT.Text = "其他";
            this.m_chkJZS_QT.AutoSize = false;
            this.m_chkJZS_QT.Size = new System.Drawing.Size(56, 24);
            this.m_chkJZS_QT.Location = new System.Drawing.Point(239, 3);
            this.panel16.Controls.Add(this.m_chkJZS_QT);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(301, 28);
            this.m_rdbZG_WJYC.Name = "m_rdbZG_WJYC";
            this.m_rdbZG_WJYC.Text = "未见异常";
            this.m_rdbZG_WJYC.AutoSize = false;
            this.m_rdbZG_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbZG_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel8.Controls.Add(this.m_rdbZG_WJYC);
            this.m_rdbZG_YC.Name = "m_rdbZG_YC";
            this.m_rdbZG_YC.Text = "异常";
            this.m_rdbZG_YC.AutoSize = false;
            this.m_rdbZG_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbZG_YC.Location = new System.Drawing.Point(97, 3);
            this.panel8.Controls.Add(this.m_rdbZG_YC);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(159, 28);
            this.m_rdbGJ_WJYC.Name = "m_rdbGJ_WJYC";
            this.m_rdbGJ_WJYC.Text = "未见异常";
            this.m_rdbGJ_WJYC.AutoSize = false;
            this.m_rdbGJ_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbGJ_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel6.Controls.Add(this.m_rdbGJ_WJYC);
            this.m_rdbGJ_YC.Name = "m_rdbGJ_YC";
            this.m_rdbGJ_YC.Text = "异常";
            this.m_rdbGJ_YC.AutoSize = false;
            this.m_rdbGJ_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbGJ_YC.Location = new System.Drawing.Point(97, 3);
            this.panel6.Controls.Add(this.m_rdbGJ_YC);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(159, 28);
            this.m_rdbYD_WJYC.Name = "m_rdbYD_WJYC";
            this.m_rdbYD_WJYC.Text = "未见异常";
            this.m_rdbYD_WJYC.AutoSize = false;
            this.m_rdbYD_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbYD_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel5.Controls.Add(this.m_rdbYD_WJYC);
            this.m_rdbYD_YC.Name = "m_rdbYD_YC";
            this.m_rdbYD_YC.Text = "异常";
            this.m_rdbYD_YC.AutoSize = false;
            this.m_rdbYD_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbYD_YC.Location = new System.Drawing.Point(97, 3);
            this.panel5.Controls.Add(this.m_rdbYD_YC);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(159, 28);
            this.m_rdbFB_WJYC.Name = "m_rdbFB_WJYC";
            this.m_rdbFB_WJYC.Text = "未见异常";
            this.m_rdbFB_WJYC.AutoSize = false;
            this.m_rdbFB_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbFB_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel3.Controls.Add(this.m_rdbFB_WJYC);
            this.m_rdbFB_YC.Name = "m_rdbFB_YC";
            this.m_rdbFB_YC.Text = "异常";
            this.m_rdbFB_YC.AutoSize = false;
            this.m_rdbFB_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbFB_YC.Location = new System.Drawing.Point(97, 3);
            this.panel3.Controls.Add(this.m_rdbFB_YC);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(159, 28);
            this.m_rdbWY_WJYC.Name = "m_rdbWY_WJYC";
            this.m_rdbWY_WJYC.Text = "未见异常";
            this.m_rdbWY_WJYC.AutoSize = false;
            this.m_rdbWY_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbWY_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel4.Controls.Add(this.m_rdbWY_WJYC);
            this.m_rdbWY_YC.Name = "m_rdbWY_YC";
            this.m_rdbWY_YC.Text = "异常";
            this.m_rdbWY_YC.AutoSize = false;
            this.m_rdbWY_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbWY_YC.Location = new System.Drawing.Point(97, 3);
            this.panel4.Controls.Add(this.m_rdbWY_YC);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(159, 28);
            this.m_rdbXZ_WJYC.Name = "m_rdbXZ_WJYC";
            this.m_rdbXZ_WJYC.Text = "未见异常";
            this.m_rdbXZ_WJYC.AutoSize = false;
            this.m_rdbXZ_WJYC.Size = new System.Drawing.Size(88, 24);
            this.m_rdbXZ_WJYC.Location = new System.Drawing.Point(3, 3);
            this.panel2.Controls.Add(this.m_rdbXZ_WJYC);
            this.m_rdbXZ_YC.Name = "m_rdbXZ_YC";
            this.m_rdbXZ_YC.Text = "异常";
            this.m_rdbXZ_YC.AutoSize = false;
            this.m_rdbXZ_YC.Size = new System.Drawing.Size(56, 24);
            this.m_rdbXZ_YC.Location = new System.Drawing.Point(97, 3);
            this.panel2.Controls.Add(this.m_rdbXZ_YC);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(159, 28);
            this.m_rdbFKSSS_W.Name = "m_rdbFKSSS_W";
            this.m_rdbFKSSS_W.Text = "无";
            this.m_rdbFKSSS_W.AutoSize = false;
            this.m_rdbFKSSS_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbFKSSS_W.Location = new System.Drawing.Point(3, 3);
            this.panel1.Controls.Add(this.m_rdbFKSSS_W);
            this.m_rdbFKSSS_Y.Name = "m_rdbFKSSS_Y";
            this.m_rdbFKSSS_Y.Text = "有";
            this.m_rdbFKSSS_Y.AutoSize = false;
            this.m_rdbFKSSS_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbFKSSS_Y.Location = new System.Drawing.Point(49, 3);
            this.panel1.Controls.Add(this.m_rdbFKSSS_Y);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(95, 28);
            this.m_rdbXX_A.AutoSize = false;
            this.m_rdbXX_A.Size = new System.Drawing.Size(56, 24);
            this.panel38.Controls.Add(this.m_rdbXX_A);
            this.m_rdbXX_B.AutoSize = false;
            this.m_rdbXX_B.Size = new System.Drawing.Size(56, 24);
            this.panel38.Controls.Add(this.m_rdbXX_B);
            this.m_rdbXX_O.AutoSize = false;
            this.m_rdbXX_O.Size = new System.Drawing.Size(56, 24);
            this.panel38.Controls.Add(this.m_rdbXX_O);
            this.m_rdbXX_AB.AutoSize = false;
            this.m_rdbXX_AB.Size = new System.Drawing.Size(72, 24);
            this.panel38.Controls.Add(this.m_rdbXX_AB);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(267, 28);
            this.m_rdbHBsAg_3.AutoSize = false;
            this.m_rdbHBsAg_3.Size = new System.Drawing.Size(56, 24);
            this.panel39.Controls.Add(this.m_rdbHBsAg_3);
            this.m_rdbHBsAg_1.AutoSize = false;
            this.m_rdbHBsAg_1.Size = new System.Drawing.Size(40, 24);
            this.panel39.Controls.Add(this.m_rdbHBsAg_1);
            this.m_rdbHBsAg_2.AutoSize = false;
            this.m_rdbHBsAg_2.Size = new System.Drawing.Size(40, 24);
            this.panel39.Controls.Add(this.m_rdbHBsAg_2);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(157, 28);
            this.m_rdbNHCG_WZ.AutoSize = false;
            this.m_rdbNHCG_WZ.Size = new System.Drawing.Size(88, 24);
            this.panel17.Controls.Add(this.m_rdbNHCG_WZ);
            this.m_rdbNHCG_Negative.AutoSize = false;
            this.m_rdbNHCG_Negative.Size = new System.Drawing.Size(40, 24);
            this.panel17.Controls.Add(this.m_rdbNHCG_Negative);
            this.m_rdbNHCG_Positive.AutoSize = false;
            this.m_rdbNHCG_Positive.Size = new System.Drawing.Size(40, 24);
            this.panel17.Controls.Add(this.m_rdbNHCG_Positive);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(189, 28);
            this.m_rdbHIV_3.AutoSize = false;
            this.m_rdbHIV_3.Size = new System.Drawing.Size(56, 24);
            this.panel10.Controls.Add(this.m_rdbHIV_3);
            this.m_rdbHIV_1.AutoSize = false;
            this.m_rdbHIV_1.Size = new System.Drawing.Size(40, 24);
            this.panel10.Controls.Add(this.m_rdbHIV_1);
            this.m_rdbHIV_2.AutoSize = false;
            this.m_rdbHIV_2.Size = new System.Drawing.Size(40, 24);
            this.panel10.Controls.Add(this.m_rdbHIV_2);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(157, 28);
            this.label40.Visible = false;
            this.label207.Visible = false;
            this.label39.Visible = false;
            this.label106.Visible = false;
            this.label25.Visible = false;
            this.label11.Visible = false;
            this.m_mthPlaceUnplaced(this.tabPage3, new System.Windows.Forms.Control[] { this.panel7, this.m_cboFJYC, this.m_dtpTBRQ, this.panel37, this.panel36, this.panel35, this.panel34, this.panel33, this.panel16, this.panel8, this.m_cboZGYC, this.m_cboYDYC, this.m_cboGJYC, this.m_cboWYYC, this.m_cboFBYC, this.m_cboXZYC, this.m_cboSSS, this.panel6, this.panel5, this.panel3, this.m_txtZFXM, this.panel4, this.panel2, this.panel1 }, new string[] { "附件", "附件异常", "m_dtpTBRQ", "本次妊娠异常情况", "孕产史", "胎检", "月经量", "婚龄适育", "家族史", "子宫", "子宫异常", "阴道异常", "宫颈异常", "外阴异常", "肺部异常", "心脏异常", "手术史", "宫颈", "阴道", "肺部", "丈夫姓名", "外阴", "心脏", "妇科手术史" });
            this.m_mthPlaceUnplaced(this.tabPage4, new System.Windows.Forms.Control[] { this.panel38, this.panel39, this.panel17, this.panel10 }, new string[] { "血型", "HBsAg", "尿HCG", "HIV" });
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "第一页";

            this.Load += new EventHandler(m_mthLayoutUnplaced);
        }

        /// <summary>
        /// 记下页上没有位置的控件及其标签, 控件加载时排列
        /// </summary>
        private void m_mthPlaceUnplaced(TabPage p_tabPage, System.Windows.Forms.Control[] p_ctlArr, string[] p_strLabelArr)
        {
            m_lstUnplaced.Add(new KeyValuePair<TabPage, KeyValuePair<System.Windows.Forms.Control[], string[]>>(p_tabPage, new KeyValuePair<System.Windows.Forms.Control[], string[]>(p_ctlArr, p_strLabelArr)));
        }

        /// <summary>
        /// 把没有位置的控件按行(每行三项: 标签 + 控件)排在页上, 从上往下, 跳过已有控件所占的行
        /// </summary>
        private void m_mthLayoutUnplaced(object sender, EventArgs e)
        {
            foreach (KeyValuePair<TabPage, KeyValuePair<System.Windows.Forms.Control[], string[]>> kv in m_lstUnplaced)
            {
                TabPage page = kv.Key;
                List<System.Windows.Forms.Control> lstUnplaced = new List<System.Windows.Forms.Control>(kv.Value.Key);
                List<Rectangle> lstPlaced = new List<Rectangle>();
                foreach (System.Windows.Forms.Control ctl in page.Controls)
                {
                    if (ctl.Visible && !lstUnplaced.Contains(ctl) && ctl.Width > 0 && ctl.Height > 0)
                        lstPlaced.Add(ctl.Bounds);
                }
                int intY = 10;
                int intCol = 0;
                for (int i = 0; i < kv.Value.Key.Length; i++)
                {
                    System.Windows.Forms.Control ctl = kv.Value.Key[i];
                    if (ctl.Width < 60)
                        ctl.Width = 190;
                    // 宽的控件(选项面板)独占一行
                    bool blnWide = ctl.Width > 195;
                    if (blnWide && intCol != 0)
                    {
                        intCol = 0;
                        intY += 34;
                    }
                    if (intCol == 0)
                    {
                        bool blnMoved = true;
                        while (blnMoved)
                        {
                            blnMoved = false;
                            Rectangle rectRow = new Rectangle(0, intY, 960, Math.Max(30, ctl.Height));
                            foreach (Rectangle rect in lstPlaced)
                            {
                                if (rect.IntersectsWith(rectRow))
                                {
                                    intY = rect.Bottom + 6;
                                    blnMoved = true;
                                    break;
                                }
                            }
                        }
                    }
                    int intLeft = 10 + intCol * 320;
                    Label lbl = new Label();
                    lbl.Text = kv.Value.Value[i];
                    lbl.AutoSize = false;
                    lbl.Size = new Size(110, 24);
                    lbl.TextAlign = ContentAlignment.MiddleRight;
                    lbl.Location = new Point(intLeft, intY + 2);
                    page.Controls.Add(lbl);
                    ctl.Location = new Point(intLeft + 115, intY);
                    if (!page.Controls.Contains(ctl))
                        page.Controls.Add(ctl);
                    intCol++;
                    if (blnWide || intCol == 3)
                    {
                        intCol = 0;
                        intY += Math.Max(34, ctl.Height + 6);
                    }
                }
                page.AutoScroll = true;
            }
        }
    }
}
