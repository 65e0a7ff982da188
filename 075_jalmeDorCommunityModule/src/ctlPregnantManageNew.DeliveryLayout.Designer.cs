namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantManageNew
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.m_cboCQJC_TXL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_TXL.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_TXL.Location = new System.Drawing.Point(613, 58);
            this.m_cboCQJC_TXL.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_TXL.MaxLength = 8;
            this.m_cboCQJC_TXL.Name = "m_cboCQJC_TXL";
            this.m_cboCQJC_TXL.SelectedIndex = -1;
            this.m_cboCQJC_TXL.SelectedItem = null;
            this.m_cboCQJC_TXL.SelectionStart = 0;
            this.m_cboCQJC_TXL.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_TXL.TabIndex = 8;
            this.m_cboCQJC_TXL.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TXL.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_FW
            // 
            this.m_cboCQJC_FW.AccessibleDescription = "";
            this.m_cboCQJC_FW.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_FW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_FW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_FW.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_FW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_FW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_FW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_FW.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_FW.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_FW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_FW.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_FW.Location = new System.Drawing.Point(81, 58);
            this.m_cboCQJC_FW.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_FW.MaxLength = 8;
            this.m_cboCQJC_FW.Name = "m_cboCQJC_FW";
            this.m_cboCQJC_FW.SelectedIndex = -1;
            this.m_cboCQJC_FW.SelectedItem = null;
            this.m_cboCQJC_FW.SelectionStart = 0;
            this.m_cboCQJC_FW.Size = new System.Drawing.Size(120, 23);
            this.m_cboCQJC_FW.TabIndex = 5;
            this.m_cboCQJC_FW.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_FW.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_TJ
            // 
            this.m_cboCQJC_TJ.AccessibleDescription = "";
            this.m_cboCQJC_TJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_TJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_TJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_TJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_TJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_TJ.Location = new System.Drawing.Point(613, 22);
            this.m_cboCQJC_TJ.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_TJ.MaxLength = 8;
            this.m_cboCQJC_TJ.Name = "m_cboCQJC_TJ";
            this.m_cboCQJC_TJ.SelectedIndex = -1;
            this.m_cboCQJC_TJ.SelectedItem = null;
            this.m_cboCQJC_TJ.SelectionStart = 0;
            this.m_cboCQJC_TJ.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_TJ.TabIndex = 3;
            this.m_cboCQJC_TJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TJ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_ZZZD
            // 
            this.m_cboCQJC_ZZZD.AccessibleDescription = "";
            this.m_cboCQJC_ZZZD.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_ZZZD.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_ZZZD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_ZZZD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_ZZZD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_ZZZD.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_ZZZD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_ZZZD.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_ZZZD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_ZZZD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_ZZZD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_ZZZD.Location = new System.Drawing.Point(182, 195);
            this.m_cboCQJC_ZZZD.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_ZZZD.MaxLength = 150;
            this.m_cboCQJC_ZZZD.Name = "m_cboCQJC_ZZZD";
            this.m_cboCQJC_ZZZD.SelectedIndex = -1;
            this.m_cboCQJC_ZZZD.SelectedItem = null;
            this.m_cboCQJC_ZZZD.SelectionStart = 0;
            this.m_cboCQJC_ZZZD.Size = new System.Drawing.Size(423, 23);
            this.m_cboCQJC_ZZZD.TabIndex = 16;
            this.m_cboCQJC_ZZZD.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_ZZZD.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_GWYS
            // 
            this.m_cboCQJC_GWYS.AccessibleDescription = "";
            this.m_cboCQJC_GWYS.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_GWYS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_GWYS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_GWYS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_GWYS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_GWYS.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_GWYS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_GWYS.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_GWYS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_GWYS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_GWYS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_GWYS.Location = new System.Drawing.Point(81, 161);
            this.m_cboCQJC_GWYS.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_GWYS.MaxLength = 150;
            this.m_cboCQJC_GWYS.Name = "m_cboCQJC_GWYS";
            this.m_cboCQJC_GWYS.SelectedIndex = -1;
            this.m_cboCQJC_GWYS.SelectedItem = null;
            this.m_cboCQJC_GWYS.SelectionStart = 0;
            this.m_cboCQJC_GWYS.Size = new System.Drawing.Size(760, 23);
            this.m_cboCQJC_GWYS.TabIndex = 15;
            this.m_cboCQJC_GWYS.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_GWYS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_HYJC
            // 
            this.m_cboCQJC_HYJC.AccessibleDescription = "";
            this.m_cboCQJC_HYJC.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_HYJC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_HYJC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_HYJC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_HYJC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_HYJC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_HYJC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_HYJC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_HYJC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_HYJC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_HYJC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_HYJC.Location = new System.Drawing.Point(276, 92);
            this.m_cboCQJC_HYJC.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_HYJC.MaxLength = 150;
            this.m_cboCQJC_HYJC.Name = "m_cboCQJC_HYJC";
            this.m_cboCQJC_HYJC.SelectedIndex = -1;
            this.m_cboCQJC_HYJC.SelectedItem = null;
            this.m_cboCQJC_HYJC.SelectionStart = 0;
            this.m_cboCQJC_HYJC.Size = new System.Drawing.Size(565, 23);
            this.m_cboCQJC_HYJC.TabIndex = 11;
            this.m_cboCQJC_HYJC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_HYJC.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_TXLXJ
            // 
            this.m_cboCQJC_TXLXJ.AccessibleDescription = "";
            this.m_cboCQJC_TXLXJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TXLXJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_TXLXJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_TXLXJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TXLXJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_TXLXJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TXLXJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TXLXJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TXLXJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TXLXJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_TXLXJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_TXLXJ.Location = new System.Drawing.Point(432, 58);
            this.m_cboCQJC_TXLXJ.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_TXLXJ.MaxLength = 25;
            this.m_cboCQJC_TXLXJ.Name = "m_cboCQJC_TXLXJ";
            this.m_cboCQJC_TXLXJ.SelectedIndex = -1;
            this.m_cboCQJC_TXLXJ.SelectedItem = null;
            this.m_cboCQJC_TXLXJ.SelectionStart = 0;
            this.m_cboCQJC_TXLXJ.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_TXLXJ.TabIndex = 7;
            this.m_cboCQJC_TXLXJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TXLXJ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_TD
            // 
            this.m_cboCQJC_TD.AccessibleDescription = "";
            this.m_cboCQJC_TD.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TD.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_TD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_TD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_TD.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TD.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_TD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_TD.Location = new System.Drawing.Point(81, 93);
            this.m_cboCQJC_TD.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_TD.MaxLength = 25;
            this.m_cboCQJC_TD.Name = "m_cboCQJC_TD";
            this.m_cboCQJC_TD.SelectedIndex = -1;
            this.m_cboCQJC_TD.SelectedItem = null;
            this.m_cboCQJC_TD.SelectionStart = 0;
            this.m_cboCQJC_TD.Size = new System.Drawing.Size(120, 23);
            this.m_cboCQJC_TD.TabIndex = 10;
            this.m_cboCQJC_TD.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TD.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_TJJ
            // 
            this.m_cboCQJC_TJJ.AccessibleDescription = "";
            this.m_cboCQJC_TJJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TJJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_TJJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_TJJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TJJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_TJJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TJJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TJJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TJJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TJJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_TJJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_TJJ.Location = new System.Drawing.Point(544, 127);
            this.m_cboCQJC_TJJ.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_TJJ.MaxLength = 25;
            this.m_cboCQJC_TJJ.Name = "m_cboCQJC_TJJ";
            this.m_cboCQJC_TJJ.SelectedIndex = -1;
            this.m_cboCQJC_TJJ.SelectedItem = null;
            this.m_cboCQJC_TJJ.SelectionStart = 0;
            this.m_cboCQJC_TJJ.Size = new System.Drawing.Size(97, 23);
            this.m_cboCQJC_TJJ.TabIndex = 14;
            this.m_cboCQJC_TJJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TJJ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_BPS
            // 
            this.m_cboCQJC_BPS.AccessibleDescription = "";
            this.m_cboCQJC_BPS.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_BPS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_BPS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_BPS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_BPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_BPS.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_BPS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_BPS.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_BPS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_BPS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_BPS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_BPS.Location = new System.Drawing.Point(369, 127);
            this.m_cboCQJC_BPS.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_BPS.MaxLength = 25;
            this.m_cboCQJC_BPS.Name = "m_cboCQJC_BPS";
            this.m_cboCQJC_BPS.SelectedIndex = -1;
            this.m_cboCQJC_BPS.SelectedItem = null;
            this.m_cboCQJC_BPS.SelectionStart = 0;
            this.m_cboCQJC_BPS.Size = new System.Drawing.Size(97, 23);
            this.m_cboCQJC_BPS.TabIndex = 13;
            this.m_cboCQJC_BPS.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_BPS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_FZ
            // 
            this.m_cboCQJC_FZ.AccessibleDescription = "";
            this.m_cboCQJC_FZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_FZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_FZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_FZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_FZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_FZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_FZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_FZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_FZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_FZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_FZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_FZ.Location = new System.Drawing.Point(764, 58);
            this.m_cboCQJC_FZ.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_FZ.MaxLength = 25;
            this.m_cboCQJC_FZ.Name = "m_cboCQJC_FZ";
            this.m_cboCQJC_FZ.SelectedIndex = -1;
            this.m_cboCQJC_FZ.SelectedItem = null;
            this.m_cboCQJC_FZ.SelectionStart = 0;
            this.m_cboCQJC_FZ.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_FZ.TabIndex = 9;
            this.m_cboCQJC_FZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_FZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_TFW
            // 
            this.m_cboCQJC_TFW.AccessibleDescription = "";
            this.m_cboCQJC_TFW.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TFW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_TFW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_TFW.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TFW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_TFW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TFW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TFW.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TFW.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TFW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_TFW.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_TFW.Location = new System.Drawing.Point(261, 58);
            this.m_cboCQJC_TFW.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_TFW.MaxLength = 25;
            this.m_cboCQJC_TFW.Name = "m_cboCQJC_TFW";
            this.m_cboCQJC_TFW.SelectedIndex = -1;
            this.m_cboCQJC_TFW.SelectedItem = null;
            this.m_cboCQJC_TFW.SelectionStart = 0;
            this.m_cboCQJC_TFW.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_TFW.TabIndex = 6;
            this.m_cboCQJC_TFW.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TFW.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_XY
            // 
            this.m_cboCQJC_XY.AccessibleDescription = "";
            this.m_cboCQJC_XY.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_XY.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_XY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_XY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_XY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_XY.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_XY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_XY.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_XY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_XY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_XY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_XY.Location = new System.Drawing.Point(432, 22);
            this.m_cboCQJC_XY.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_XY.MaxLength = 15;
            this.m_cboCQJC_XY.Name = "m_cboCQJC_XY";
            this.m_cboCQJC_XY.SelectedIndex = -1;
            this.m_cboCQJC_XY.SelectedItem = null;
            this.m_cboCQJC_XY.SelectionStart = 0;
            this.m_cboCQJC_XY.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_XY.TabIndex = 2;
            this.m_cboCQJC_XY.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_XY.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_BYZ
            // 
            this.m_cboCQJC_BYZ.AccessibleDescription = "";
            this.m_cboCQJC_BYZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_BYZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_BYZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_BYZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_BYZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_BYZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_BYZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_BYZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_BYZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_BYZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_BYZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_BYZ.Location = new System.Drawing.Point(166, 127);
            this.m_cboCQJC_BYZ.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_BYZ.MaxLength = 15;
            this.m_cboCQJC_BYZ.Name = "m_cboCQJC_BYZ";
            this.m_cboCQJC_BYZ.SelectedIndex = -1;
            this.m_cboCQJC_BYZ.SelectedItem = null;
            this.m_cboCQJC_BYZ.SelectionStart = 0;
            this.m_cboCQJC_BYZ.Size = new System.Drawing.Size(97, 23);
            this.m_cboCQJC_BYZ.TabIndex = 12;
            this.m_cboCQJC_BYZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_BYZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCQJC_YZ
            // 
            this.m_cboCQJC_YZ.AccessibleDescription = "";
            this.m_cboCQJC_YZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_YZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_YZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_YZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_YZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_YZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_YZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_YZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_YZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_YZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_YZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_YZ.Location = new System.Drawing.Point(261, 22);
            this.m_cboCQJC_YZ.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_YZ.MaxLength = 15;
            this.m_cboCQJC_YZ.Name = "m_cboCQJC_YZ";
            this.m_cboCQJC_YZ.SelectedIndex = -1;
            this.m_cboCQJC_YZ.SelectedItem = null;
            this.m_cboCQJC_YZ.SelectionStart = 0;
            this.m_cboCQJC_YZ.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_YZ.TabIndex = 1;
            this.m_cboCQJC_YZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_YZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_dtpCQJC_CheckDat
            // 
            this.m_dtpCQJC_CheckDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCQJC_CheckDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCQJC_CheckDat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpCQJC_CheckDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCQJC_CheckDat.Location = new System.Drawing.Point(81, 22);
            this.m_dtpCQJC_CheckDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpCQJC_CheckDat.Mask = "0000年90月90日";
            this.m_dtpCQJC_CheckDat.Name = "m_dtpCQJC_CheckDat";
            this.m_dtpCQJC_CheckDat.Size = new System.Drawing.Size(120, 23);
            this.m_dtpCQJC_CheckDat.TabIndex = 0;
            this.m_dtpCQJC_CheckDat.ValidatingType = typeof(System.DateTime);
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(625, 199);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(42, 14);
            this.label157.TabIndex = 15;
            this.label157.Text = "签名:";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(42, 98);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(42, 14);
            this.label149.TabIndex = 15;
            this.label149.Text = "胎动:";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(504, 132);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(42, 14);
            this.label154.TabIndex = 15;
            this.label154.Text = "胎监:";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(306, 132);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(63, 14);
            this.label153.TabIndex = 15;
            this.label153.Text = "BPS_S/D:";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(725, 63);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(42, 14);
            this.label148.TabIndex = 15;
            this.label148.Text = "浮肿:";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(206, 63);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(56, 14);
            this.label145.TabIndex = 15;
            this.label145.Text = "胎方位:";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(511, 63);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(105, 14);
            this.label147.TabIndex = 15;
            this.label147.Text = "胎心率(次/分):";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(14, 63);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(70, 14);
            this.label144.TabIndex = 15;
            this.label144.Text = "腹围(cm):";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(125, 132);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(42, 14);
            this.label152.TabIndex = 15;
            this.label152.Text = "孕周:";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(14, 199);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(168, 14);
            this.label156.TabIndex = 15;
            this.label156.Text = "症状、体征、诊断及处理:";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(14, 165);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(70, 14);
            this.label155.TabIndex = 15;
            this.label155.Text = "高危因素:";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(14, 132);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(105, 14);
            this.label151.TabIndex = 15;
            this.label151.Text = "B超及胎监检查:";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(206, 98);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(70, 14);
            this.label150.TabIndex = 15;
            this.label150.Text = "化验检查:";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(349, 63);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(84, 14);
            this.label146.TabIndex = 15;
            this.label146.Text = "胎先露衔接:";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(697, 27);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(70, 14);
            this.label143.TabIndex = 15;
            this.label143.Text = "宫高(cm):";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(546, 27);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(70, 14);
            this.label142.TabIndex = 15;
            this.label142.Text = "体重(Kg):";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(349, 27);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(84, 14);
            this.label141.TabIndex = 15;
            this.label141.Text = "血压(mmHg):";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(220, 27);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(42, 14);
            this.label140.TabIndex = 15;
            this.label140.Text = "孕周:";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(14, 27);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(70, 14);
            this.label139.TabIndex = 15;
            this.label139.Text = "检查日期:";
            //
            // tabPageFMQK
            //
            this.tabPageFMQK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPageFMQK.Controls.Add(this.m_gboParturition);
            this.tabPageFMQK.Location = new System.Drawing.Point(4, 23);
            this.tabPageFMQK.Name = "tabPageFMQK";
            this.tabPageFMQK.Size = new System.Drawing.Size(855, 478);
            this.tabPageFMQK.TabIndex = 4;
            this.tabPageFMQK.Text = "分娩情况";
            //
            // m_gboParturition
            //
            this.m_gboParturition.Controls.Add(this.maskedTextBox1);
            this.m_gboParturition.Controls.Add(this.panel26);
            this.m_gboParturition.Controls.Add(this.panel25);
            this.m_gboParturition.Controls.Add(this.panel24);
            this.m_gboParturition.Controls.Add(this.panel23);
            this.m_gboParturition.Controls.Add(this.panel22);
            this.m_gboParturition.Controls.Add(this.panel21);
            this.m_gboParturition.Controls.Add(this.panel19);
            this.m_gboParturition.Controls.Add(this.m_pnlFMQK_HY);
            this.m_gboParturition.Controls.Add(this.m_txtLstFMQK_JSZ);
            this.m_gboParturition.Controls.Add(this.m_cboFMQK_CHCX);
            this.m_gboParturition.Controls.Add(this.m_cboFMQK_YZ);
            this.m_gboParturition.Controls.Add(this.m_cboFMQK_JSDW);
            this.m_gboParturition.Controls.Add(this.m_txtFMQK_InHosID);
            this.m_gboParturition.Controls.Add(this.m_dtpFMQK_ZCS);
            this.m_gboParturition.Controls.Add(this.m_dtpFMQK_FMRQ);
            this.m_gboParturition.Controls.Add(this.m_dtpFMQK_InHosDat);
            this.m_gboParturition.Controls.Add(this.label161);
            this.m_gboParturition.Controls.Add(this.label160);
            this.m_gboParturition.Controls.Add(this.label192);
            this.m_gboParturition.Controls.Add(this.label165);
            this.m_gboParturition.Controls.Add(this.label163);
            this.m_gboParturition.Controls.Add(this.label159);
            this.m_gboParturition.Controls.Add(this.label164);
            this.m_gboParturition.Controls.Add(this.label162);
            this.m_gboParturition.Controls.Add(this.label158);
            this.m_gboParturition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboParturition.Location = new System.Drawing.Point(0, 0);
            this.m_gboParturition.Name = "m_gboParturition";
            this.m_gboParturition.Size = new System.Drawing.Size(855, 478);
            this.m_gboParturition.TabIndex = 0;
            this.m_gboParturition.TabStop = false;
            //
            // maskedTextBox1
            //
            this.maskedTextBox1.Location = new System.Drawing.Point(418, 41);
            this.maskedTextBox1.Mask = "90时00分";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(100, 23);
            this.maskedTextBox1.TabIndex = 6;
            //
            // panel26
            //
            this.panel26.Controls.Add(this.m_txtFMQK_XSESWJB);
            this.panel26.Controls.Add(this.m_cboFMQK_XSECQK);
            this.panel26.Controls.Add(this.m_cboFMQK_XSESY);
            this.panel26.Controls.Add(this.m_txtFMQK_XSESHT);
            this.panel26.Controls.Add(this.label190);
            this.panel26.Controls.Add(this.label189);
            this.panel26.Controls.Add(this.label188);
            this.panel26.Controls.Add(this.label187);
            this.panel26.Controls.Add(this.label185);
            this.panel26.Controls.Add(this.m_chkFMQK_XSEJX_TLSC);
            this.panel26.Controls.Add(this.m_chkFMQK_XSEJX_JBSC);
            this.panel26.Controls.Add(this.m_txtFMQK_XSESHS);
            this.panel26.Controls.Add(this.label191);
            this.panel26.Controls.Add(this.label186);
            this.panel26.Location = new System.Drawing.Point(0, 404);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(855, 65);
            this.panel26.TabIndex = 16;
            //
            // m_txtFMQK_XSESWJB
            //
            this.m_txtFMQK_XSESWJB.AccessibleDescription = "";
            this.m_txtFMQK_XSESWJB.BorderColor = System.Drawing.Color.Black;
            this.m_txtFMQK_XSESWJB.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_txtFMQK_XSESWJB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtFMQK_XSESWJB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtFMQK_XSESWJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtFMQK_XSESWJB.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtFMQK_XSESWJB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtFMQK_XSESWJB.ListBackColor = System.Drawing.Color.White;
            this.m_txtFMQK_XSESWJB.ListForeColor = System.Drawing.Color.Black;
            this.m_txtFMQK_XSESWJB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtFMQK_XSESWJB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtFMQK_XSESWJB.Location = new System.Drawing.Point(640, 36);
            this.m_txtFMQK_XSESWJB.m_BlnEnableItemEventMenu = true;
            this.m_txtFMQK_XSESWJB.MaxLength = 50;
            this.m_txtFMQK_XSESWJB.Name = "m_txtFMQK_XSESWJB";
            this.m_txtFMQK_XSESWJB.SelectedIndex = -1;
            this.m_txtFMQK_XSESWJB.SelectedItem = null;
            this.m_txtFMQK_XSESWJB.SelectionStart = 0;
            this.m_txtFMQK_XSESWJB.Size = new System.Drawing.Size(206, 23);
            this.m_txtFMQK_XSESWJB.TabIndex = 8;
            this.m_txtFMQK_XSESWJB.TextBackColor = System.Drawing.Color.White;
            this.m_txtFMQK_XSESWJB.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboFMQK_XSECQK
            //
            this.m_cboFMQK_XSECQK.AccessibleDescription = "";
            this.m_cboFMQK_XSECQK.BorderColor = System.Drawing.Color.Black;
            this.m_cboFMQK_XSECQK.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFMQK_XSECQK.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFMQK_XSECQK.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_XSECQK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFMQK_XSECQK.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_XSECQK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_XSECQK.ListBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_XSECQK.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_XSECQK.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFMQK_XSECQK.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFMQK_XSECQK.Location = new System.Drawing.Point(523, 8);
            this.m_cboFMQK_XSECQK.m_BlnEnableItemEventMenu = true;
            this.m_cboFMQK_XSECQK.MaxLength = 50;
            this.m_cboFMQK_XSECQK.Name = "m_cboFMQK_XSECQK";
            this.m_cboFMQK_XSECQK.SelectedIndex = -1;
            this.m_cboFMQK_XSECQK.SelectedItem = null;
            this.m_cboFMQK_XSECQK.SelectionStart = 0;
            this.m_cboFMQK_XSECQK.Size = new System.Drawing.Size(323, 23);
            this.m_cboFMQK_XSECQK.TabIndex = 2;
            this.m_cboFMQK_XSECQK.TextBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_XSECQK.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboFMQK_XSESY
            //
            this.m_cboFMQK_XSESY.AccessibleDescription = "";
            this.m_cboFMQK_XSESY.BorderColor = System.Drawing.Color.Black;
            this.m_cboFMQK_XSESY.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFMQK_XSESY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFMQK_XSESY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_XSESY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFMQK_XSESY.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_XSESY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_XSESY.ListBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_XSESY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_XSESY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFMQK_XSESY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFMQK_XSESY.Location = new System.Drawing.Point(307, 36);
            this.m_cboFMQK_XSESY.m_BlnEnableItemEventMenu = true;
            this.m_cboFMQK_XSESY.MaxLength = 50;
            this.m_cboFMQK_XSESY.Name = "m_cboFMQK_XSESY";
            this.m_cboFMQK_XSESY.SelectedIndex = -1;
            this.m_cboFMQK_XSESY.SelectedItem = null;
            this.m_cboFMQK_XSESY.SelectionStart = 0;
            this.m_cboFMQK_XSESY.Size = new System.Drawing.Size(196, 23);
            this.m_cboFMQK_XSESY.TabIndex = 7;
            this.m_cboFMQK_XSESY.TextBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_XSESY.TextForeColor = System.Drawing.Color.Black;
            //
            // m_txtFMQK_XSESHT
            //
            this.m_txtFMQK_XSESHT.Location = new System.Drawing.Point(143, 37);
            this.m_txtFMQK_XSESHT.MaxLength = 8;
            this.m_txtFMQK_XSESHT.Name = "m_txtFMQK_XSESHT";
            this.m_txtFMQK_XSESHT.Size = new System.Drawing.Size(33, 23);
            this.m_txtFMQK_XSESHT.TabIndex = 3;
            //
            // label190
            //
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(267, 41);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(42, 14);
            this.label190.TabIndex = 6;
            this.label190.Text = "死因:";
            //
            // label189
            //
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(235, 41);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(21, 14);
            this.label189.TabIndex = 0;
            this.label189.Text = "时";
            //
            // label188
            //
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(176, 41);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(21, 14);
            this.label188.TabIndex = 4;
            this.label188.Text = "天";
            //
            // label187
            //
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(16, 41);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(126, 14);
            this.label187.TabIndex = 0;
            this.label187.Text = "新生儿死亡: 生后:";
            //
            // label185
            //
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(16, 12);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(98, 14);
            this.label185.TabIndex = 0;
            this.label185.Text = "新生儿已进行:";
            //
            // m_chkFMQK_XSEJX_TLSC
            //
            this.m_chkFMQK_XSEJX_TLSC.AutoSize = true;
            this.m_chkFMQK_XSEJX_TLSC.Location = new System.Drawing.Point(221, 10);
            this.m_chkFMQK_XSEJX_TLSC.Name = "m_chkFMQK_XSEJX_TLSC";
            this.m_chkFMQK_XSEJX_TLSC.Size = new System.Drawing.Size(82, 18);
            this.m_chkFMQK_XSEJX_TLSC.TabIndex = 1;
            this.m_chkFMQK_XSEJX_TLSC.Text = "听力筛查";
            this.m_chkFMQK_XSEJX_TLSC.UseVisualStyleBackColor = true;
            //
            // m_chkFMQK_XSEJX_JBSC
            //
            this.m_chkFMQK_XSEJX_JBSC.AutoSize = true;
            this.m_chkFMQK_XSEJX_JBSC.Location = new System.Drawing.Point(117, 10);
            this.m_chkFMQK_XSEJX_JBSC.Name = "m_chkFMQK_XSEJX_JBSC";
            this.m_chkFMQK_XSEJX_JBSC.Size = new System.Drawing.Size(82, 18);
            this.m_chkFMQK_XSEJX_JBSC.TabIndex = 0;
            this.m_chkFMQK_XSEJX_JBSC.Text = "疾病筛查";
            this.m_chkFMQK_XSEJX_JBSC.UseVisualStyleBackColor = true;
            //
            // m_txtFMQK_XSESHS
            //
            this.m_txtFMQK_XSESHS.Location = new System.Drawing.Point(198, 37);
            this.m_txtFMQK_XSESHS.MaxLength = 8;
            this.m_txtFMQK_XSESHS.Name = "m_txtFMQK_XSESHS";
            this.m_txtFMQK_XSESHS.Size = new System.Drawing.Size(33, 23);
            this.m_txtFMQK_XSESHS.TabIndex = 5;
            //
            // label191
            //
            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(514, 41);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(126, 14);
            this.label191.TabIndex = 0;
            this.label191.Text = "死亡主要疾病名称:";
            //
            // label186
            //
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(425, 12);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(98, 14);
            this.label186.TabIndex = 0;
            this.label186.Text = "婴儿异常情况:";
            //
            // panel25
            //
            this.panel25.Controls.Add(this.label183);
            this.panel25.Controls.Add(this.label181);
            this.panel25.Controls.Add(this.label179);
            this.panel25.Controls.Add(this.label184);
            this.panel25.Controls.Add(this.label182);
            this.panel25.Controls.Add(this.label180);
            this.panel25.Controls.Add(this.label178);
            this.panel25.Controls.Add(this.m_rdbFMQK_GWJZ_N);
            this.panel25.Controls.Add(this.m_rdbFMQK_GWJZ_Y);
            this.panel25.Controls.Add(this.m_cboFMQK_YCFSWJB);
            this.panel25.Controls.Add(this.m_cboFMQK_WCEJBMC);
            this.panel25.Controls.Add(this.m_cboFMQK_GWXSEFW);
            this.panel25.Controls.Add(this.m_cboFMQK_GWRSFW);
            this.panel25.Controls.Add(this.m_cboFMQK_YCFSWYY);
            this.panel25.Controls.Add(this.m_cboFMQK_WCQSWYY);
            this.panel25.Location = new System.Drawing.Point(0, 291);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(855, 112);
            this.panel25.TabIndex = 15;
            //
            // label183
            //
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(453, 61);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(70, 14);
            this.label183.TabIndex = 0;
            this.label183.Text = "高危纠正:";
            //
            // label181
            //
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(453, 35);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(70, 14);
            this.label181.TabIndex = 0;
            this.label181.Text = "疾病名称:";
            //
            // label179
            //
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(453, 8);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(70, 14);
            this.label179.TabIndex = 0;
            this.label179.Text = "疾病名称:";
            //
            // label184
            //
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(2, 89);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(112, 14);
            this.label184.TabIndex = 0;
            this.label184.Text = "高危新生儿范围:";
            //
            // label182
            //
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(16, 61);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(98, 14);
            this.label182.TabIndex = 0;
            this.label182.Text = "高危妊娠范围:";
            //
            // label180
            //
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(2, 35);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(112, 14);
            this.label180.TabIndex = 0;
            this.label180.Text = "孕产妇死亡原因:";
            //
            // label178
            //
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(2, 8);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(112, 14);
            this.label178.TabIndex = 0;
            this.label178.Text = "围产儿死亡原因:";
            //
            // m_rdbFMQK_GWJZ_N
            //
            this.m_rdbFMQK_GWJZ_N.AutoSize = true;
            this.m_rdbFMQK_GWJZ_N.Location = new System.Drawing.Point(596, 59);
            this.m_rdbFMQK_GWJZ_N.Name = "m_rdbFMQK_GWJZ_N";
            this.m_rdbFMQK_GWJZ_N.Size = new System.Drawing.Size(39, 18);
            this.m_rdbFMQK_GWJZ_N.TabIndex = 6;
            this.m_rdbFMQK_GWJZ_N.TabStop = true;
            this.m_rdbFMQK_GWJZ_N.Text = "否";
            this.m_rdbFMQK_GWJZ_N.UseVisualStyleBackColor = true;
            //
            // m_rdbFMQK_GWJZ_Y
            //
            this.m_rdbFMQK_GWJZ_Y.AutoSize = true;
            this.m_rdbFMQK_GWJZ_Y.Location = new System.Drawing.Point(540, 59);
            this.m_rdbFMQK_GWJZ_Y.Name = "m_rdbFMQK_GWJZ_Y";
            this.m_rdbFMQK_GWJZ_Y.Size = new System.Drawing.Size(39, 18);
            this.m_rdbFMQK_GWJZ_Y.TabIndex = 5;
            this.m_rdbFMQK_GWJZ_Y.TabStop = true;
            this.m_rdbFMQK_GWJZ_Y.Text = "是";
            this.m_rdbFMQK_GWJZ_Y.UseVisualStyleBackColor = true;
            //
            // m_cboFMQK_YCFSWJB
            //
            this.m_cboFMQK_YCFSWJB.AccessibleDescription = "";
            this.m_cboFMQK_YCFSWJB.BorderColor = System.Drawing.Color.Black;
            this.m_cboFMQK_YCFSWJB.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFMQK_YCFSWJB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFMQK_YCFSWJB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_YCFSWJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFMQK_YCFSWJB.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_YCFSWJB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_YCFSWJB.ListBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_YCFSWJB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_YCFSWJB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFMQK_YCFSWJB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFMQK_YCFSWJB.Location = new System.Drawing.Point(523, 30);
            this.m_cboFMQK_YCFSWJB.m_BlnEnableItemEventMenu = true;
            this.m_cboFMQK_YCFSWJB.MaxLength = 50;
            this.m_cboFMQK_YCFSWJB.Name = "m_cboFMQK_YCFSWJB";
            this.m_cboFMQK_YCFSWJB.SelectedIndex = -1;
            this.m_cboFMQK_YCFSWJB.SelectedItem = null;
            this.m_cboFMQK_YCFSWJB.SelectionStart = 0;
            this.m_cboFMQK_YCFSWJB.Size = new System.Drawing.Size(323, 23);
            this.m_cboFMQK_YCFSWJB.TabIndex = 3;
            this.m_cboFMQK_YCFSWJB.TextBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_YCFSWJB.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboFMQK_WCEJBMC
            //
            this.m_cboFMQK_WCEJBMC.AccessibleDescription = "";
            this.m_cboFMQK_WCEJBMC.BorderColor = System.Drawing.Color.Black;
            this.m_cboFMQK_WCEJBMC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFMQK_WCEJBMC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFMQK_WCEJBMC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_WCEJBMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFMQK_WCEJBMC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_WCEJBMC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_WCEJBMC.ListBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_WCEJBMC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_WCEJBMC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFMQK_WCEJBMC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFMQK_WCEJBMC.Location = new System.Drawing.Point(523, 3);
            this.m_cboFMQK_WCEJBMC.m_BlnEnableItemEventMenu = true;
            this.m_cboFMQK_WCEJBMC.MaxLength = 50;
            this.m_cboFMQK_WCEJBMC.Name = "m_cboFMQK_WCEJBMC";
            this.m_cboFMQK_WCEJBMC.SelectedIndex = -1;
            this.m_cboFMQK_WCEJBMC.SelectedItem = null;
            this.m_cboFMQK_WCEJBMC.SelectionStart = 0;
            this.m_cboFMQK_WCEJBMC.Size = new System.Drawing.Size(323, 23);
            this.m_cboFMQK_WCEJBMC.TabIndex = 1;
            this.m_cboFMQK_WCEJBMC.TextBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_WCEJBMC.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboFMQK_GWXSEFW
            //
            this.m_cboFMQK_GWXSEFW.AccessibleDescription = "";
            this.m_cboFMQK_GWXSEFW.BorderColor = System.Drawing.Color.Black;
            this.m_cboFMQK_GWXSEFW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFMQK_GWXSEFW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFMQK_GWXSEFW.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_GWXSEFW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFMQK_GWXSEFW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_GWXSEFW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFMQK_GWXSEFW.ListBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_GWXSEFW.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFMQK_GWXSEFW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFMQK_GWXSEFW.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFMQK_GWXSEFW.Location = new System.Drawing.Point(117, 84);
            this.m_cboFMQK_GWXSEFW.m_BlnEnableItemEventMenu = true;
            this.m_cboFMQK_GWXSEFW.MaxLength = 50;
            this.m_cboFMQK_GWXSEFW.Name = "m_cboFMQK_GWXSEFW";
            this.m_cboFMQK_GWXSEFW.SelectedIndex = -1;
            this.m_cboFMQK_GWXSEFW.SelectedItem = null;
            this.m_cboFMQK_GWXSEFW.SelectionStart = 0;
            this.m_cboFMQK_GWXSEFW.Size = new System.Drawing.Size(266, 23);
            this.m_cboFMQK_GWXSEFW.TabIndex = 7;
            this.m_cboFMQK_GWXSEFW.TextBackColor = System.Drawing.Color.White;
            this.m_cboFMQK_GWXSEFW.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboFMQK_GWRSFW
            //
            this.m_cboFMQK_GWRSFW.AccessibleDescription = "";
            this.m_cboFMQK_GWRSFW.BorderColor = System.Drawing.Color.Black;
            this.m_cboFMQK_GWRSFW.DropButtonBackColor = System.Drawing.SystemColors.Control;
        }
        #endregion
    }
}
