namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmInHjalririaMainRecord_cydavan
    {
        private void InitializeComponentPart6()
        {
            this.txtCheckDisposableMaterialPay.m_BlnPartControl = false;
            this.txtCheckDisposableMaterialPay.m_BlnReadOnly = false;
            this.txtCheckDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtCheckDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCheckDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCheckDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtCheckDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtCheckDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtCheckDisposableMaterialPay.m_StrUserID = "";
            this.txtCheckDisposableMaterialPay.m_StrUserName = "";
            this.txtCheckDisposableMaterialPay.MaxLength = 50;
            this.txtCheckDisposableMaterialPay.Multiline = false;
            this.txtCheckDisposableMaterialPay.Name = "txtCheckDisposableMaterialPay";
            this.txtCheckDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtCheckDisposableMaterialPay.TabIndex = 10000215;
            this.txtCheckDisposableMaterialPay.Text = "";
            // 
            // txtCytokinesPay
            // 
            this.txtCytokinesPay.AccessibleDescription = "细胞因子类制品费";
            this.txtCytokinesPay.BackColor = System.Drawing.Color.White;
            this.txtCytokinesPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCytokinesPay.ForeColor = System.Drawing.Color.Black;
            this.txtCytokinesPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCytokinesPay.Location = new System.Drawing.Point(485, 180);
            this.txtCytokinesPay.m_BlnIgnoreUserInfo = false;
            this.txtCytokinesPay.m_BlnPartControl = false;
            this.txtCytokinesPay.m_BlnReadOnly = false;
            this.txtCytokinesPay.m_BlnUnderLineDST = false;
            this.txtCytokinesPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCytokinesPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCytokinesPay.m_IntCanModifyTime = 6;
            this.txtCytokinesPay.m_IntPartControlLength = 0;
            this.txtCytokinesPay.m_IntPartControlStartIndex = 0;
            this.txtCytokinesPay.m_StrUserID = "";
            this.txtCytokinesPay.m_StrUserName = "";
            this.txtCytokinesPay.MaxLength = 50;
            this.txtCytokinesPay.Multiline = false;
            this.txtCytokinesPay.Name = "txtCytokinesPay";
            this.txtCytokinesPay.Size = new System.Drawing.Size(64, 20);
            this.txtCytokinesPay.TabIndex = 10000212;
            this.txtCytokinesPay.Text = "";
            // 
            // txtClottingPay
            // 
            this.txtClottingPay.AccessibleDescription = "凝血因子类制品费";
            this.txtClottingPay.BackColor = System.Drawing.Color.White;
            this.txtClottingPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtClottingPay.ForeColor = System.Drawing.Color.Black;
            this.txtClottingPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtClottingPay.Location = new System.Drawing.Point(298, 180);
            this.txtClottingPay.m_BlnIgnoreUserInfo = false;
            this.txtClottingPay.m_BlnPartControl = false;
            this.txtClottingPay.m_BlnReadOnly = false;
            this.txtClottingPay.m_BlnUnderLineDST = false;
            this.txtClottingPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtClottingPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtClottingPay.m_IntCanModifyTime = 6;
            this.txtClottingPay.m_IntPartControlLength = 0;
            this.txtClottingPay.m_IntPartControlStartIndex = 0;
            this.txtClottingPay.m_StrUserID = "";
            this.txtClottingPay.m_StrUserName = "";
            this.txtClottingPay.MaxLength = 50;
            this.txtClottingPay.Multiline = false;
            this.txtClottingPay.Name = "txtClottingPay";
            this.txtClottingPay.Size = new System.Drawing.Size(64, 20);
            this.txtClottingPay.TabIndex = 10000220;
            this.txtClottingPay.Text = "";
            // 
            // txtGlobulinPay
            // 
            this.txtGlobulinPay.AccessibleDescription = "球蛋白类制品费";
            this.txtGlobulinPay.BackColor = System.Drawing.Color.White;
            this.txtGlobulinPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGlobulinPay.ForeColor = System.Drawing.Color.Black;
            this.txtGlobulinPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtGlobulinPay.Location = new System.Drawing.Point(114, 180);
            this.txtGlobulinPay.m_BlnIgnoreUserInfo = false;
            this.txtGlobulinPay.m_BlnPartControl = false;
            this.txtGlobulinPay.m_BlnReadOnly = false;
            this.txtGlobulinPay.m_BlnUnderLineDST = false;
            this.txtGlobulinPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtGlobulinPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtGlobulinPay.m_IntCanModifyTime = 6;
            this.txtGlobulinPay.m_IntPartControlLength = 0;
            this.txtGlobulinPay.m_IntPartControlStartIndex = 0;
            this.txtGlobulinPay.m_StrUserID = "";
            this.txtGlobulinPay.m_StrUserName = "";
            this.txtGlobulinPay.MaxLength = 50;
            this.txtGlobulinPay.Multiline = false;
            this.txtGlobulinPay.Name = "txtGlobulinPay";
            this.txtGlobulinPay.Size = new System.Drawing.Size(64, 20);
            this.txtGlobulinPay.TabIndex = 10000221;
            this.txtGlobulinPay.Text = "";
            // 
            // txtAlbuminsProductPay
            // 
            this.txtAlbuminsProductPay.AccessibleDescription = "白蛋白类制品费";
            this.txtAlbuminsProductPay.BackColor = System.Drawing.Color.White;
            this.txtAlbuminsProductPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAlbuminsProductPay.ForeColor = System.Drawing.Color.Black;
            this.txtAlbuminsProductPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAlbuminsProductPay.Location = new System.Drawing.Point(713, 160);
            this.txtAlbuminsProductPay.m_BlnIgnoreUserInfo = false;
            this.txtAlbuminsProductPay.m_BlnPartControl = false;
            this.txtAlbuminsProductPay.m_BlnReadOnly = false;
            this.txtAlbuminsProductPay.m_BlnUnderLineDST = false;
            this.txtAlbuminsProductPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtAlbuminsProductPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAlbuminsProductPay.m_IntCanModifyTime = 6;
            this.txtAlbuminsProductPay.m_IntPartControlLength = 0;
            this.txtAlbuminsProductPay.m_IntPartControlStartIndex = 0;
            this.txtAlbuminsProductPay.m_StrUserID = "";
            this.txtAlbuminsProductPay.m_StrUserName = "";
            this.txtAlbuminsProductPay.MaxLength = 50;
            this.txtAlbuminsProductPay.Multiline = false;
            this.txtAlbuminsProductPay.Name = "txtAlbuminsProductPay";
            this.txtAlbuminsProductPay.Size = new System.Drawing.Size(64, 20);
            this.txtAlbuminsProductPay.TabIndex = 10000222;
            this.txtAlbuminsProductPay.Text = "";
            // 
            // txtAntimicrobialDrugPay
            // 
            this.txtAntimicrobialDrugPay.AccessibleDescription = "抗菌药物费用";
            this.txtAntimicrobialDrugPay.BackColor = System.Drawing.Color.White;
            this.txtAntimicrobialDrugPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAntimicrobialDrugPay.ForeColor = System.Drawing.Color.Black;
            this.txtAntimicrobialDrugPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAntimicrobialDrugPay.Location = new System.Drawing.Point(534, 141);
            this.txtAntimicrobialDrugPay.m_BlnIgnoreUserInfo = false;
            this.txtAntimicrobialDrugPay.m_BlnPartControl = false;
            this.txtAntimicrobialDrugPay.m_BlnReadOnly = false;
            this.txtAntimicrobialDrugPay.m_BlnUnderLineDST = false;
            this.txtAntimicrobialDrugPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtAntimicrobialDrugPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAntimicrobialDrugPay.m_IntCanModifyTime = 6;
            this.txtAntimicrobialDrugPay.m_IntPartControlLength = 0;
            this.txtAntimicrobialDrugPay.m_IntPartControlStartIndex = 0;
            this.txtAntimicrobialDrugPay.m_StrUserID = "";
            this.txtAntimicrobialDrugPay.m_StrUserName = "";
            this.txtAntimicrobialDrugPay.MaxLength = 50;
            this.txtAntimicrobialDrugPay.Multiline = false;
            this.txtAntimicrobialDrugPay.Name = "txtAntimicrobialDrugPay";
            this.txtAntimicrobialDrugPay.Size = new System.Drawing.Size(64, 20);
            this.txtAntimicrobialDrugPay.TabIndex = 10000216;
            this.txtAntimicrobialDrugPay.Text = "";
            // 
            // txtMedicinePay
            // 
            this.txtMedicinePay.AccessibleDescription = "西药费";
            this.txtMedicinePay.BackColor = System.Drawing.Color.White;
            this.txtMedicinePay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMedicinePay.ForeColor = System.Drawing.Color.Black;
            this.txtMedicinePay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMedicinePay.Location = new System.Drawing.Point(356, 141);
            this.txtMedicinePay.m_BlnIgnoreUserInfo = false;
            this.txtMedicinePay.m_BlnPartControl = false;
            this.txtMedicinePay.m_BlnReadOnly = false;
            this.txtMedicinePay.m_BlnUnderLineDST = false;
            this.txtMedicinePay.m_ClrDST = System.Drawing.Color.Red;
            this.txtMedicinePay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtMedicinePay.m_IntCanModifyTime = 6;
            this.txtMedicinePay.m_IntPartControlLength = 0;
            this.txtMedicinePay.m_IntPartControlStartIndex = 0;
            this.txtMedicinePay.m_StrUserID = "";
            this.txtMedicinePay.m_StrUserName = "";
            this.txtMedicinePay.MaxLength = 50;
            this.txtMedicinePay.Multiline = false;
            this.txtMedicinePay.Name = "txtMedicinePay";
            this.txtMedicinePay.Size = new System.Drawing.Size(64, 20);
            this.txtMedicinePay.TabIndex = 10000217;
            this.txtMedicinePay.Text = "";
            // 
            // txtZYZJ
            // 
            this.txtZYZJ.AccessibleDescription = "医疗机构重要制剂费";
            this.txtZYZJ.BackColor = System.Drawing.Color.White;
            this.txtZYZJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYZJ.ForeColor = System.Drawing.Color.Black;
            this.txtZYZJ.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYZJ.Location = new System.Drawing.Point(163, 161);
            this.txtZYZJ.m_BlnIgnoreUserInfo = false;
            this.txtZYZJ.m_BlnPartControl = false;
            this.txtZYZJ.m_BlnReadOnly = false;
            this.txtZYZJ.m_BlnUnderLineDST = false;
            this.txtZYZJ.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYZJ.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYZJ.m_IntCanModifyTime = 6;
            this.txtZYZJ.m_IntPartControlLength = 0;
            this.txtZYZJ.m_IntPartControlStartIndex = 0;
            this.txtZYZJ.m_StrUserID = "";
            this.txtZYZJ.m_StrUserName = "";
            this.txtZYZJ.MaxLength = 50;
            this.txtZYZJ.Multiline = false;
            this.txtZYZJ.Name = "txtZYZJ";
            this.txtZYZJ.Size = new System.Drawing.Size(64, 20);
            this.txtZYZJ.TabIndex = 10000219;
            this.txtZYZJ.Text = "";
            // 
            // txtProprietaryChiMediPay
            // 
            this.txtProprietaryChiMediPay.AccessibleDescription = "中成药费";
            this.txtProprietaryChiMediPay.BackColor = System.Drawing.Color.White;
            this.txtProprietaryChiMediPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProprietaryChiMediPay.ForeColor = System.Drawing.Color.Black;
            this.txtProprietaryChiMediPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProprietaryChiMediPay.Location = new System.Drawing.Point(713, 141);
            this.txtProprietaryChiMediPay.m_BlnIgnoreUserInfo = false;
            this.txtProprietaryChiMediPay.m_BlnPartControl = false;
            this.txtProprietaryChiMediPay.m_BlnReadOnly = false;
            this.txtProprietaryChiMediPay.m_BlnUnderLineDST = false;
            this.txtProprietaryChiMediPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtProprietaryChiMediPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtProprietaryChiMediPay.m_IntCanModifyTime = 6;
            this.txtProprietaryChiMediPay.m_IntPartControlLength = 0;
            this.txtProprietaryChiMediPay.m_IntPartControlStartIndex = 0;
            this.txtProprietaryChiMediPay.m_StrUserID = "";
            this.txtProprietaryChiMediPay.m_StrUserName = "";
            this.txtProprietaryChiMediPay.MaxLength = 50;
            this.txtProprietaryChiMediPay.Multiline = false;
            this.txtProprietaryChiMediPay.Name = "txtProprietaryChiMediPay";
            this.txtProprietaryChiMediPay.Size = new System.Drawing.Size(64, 20);
            this.txtProprietaryChiMediPay.TabIndex = 10000218;
            this.txtProprietaryChiMediPay.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(294, 144);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(63, 14);
            this.label21.TabIndex = 10000200;
            this.label21.Text = "西 药 费";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(650, 143);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 14);
            this.label22.TabIndex = 10000201;
            this.label22.Text = "中成药费";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(372, 203);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(161, 14);
            this.label78.TabIndex = 10000199;
            this.label78.Text = "手术用一次性医用材料费";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(37, 164);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(133, 14);
            this.label99.TabIndex = 10000202;
            this.label99.Text = "医疗机构中药制剂费";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(5, 203);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(161, 14);
            this.label79.TabIndex = 10000197;
            this.label79.Text = "治疗用一次性医用材料费";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(552, 181);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(161, 14);
            this.label80.TabIndex = 10000198;
            this.label80.Text = "检查用一次性医用材料费";
            // 
            // txtBloodPay
            // 
            this.txtBloodPay.AccessibleDescription = "血费";
            this.txtBloodPay.BackColor = System.Drawing.Color.White;
            this.txtBloodPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBloodPay.ForeColor = System.Drawing.Color.Black;
            this.txtBloodPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBloodPay.Location = new System.Drawing.Point(534, 163);
            this.txtBloodPay.m_BlnIgnoreUserInfo = false;
            this.txtBloodPay.m_BlnPartControl = false;
            this.txtBloodPay.m_BlnReadOnly = false;
            this.txtBloodPay.m_BlnUnderLineDST = false;
            this.txtBloodPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtBloodPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtBloodPay.m_IntCanModifyTime = 6;
            this.txtBloodPay.m_IntPartControlLength = 0;
            this.txtBloodPay.m_IntPartControlStartIndex = 0;
            this.txtBloodPay.m_StrUserID = "";
            this.txtBloodPay.m_StrUserName = "";
            this.txtBloodPay.MaxLength = 50;
            this.txtBloodPay.Multiline = false;
            this.txtBloodPay.Name = "txtBloodPay";
            this.txtBloodPay.Size = new System.Drawing.Size(64, 20);
            this.txtBloodPay.TabIndex = 10000210;
            this.txtBloodPay.Text = "";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(182, 183);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(119, 14);
            this.label81.TabIndex = 10000203;
            this.label81.Text = "凝血因子类制品费";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(10, 183);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(105, 14);
            this.label82.TabIndex = 10000207;
            this.label82.Text = "球蛋白类制品费";
            // 
            // txtPathologicalDiagPay
            // 
            this.txtPathologicalDiagPay.BackColor = System.Drawing.Color.White;
            this.txtPathologicalDiagPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPathologicalDiagPay.ForeColor = System.Drawing.Color.Black;
            this.txtPathologicalDiagPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPathologicalDiagPay.Location = new System.Drawing.Point(164, 39);
            this.txtPathologicalDiagPay.m_BlnIgnoreUserInfo = false;
            this.txtPathologicalDiagPay.m_BlnPartControl = false;
            this.txtPathologicalDiagPay.m_BlnReadOnly = false;
            this.txtPathologicalDiagPay.m_BlnUnderLineDST = false;
            this.txtPathologicalDiagPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtPathologicalDiagPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtPathologicalDiagPay.m_IntCanModifyTime = 6;
            this.txtPathologicalDiagPay.m_IntPartControlLength = 0;
            this.txtPathologicalDiagPay.m_IntPartControlStartIndex = 0;
            this.txtPathologicalDiagPay.m_StrUserID = "";
            this.txtPathologicalDiagPay.m_StrUserName = "";
            this.txtPathologicalDiagPay.MaxLength = 50;
            this.txtPathologicalDiagPay.Multiline = false;
            this.txtPathologicalDiagPay.Name = "txtPathologicalDiagPay";
            this.txtPathologicalDiagPay.Size = new System.Drawing.Size(64, 20);
            this.txtPathologicalDiagPay.TabIndex = 10000211;
            this.txtPathologicalDiagPay.Text = "";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(603, 163);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(105, 14);
            this.label83.TabIndex = 10000208;
            this.label83.Text = "白蛋白类制品费";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(445, 144);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(91, 14);
            this.label84.TabIndex = 10000206;
            this.label84.Text = "抗菌药物费用";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(470, 163);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(63, 14);
            this.label85.TabIndex = 10000204;
            this.label85.Text = "血    费";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(87, 42);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(77, 14);
            this.label86.TabIndex = 10000205;
            this.label86.Text = "病理诊断费";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label87.Location = new System.Drawing.Point(295, 164);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(63, 14);
            this.label87.TabIndex = 10000196;
            this.label87.Text = "中草药费";
            // 
            // txtLinchuangzhenduan
            // 
            this.txtLinchuangzhenduan.BackColor = System.Drawing.Color.White;
            this.txtLinchuangzhenduan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLinchuangzhenduan.ForeColor = System.Drawing.Color.Black;
            this.txtLinchuangzhenduan.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtLinchuangzhenduan.Location = new System.Drawing.Point(712, 39);
            this.txtLinchuangzhenduan.m_BlnIgnoreUserInfo = false;
            this.txtLinchuangzhenduan.m_BlnPartControl = false;
            this.txtLinchuangzhenduan.m_BlnReadOnly = false;
            this.txtLinchuangzhenduan.m_BlnUnderLineDST = false;
            this.txtLinchuangzhenduan.m_ClrDST = System.Drawing.Color.Red;
            this.txtLinchuangzhenduan.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtLinchuangzhenduan.m_IntCanModifyTime = 6;
            this.txtLinchuangzhenduan.m_IntPartControlLength = 0;
            this.txtLinchuangzhenduan.m_IntPartControlStartIndex = 0;
            this.txtLinchuangzhenduan.m_StrUserID = "";
            this.txtLinchuangzhenduan.m_StrUserName = "";
            this.txtLinchuangzhenduan.MaxLength = 50;
            this.txtLinchuangzhenduan.Multiline = false;
            this.txtLinchuangzhenduan.Name = "txtLinchuangzhenduan";
            this.txtLinchuangzhenduan.Size = new System.Drawing.Size(64, 20);
            this.txtLinchuangzhenduan.TabIndex = 10000190;
            this.txtLinchuangzhenduan.Text = "";
            // 
            // txtImageDiagPay
            // 
            this.txtImageDiagPay.BackColor = System.Drawing.Color.White;
            this.txtImageDiagPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtImageDiagPay.ForeColor = System.Drawing.Color.Black;
            this.txtImageDiagPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtImageDiagPay.Location = new System.Drawing.Point(535, 39);
            this.txtImageDiagPay.m_BlnIgnoreUserInfo = false;
            this.txtImageDiagPay.m_BlnPartControl = false;
            this.txtImageDiagPay.m_BlnReadOnly = false;
            this.txtImageDiagPay.m_BlnUnderLineDST = false;
            this.txtImageDiagPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtImageDiagPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtImageDiagPay.m_IntCanModifyTime = 6;
            this.txtImageDiagPay.m_IntPartControlLength = 0;
            this.txtImageDiagPay.m_IntPartControlStartIndex = 0;
            this.txtImageDiagPay.m_StrUserID = "";
            this.txtImageDiagPay.m_StrUserName = "";
            this.txtImageDiagPay.MaxLength = 50;
            this.txtImageDiagPay.Multiline = false;
            this.txtImageDiagPay.Name = "txtImageDiagPay";
            this.txtImageDiagPay.Size = new System.Drawing.Size(64, 20);
            this.txtImageDiagPay.TabIndex = 10000189;
            this.txtImageDiagPay.Text = "";
            // 
            // txtRecoveredPay
            // 
            this.txtRecoveredPay.AccessibleDescription = "康复费";
            this.txtRecoveredPay.BackColor = System.Drawing.Color.White;
            this.txtRecoveredPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRecoveredPay.ForeColor = System.Drawing.Color.Black;
            this.txtRecoveredPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtRecoveredPay.Location = new System.Drawing.Point(357, 79);
            this.txtRecoveredPay.m_BlnIgnoreUserInfo = false;
            this.txtRecoveredPay.m_BlnPartControl = false;
            this.txtRecoveredPay.m_BlnReadOnly = false;
            this.txtRecoveredPay.m_BlnUnderLineDST = false;
            this.txtRecoveredPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtRecoveredPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtRecoveredPay.m_IntCanModifyTime = 6;
            this.txtRecoveredPay.m_IntPartControlLength = 0;
            this.txtRecoveredPay.m_IntPartControlStartIndex = 0;
            this.txtRecoveredPay.m_StrUserID = "";
            this.txtRecoveredPay.m_StrUserName = "";
            this.txtRecoveredPay.MaxLength = 50;
            this.txtRecoveredPay.Multiline = false;
            this.txtRecoveredPay.Name = "txtRecoveredPay";
            this.txtRecoveredPay.Size = new System.Drawing.Size(64, 20);
            this.txtRecoveredPay.TabIndex = 10000188;
            this.txtRecoveredPay.Text = "";
            // 
            // txtSurgeonPay
            // 
            this.txtSurgeonPay.AccessibleDescription = "手术费";
            this.txtSurgeonPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonPay.Location = new System.Drawing.Point(164, 79);
            this.txtSurgeonPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonPay.m_BlnPartControl = false;
            this.txtSurgeonPay.m_BlnReadOnly = false;
            this.txtSurgeonPay.m_BlnUnderLineDST = false;
            this.txtSurgeonPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonPay.m_IntCanModifyTime = 6;
            this.txtSurgeonPay.m_IntPartControlLength = 0;
            this.txtSurgeonPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonPay.m_StrUserID = "";
            this.txtSurgeonPay.m_StrUserName = "";
            this.txtSurgeonPay.MaxLength = 50;
            this.txtSurgeonPay.Multiline = false;
            this.txtSurgeonPay.Name = "txtSurgeonPay";
            this.txtSurgeonPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonPay.TabIndex = 10000191;
            this.txtSurgeonPay.Text = "";
            // 
            // txtAnesthesia
            // 
            this.txtAnesthesia.AccessibleDescription = "麻醉费";
            this.txtAnesthesia.BackColor = System.Drawing.Color.White;
            this.txtAnesthesia.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAnesthesia.ForeColor = System.Drawing.Color.Black;
            this.txtAnesthesia.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAnesthesia.Location = new System.Drawing.Point(712, 59);
            this.txtAnesthesia.m_BlnIgnoreUserInfo = false;
            this.txtAnesthesia.m_BlnPartControl = false;
            this.txtAnesthesia.m_BlnReadOnly = false;
            this.txtAnesthesia.m_BlnUnderLineDST = false;
            this.txtAnesthesia.m_ClrDST = System.Drawing.Color.Red;
            this.txtAnesthesia.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAnesthesia.m_IntCanModifyTime = 6;
            this.txtAnesthesia.m_IntPartControlLength = 0;
            this.txtAnesthesia.m_IntPartControlStartIndex = 0;
            this.txtAnesthesia.m_StrUserID = "";
            this.txtAnesthesia.m_StrUserName = "";
            this.txtAnesthesia.MaxLength = 50;
            this.txtAnesthesia.Multiline = false;
            this.txtAnesthesia.Name = "txtAnesthesia";
            this.txtAnesthesia.Size = new System.Drawing.Size(64, 20);
            this.txtAnesthesia.TabIndex = 10000194;
            this.txtAnesthesia.Text = "";
            // 
            // txtSurgeonTreatPay
            // 
            this.txtSurgeonTreatPay.AccessibleDescription = "手术治疗费";
            this.txtSurgeonTreatPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonTreatPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonTreatPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonTreatPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonTreatPay.Location = new System.Drawing.Point(535, 59);
            this.txtSurgeonTreatPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonTreatPay.m_BlnPartControl = false;
            this.txtSurgeonTreatPay.m_BlnReadOnly = false;
            this.txtSurgeonTreatPay.m_BlnUnderLineDST = false;
            this.txtSurgeonTreatPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonTreatPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonTreatPay.m_IntCanModifyTime = 6;
            this.txtSurgeonTreatPay.m_IntPartControlLength = 0;
            this.txtSurgeonTreatPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonTreatPay.m_StrUserID = "";
            this.txtSurgeonTreatPay.m_StrUserName = "";
            this.txtSurgeonTreatPay.MaxLength = 50;
            this.txtSurgeonTreatPay.Multiline = false;
            this.txtSurgeonTreatPay.Name = "txtSurgeonTreatPay";
            this.txtSurgeonTreatPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonTreatPay.TabIndex = 10000193;
            this.txtSurgeonTreatPay.Text = "";
            // 
            // txtLabDiagPay
            // 
            this.txtLabDiagPay.BackColor = System.Drawing.Color.White;
            this.txtLabDiagPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLabDiagPay.ForeColor = System.Drawing.Color.Black;
            this.txtLabDiagPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtLabDiagPay.Location = new System.Drawing.Point(357, 39);
            this.txtLabDiagPay.m_BlnIgnoreUserInfo = false;
            this.txtLabDiagPay.m_BlnPartControl = false;
            this.txtLabDiagPay.m_BlnReadOnly = false;
            this.txtLabDiagPay.m_BlnUnderLineDST = false;
            this.txtLabDiagPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtLabDiagPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtLabDiagPay.m_IntCanModifyTime = 6;
            this.txtLabDiagPay.m_IntPartControlLength = 0;
            this.txtLabDiagPay.m_IntPartControlStartIndex = 0;
            this.txtLabDiagPay.m_StrUserID = "";
            this.txtLabDiagPay.m_StrUserName = "";
            this.txtLabDiagPay.MaxLength = 50;
            this.txtLabDiagPay.Multiline = false;
            this.txtLabDiagPay.Name = "txtLabDiagPay";
            this.txtLabDiagPay.Size = new System.Drawing.Size(64, 20);
            this.txtLabDiagPay.TabIndex = 10000192;
            this.txtLabDiagPay.Text = "";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(288, 82);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 14);
            this.label23.TabIndex = 10000165;
            this.label23.Text = "康 复 费";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(98, 82);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 14);
            this.label24.TabIndex = 10000166;
            this.label24.Text = "手 术 费)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(608, 42);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 14);
            this.label25.TabIndex = 10000163;
            this.label25.Text = "临床诊断项目费";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(644, 62);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 14);
            this.label26.TabIndex = 10000164;
            this.label26.Text = "(麻 醉 费";
            // 
            // txtBZSS
            // 
            this.txtBZSS.AccessibleDescription = "辨证施膳";
            this.txtBZSS.BackColor = System.Drawing.Color.White;
            this.txtBZSS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBZSS.ForeColor = System.Drawing.Color.Black;
            this.txtBZSS.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBZSS.Location = new System.Drawing.Point(163, 140);
            this.txtBZSS.m_BlnIgnoreUserInfo = false;
            this.txtBZSS.m_BlnPartControl = false;
            this.txtBZSS.m_BlnReadOnly = false;
            this.txtBZSS.m_BlnUnderLineDST = false;
            this.txtBZSS.m_ClrDST = System.Drawing.Color.Red;
            this.txtBZSS.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtBZSS.m_IntCanModifyTime = 6;
            this.txtBZSS.m_IntPartControlLength = 0;
            this.txtBZSS.m_IntPartControlStartIndex = 0;
            this.txtBZSS.m_StrUserID = "";
            this.txtBZSS.m_StrUserName = "";
            this.txtBZSS.MaxLength = 50;
            this.txtBZSS.Multiline = false;
            this.txtBZSS.Name = "txtBZSS";
            this.txtBZSS.Size = new System.Drawing.Size(64, 20);
            this.txtBZSS.TabIndex = 10000181;
            this.txtBZSS.Text = "";
            // 
            // txtZYTSTP
            // 
            this.txtZYTSTP.AccessibleDescription = "中医特殊调配加工";
            this.txtZYTSTP.BackColor = System.Drawing.Color.White;
            this.txtZYTSTP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYTSTP.ForeColor = System.Drawing.Color.Black;
            this.txtZYTSTP.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYTSTP.Location = new System.Drawing.Point(713, 119);
            this.txtZYTSTP.m_BlnIgnoreUserInfo = false;
            this.txtZYTSTP.m_BlnPartControl = false;
            this.txtZYTSTP.m_BlnReadOnly = false;
            this.txtZYTSTP.m_BlnUnderLineDST = false;
            this.txtZYTSTP.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYTSTP.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYTSTP.m_IntCanModifyTime = 6;
            this.txtZYTSTP.m_IntPartControlLength = 0;
            this.txtZYTSTP.m_IntPartControlStartIndex = 0;
            this.txtZYTSTP.m_StrUserID = "";
            this.txtZYTSTP.m_StrUserName = "";
            this.txtZYTSTP.MaxLength = 50;
            this.txtZYTSTP.Multiline = false;
            this.txtZYTSTP.Name = "txtZYTSTP";
            this.txtZYTSTP.Size = new System.Drawing.Size(64, 20);
            this.txtZYTSTP.TabIndex = 10000179;
            this.txtZYTSTP.Text = "";
            // 
            // txtZYTSZL
            // 
            this.txtZYTSZL.AccessibleDescription = "中医特殊治疗";
            this.txtZYTSZL.BackColor = System.Drawing.Color.White;
            this.txtZYTSZL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYTSZL.ForeColor = System.Drawing.Color.Black;
            this.txtZYTSZL.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYTSZL.Location = new System.Drawing.Point(356, 120);
            this.txtZYTSZL.m_BlnIgnoreUserInfo = false;
            this.txtZYTSZL.m_BlnPartControl = false;
            this.txtZYTSZL.m_BlnReadOnly = false;
            this.txtZYTSZL.m_BlnUnderLineDST = false;
            this.txtZYTSZL.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYTSZL.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYTSZL.m_IntCanModifyTime = 6;
            this.txtZYTSZL.m_IntPartControlLength = 0;
            this.txtZYTSZL.m_IntPartControlStartIndex = 0;
            this.txtZYTSZL.m_StrUserID = "";
            this.txtZYTSZL.m_StrUserName = "";
            this.txtZYTSZL.MaxLength = 50;
            this.txtZYTSZL.Multiline = false;
            this.txtZYTSZL.Name = "txtZYTSZL";
            this.txtZYTSZL.Size = new System.Drawing.Size(64, 20);
            this.txtZYTSZL.TabIndex = 10000186;
            this.txtZYTSZL.Text = "";
            // 
            // txtZYGC
            // 
            this.txtZYGC.AccessibleDescription = "中医肛肠治疗";
            this.txtZYGC.BackColor = System.Drawing.Color.White;
            this.txtZYGC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYGC.ForeColor = System.Drawing.Color.Black;
            this.txtZYGC.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYGC.Location = new System.Drawing.Point(163, 119);
            this.txtZYGC.m_BlnIgnoreUserInfo = false;
            this.txtZYGC.m_BlnPartControl = false;
            this.txtZYGC.m_BlnReadOnly = false;
            this.txtZYGC.m_BlnUnderLineDST = false;
            this.txtZYGC.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYGC.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYGC.m_IntCanModifyTime = 6;
            this.txtZYGC.m_IntPartControlLength = 0;
            this.txtZYGC.m_IntPartControlStartIndex = 0;
            this.txtZYGC.m_StrUserID = "";
            this.txtZYGC.m_StrUserName = "";
            this.txtZYGC.MaxLength = 50;
            this.txtZYGC.Multiline = false;
            this.txtZYGC.Name = "txtZYGC";
            this.txtZYGC.Size = new System.Drawing.Size(64, 20);
            this.txtZYGC.TabIndex = 10000180;
            this.txtZYGC.Text = "";
            // 
            // txtZYTN
            // 
            this.txtZYTN.AccessibleDescription = "中医推拿治疗";
            this.txtZYTN.BackColor = System.Drawing.Color.White;
            this.txtZYTN.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYTN.ForeColor = System.Drawing.Color.Black;
            this.txtZYTN.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYTN.Location = new System.Drawing.Point(712, 99);
            this.txtZYTN.m_BlnIgnoreUserInfo = false;
            this.txtZYTN.m_BlnPartControl = false;
            this.txtZYTN.m_BlnReadOnly = false;
            this.txtZYTN.m_BlnUnderLineDST = false;
            this.txtZYTN.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYTN.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYTN.m_IntCanModifyTime = 6;
            this.txtZYTN.m_IntPartControlLength = 0;
            this.txtZYTN.m_IntPartControlStartIndex = 0;
            this.txtZYTN.m_StrUserID = "";
            this.txtZYTN.m_StrUserName = "";
            this.txtZYTN.MaxLength = 50;
            this.txtZYTN.Multiline = false;
            this.txtZYTN.Name = "txtZYTN";
            this.txtZYTN.Size = new System.Drawing.Size(64, 20);
            this.txtZYTN.TabIndex = 10000187;
            this.txtZYTN.Text = "";
            // 
            // txtZYZC
            // 
            this.txtZYZC.AccessibleDescription = "针刺与灸法";
            this.txtZYZC.BackColor = System.Drawing.Color.White;
            this.txtZYZC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYZC.ForeColor = System.Drawing.Color.Black;
            this.txtZYZC.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYZC.Location = new System.Drawing.Point(535, 98);
            this.txtZYZC.m_BlnIgnoreUserInfo = false;
            this.txtZYZC.m_BlnPartControl = false;
            this.txtZYZC.m_BlnReadOnly = false;
            this.txtZYZC.m_BlnUnderLineDST = false;
            this.txtZYZC.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYZC.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYZC.m_IntCanModifyTime = 6;
            this.txtZYZC.m_IntPartControlLength = 0;
            this.txtZYZC.m_IntPartControlStartIndex = 0;
            this.txtZYZC.m_StrUserID = "";
            this.txtZYZC.m_StrUserName = "";
            this.txtZYZC.MaxLength = 50;
            this.txtZYZC.Multiline = false;
            this.txtZYZC.Name = "txtZYZC";
            this.txtZYZC.Size = new System.Drawing.Size(64, 20);
            this.txtZYZC.TabIndex = 10000185;
            this.txtZYZC.Text = "";
            // 
            // txtZYGS
            // 
            this.txtZYGS.AccessibleDescription = "中医骨伤";
            this.txtZYGS.BackColor = System.Drawing.Color.White;
            this.txtZYGS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYGS.ForeColor = System.Drawing.Color.Black;
            this.txtZYGS.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYGS.Location = new System.Drawing.Point(357, 99);
            this.txtZYGS.m_BlnIgnoreUserInfo = false;
            this.txtZYGS.m_BlnPartControl = false;
            this.txtZYGS.m_BlnReadOnly = false;
            this.txtZYGS.m_BlnUnderLineDST = false;
            this.txtZYGS.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYGS.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYGS.m_IntCanModifyTime = 6;
            this.txtZYGS.m_IntPartControlLength = 0;
            this.txtZYGS.m_IntPartControlStartIndex = 0;
            this.txtZYGS.m_StrUserID = "";
            this.txtZYGS.m_StrUserName = "";
            this.txtZYGS.MaxLength = 50;
            this.txtZYGS.Multiline = false;
            this.txtZYGS.Name = "txtZYGS";
            this.txtZYGS.Size = new System.Drawing.Size(64, 20);
            this.txtZYGS.TabIndex = 10000183;
            this.txtZYGS.Text = "";
            // 
            // txtZYZD
            // 
            this.txtZYZD.AccessibleDescription = "中医诊断";
            this.txtZYZD.BackColor = System.Drawing.Color.White;
            this.txtZYZD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYZD.ForeColor = System.Drawing.Color.Black;
            this.txtZYZD.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYZD.Location = new System.Drawing.Point(535, 79);
            this.txtZYZD.m_BlnIgnoreUserInfo = false;
            this.txtZYZD.m_BlnPartControl = false;
            this.txtZYZD.m_BlnReadOnly = false;
            this.txtZYZD.m_BlnUnderLineDST = false;
            this.txtZYZD.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYZD.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYZD.m_IntCanModifyTime = 6;
            this.txtZYZD.m_IntPartControlLength = 0;
            this.txtZYZD.m_IntPartControlStartIndex = 0;
            this.txtZYZD.m_StrUserID = "";
            this.txtZYZD.m_StrUserName = "";
            this.txtZYZD.MaxLength = 50;
            this.txtZYZD.Multiline = false;
            this.txtZYZD.Name = "txtZYZD";
            this.txtZYZD.Size = new System.Drawing.Size(64, 20);
            this.txtZYZD.TabIndex = 10000184;
            this.txtZYZD.Text = "";
            // 
            // txtZYWZ
            // 
            this.txtZYWZ.AccessibleDescription = "中医外治";
            this.txtZYWZ.BackColor = System.Drawing.Color.White;
            this.txtZYWZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYWZ.ForeColor = System.Drawing.Color.Black;
            this.txtZYWZ.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYWZ.Location = new System.Drawing.Point(164, 99);
            this.txtZYWZ.m_BlnIgnoreUserInfo = false;
            this.txtZYWZ.m_BlnPartControl = false;
            this.txtZYWZ.m_BlnReadOnly = false;
            this.txtZYWZ.m_BlnUnderLineDST = false;
            this.txtZYWZ.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYWZ.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYWZ.m_IntCanModifyTime = 6;
            this.txtZYWZ.m_IntPartControlLength = 0;
            this.txtZYWZ.m_IntPartControlStartIndex = 0;
            this.txtZYWZ.m_StrUserID = "";
            this.txtZYWZ.m_StrUserName = "";
            this.txtZYWZ.MaxLength = 50;
            this.txtZYWZ.Multiline = false;
            this.txtZYWZ.Name = "txtZYWZ";
            this.txtZYWZ.Size = new System.Drawing.Size(64, 20);
            this.txtZYWZ.TabIndex = 10000182;
            this.txtZYWZ.Text = "";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(101, 143);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(63, 14);
            this.label98.TabIndex = 10000169;
            this.label98.Text = "辨证施膳";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(599, 122);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(119, 14);
            this.label97.TabIndex = 10000173;
            this.label97.Text = "中药特殊调配加工";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(261, 123);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(91, 14);
            this.label96.TabIndex = 10000176;
            this.label96.Text = "中医特殊治疗";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(73, 122);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(91, 14);
            this.label94.TabIndex = 10000177;
            this.label94.Text = "中医肛肠治疗";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(458, 101);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(77, 14);
            this.label95.TabIndex = 10000170;
            this.label95.Text = "针刺与灸法";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(622, 101);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(91, 14);
            this.label93.TabIndex = 10000175;
            this.label93.Text = "中医推拿治疗";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(445, 62);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(91, 14);
            this.label27.TabIndex = 10000178;
            this.label27.Text = "手 术 治疗费";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(289, 102);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(63, 14);
            this.label91.TabIndex = 10000174;
            this.label91.Text = "中医骨伤";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(445, 42);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(91, 14);
            this.label28.TabIndex = 10000167;
            this.label28.Text = "影像学诊断费";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(473, 82);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(63, 14);
            this.label90.TabIndex = 10000172;
            this.label90.Text = "中医诊断";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(102, 102);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(63, 14);
            this.label43.TabIndex = 10000171;
            this.label43.Text = "中医外治";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(260, 42);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(91, 14);
            this.label29.TabIndex = 10000168;
            this.label29.Text = "实验室诊断费";
            // 
            // txtSelfPay
            // 
            this.txtSelfPay.BackColor = System.Drawing.Color.White;
            this.txtSelfPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSelfPay.ForeColor = System.Drawing.Color.Black;
            this.txtSelfPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSelfPay.Location = new System.Drawing.Point(357, -1);
            this.txtSelfPay.m_BlnIgnoreUserInfo = false;
            this.txtSelfPay.m_BlnPartControl = false;
            this.txtSelfPay.m_BlnReadOnly = false;
            this.txtSelfPay.m_BlnUnderLineDST = false;
            this.txtSelfPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSelfPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSelfPay.m_IntCanModifyTime = 6;
            this.txtSelfPay.m_IntPartControlLength = 0;
            this.txtSelfPay.m_IntPartControlStartIndex = 0;
            this.txtSelfPay.m_StrUserID = "";
            this.txtSelfPay.m_StrUserName = "";
            this.txtSelfPay.MaxLength = 50;
            this.txtSelfPay.Multiline = false;
            this.txtSelfPay.Name = "txtSelfPay";
            this.txtSelfPay.Size = new System.Drawing.Size(64, 20);
            this.txtSelfPay.TabIndex = 10000160;
            this.txtSelfPay.Text = "";
            // 
            // txtNormalServPay
            // 
            this.txtNormalServPay.BackColor = System.Drawing.Color.White;
            this.txtNormalServPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNormalServPay.ForeColor = System.Drawing.Color.Black;
            this.txtNormalServPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNormalServPay.Location = new System.Drawing.Point(535, -1);
            this.txtNormalServPay.m_BlnIgnoreUserInfo = false;
            this.txtNormalServPay.m_BlnPartControl = false;
            this.txtNormalServPay.m_BlnReadOnly = false;
            this.txtNormalServPay.m_BlnUnderLineDST = false;
            this.txtNormalServPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtNormalServPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNormalServPay.m_IntCanModifyTime = 6;
            this.txtNormalServPay.m_IntPartControlLength = 0;
            this.txtNormalServPay.m_IntPartControlStartIndex = 0;
            this.txtNormalServPay.m_StrUserID = "";
            this.txtNormalServPay.m_StrUserName = "";
            this.txtNormalServPay.MaxLength = 50;
            this.txtNormalServPay.Multiline = false;
            this.txtNormalServPay.Name = "txtNormalServPay";
            this.txtNormalServPay.Size = new System.Drawing.Size(64, 20);
            this.txtNormalServPay.TabIndex = 10000161;
            this.txtNormalServPay.Text = "";
            // 
            // txtNormalOprationPay
            // 
            this.txtNormalOprationPay.BackColor = System.Drawing.Color.White;
            this.txtNormalOprationPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNormalOprationPay.ForeColor = System.Drawing.Color.Black;
            this.txtNormalOprationPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtNormalOprationPay.Location = new System.Drawing.Point(357, 19);
            this.txtNormalOprationPay.m_BlnIgnoreUserInfo = false;
            this.txtNormalOprationPay.m_BlnPartControl = false;
            this.txtNormalOprationPay.m_BlnReadOnly = false;
            this.txtNormalOprationPay.m_BlnUnderLineDST = false;
            this.txtNormalOprationPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtNormalOprationPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtNormalOprationPay.m_IntCanModifyTime = 6;
            this.txtNormalOprationPay.m_IntPartControlLength = 0;
            this.txtNormalOprationPay.m_IntPartControlStartIndex = 0;
            this.txtNormalOprationPay.m_StrUserID = "";
            this.txtNormalOprationPay.m_StrUserName = "";
            this.txtNormalOprationPay.MaxLength = 50;
            this.txtNormalOprationPay.Multiline = false;
            this.txtNormalOprationPay.Name = "txtNormalOprationPay";
            this.txtNormalOprationPay.Size = new System.Drawing.Size(64, 20);
        }


    }
}
