/*
 * Sets position, size, font, colors and caption for the diagnosis, other-illness, labor-ability
 * and medication controls, and places each inside its bordered panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using System.Windows.Forms.VisualStyles;
using VisualStyleElement = System.Windows.Forms.VisualStyles.VisualStyleElement;
using VisualStyleRenderer = System.Windows.Forms.VisualStyles.VisualStyleRenderer;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    public partial class ctlMentalIllnessInfoComplement_lj : ctlCSBaseControl, IWorkItem
	{
        /// <summary>
        /// Every control field must already be constructed before this runs; the detail combo boxes
        /// start disabled, and the "有" radio buttons get CheckedChanged handlers.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.cbo_ZDFL_QT.ListForeColor = System.Drawing.Color.Black;
            this.cbo_ZDFL_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_ZDFL_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_ZDFL_QT.Location = new System.Drawing.Point(242, 42);
            this.cbo_ZDFL_QT.m_BlnEnableItemEventMenu = true;
            this.cbo_ZDFL_QT.MaxLength = 50;
            this.cbo_ZDFL_QT.Name = "cbo_ZDFL_QT";
            this.cbo_ZDFL_QT.SelectedIndex = -1;
            this.cbo_ZDFL_QT.SelectedItem = null;
            this.cbo_ZDFL_QT.SelectionStart = 0;
            this.cbo_ZDFL_QT.Size = new System.Drawing.Size(478, 23);
            this.cbo_ZDFL_QT.TabIndex = 12;
            this.cbo_ZDFL_QT.TextBackColor = System.Drawing.Color.White;
            this.cbo_ZDFL_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // chk_ZDFL_JSFYCZ
            // 
            this.chk_ZDFL_JSFYCZ.AutoSize = true;
            this.chk_ZDFL_JSFYCZ.Location = new System.Drawing.Point(586, 23);
            this.chk_ZDFL_JSFYCZ.Name = "chk_ZDFL_JSFYCZ";
            this.chk_ZDFL_JSFYCZ.Size = new System.Drawing.Size(124, 18);
            this.chk_ZDFL_JSFYCZ.TabIndex = 9;
            this.chk_ZDFL_JSFYCZ.Text = "精神发育迟滞，";
            this.chk_ZDFL_JSFYCZ.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_NQZXJSZA
            // 
            this.chk_ZDFL_NQZXJSZA.AutoSize = true;
            this.chk_ZDFL_NQZXJSZA.Location = new System.Drawing.Point(378, 3);
            this.chk_ZDFL_NQZXJSZA.Name = "chk_ZDFL_NQZXJSZA";
            this.chk_ZDFL_NQZXJSZA.Size = new System.Drawing.Size(152, 18);
            this.chk_ZDFL_NQZXJSZA.TabIndex = 3;
            this.chk_ZDFL_NQZXJSZA.Text = "脑器质性精神障碍，";
            this.chk_ZDFL_NQZXJSZA.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_RGZA
            // 
            this.chk_ZDFL_RGZA.AutoSize = true;
            this.chk_ZDFL_RGZA.Location = new System.Drawing.Point(490, 23);
            this.chk_ZDFL_RGZA.Name = "chk_ZDFL_RGZA";
            this.chk_ZDFL_RGZA.Size = new System.Drawing.Size(96, 18);
            this.chk_ZDFL_RGZA.TabIndex = 8;
            this.chk_ZDFL_RGZA.Text = "人格障碍，";
            this.chk_ZDFL_RGZA.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_YXLYSXGDJSZA
            // 
            this.chk_ZDFL_YXLYSXGDJSZA.AutoSize = true;
            this.chk_ZDFL_YXLYSXGDJSZA.Location = new System.Drawing.Point(282, 23);
            this.chk_ZDFL_YXLYSXGDJSZA.Name = "chk_ZDFL_YXLYSXGDJSZA";
            this.chk_ZDFL_YXLYSXGDJSZA.Size = new System.Drawing.Size(208, 18);
            this.chk_ZDFL_YXLYSXGDJSZA.TabIndex = 7;
            this.chk_ZDFL_YXLYSXGDJSZA.Text = "与心理因素相关的精神障碍，";
            this.chk_ZDFL_YXLYSXGDJSZA.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_QGXJSZA
            // 
            this.chk_ZDFL_QGXJSZA.AutoSize = true;
            this.chk_ZDFL_QGXJSZA.Location = new System.Drawing.Point(240, 3);
            this.chk_ZDFL_QGXJSZA.Name = "chk_ZDFL_QGXJSZA";
            this.chk_ZDFL_QGXJSZA.Size = new System.Drawing.Size(138, 18);
            this.chk_ZDFL_QGXJSZA.TabIndex = 2;
            this.chk_ZDFL_QGXJSZA.Text = "情感性精神障碍，";
            this.chk_ZDFL_QGXJSZA.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_SJZ
            // 
            this.chk_ZDFL_SJZ.AutoSize = true;
            this.chk_ZDFL_SJZ.Location = new System.Drawing.Point(201, 23);
            this.chk_ZDFL_SJZ.Name = "chk_ZDFL_SJZ";
            this.chk_ZDFL_SJZ.Size = new System.Drawing.Size(82, 18);
            this.chk_ZDFL_SJZ.TabIndex = 6;
            this.chk_ZDFL_SJZ.Text = "神经症，";
            this.chk_ZDFL_SJZ.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_PZXJSB
            // 
            this.chk_ZDFL_PZXJSB.AutoSize = true;
            this.chk_ZDFL_PZXJSB.Location = new System.Drawing.Point(116, 3);
            this.chk_ZDFL_PZXJSB.Name = "chk_ZDFL_PZXJSB";
            this.chk_ZDFL_PZXJSB.Size = new System.Drawing.Size(124, 18);
            this.chk_ZDFL_PZXJSB.TabIndex = 1;
            this.chk_ZDFL_PZXJSB.Text = "偏执性精神病，";
            this.chk_ZDFL_PZXJSB.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_JSFLZ
            // 
            this.chk_ZDFL_JSFLZ.AutoSize = true;
            this.chk_ZDFL_JSFLZ.Location = new System.Drawing.Point(6, 3);
            this.chk_ZDFL_JSFLZ.Name = "chk_ZDFL_JSFLZ";
            this.chk_ZDFL_JSFLZ.Size = new System.Drawing.Size(110, 18);
            this.chk_ZDFL_JSFLZ.TabIndex = 0;
            this.chk_ZDFL_JSFLZ.Text = "精神分裂症，";
            this.chk_ZDFL_JSFLZ.UseVisualStyleBackColor = true;
            // 
            // cboZYCS
            // 
            this.cboZYCS.AccessibleDescription = "";
            this.cboZYCS.BorderColor = System.Drawing.Color.Black;
            this.cboZYCS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cboZYCS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cboZYCS.DropButtonForeColor = System.Drawing.Color.Black;
            this.cboZYCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboZYCS.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboZYCS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboZYCS.ListBackColor = System.Drawing.Color.White;
            this.cboZYCS.ListForeColor = System.Drawing.Color.Black;
            this.cboZYCS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cboZYCS.ListSelectedForeColor = System.Drawing.Color.White;
            this.cboZYCS.Location = new System.Drawing.Point(97, 211);
            this.cboZYCS.m_BlnEnableItemEventMenu = true;
            this.cboZYCS.MaxLength = 10;
            this.cboZYCS.Name = "cboZYCS";
            this.cboZYCS.SelectedIndex = -1;
            this.cboZYCS.SelectedItem = null;
            this.cboZYCS.SelectionStart = 0;
            this.cboZYCS.Size = new System.Drawing.Size(108, 23);
            this.cboZYCS.TabIndex = 7;
            this.cboZYCS.TextBackColor = System.Drawing.Color.White;
            this.cboZYCS.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_ZDBM
            // 
            this.cbo_ZDBM.AccessibleDescription = "";
            this.cbo_ZDBM.BorderColor = System.Drawing.Color.Black;
            this.cbo_ZDBM.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_ZDBM.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_ZDBM.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_ZDBM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_ZDBM.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_ZDBM.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_ZDBM.ListBackColor = System.Drawing.Color.White;
            this.cbo_ZDBM.ListForeColor = System.Drawing.Color.Black;
            this.cbo_ZDBM.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_ZDBM.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_ZDBM.Location = new System.Drawing.Point(97, 347);
            this.cbo_ZDBM.m_BlnEnableItemEventMenu = true;
            this.cbo_ZDBM.MaxLength = 30;
            this.cbo_ZDBM.Name = "cbo_ZDBM";
            this.cbo_ZDBM.SelectedIndex = -1;
            this.cbo_ZDBM.SelectedItem = null;
            this.cbo_ZDBM.SelectionStart = 0;
            this.cbo_ZDBM.Size = new System.Drawing.Size(159, 23);
            this.cbo_ZDBM.TabIndex = 11;
            this.cbo_ZDBM.TextBackColor = System.Drawing.Color.White;
            this.cbo_ZDBM.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_QDZD
            // 
            this.cbo_QDZD.AccessibleDescription = "";
            this.cbo_QDZD.BorderColor = System.Drawing.Color.Black;
            this.cbo_QDZD.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_QDZD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_QDZD.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_QDZD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_QDZD.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_QDZD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_QDZD.ListBackColor = System.Drawing.Color.White;
            this.cbo_QDZD.ListForeColor = System.Drawing.Color.Black;
            this.cbo_QDZD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_QDZD.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_QDZD.Location = new System.Drawing.Point(97, 318);
            this.cbo_QDZD.m_BlnEnableItemEventMenu = true;
            this.cbo_QDZD.MaxLength = 50;
            this.cbo_QDZD.Name = "cbo_QDZD";
            this.cbo_QDZD.SelectedIndex = -1;
            this.cbo_QDZD.SelectedItem = null;
            this.cbo_QDZD.SelectionStart = 0;
            this.cbo_QDZD.Size = new System.Drawing.Size(737, 23);
            this.cbo_QDZD.TabIndex = 10;
            this.cbo_QDZD.TextBackColor = System.Drawing.Color.White;
            this.cbo_QDZD.TextForeColor = System.Drawing.Color.Black;
            // 
            // cboCZHjalririaBLH
            // 
            this.cboCZHjalririaBLH.AccessibleDescription = "";
            this.cboCZHjalririaBLH.BorderColor = System.Drawing.Color.Black;
            this.cboCZHjalririaBLH.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cboCZHjalririaBLH.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cboCZHjalririaBLH.DropButtonForeColor = System.Drawing.Color.Black;
            this.cboCZHjalririaBLH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboCZHjalririaBLH.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCZHjalririaBLH.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCZHjalririaBLH.ListBackColor = System.Drawing.Color.White;
            this.cboCZHjalririaBLH.ListForeColor = System.Drawing.Color.Black;
            this.cboCZHjalririaBLH.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cboCZHjalririaBLH.ListSelectedForeColor = System.Drawing.Color.White;
            this.cboCZHjalririaBLH.Location = new System.Drawing.Point(562, 182);
            this.cboCZHjalririaBLH.m_BlnEnableItemEventMenu = true;
            this.cboCZHjalririaBLH.MaxLength = 50;
            this.cboCZHjalririaBLH.Name = "cboCZHjalririaBLH";
            this.cboCZHjalririaBLH.SelectedIndex = -1;
            this.cboCZHjalririaBLH.SelectedItem = null;
            this.cboCZHjalririaBLH.SelectionStart = 0;
            this.cboCZHjalririaBLH.Size = new System.Drawing.Size(272, 23);
            this.cboCZHjalririaBLH.TabIndex = 6;
            this.cboCZHjalririaBLH.TextBackColor = System.Drawing.Color.White;
            this.cboCZHjalririaBLH.TextForeColor = System.Drawing.Color.Black;
            // 
            // cboCZHjalriria
            // 
            this.cboCZHjalriria.AccessibleDescription = "";
            this.cboCZHjalriria.BorderColor = System.Drawing.Color.Black;
            this.cboCZHjalriria.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cboCZHjalriria.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cboCZHjalriria.DropButtonForeColor = System.Drawing.Color.Black;
            this.cboCZHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboCZHjalriria.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCZHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCZHjalriria.ListBackColor = System.Drawing.Color.White;
            this.cboCZHjalriria.ListForeColor = System.Drawing.Color.Black;
            this.cboCZHjalriria.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cboCZHjalriria.ListSelectedForeColor = System.Drawing.Color.White;
            this.cboCZHjalriria.Location = new System.Drawing.Point(97, 182);
            this.cboCZHjalriria.m_BlnEnableItemEventMenu = true;
            this.cboCZHjalriria.MaxLength = 50;
            this.cboCZHjalriria.Name = "cboCZHjalriria";
            this.cboCZHjalriria.SelectedIndex = -1;
            this.cboCZHjalriria.SelectedItem = null;
            this.cboCZHjalriria.SelectionStart = 0;
            this.cboCZHjalriria.Size = new System.Drawing.Size(350, 23);
            this.cboCZHjalriria.TabIndex = 5;
            this.cboCZHjalriria.TextBackColor = System.Drawing.Color.White;
            this.cboCZHjalriria.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.rdb_QTJB_Y);
            this.panel12.Controls.Add(this.cbo_QTJB_CH);
            this.panel12.Controls.Add(this.cbo_QTJB_XH);
            this.panel12.Controls.Add(this.rdb_QTJB_N);
            this.panel12.Controls.Add(this.label57);
            this.panel12.Controls.Add(this.label56);
            this.panel12.Controls.Add(this.label55);
            this.panel12.Controls.Add(this.label54);
            this.panel12.Location = new System.Drawing.Point(97, 115);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(737, 32);
            this.panel12.TabIndex = 2;
            // 
            // rdb_QTJB_Y
            // 
            this.rdb_QTJB_Y.AutoSize = true;
            this.rdb_QTJB_Y.Location = new System.Drawing.Point(73, 5);
            this.rdb_QTJB_Y.Name = "rdb_QTJB_Y";
            this.rdb_QTJB_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_QTJB_Y.TabIndex = 1;
            this.rdb_QTJB_Y.TabStop = true;
            this.rdb_QTJB_Y.Text = "有";
            this.rdb_QTJB_Y.UseVisualStyleBackColor = true;
            this.rdb_QTJB_Y.CheckedChanged += new System.EventHandler(this.rdb_QTJB_Y_CheckedChanged);
            // 
            // cbo_QTJB_CH
            // 
            this.cbo_QTJB_CH.AccessibleDescription = "";
            this.cbo_QTJB_CH.BorderColor = System.Drawing.Color.Black;
            this.cbo_QTJB_CH.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_QTJB_CH.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_QTJB_CH.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_QTJB_CH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_QTJB_CH.Enabled = false;
            this.cbo_QTJB_CH.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_QTJB_CH.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_QTJB_CH.ListBackColor = System.Drawing.Color.White;
            this.cbo_QTJB_CH.ListForeColor = System.Drawing.Color.Black;
            this.cbo_QTJB_CH.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_QTJB_CH.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_QTJB_CH.Location = new System.Drawing.Point(152, 3);
            this.cbo_QTJB_CH.m_BlnEnableItemEventMenu = true;
            this.cbo_QTJB_CH.MaxLength = 25;
            this.cbo_QTJB_CH.Name = "cbo_QTJB_CH";
            this.cbo_QTJB_CH.SelectedIndex = -1;
            this.cbo_QTJB_CH.SelectedItem = null;
            this.cbo_QTJB_CH.SelectionStart = 0;
            this.cbo_QTJB_CH.Size = new System.Drawing.Size(263, 23);
            this.cbo_QTJB_CH.TabIndex = 2;
            this.cbo_QTJB_CH.TextBackColor = System.Drawing.Color.White;
            this.cbo_QTJB_CH.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_QTJB_XH
            // 
            this.cbo_QTJB_XH.AccessibleDescription = "";
            this.cbo_QTJB_XH.BorderColor = System.Drawing.Color.Black;
            this.cbo_QTJB_XH.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_QTJB_XH.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_QTJB_XH.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_QTJB_XH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_QTJB_XH.Enabled = false;
            this.cbo_QTJB_XH.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_QTJB_XH.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_QTJB_XH.ListBackColor = System.Drawing.Color.White;
            this.cbo_QTJB_XH.ListForeColor = System.Drawing.Color.Black;
            this.cbo_QTJB_XH.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_QTJB_XH.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_QTJB_XH.Location = new System.Drawing.Point(464, 3);
            this.cbo_QTJB_XH.m_BlnEnableItemEventMenu = true;
            this.cbo_QTJB_XH.MaxLength = 25;
            this.cbo_QTJB_XH.Name = "cbo_QTJB_XH";
            this.cbo_QTJB_XH.SelectedIndex = -1;
            this.cbo_QTJB_XH.SelectedItem = null;
            this.cbo_QTJB_XH.SelectionStart = 0;
            this.cbo_QTJB_XH.Size = new System.Drawing.Size(256, 23);
            this.cbo_QTJB_XH.TabIndex = 3;
            this.cbo_QTJB_XH.TextBackColor = System.Drawing.Color.White;
            this.cbo_QTJB_XH.TextForeColor = System.Drawing.Color.Black;
            // 
            // rdb_QTJB_N
            // 
            this.rdb_QTJB_N.AutoSize = true;
            this.rdb_QTJB_N.Location = new System.Drawing.Point(6, 5);
            this.rdb_QTJB_N.Name = "rdb_QTJB_N";
            this.rdb_QTJB_N.Size = new System.Drawing.Size(53, 18);
            this.rdb_QTJB_N.TabIndex = 0;
            this.rdb_QTJB_N.TabStop = true;
            this.rdb_QTJB_N.Text = "无，";
            this.rdb_QTJB_N.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(720, 7);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(24, 16);
            this.label57.TabIndex = 1;
            this.label57.Text = "）";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(97, 6);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(24, 16);
            this.label56.TabIndex = 1;
            this.label56.Text = "（";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(425, 7);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(35, 14);
            this.label55.TabIndex = 1;
            this.label55.Text = "现患";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(117, 7);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 14);
            this.label54.TabIndex = 1;
            this.label54.Text = "曾患";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(456, 186);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(105, 14);
            this.label61.TabIndex = 1;
            this.label61.Text = "确诊医院病历号";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(206, 215);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(21, 14);
            this.label63.TabIndex = 1;
            this.label63.Text = "次";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(393, 351);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(91, 14);
            this.label68.TabIndex = 1;
            this.label68.Text = "所用诊断标准";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(0, 351);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(98, 14);
            this.label67.TabIndex = 1;
            this.label67.Text = "诊 断  编  码";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(2, 322);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(98, 14);
            this.label66.TabIndex = 1;
            this.label66.Text = "确  定  诊 断";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(0, 243);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(98, 14);
            this.label65.TabIndex = 1;
            this.label65.Text = "诊  断  分 类";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(0, 215);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(98, 14);
            this.label62.TabIndex = 1;
            this.label62.Text = "住 院  次  数";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(2, 187);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(98, 14);
            this.label60.TabIndex = 1;
            this.label60.Text = "确  诊 医  院";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 118);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(98, 14);
            this.label53.TabIndex = 1;
            this.label53.Text = "其  它  疾 病";
            // 
            // AddInfoThree
            // 
            this.AddInfoThree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.AddInfoThree.Controls.Add(this.panel36);
            this.AddInfoThree.Location = new System.Drawing.Point(4, 23);
            this.AddInfoThree.Name = "AddInfoThree";
            this.AddInfoThree.Size = new System.Drawing.Size(867, 434);
            this.AddInfoThree.TabIndex = 2;
            this.AddInfoThree.Text = "第三页";
            this.AddInfoThree.UseVisualStyleBackColor = true;
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.White;
            this.panel36.Controls.Add(this.tim_DJDate);
            this.panel36.Controls.Add(this.label82);
            this.panel36.Controls.Add(this.panel16);
            this.panel36.Controls.Add(this.panel17);
            this.panel36.Controls.Add(this.label70);
            this.panel36.Controls.Add(this.label71);
            this.panel36.Controls.Add(this.panel22);
            this.panel36.Controls.Add(this.panel25);
            this.panel36.Controls.Add(this.panel24);
            this.panel36.Controls.Add(this.panel23);
            this.panel36.Controls.Add(this.panel21);
            this.panel36.Controls.Add(this.label88);
            this.panel36.Controls.Add(this.label91);
            this.panel36.Controls.Add(this.label90);
            this.panel36.Controls.Add(this.label89);
            this.panel36.Controls.Add(this.label87);
            this.panel36.Controls.Add(this.panel20);
            this.panel36.Controls.Add(this.panel19);
            this.panel36.Controls.Add(this.cbo_JZYYBLH);
            this.panel36.Controls.Add(this.cbo_JZHjalriria);
            this.panel36.Controls.Add(this.label86);
            this.panel36.Controls.Add(this.label85);
            this.panel36.Controls.Add(this.label84);
            this.panel36.Controls.Add(this.label83);
            this.panel36.Controls.Add(this.panel18);
            this.panel36.Controls.Add(this.label72);
            this.panel36.Location = new System.Drawing.Point(1, 1);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(867, 434);
            this.panel36.TabIndex = 1;
            // 
            // tim_DJDate
            // 
            this.tim_DJDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tim_DJDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tim_DJDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tim_DJDate.Location = new System.Drawing.Point(84, 120);
            this.tim_DJDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.tim_DJDate.Mask = "0000年90月90日";
            this.tim_DJDate.Name = "tim_DJDate";
            this.tim_DJDate.Size = new System.Drawing.Size(124, 23);
            this.tim_DJDate.TabIndex = 3;
            this.tim_DJDate.ValidatingType = typeof(System.DateTime);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(11, 124);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(70, 14);
            this.label82.TabIndex = 258;
            this.label82.Text = "*登记日期";
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.label76);
            this.panel16.Controls.Add(this.cbo_LDNL_JL);
            this.panel16.Controls.Add(this.rdb_LDNL_Y);
            this.panel16.Controls.Add(this.label77);
            this.panel16.Controls.Add(this.rdb_LDNL_N);
            this.panel16.Controls.Add(this.label78);
            this.panel16.Location = new System.Drawing.Point(84, 11);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(750, 31);
            this.panel16.TabIndex = 0;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label76.Location = new System.Drawing.Point(726, 8);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(24, 16);
            this.label76.TabIndex = 134;
            this.label76.Text = "）";
            // 
            // cbo_LDNL_JL
            // 
            this.cbo_LDNL_JL.AccessibleDescription = "";
            this.cbo_LDNL_JL.BorderColor = System.Drawing.Color.Black;
            this.cbo_LDNL_JL.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_LDNL_JL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_LDNL_JL.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_LDNL_JL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_LDNL_JL.Enabled = false;
            this.cbo_LDNL_JL.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_LDNL_JL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_LDNL_JL.ListBackColor = System.Drawing.Color.White;
            this.cbo_LDNL_JL.ListForeColor = System.Drawing.Color.Black;
            this.cbo_LDNL_JL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_LDNL_JL.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_LDNL_JL.Location = new System.Drawing.Point(160, 3);
            this.cbo_LDNL_JL.m_BlnEnableItemEventMenu = true;
            this.cbo_LDNL_JL.MaxLength = 50;
            this.cbo_LDNL_JL.Name = "cbo_LDNL_JL";
            this.cbo_LDNL_JL.SelectedIndex = -1;
            this.cbo_LDNL_JL.SelectedItem = null;
            this.cbo_LDNL_JL.SelectionStart = 0;
            this.cbo_LDNL_JL.Size = new System.Drawing.Size(566, 23);
            this.cbo_LDNL_JL.TabIndex = 2;
            this.cbo_LDNL_JL.TextBackColor = System.Drawing.Color.White;
            this.cbo_LDNL_JL.TextForeColor = System.Drawing.Color.Black;
            // 
            // rdb_LDNL_Y
            // 
            this.rdb_LDNL_Y.AutoSize = true;
            this.rdb_LDNL_Y.Location = new System.Drawing.Point(75, 6);
            this.rdb_LDNL_Y.Name = "rdb_LDNL_Y";
            this.rdb_LDNL_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_LDNL_Y.TabIndex = 1;
            this.rdb_LDNL_Y.TabStop = true;
            this.rdb_LDNL_Y.Text = "有";
            this.rdb_LDNL_Y.UseVisualStyleBackColor = true;
            this.rdb_LDNL_Y.CheckedChanged += new System.EventHandler(this.rdb_LDNL_Y_CheckedChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label77.Location = new System.Drawing.Point(104, 7);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(24, 16);
            this.label77.TabIndex = 132;
            this.label77.Text = "（";
            // 
            // rdb_LDNL_N
            // 
            this.rdb_LDNL_N.AutoSize = true;
            this.rdb_LDNL_N.Location = new System.Drawing.Point(10, 6);
            this.rdb_LDNL_N.Name = "rdb_LDNL_N";
            this.rdb_LDNL_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_LDNL_N.TabIndex = 0;
            this.rdb_LDNL_N.TabStop = true;
            this.rdb_LDNL_N.Text = "无";
            this.rdb_LDNL_N.UseVisualStyleBackColor = true;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(125, 8);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(35, 14);
            this.label78.TabIndex = 131;
            this.label78.Text = "结论";
            // 
            // panel17
            // 
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.label79);
            this.panel17.Controls.Add(this.cbo_SCJD_JL);
            this.panel17.Controls.Add(this.rdb_SCJD_Y);
            this.panel17.Controls.Add(this.label80);
            this.panel17.Controls.Add(this.rdb_SCJD_N);
            this.panel17.Controls.Add(this.label81);
            this.panel17.Location = new System.Drawing.Point(84, 49);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(750, 31);
            this.panel17.TabIndex = 1;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.Location = new System.Drawing.Point(726, 8);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(24, 16);
            this.label79.TabIndex = 134;
            this.label79.Text = "）";
            // 
            // cbo_SCJD_JL
            // 
            this.cbo_SCJD_JL.AccessibleDescription = "";
            this.cbo_SCJD_JL.BorderColor = System.Drawing.Color.Black;
            this.cbo_SCJD_JL.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_SCJD_JL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_SCJD_JL.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_SCJD_JL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_SCJD_JL.Enabled = false;
            this.cbo_SCJD_JL.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SCJD_JL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SCJD_JL.ListBackColor = System.Drawing.Color.White;
            this.cbo_SCJD_JL.ListForeColor = System.Drawing.Color.Black;
            this.cbo_SCJD_JL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_SCJD_JL.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_SCJD_JL.Location = new System.Drawing.Point(160, 3);
            this.cbo_SCJD_JL.m_BlnEnableItemEventMenu = true;
            this.cbo_SCJD_JL.MaxLength = 50;
            this.cbo_SCJD_JL.Name = "cbo_SCJD_JL";
            this.cbo_SCJD_JL.SelectedIndex = -1;
            this.cbo_SCJD_JL.SelectedItem = null;
            this.cbo_SCJD_JL.SelectionStart = 0;
            this.cbo_SCJD_JL.Size = new System.Drawing.Size(566, 23);
            this.cbo_SCJD_JL.TabIndex = 2;
            this.cbo_SCJD_JL.TextBackColor = System.Drawing.Color.White;
            this.cbo_SCJD_JL.TextForeColor = System.Drawing.Color.Black;
            // 
            // rdb_SCJD_Y
            // 
            this.rdb_SCJD_Y.AutoSize = true;
            this.rdb_SCJD_Y.Location = new System.Drawing.Point(75, 6);
            this.rdb_SCJD_Y.Name = "rdb_SCJD_Y";
            this.rdb_SCJD_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_SCJD_Y.TabIndex = 1;
            this.rdb_SCJD_Y.TabStop = true;
            this.rdb_SCJD_Y.Text = "有";
            this.rdb_SCJD_Y.UseVisualStyleBackColor = true;
            this.rdb_SCJD_Y.CheckedChanged += new System.EventHandler(this.rdb_SCJD_Y_CheckedChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label80.Location = new System.Drawing.Point(104, 7);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(24, 16);
            this.label80.TabIndex = 132;
            this.label80.Text = "（";
            // 
            // rdb_SCJD_N
            // 
            this.rdb_SCJD_N.AutoSize = true;
            this.rdb_SCJD_N.Location = new System.Drawing.Point(10, 6);
            this.rdb_SCJD_N.Name = "rdb_SCJD_N";
            this.rdb_SCJD_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_SCJD_N.TabIndex = 0;
            this.rdb_SCJD_N.TabStop = true;
            this.rdb_SCJD_N.Text = "无";
            this.rdb_SCJD_N.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(125, 8);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(35, 14);
            this.label81.TabIndex = 131;
            this.label81.Text = "结论";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(20, 16);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(63, 14);
            this.label70.TabIndex = 135;
            this.label70.Text = "劳动能力";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(18, 57);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(63, 14);
            this.label71.TabIndex = 131;
            this.label71.Text = "伤残鉴定";
            // 
            // panel22
            // 
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.rdb_FYQK_WF);
            this.panel22.Controls.Add(this.rdb_FYQK_JD);
            this.panel22.Controls.Add(this.rdb_FYQK_LX);
            this.panel22.Location = new System.Drawing.Point(561, 317);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(274, 26);
            this.panel22.TabIndex = 9;
            // 
            // rdb_FYQK_WF
            // 
            this.rdb_FYQK_WF.AutoSize = true;
            this.rdb_FYQK_WF.Location = new System.Drawing.Point(172, 1);
            this.rdb_FYQK_WF.Name = "rdb_FYQK_WF";
            this.rdb_FYQK_WF.Size = new System.Drawing.Size(53, 18);
            this.rdb_FYQK_WF.TabIndex = 2;
            this.rdb_FYQK_WF.TabStop = true;
            this.rdb_FYQK_WF.Text = "未服";
            this.rdb_FYQK_WF.UseVisualStyleBackColor = true;
            // 
            // rdb_FYQK_JD
            // 
            this.rdb_FYQK_JD.AutoSize = true;
            this.rdb_FYQK_JD.Location = new System.Drawing.Point(108, 2);
            this.rdb_FYQK_JD.Name = "rdb_FYQK_JD";
            this.rdb_FYQK_JD.Size = new System.Drawing.Size(53, 18);
            this.rdb_FYQK_JD.TabIndex = 1;
            this.rdb_FYQK_JD.TabStop = true;
            this.rdb_FYQK_JD.Text = "间断";
            this.rdb_FYQK_JD.UseVisualStyleBackColor = true;
            // 
            // rdb_FYQK_LX
            // 
            this.rdb_FYQK_LX.AutoSize = true;
            this.rdb_FYQK_LX.Location = new System.Drawing.Point(21, 3);
            this.rdb_FYQK_LX.Name = "rdb_FYQK_LX";
            this.rdb_FYQK_LX.Size = new System.Drawing.Size(53, 18);
            this.rdb_FYQK_LX.TabIndex = 0;
            this.rdb_FYQK_LX.TabStop = true;
            this.rdb_FYQK_LX.Text = "连续";
            this.rdb_FYQK_LX.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel25.Controls.Add(this.rdb_BLFY_Y);
            this.panel25.Controls.Add(this.rdb_BLFY_N);
            this.panel25.Controls.Add(this.cbo_BLFY);
            this.panel25.Location = new System.Drawing.Point(488, 380);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(347, 32);
            this.panel25.TabIndex = 12;
            // 
            // rdb_BLFY_Y
            // 
            this.rdb_BLFY_Y.AutoSize = true;
            this.rdb_BLFY_Y.Location = new System.Drawing.Point(55, 6);
            this.rdb_BLFY_Y.Name = "rdb_BLFY_Y";
            this.rdb_BLFY_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_BLFY_Y.TabIndex = 1;
            this.rdb_BLFY_Y.TabStop = true;
            this.rdb_BLFY_Y.Text = "有";
            this.rdb_BLFY_Y.UseVisualStyleBackColor = true;
            this.rdb_BLFY_Y.CheckedChanged += new System.EventHandler(this.rdb_BLFY_Y_CheckedChanged);
            // 
            // rdb_BLFY_N
            // 
            this.rdb_BLFY_N.AutoSize = true;
            this.rdb_BLFY_N.Location = new System.Drawing.Point(1, 9);
            this.rdb_BLFY_N.Name = "rdb_BLFY_N";
            this.rdb_BLFY_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_BLFY_N.TabIndex = 0;
            this.rdb_BLFY_N.TabStop = true;
            this.rdb_BLFY_N.Text = "无";
            this.rdb_BLFY_N.UseVisualStyleBackColor = true;
            // 
            // cbo_BLFY
            // 
            this.cbo_BLFY.AccessibleDescription = "";
            this.cbo_BLFY.BorderColor = System.Drawing.Color.Black;
            this.cbo_BLFY.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_BLFY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_BLFY.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_BLFY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_BLFY.Enabled = false;
            this.cbo_BLFY.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BLFY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BLFY.ListBackColor = System.Drawing.Color.White;
            this.cbo_BLFY.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BLFY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BLFY.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BLFY.Location = new System.Drawing.Point(95, 4);
            this.cbo_BLFY.m_BlnEnableItemEventMenu = true;
            this.cbo_BLFY.MaxLength = 50;
            this.cbo_BLFY.Name = "cbo_BLFY";
            this.cbo_BLFY.SelectedIndex = -1;
            this.cbo_BLFY.SelectedItem = null;
            this.cbo_BLFY.SelectionStart = 0;
            this.cbo_BLFY.Size = new System.Drawing.Size(247, 23);
            this.cbo_BLFY.TabIndex = 2;
            this.cbo_BLFY.TextBackColor = System.Drawing.Color.White;
            this.cbo_BLFY.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel24
            // 
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.rdb_YCX_C);
            this.panel24.Controls.Add(this.rdb_YCX_Z);
            this.panel24.Controls.Add(this.rdb_YCX_H);
            this.panel24.Location = new System.Drawing.Point(84, 383);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(290, 26);
            this.panel24.TabIndex = 11;
            // 
            // rdb_YCX_C
            // 
            this.rdb_YCX_C.AutoSize = true;
            this.rdb_YCX_C.Location = new System.Drawing.Point(205, 3);
            this.rdb_YCX_C.Name = "rdb_YCX_C";
            this.rdb_YCX_C.Size = new System.Drawing.Size(39, 18);
            this.rdb_YCX_C.TabIndex = 2;
            this.rdb_YCX_C.TabStop = true;
            this.rdb_YCX_C.Text = "差";
            this.rdb_YCX_C.UseVisualStyleBackColor = true;
            // 
            // rdb_YCX_Z
            // 
            this.rdb_YCX_Z.AutoSize = true;
            this.rdb_YCX_Z.Location = new System.Drawing.Point(113, 3);
            this.rdb_YCX_Z.Name = "rdb_YCX_Z";
            this.rdb_YCX_Z.Size = new System.Drawing.Size(39, 18);
            this.rdb_YCX_Z.TabIndex = 1;
            this.rdb_YCX_Z.TabStop = true;
            this.rdb_YCX_Z.Text = "中";
            this.rdb_YCX_Z.UseVisualStyleBackColor = true;
            // 
            // rdb_YCX_H
            // 
            this.rdb_YCX_H.AutoSize = true;
            this.rdb_YCX_H.Location = new System.Drawing.Point(9, 3);
            this.rdb_YCX_H.Name = "rdb_YCX_H";
            this.rdb_YCX_H.Size = new System.Drawing.Size(39, 18);
            this.rdb_YCX_H.TabIndex = 0;
            this.rdb_YCX_H.TabStop = true;
            this.rdb_YCX_H.Text = "好";
            this.rdb_YCX_H.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel23.Controls.Add(this.rdb_FYFS_DTJ);
            this.panel23.Controls.Add(this.rdb_FYFS_QZGY);
            this.panel23.Controls.Add(this.rdb_FYFS_ZSGY);
            this.panel23.Controls.Add(this.rdb_FYFS_AZTF);
            this.panel23.Controls.Add(this.rdb_FYFS_TRGY);
            this.panel23.Controls.Add(this.rdb_FYFS_ZXFY);
            this.panel23.Location = new System.Drawing.Point(84, 350);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(751, 26);
            this.panel23.TabIndex = 10;
            // 
            // rdb_FYFS_DTJ
            // 
            this.rdb_FYFS_DTJ.AutoSize = true;
            this.rdb_FYFS_DTJ.Location = new System.Drawing.Point(585, 3);
            this.rdb_FYFS_DTJ.Name = "rdb_FYFS_DTJ";
            this.rdb_FYFS_DTJ.Size = new System.Drawing.Size(67, 18);
            this.rdb_FYFS_DTJ.TabIndex = 5;
            this.rdb_FYFS_DTJ.TabStop = true;
            this.rdb_FYFS_DTJ.Text = "多途径";
            this.rdb_FYFS_DTJ.UseVisualStyleBackColor = true;
            // 
            // rdb_FYFS_QZGY
            // 
            this.rdb_FYFS_QZGY.AutoSize = true;
            this.rdb_FYFS_QZGY.Location = new System.Drawing.Point(205, 1);
            this.rdb_FYFS_QZGY.Name = "rdb_FYFS_QZGY";
            this.rdb_FYFS_QZGY.Size = new System.Drawing.Size(81, 18);
            this.rdb_FYFS_QZGY.TabIndex = 2;
            this.rdb_FYFS_QZGY.TabStop = true;
            this.rdb_FYFS_QZGY.Text = "强制给药";
            this.rdb_FYFS_QZGY.UseVisualStyleBackColor = true;
            // 
            // rdb_FYFS_ZSGY
            // 
            this.rdb_FYFS_ZSGY.AutoSize = true;
            this.rdb_FYFS_ZSGY.Location = new System.Drawing.Point(498, 3);
            this.rdb_FYFS_ZSGY.Name = "rdb_FYFS_ZSGY";
            this.rdb_FYFS_ZSGY.Size = new System.Drawing.Size(81, 18);
            this.rdb_FYFS_ZSGY.TabIndex = 4;
            this.rdb_FYFS_ZSGY.TabStop = true;
            this.rdb_FYFS_ZSGY.Text = "注射给药";
            this.rdb_FYFS_ZSGY.UseVisualStyleBackColor = true;
            // 
            // rdb_FYFS_AZTF
            // 
            this.rdb_FYFS_AZTF.AutoSize = true;
            this.rdb_FYFS_AZTF.Location = new System.Drawing.Point(405, 1);
            this.rdb_FYFS_AZTF.Name = "rdb_FYFS_AZTF";
            this.rdb_FYFS_AZTF.Size = new System.Drawing.Size(81, 18);
            this.rdb_FYFS_AZTF.TabIndex = 3;
            this.rdb_FYFS_AZTF.TabStop = true;
            this.rdb_FYFS_AZTF.Text = "暗中投放";
            this.rdb_FYFS_AZTF.UseVisualStyleBackColor = true;
            // 
            // rdb_FYFS_TRGY
            // 
            this.rdb_FYFS_TRGY.AutoSize = true;
            this.rdb_FYFS_TRGY.Location = new System.Drawing.Point(113, 3);
            this.rdb_FYFS_TRGY.Name = "rdb_FYFS_TRGY";
            this.rdb_FYFS_TRGY.Size = new System.Drawing.Size(81, 18);
            this.rdb_FYFS_TRGY.TabIndex = 1;
            this.rdb_FYFS_TRGY.TabStop = true;
            this.rdb_FYFS_TRGY.Text = "他人给药";
            this.rdb_FYFS_TRGY.UseVisualStyleBackColor = true;
            // 
            // rdb_FYFS_ZXFY
            // 
            this.rdb_FYFS_ZXFY.AutoSize = true;
            this.rdb_FYFS_ZXFY.Location = new System.Drawing.Point(10, 3);
            this.rdb_FYFS_ZXFY.Name = "rdb_FYFS_ZXFY";
            this.rdb_FYFS_ZXFY.Size = new System.Drawing.Size(81, 18);
            this.rdb_FYFS_ZXFY.TabIndex = 0;
            this.rdb_FYFS_ZXFY.TabStop = true;
            this.rdb_FYFS_ZXFY.Text = "自行服药";
            this.rdb_FYFS_ZXFY.UseVisualStyleBackColor = true;
            // 
            // panel21
            // 
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Controls.Add(this.rdb_JZDD_SQ);
            this.panel21.Controls.Add(this.rdb_JZDD_ZY);
            this.panel21.Controls.Add(this.rdb_JZDD_MZ);
            this.panel21.Location = new System.Drawing.Point(84, 317);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(291, 26);
            this.panel21.TabIndex = 8;
            // 
            // rdb_JZDD_SQ
            // 
            this.rdb_JZDD_SQ.AutoSize = true;
            this.rdb_JZDD_SQ.Location = new System.Drawing.Point(205, 2);
            this.rdb_JZDD_SQ.Name = "rdb_JZDD_SQ";
            this.rdb_JZDD_SQ.Size = new System.Drawing.Size(53, 18);
            this.rdb_JZDD_SQ.TabIndex = 2;
            this.rdb_JZDD_SQ.TabStop = true;
            this.rdb_JZDD_SQ.Text = "社区";
            this.rdb_JZDD_SQ.UseVisualStyleBackColor = true;
            // 
            // rdb_JZDD_ZY
            // 
            this.rdb_JZDD_ZY.AutoSize = true;
            this.rdb_JZDD_ZY.Location = new System.Drawing.Point(113, 2);
            this.rdb_JZDD_ZY.Name = "rdb_JZDD_ZY";
            this.rdb_JZDD_ZY.Size = new System.Drawing.Size(53, 18);
            this.rdb_JZDD_ZY.TabIndex = 1;
            this.rdb_JZDD_ZY.TabStop = true;
            this.rdb_JZDD_ZY.Text = "住院";
            this.rdb_JZDD_ZY.UseVisualStyleBackColor = true;
            // 
            // rdb_JZDD_MZ
            // 
            this.rdb_JZDD_MZ.AutoSize = true;
            this.rdb_JZDD_MZ.Location = new System.Drawing.Point(10, 2);
            this.rdb_JZDD_MZ.Name = "rdb_JZDD_MZ";
            this.rdb_JZDD_MZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_JZDD_MZ.TabIndex = 0;
            this.rdb_JZDD_MZ.TabStop = true;
            this.rdb_JZDD_MZ.Text = "门诊";
            this.rdb_JZDD_MZ.UseVisualStyleBackColor = true;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(491, 323);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(63, 14);
            this.label88.TabIndex = 145;
            this.label88.Text = "服药情况";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(425, 389);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(63, 14);
            this.label91.TabIndex = 144;
            this.label91.Text = "不良反应";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(18, 389);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(63, 14);
            this.label90.TabIndex = 143;
            this.label90.Text = "依 从 性";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(18, 356);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(63, 14);
            this.label89.TabIndex = 147;
            this.label89.Text = "服药方式";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(18, 323);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(63, 14);
            this.label87.TabIndex = 146;
            this.label87.Text = "就治地点";
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.rdb_ViolenceFive);
            this.panel20.Controls.Add(this.rdb_ViolenceFour);
            this.panel20.Controls.Add(this.rdb_ViolenceThree);
            this.panel20.Controls.Add(this.rdb_ViolenceTwo);
            this.panel20.Controls.Add(this.rdb_ViolenceOne);
            this.panel20.Controls.Add(this.rdb_ViolenceZero);
            this.panel20.Location = new System.Drawing.Point(84, 150);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(750, 130);
            this.panel20.TabIndex = 5;
            // 
            // rdb_ViolenceFive
            // 
            this.rdb_ViolenceFive.AutoSize = true;
            this.rdb_ViolenceFive.Location = new System.Drawing.Point(10, 103);
            this.rdb_ViolenceFive.Name = "rdb_ViolenceFive";
            this.rdb_ViolenceFive.Size = new System.Drawing.Size(494, 18);
            this.rdb_ViolenceFive.TabIndex = 5;
            this.rdb_ViolenceFive.TabStop = true;
            this.rdb_ViolenceFive.Text = "持管制性危险武器的针对人的任何暴力行为，或者纵火，爆炸等行为（5级）";
            this.rdb_ViolenceFive.UseVisualStyleBackColor = true;
            // 
            // rdb_ViolenceFour
            // 
            this.rdb_ViolenceFour.AutoSize = true;
            this.rdb_ViolenceFour.Location = new System.Drawing.Point(10, 83);
            this.rdb_ViolenceFour.Name = "rdb_ViolenceFour";
            this.rdb_ViolenceFour.Size = new System.Drawing.Size(480, 18);
            this.rdb_ViolenceFour.TabIndex = 4;
            this.rdb_ViolenceFour.TabStop = true;
            this.rdb_ViolenceFour.Text = "持续的打砸行为，不分场合，针对财物或人，不能接受劝说而停止（4级）";
            this.rdb_ViolenceFour.UseVisualStyleBackColor = true;
            // 
            // rdb_ViolenceThree
            // 
            this.rdb_ViolenceThree.AutoSize = true;
            this.rdb_ViolenceThree.Location = new System.Drawing.Point(10, 63);
            this.rdb_ViolenceThree.Name = "rdb_ViolenceThree";
            this.rdb_ViolenceThree.Size = new System.Drawing.Size(438, 18);
            this.rdb_ViolenceThree.TabIndex = 3;
            this.rdb_ViolenceThree.TabStop = true;
            this.rdb_ViolenceThree.Text = "明显打砸行为，不分场合，针对财物。不能接受劝说而停止（3级）";
            this.rdb_ViolenceThree.UseVisualStyleBackColor = true;
            // 
            // rdb_ViolenceTwo
            // 
            this.rdb_ViolenceTwo.AutoSize = true;
            this.rdb_ViolenceTwo.Location = new System.Drawing.Point(10, 43);
            this.rdb_ViolenceTwo.Name = "rdb_ViolenceTwo";
            this.rdb_ViolenceTwo.Size = new System.Drawing.Size(382, 18);
            this.rdb_ViolenceTwo.TabIndex = 2;
            this.rdb_ViolenceTwo.TabStop = true;
            this.rdb_ViolenceTwo.Text = "打砸行为，局限在家里，针对财物。能被劝说制止（2级）";
            this.rdb_ViolenceTwo.UseVisualStyleBackColor = true;
            // 
            // rdb_ViolenceOne
            // 
            this.rdb_ViolenceOne.AutoSize = true;
            this.rdb_ViolenceOne.Location = new System.Drawing.Point(10, 23);
            this.rdb_ViolenceOne.Name = "rdb_ViolenceOne";
            this.rdb_ViolenceOne.Size = new System.Drawing.Size(284, 18);
            this.rdb_ViolenceOne.TabIndex = 1;
            this.rdb_ViolenceOne.TabStop = true;
            this.rdb_ViolenceOne.Text = "口头威胁，喊叫，但没有打砸行为（1级）";
            this.rdb_ViolenceOne.UseVisualStyleBackColor = true;
            // 
            // rdb_ViolenceZero
            // 
            this.rdb_ViolenceZero.AutoSize = true;
            this.rdb_ViolenceZero.Location = new System.Drawing.Point(10, 3);
            this.rdb_ViolenceZero.Name = "rdb_ViolenceZero";
            this.rdb_ViolenceZero.Size = new System.Drawing.Size(263, 18);
            this.rdb_ViolenceZero.TabIndex = 0;
            this.rdb_ViolenceZero.TabStop = true;
            this.rdb_ViolenceZero.Text = "无符合以下1-5级中的任何行为（0级）";
            this.rdb_ViolenceZero.UseVisualStyleBackColor = true;
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.rdb_BQ_MXCLQ);
            this.panel19.Controls.Add(this.rdb_BQ_BDQ);
            this.panel19.Controls.Add(this.rdb_BQ_WDQ);
            this.panel19.Controls.Add(this.rdb_BQ_JXFZQ);
            this.panel19.Location = new System.Drawing.Point(432, 118);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(402, 26);
            this.panel19.TabIndex = 4;
            // 
            // rdb_BQ_MXCLQ
            // 
            this.rdb_BQ_MXCLQ.AutoSize = true;
            this.rdb_BQ_MXCLQ.Location = new System.Drawing.Point(301, 4);
            this.rdb_BQ_MXCLQ.Name = "rdb_BQ_MXCLQ";
            this.rdb_BQ_MXCLQ.Size = new System.Drawing.Size(95, 18);
            this.rdb_BQ_MXCLQ.TabIndex = 3;
            this.rdb_BQ_MXCLQ.TabStop = true;
            this.rdb_BQ_MXCLQ.Text = "慢性残留期";
            this.rdb_BQ_MXCLQ.UseVisualStyleBackColor = true;
            // 
            // rdb_BQ_BDQ
            // 
            this.rdb_BQ_BDQ.AutoSize = true;
            this.rdb_BQ_BDQ.Location = new System.Drawing.Point(237, 4);
            this.rdb_BQ_BDQ.Name = "rdb_BQ_BDQ";
            this.rdb_BQ_BDQ.Size = new System.Drawing.Size(67, 18);
            this.rdb_BQ_BDQ.TabIndex = 2;
            this.rdb_BQ_BDQ.TabStop = true;
            this.rdb_BQ_BDQ.Text = "波动期";
            this.rdb_BQ_BDQ.UseVisualStyleBackColor = true;
            // 
            // rdb_BQ_WDQ
            // 
            this.rdb_BQ_WDQ.AutoSize = true;
            this.rdb_BQ_WDQ.Location = new System.Drawing.Point(150, 3);
            this.rdb_BQ_WDQ.Name = "rdb_BQ_WDQ";
            this.rdb_BQ_WDQ.Size = new System.Drawing.Size(67, 18);
            this.rdb_BQ_WDQ.TabIndex = 1;
            this.rdb_BQ_WDQ.TabStop = true;
            this.rdb_BQ_WDQ.Text = "稳定期";
            this.rdb_BQ_WDQ.UseVisualStyleBackColor = true;
            // 
            // rdb_BQ_JXFZQ
            // 
            this.rdb_BQ_JXFZQ.AutoSize = true;
            this.rdb_BQ_JXFZQ.Location = new System.Drawing.Point(55, 4);
            this.rdb_BQ_JXFZQ.Name = "rdb_BQ_JXFZQ";
            this.rdb_BQ_JXFZQ.Size = new System.Drawing.Size(95, 18);
            this.rdb_BQ_JXFZQ.TabIndex = 0;
            this.rdb_BQ_JXFZQ.TabStop = true;
            this.rdb_BQ_JXFZQ.Text = "急性发作期";
            this.rdb_BQ_JXFZQ.UseVisualStyleBackColor = true;
            // 
            // cbo_JZYYBLH
            // 
            this.cbo_JZYYBLH.AccessibleDescription = "";
            this.cbo_JZYYBLH.BorderColor = System.Drawing.Color.Black;
            this.cbo_JZYYBLH.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_JZYYBLH.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_JZYYBLH.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_JZYYBLH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_JZYYBLH.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZYYBLH.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZYYBLH.ListBackColor = System.Drawing.Color.White;
            this.cbo_JZYYBLH.ListForeColor = System.Drawing.Color.Black;
            this.cbo_JZYYBLH.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_JZYYBLH.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_JZYYBLH.Location = new System.Drawing.Point(560, 287);
            this.cbo_JZYYBLH.m_BlnEnableItemEventMenu = true;
            this.cbo_JZYYBLH.MaxLength = 50;
            this.cbo_JZYYBLH.Name = "cbo_JZYYBLH";
            this.cbo_JZYYBLH.SelectedIndex = -1;
            this.cbo_JZYYBLH.SelectedItem = null;
            this.cbo_JZYYBLH.SelectionStart = 0;
            this.cbo_JZYYBLH.Size = new System.Drawing.Size(274, 23);
            this.cbo_JZYYBLH.TabIndex = 7;
            this.cbo_JZYYBLH.TextBackColor = System.Drawing.Color.White;
            this.cbo_JZYYBLH.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_JZHjalriria
            // 
            this.cbo_JZHjalriria.AccessibleDescription = "";
            this.cbo_JZHjalriria.BorderColor = System.Drawing.Color.Black;
            this.cbo_JZHjalriria.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_JZHjalriria.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_JZHjalriria.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_JZHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
        }
    }
}
