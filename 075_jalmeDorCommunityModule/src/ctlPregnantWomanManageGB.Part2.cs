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
    public partial class ctlPregnantWomanManageGB
    {
        private List<KeyValuePair<TabPage, KeyValuePair<System.Windows.Forms.Control[], string[]>>> m_lstUnplaced = new List<KeyValuePair<TabPage, KeyValuePair<System.Windows.Forms.Control[], string[]>>>();

        private void InitializeComponentPart2()
        {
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
            this.label39.Visible = false;
            this.label40.Visible = false;
            this.label25.Visible = false;
            this.label11.Visible = false;
            this.label14.Visible = false;
            this.label15.Visible = false;
            this.label16.Visible = false;
            this.label34.Visible = false;
            this.label27.Visible = false;
            this.label36.Visible = false;
            this.label28.Visible = false;
            this.label37.Visible = false;
            this.label35.Visible = false;
            this.label30.Visible = false;
            this.label26.Visible = false;
            this.label20.Visible = false;
            this.label9.Visible = false;
            this.label23.Visible = false;
            this.label19.Visible = false;
            this.label56.Visible = false;
            this.label10.Visible = false;
            this.label22.Visible = false;
            this.label18.Visible = false;
            this.label12.Visible = false;
            this.label32.Visible = false;
            this.label31.Visible = false;
            this.label82.Visible = false;
            this.label21.Visible = false;
            this.label17.Visible = false;
            this.label13.Visible = false;
            this.label24.Visible = false;
            this.label29.Visible = false;
            this.m_mthPlaceUnplaced(this.tabPage3, new System.Windows.Forms.Control[] { this.m_cboFJYC, this.m_cboZGYC, this.m_cboYDYC, this.m_cboGJYC, this.m_cboWYYC, this.m_cboFBYC, this.m_cboXZYC, this.m_cboSSS, this.panel6, this.panel5, this.panel3, this.m_txtZFXM, this.panel4, this.panel2, this.panel1, this.m_cboJZSQT, this.m_cboJWBS_QT, this.m_chkJWBS_QT, this.m_chkJWBS_TNB, this.m_txtZFNL, this.m_txtPregWeekCount, this.m_txtZFDH, this.m_txtBirthCount, this.m_txtPregCount, this.m_chkJWBS_XZB, this.m_txtYCS_LC, this.m_dtpLastYJDate, this.m_txtSG, this.m_txtYCS_ST, this.m_txtYCS_SC, this.m_chkJWBS_W, this.m_txtTZ, this.m_chkJWBS_PX, this.m_txtTZZS, this.m_chkJWBS_SZB, this.m_txtYCS_XSESW, this.m_dtpExpChildBirth, this.m_chkJWBS_GXY, this.m_chkJWBS_GZB, this.m_txtXY }, new string[] { "附件异常", "子宫异常", "阴道异常", "宫颈异常", "外阴异常", "肺部异常", "心脏异常", "手术史", "宫颈", "阴道", "肺部", "丈夫姓名", "外阴", "心脏", "妇科手术史", "家族史(其他)", "既往病史(其他)", "其他", "糖尿病", "丈夫年龄", "孕周", "丈夫电话", "产次", "孕次", "心脏病", "流产(次)", "末次月经", "身高(cm)", "死胎(次)", "死产(次)", "无", "体重(kg)", "贫血", "体质指数", "肾脏疾病", "新生儿死亡(例)", "预产期", "高血压", "肝脏疾病", "血压" });
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Controls.Add(this.panel17);
            this.tabPage4.Controls.Add(this.label208);
            this.tabPage4.Controls.Add(this.m_cboZZJGJKS);
            this.tabPage4.Controls.Add(this.m_cboZTPGYC);
            this.tabPage4.Controls.Add(this.m_cboZZYY);
            this.tabPage4.Controls.Add(this.m_lsvSFYS);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.label207);
            this.tabPage4.Controls.Add(this.label53);
            this.tabPage3.Controls.Add(this.m_dtpTBRQ);
            this.tabPage4.Controls.Add(this.m_dtpXCSFRQ);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.m_cboYDFMW_QT);
            this.tabPage4.Controls.Add(this.label146);
            this.tabPage4.Controls.Add(this.label145);
            this.tabPage4.Controls.Add(this.label161);
            this.tabPage4.Controls.Add(this.label159);
            this.tabPage4.Controls.Add(this.label150);
            this.tabPage4.Controls.Add(this.label158);
            this.tabPage4.Controls.Add(this.label144);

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
