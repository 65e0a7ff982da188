/*
 * Sets up layout for part of the inpatient record form: grid columns, labels, fee and nursing
 * boxes, radio groups and doctor buttons, with their key, focus and click events.
 */
using jalmeDor.Emr.Base.Gui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	/// <summary>
	/// 住院病案首页
	/// </summary>
	public partial class frmInHjalririaMainRecord_sz : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
	{
		/// <summary>
		/// Only assigns properties and handlers and never creates a control, so every field it
		/// touches must already hold an instance when it runs.
		/// </summary>
		private void InitializeComponentPart2()
		{
			m_dtcCutLevel.FormatInfo = null;
			m_dtcCutLevel.HeaderText = "切口愈合等级";
			m_dtcCutLevel.MappingName = "切口愈合等级";
			m_dtcCutLevel.Width = 75;
			m_dtcAnaesthesiaMode.Format = "";
			m_dtcAnaesthesiaMode.FormatInfo = null;
			m_dtcAnaesthesiaMode.HeaderText = "麻醉方式";
			m_dtcAnaesthesiaMode.MappingName = "麻醉方式";
			m_dtcAnaesthesiaMode.ReadOnly = true;
			m_dtcAnaesthesiaMode.Width = 120;
			m_dtcAnaesthetist.Format = "";
			m_dtcAnaesthetist.FormatInfo = null;
			m_dtcAnaesthetist.HeaderText = "麻醉医师";
			m_dtcAnaesthetist.MappingName = "麻醉医师";
			m_dtcAnaesthetist.ReadOnly = true;
			m_dtcAnaesthetist.Width = 75;
			//			// lblSelfPay
			lblSelfPay.AutoSize = true;
			lblSelfPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblSelfPay.Location = new System.Drawing.Point(244, 11);
			lblSelfPay.Name = "lblSelfPay";
			lblSelfPay.Size = new System.Drawing.Size(84, 14);
			lblSelfPay.TabIndex = 29070;
			lblSelfPay.Text = "自 费 金 额";
			//			// lblTotalAmt
			lblTotalAmt.AutoSize = true;
			lblTotalAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblTotalAmt.Location = new System.Drawing.Point(6, 13);
			lblTotalAmt.Name = "lblTotalAmt";
			lblTotalAmt.Size = new System.Drawing.Size(133, 14);
			lblTotalAmt.TabIndex = 29068;
			lblTotalAmt.Text = "住院费用总计（元）";
			//			// txtTotalAmt
			txtTotalAmt.BackColor = System.Drawing.Color.White;
			txtTotalAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtTotalAmt.ForeColor = System.Drawing.Color.Black;
			txtTotalAmt.ImeMode = System.Windows.Forms.ImeMode.On;
			txtTotalAmt.Location = new System.Drawing.Point(138, 10);
			txtTotalAmt.m_BlnIgnoreUserInfo = false;
			txtTotalAmt.m_BlnPartControl = false;
			txtTotalAmt.m_BlnReadOnly = true;
			txtTotalAmt.m_BlnUnderLineDST = false;
			txtTotalAmt.m_ClrDST = System.Drawing.Color.Red;
			txtTotalAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtTotalAmt.m_IntCanModifyTime = 6;
			txtTotalAmt.m_IntPartControlLength = 0;
			txtTotalAmt.m_IntPartControlStartIndex = 0;
			txtTotalAmt.m_StrUserID = "";
			txtTotalAmt.m_StrUserName = "";
			txtTotalAmt.MaxLength = 50;
			txtTotalAmt.Multiline = false;
			txtTotalAmt.Name = "txtTotalAmt";
			txtTotalAmt.ReadOnly = true;
			txtTotalAmt.Size = new System.Drawing.Size(64, 20);
			txtTotalAmt.TabIndex = 0;
			txtTotalAmt.Text = "";
			txtTotalAmt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
			//			// txtNurseAmt
			txtNurseAmt.BackColor = System.Drawing.Color.White;
			txtNurseAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtNurseAmt.ForeColor = System.Drawing.Color.Black;
			txtNurseAmt.ImeMode = System.Windows.Forms.ImeMode.On;
			txtNurseAmt.Location = new System.Drawing.Point(138, 36);
			txtNurseAmt.m_BlnIgnoreUserInfo = false;
			txtNurseAmt.m_BlnPartControl = false;
			txtNurseAmt.m_BlnReadOnly = true;
			txtNurseAmt.m_BlnUnderLineDST = false;
			txtNurseAmt.m_ClrDST = System.Drawing.Color.Red;
			txtNurseAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtNurseAmt.m_IntCanModifyTime = 6;
			txtNurseAmt.m_IntPartControlLength = 0;
			txtNurseAmt.m_IntPartControlStartIndex = 0;
			txtNurseAmt.m_StrUserID = "";
			txtNurseAmt.m_StrUserName = "";
			txtNurseAmt.MaxLength = 50;
			txtNurseAmt.Multiline = false;
			txtNurseAmt.Name = "txtNurseAmt";
			txtNurseAmt.ReadOnly = true;
			txtNurseAmt.Size = new System.Drawing.Size(64, 20);
			txtNurseAmt.TabIndex = 2;
			txtNurseAmt.Text = "";
			txtNurseAmt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
			//			// lblNurseAmt
			lblNurseAmt.AutoSize = true;
			lblNurseAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblNurseAmt.Location = new System.Drawing.Point(62, 39);
			lblNurseAmt.Name = "lblNurseAmt";
			lblNurseAmt.Size = new System.Drawing.Size(77, 14);
			lblNurseAmt.TabIndex = 29108;
			lblNurseAmt.Text = "护  理  费";
			//			// txtOtherAmt1
			txtOtherAmt1.BackColor = System.Drawing.Color.White;
			txtOtherAmt1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtOtherAmt1.ForeColor = System.Drawing.Color.Black;
			txtOtherAmt1.ImeMode = System.Windows.Forms.ImeMode.On;
			txtOtherAmt1.Location = new System.Drawing.Point(331, 35);
			txtOtherAmt1.m_BlnIgnoreUserInfo = false;
			txtOtherAmt1.m_BlnPartControl = false;
			txtOtherAmt1.m_BlnReadOnly = true;
			txtOtherAmt1.m_BlnUnderLineDST = false;
			txtOtherAmt1.m_ClrDST = System.Drawing.Color.Red;
			txtOtherAmt1.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtOtherAmt1.m_IntCanModifyTime = 6;
			txtOtherAmt1.m_IntPartControlLength = 0;
			txtOtherAmt1.m_IntPartControlStartIndex = 0;
			txtOtherAmt1.m_StrUserID = "";
			txtOtherAmt1.m_StrUserName = "";
			txtOtherAmt1.MaxLength = 50;
			txtOtherAmt1.Multiline = false;
			txtOtherAmt1.Name = "txtOtherAmt1";
			txtOtherAmt1.ReadOnly = true;
			txtOtherAmt1.Size = new System.Drawing.Size(64, 20);
			txtOtherAmt1.TabIndex = 17;
			txtOtherAmt1.Text = "";
			txtOtherAmt1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
			//			// lblOtherAmt1
			lblOtherAmt1.AutoSize = true;
			lblOtherAmt1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblOtherAmt1.Location = new System.Drawing.Point(265, 36);
			lblOtherAmt1.Name = "lblOtherAmt1";
			lblOtherAmt1.Size = new System.Drawing.Size(63, 14);
			lblOtherAmt1.TabIndex = 29120;
			lblOtherAmt1.Text = "其他费用";
			//			// lblCorpseCheck
			lblCorpseCheck.AutoSize = true;
			lblCorpseCheck.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblCorpseCheck.Location = new System.Drawing.Point(2, 227);
			lblCorpseCheck.Name = "lblCorpseCheck";
			lblCorpseCheck.Size = new System.Drawing.Size(91, 14);
			lblCorpseCheck.TabIndex = 29126;
			lblCorpseCheck.Text = "死亡患者尸检";
			lblCorpseCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblBloodTypeDesp
			lblBloodTypeDesp.AutoSize = true;
			lblBloodTypeDesp.Font = new System.Drawing.Font("宋体", 9.5F);
			lblBloodTypeDesp.Location = new System.Drawing.Point(281, 226);
			lblBloodTypeDesp.Name = "lblBloodTypeDesp";
			lblBloodTypeDesp.Size = new System.Drawing.Size(213, 13);
			lblBloodTypeDesp.TabIndex = 29147;
			lblBloodTypeDesp.Text = "1.A 2.B 3.O 4.AB 5.不祥 6.未查";
			//			// txtBloodType
			txtBloodType.BackColor = System.Drawing.Color.White;
			txtBloodType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtBloodType.ForeColor = System.Drawing.Color.Black;
			txtBloodType.ImeMode = System.Windows.Forms.ImeMode.On;
			txtBloodType.Location = new System.Drawing.Point(249, 222);
			txtBloodType.m_BlnIgnoreUserInfo = false;
			txtBloodType.m_BlnPartControl = false;
			txtBloodType.m_BlnReadOnly = false;
			txtBloodType.m_BlnUnderLineDST = false;
			txtBloodType.m_ClrDST = System.Drawing.Color.Red;
			txtBloodType.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtBloodType.m_IntCanModifyTime = 6;
			txtBloodType.m_IntPartControlLength = 0;
			txtBloodType.m_IntPartControlStartIndex = 0;
			txtBloodType.m_StrUserID = "";
			txtBloodType.m_StrUserName = "";
			txtBloodType.MaxLength = 1;
			txtBloodType.Multiline = false;
			txtBloodType.Name = "txtBloodType";
			txtBloodType.Size = new System.Drawing.Size(24, 20);
			txtBloodType.TabIndex = 27;
			txtBloodType.Text = "";
			//			// lblBloodType
			lblBloodType.AutoSize = true;
			lblBloodType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblBloodType.Location = new System.Drawing.Point(208, 226);
			lblBloodType.Name = "lblBloodType";
			lblBloodType.Size = new System.Drawing.Size(35, 14);
			lblBloodType.TabIndex = 29145;
			lblBloodType.Text = "血型";
			lblBloodType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblBloodRh
			lblBloodRh.AutoSize = true;
			lblBloodRh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblBloodRh.Location = new System.Drawing.Point(508, 225);
			lblBloodRh.Name = "lblBloodRh";
			lblBloodRh.Size = new System.Drawing.Size(21, 14);
			lblBloodRh.TabIndex = 29;
			lblBloodRh.Text = "Rh";
			//			// txtNurseLevelI
			txtNurseLevelI.BackColor = System.Drawing.Color.White;
			txtNurseLevelI.Enabled = false;
			txtNurseLevelI.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtNurseLevelI.ForeColor = System.Drawing.Color.Black;
			txtNurseLevelI.ImeMode = System.Windows.Forms.ImeMode.On;
			txtNurseLevelI.Location = new System.Drawing.Point(229, 287);
			txtNurseLevelI.m_BlnIgnoreUserInfo = false;
			txtNurseLevelI.m_BlnPartControl = false;
			txtNurseLevelI.m_BlnReadOnly = false;
			txtNurseLevelI.m_BlnUnderLineDST = false;
			txtNurseLevelI.m_ClrDST = System.Drawing.Color.Red;
			txtNurseLevelI.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtNurseLevelI.m_IntCanModifyTime = 6;
			txtNurseLevelI.m_IntPartControlLength = 0;
			txtNurseLevelI.m_IntPartControlStartIndex = 0;
			txtNurseLevelI.m_StrUserID = "";
			txtNurseLevelI.m_StrUserName = "";
			txtNurseLevelI.MaxLength = 50;
			txtNurseLevelI.Multiline = false;
			txtNurseLevelI.Name = "txtNurseLevelI";
			txtNurseLevelI.Size = new System.Drawing.Size(40, 20);
			txtNurseLevelI.TabIndex = 55;
			txtNurseLevelI.Text = "";
			//			// lblNurseLevelI
			lblNurseLevelI.AutoSize = true;
			lblNurseLevelI.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblNurseLevelI.Location = new System.Drawing.Point(188, 289);
			lblNurseLevelI.Name = "lblNurseLevelI";
			lblNurseLevelI.Size = new System.Drawing.Size(42, 14);
			lblNurseLevelI.TabIndex = 54;
			lblNurseLevelI.Text = "2.I级";
			lblNurseLevelI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtTOPLevel
			txtTOPLevel.BackColor = System.Drawing.Color.White;
			txtTOPLevel.Enabled = false;
			txtTOPLevel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtTOPLevel.ForeColor = System.Drawing.Color.Black;
			txtTOPLevel.ImeMode = System.Windows.Forms.ImeMode.On;
			txtTOPLevel.Location = new System.Drawing.Point(119, 288);
			txtTOPLevel.m_BlnIgnoreUserInfo = false;
			txtTOPLevel.m_BlnPartControl = false;
			txtTOPLevel.m_BlnReadOnly = false;
			txtTOPLevel.m_BlnUnderLineDST = false;
			txtTOPLevel.m_ClrDST = System.Drawing.Color.Red;
			txtTOPLevel.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtTOPLevel.m_IntCanModifyTime = 6;
			txtTOPLevel.m_IntPartControlLength = 0;
			txtTOPLevel.m_IntPartControlStartIndex = 0;
			txtTOPLevel.m_StrUserID = "";
			txtTOPLevel.m_StrUserName = "";
			txtTOPLevel.MaxLength = 50;
			txtTOPLevel.Multiline = false;
			txtTOPLevel.Name = "txtTOPLevel";
			txtTOPLevel.Size = new System.Drawing.Size(40, 20);
			txtTOPLevel.TabIndex = 52;
			txtTOPLevel.Text = "";
			//			// lblUnit21
			lblUnit21.AutoSize = true;
			lblUnit21.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit21.Location = new System.Drawing.Point(159, 289);
			lblUnit21.Name = "lblUnit21";
			lblUnit21.Size = new System.Drawing.Size(35, 14);
			lblUnit21.TabIndex = 53;
			lblUnit21.Text = "小时";
			lblUnit21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblNurseLevel
			lblNurseLevel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			lblNurseLevel.AutoSize = true;
			lblNurseLevel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblNurseLevel.Location = new System.Drawing.Point(1, 290);
			lblNurseLevel.Name = "lblNurseLevel";
			lblNurseLevel.Size = new System.Drawing.Size(119, 14);
			lblNurseLevel.TabIndex = 51;
			lblNurseLevel.Text = "*护理等级 1.特级";
			lblNurseLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtLongDistanctConsultation
			txtLongDistanctConsultation.BackColor = System.Drawing.Color.White;
			txtLongDistanctConsultation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtLongDistanctConsultation.ForeColor = System.Drawing.Color.Black;
			txtLongDistanctConsultation.ImeMode = System.Windows.Forms.ImeMode.On;
			txtLongDistanctConsultation.Location = new System.Drawing.Point(170, 256);
			txtLongDistanctConsultation.m_BlnIgnoreUserInfo = false;
			txtLongDistanctConsultation.m_BlnPartControl = false;
			txtLongDistanctConsultation.m_BlnReadOnly = false;
			txtLongDistanctConsultation.m_BlnUnderLineDST = false;
			txtLongDistanctConsultation.m_ClrDST = System.Drawing.Color.Red;
			txtLongDistanctConsultation.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtLongDistanctConsultation.m_IntCanModifyTime = 6;
			txtLongDistanctConsultation.m_IntPartControlLength = 0;
			txtLongDistanctConsultation.m_IntPartControlStartIndex = 0;
			txtLongDistanctConsultation.m_StrUserID = "";
			txtLongDistanctConsultation.m_StrUserName = "";
			txtLongDistanctConsultation.MaxLength = 50;
			txtLongDistanctConsultation.Multiline = false;
			txtLongDistanctConsultation.Name = "txtLongDistanctConsultation";
			txtLongDistanctConsultation.Size = new System.Drawing.Size(32, 20);
			txtLongDistanctConsultation.TabIndex = 49;
			txtLongDistanctConsultation.Text = "";
			//			// lblLongDistanceConsultation
			lblLongDistanceConsultation.AutoSize = true;
			lblLongDistanceConsultation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblLongDistanceConsultation.Location = new System.Drawing.Point(110, 257);
			lblLongDistanceConsultation.Name = "lblLongDistanceConsultation";
			lblLongDistanceConsultation.Size = new System.Drawing.Size(63, 14);
			lblLongDistanceConsultation.TabIndex = 48;
			lblLongDistanceConsultation.Text = "远程会诊";
			lblLongDistanceConsultation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtConsultation
			txtConsultation.BackColor = System.Drawing.Color.White;
			txtConsultation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtConsultation.ForeColor = System.Drawing.Color.Black;
			txtConsultation.ImeMode = System.Windows.Forms.ImeMode.On;
			txtConsultation.Location = new System.Drawing.Point(66, 256);
			txtConsultation.m_BlnIgnoreUserInfo = false;
			txtConsultation.m_BlnPartControl = false;
			txtConsultation.m_BlnReadOnly = false;
			txtConsultation.m_BlnUnderLineDST = false;
			txtConsultation.m_ClrDST = System.Drawing.Color.Red;
			txtConsultation.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtConsultation.m_IntCanModifyTime = 6;
			txtConsultation.m_IntPartControlLength = 0;
			txtConsultation.m_IntPartControlStartIndex = 0;
			txtConsultation.m_StrUserID = "";
			txtConsultation.m_StrUserName = "";
			txtConsultation.MaxLength = 50;
			txtConsultation.Multiline = false;
			txtConsultation.Name = "txtConsultation";
			txtConsultation.Size = new System.Drawing.Size(28, 20);
			txtConsultation.TabIndex = 46;
			txtConsultation.Text = "";
			//			// lblUnit15
			lblUnit15.AutoSize = true;
			lblUnit15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit15.Location = new System.Drawing.Point(94, 257);
			lblUnit15.Name = "lblUnit15";
			lblUnit15.Size = new System.Drawing.Size(21, 14);
			lblUnit15.TabIndex = 47;
			lblUnit15.Text = "次";
			lblUnit15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblConsultation
			lblConsultation.AutoSize = true;
			lblConsultation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblConsultation.Location = new System.Drawing.Point(2, 257);
			lblConsultation.Name = "lblConsultation";
			lblConsultation.Size = new System.Drawing.Size(63, 14);
			lblConsultation.TabIndex = 45;
			lblConsultation.Text = "院际会诊";
			lblConsultation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblUnit20
			lblUnit20.AutoSize = true;
			lblUnit20.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit20.Location = new System.Drawing.Point(202, 257);
			lblUnit20.Name = "lblUnit20";
			lblUnit20.Size = new System.Drawing.Size(21, 14);
			lblUnit20.TabIndex = 50;
			lblUnit20.Text = "次";
			lblUnit20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblUnit22
			lblUnit22.AutoSize = true;
			lblUnit22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit22.Location = new System.Drawing.Point(265, 289);
			lblUnit22.Name = "lblUnit22";
			lblUnit22.Size = new System.Drawing.Size(21, 14);
			lblUnit22.TabIndex = 56;
			lblUnit22.Text = "日";
			lblUnit22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblUnit23
			lblUnit23.AutoSize = true;
			lblUnit23.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit23.Location = new System.Drawing.Point(366, 289);
			lblUnit23.Name = "lblUnit23";
			lblUnit23.Size = new System.Drawing.Size(21, 14);
			lblUnit23.TabIndex = 59;
			lblUnit23.Text = "日";
			lblUnit23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtNurseLevelII
			txtNurseLevelII.BackColor = System.Drawing.Color.White;
			txtNurseLevelII.Enabled = false;
			txtNurseLevelII.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtNurseLevelII.ForeColor = System.Drawing.Color.Black;
			txtNurseLevelII.ImeMode = System.Windows.Forms.ImeMode.On;
			txtNurseLevelII.Location = new System.Drawing.Point(329, 286);
			txtNurseLevelII.m_BlnIgnoreUserInfo = false;
			txtNurseLevelII.m_BlnPartControl = false;
			txtNurseLevelII.m_BlnReadOnly = false;
			txtNurseLevelII.m_BlnUnderLineDST = false;
			txtNurseLevelII.m_ClrDST = System.Drawing.Color.Red;
			txtNurseLevelII.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtNurseLevelII.m_IntCanModifyTime = 6;
			txtNurseLevelII.m_IntPartControlLength = 0;
			txtNurseLevelII.m_IntPartControlStartIndex = 0;
			txtNurseLevelII.m_StrUserID = "";
			txtNurseLevelII.m_StrUserName = "";
			txtNurseLevelII.MaxLength = 50;
			txtNurseLevelII.Multiline = false;
			txtNurseLevelII.Name = "txtNurseLevelII";
			txtNurseLevelII.Size = new System.Drawing.Size(40, 20);
			txtNurseLevelII.TabIndex = 58;
			txtNurseLevelII.Text = "";
			//			// lblNurseLevelII
			lblNurseLevelII.AutoSize = true;
			lblNurseLevelII.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblNurseLevelII.Location = new System.Drawing.Point(280, 288);
			lblNurseLevelII.Name = "lblNurseLevelII";
			lblNurseLevelII.Size = new System.Drawing.Size(49, 14);
			lblNurseLevelII.TabIndex = 57;
			lblNurseLevelII.Text = "3.II级";
			lblNurseLevelII.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblUnit24
			lblUnit24.AutoSize = true;
			lblUnit24.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit24.Location = new System.Drawing.Point(477, 289);
			lblUnit24.Name = "lblUnit24";
			lblUnit24.Size = new System.Drawing.Size(21, 14);
			lblUnit24.TabIndex = 62;
			lblUnit24.Text = "日";
			lblUnit24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtNurseLevelIII
			txtNurseLevelIII.BackColor = System.Drawing.Color.White;
			txtNurseLevelIII.Enabled = false;
			txtNurseLevelIII.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtNurseLevelIII.ForeColor = System.Drawing.Color.Black;
			txtNurseLevelIII.ImeMode = System.Windows.Forms.ImeMode.On;
			txtNurseLevelIII.Location = new System.Drawing.Point(439, 285);
			txtNurseLevelIII.m_BlnIgnoreUserInfo = false;
			txtNurseLevelIII.m_BlnPartControl = false;
			txtNurseLevelIII.m_BlnReadOnly = false;
			txtNurseLevelIII.m_BlnUnderLineDST = false;
			txtNurseLevelIII.m_ClrDST = System.Drawing.Color.Red;
			txtNurseLevelIII.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtNurseLevelIII.m_IntCanModifyTime = 6;
			txtNurseLevelIII.m_IntPartControlLength = 0;
			txtNurseLevelIII.m_IntPartControlStartIndex = 0;
			txtNurseLevelIII.m_StrUserID = "";
			txtNurseLevelIII.m_StrUserName = "";
			txtNurseLevelIII.MaxLength = 50;
			txtNurseLevelIII.Multiline = false;
			txtNurseLevelIII.Name = "txtNurseLevelIII";
			txtNurseLevelIII.Size = new System.Drawing.Size(38, 20);
			txtNurseLevelIII.TabIndex = 61;
			txtNurseLevelIII.Text = "";
			//			// lblNurseLevelIII
			lblNurseLevelIII.AutoSize = true;
			lblNurseLevelIII.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblNurseLevelIII.Location = new System.Drawing.Point(383, 288);
			lblNurseLevelIII.Name = "lblNurseLevelIII";
			lblNurseLevelIII.Size = new System.Drawing.Size(56, 14);
			lblNurseLevelIII.TabIndex = 60;
			lblNurseLevelIII.Text = "4.III级";
			lblNurseLevelIII.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtICU
			txtICU.BackColor = System.Drawing.Color.White;
			txtICU.Enabled = false;
			txtICU.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtICU.ForeColor = System.Drawing.Color.Black;
			txtICU.ImeMode = System.Windows.Forms.ImeMode.On;
			txtICU.Location = new System.Drawing.Point(568, 285);
			txtICU.m_BlnIgnoreUserInfo = false;
			txtICU.m_BlnPartControl = false;
			txtICU.m_BlnReadOnly = false;
			txtICU.m_BlnUnderLineDST = false;
			txtICU.m_ClrDST = System.Drawing.Color.Red;
			txtICU.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtICU.m_IntCanModifyTime = 6;
			txtICU.m_IntPartControlLength = 0;
			txtICU.m_IntPartControlStartIndex = 0;
			txtICU.m_StrUserID = "";
			txtICU.m_StrUserName = "";
			txtICU.MaxLength = 50;
			txtICU.Multiline = false;
			txtICU.Name = "txtICU";
			txtICU.Size = new System.Drawing.Size(32, 20);
			txtICU.TabIndex = 63;
			txtICU.Text = "";
			//			// lblUnit25
			lblUnit25.AutoSize = true;
			lblUnit25.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit25.Location = new System.Drawing.Point(601, 288);
			lblUnit25.Name = "lblUnit25";
			lblUnit25.Size = new System.Drawing.Size(35, 14);
			lblUnit25.TabIndex = 64;
			lblUnit25.Text = "小时";
			lblUnit25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblICU
			lblICU.AutoSize = true;
			lblICU.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblICU.Location = new System.Drawing.Point(492, 288);
			lblICU.Name = "lblICU";
			lblICU.Size = new System.Drawing.Size(77, 14);
			lblICU.TabIndex = 29199;
			lblICU.Text = "5.重症监护";
			lblICU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblUnit26
			lblUnit26.AutoSize = true;
			lblUnit26.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblUnit26.Location = new System.Drawing.Point(762, 289);
			lblUnit26.Name = "lblUnit26";
			lblUnit26.Size = new System.Drawing.Size(21, 14);
			lblUnit26.TabIndex = 67;
			lblUnit26.Text = "日";
			lblUnit26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtSpecialNurse
			txtSpecialNurse.BackColor = System.Drawing.Color.White;
			txtSpecialNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtSpecialNurse.ForeColor = System.Drawing.Color.Black;
			txtSpecialNurse.ImeMode = System.Windows.Forms.ImeMode.On;
			txtSpecialNurse.Location = new System.Drawing.Point(721, 286);
			txtSpecialNurse.m_BlnIgnoreUserInfo = false;
			txtSpecialNurse.m_BlnPartControl = false;
			txtSpecialNurse.m_BlnReadOnly = false;
			txtSpecialNurse.m_BlnUnderLineDST = false;
			txtSpecialNurse.m_ClrDST = System.Drawing.Color.Red;
			txtSpecialNurse.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtSpecialNurse.m_IntCanModifyTime = 6;
			txtSpecialNurse.m_IntPartControlLength = 0;
			txtSpecialNurse.m_IntPartControlStartIndex = 0;
			txtSpecialNurse.m_StrUserID = "";
			txtSpecialNurse.m_StrUserName = "";
			txtSpecialNurse.MaxLength = 50;
			txtSpecialNurse.Multiline = false;
			txtSpecialNurse.Name = "txtSpecialNurse";
			txtSpecialNurse.Size = new System.Drawing.Size(40, 20);
			txtSpecialNurse.TabIndex = 66;
			txtSpecialNurse.Text = "";
			//			// lblSpecialNurse
			lblSpecialNurse.AutoSize = true;
			lblSpecialNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblSpecialNurse.Location = new System.Drawing.Point(637, 289);
			lblSpecialNurse.Name = "lblSpecialNurse";
			lblSpecialNurse.Size = new System.Drawing.Size(84, 14);
			lblSpecialNurse.TabIndex = 65;
			lblSpecialNurse.Text = "6. 特殊护理";
			lblSpecialNurse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// gpbLine3
			gpbLine3.BackColor = System.Drawing.Color.White;
			gpbLine3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			gpbLine3.Location = new System.Drawing.Point(6, 387);
			gpbLine3.Name = "gpbLine3";
			gpbLine3.Size = new System.Drawing.Size(732, 4);
			gpbLine3.TabIndex = 29205;
			gpbLine3.TabStop = false;
			gpbLine3.Text = "groupBox10";
			gpbLine3.Visible = false;
			//			// lblInsuranceDesp1
			lblInsuranceDesp1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblInsuranceDesp1.Location = new System.Drawing.Point(14, 401);
			lblInsuranceDesp1.Name = "lblInsuranceDesp1";
			lblInsuranceDesp1.Size = new System.Drawing.Size(732, 33);
			lblInsuranceDesp1.TabIndex = 29206;
			lblInsuranceDesp1.Text = "说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 4.贫困救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ";
			//			// lblTimesTitle
			lblTimesTitle.AutoSize = true;
			lblTimesTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblTimesTitle.ForeColor = System.Drawing.Color.Black;
			lblTimesTitle.Location = new System.Drawing.Point(404, 12);
			lblTimesTitle.Name = "lblTimesTitle";
			lblTimesTitle.Size = new System.Drawing.Size(21, 14);
			lblTimesTitle.TabIndex = 29209;
			lblTimesTitle.Text = "第";
			lblTimesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblTimesInHjalriria
			lblTimesInHjalriria.AutoSize = true;
			lblTimesInHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblTimesInHjalriria.ForeColor = System.Drawing.Color.Black;
			lblTimesInHjalriria.Location = new System.Drawing.Point(444, 12);
			lblTimesInHjalriria.Name = "lblTimesInHjalriria";
			lblTimesInHjalriria.Size = new System.Drawing.Size(49, 14);
			lblTimesInHjalriria.TabIndex = 29210;
			lblTimesInHjalriria.Text = "次住院";
			lblTimesInHjalriria.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblModeOfPaymentTitle
			lblModeOfPaymentTitle.AutoSize = true;
			lblModeOfPaymentTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblModeOfPaymentTitle.ForeColor = System.Drawing.Color.Black;
			lblModeOfPaymentTitle.Location = new System.Drawing.Point(496, 12);
			lblModeOfPaymentTitle.Name = "lblModeOfPaymentTitle";
			lblModeOfPaymentTitle.Size = new System.Drawing.Size(105, 14);
			lblModeOfPaymentTitle.TabIndex = 29212;
			lblModeOfPaymentTitle.Text = "*医疗付款方式:";
			lblModeOfPaymentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// txtInsuranceNum
			txtInsuranceNum.AccessibleDescription = "医保号";
			txtInsuranceNum.BackColor = System.Drawing.Color.White;
			txtInsuranceNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtInsuranceNum.ForeColor = System.Drawing.Color.Black;
			txtInsuranceNum.ImeMode = System.Windows.Forms.ImeMode.On;
			txtInsuranceNum.Location = new System.Drawing.Point(266, 9);
			txtInsuranceNum.m_BlnIgnoreUserInfo = false;
			txtInsuranceNum.m_BlnPartControl = false;
			txtInsuranceNum.m_BlnReadOnly = false;
			txtInsuranceNum.m_BlnUnderLineDST = false;
			txtInsuranceNum.m_ClrDST = System.Drawing.Color.Red;
			txtInsuranceNum.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtInsuranceNum.m_IntCanModifyTime = 6;
			txtInsuranceNum.m_IntPartControlLength = 0;
			txtInsuranceNum.m_IntPartControlStartIndex = 0;
			txtInsuranceNum.m_StrUserID = "";
			txtInsuranceNum.m_StrUserName = "";
			txtInsuranceNum.MaxLength = 50;
			txtInsuranceNum.Multiline = false;
			txtInsuranceNum.Name = "txtInsuranceNum";
			txtInsuranceNum.Size = new System.Drawing.Size(138, 20);
			txtInsuranceNum.TabIndex = 0;
			txtInsuranceNum.Text = "";
			//			// lblInuranceTitle
			lblInuranceTitle.AutoSize = true;
			lblInuranceTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblInuranceTitle.ForeColor = System.Drawing.Color.Black;
			lblInuranceTitle.Location = new System.Drawing.Point(212, 12);
			lblInuranceTitle.Name = "lblInuranceTitle";
			lblInuranceTitle.Size = new System.Drawing.Size(56, 14);
			lblInuranceTitle.TabIndex = 29214;
			lblInuranceTitle.Text = "医保号:";
			lblInuranceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblProvince
			lblProvince.BackColor = System.Drawing.SystemColors.Control;
			lblProvince.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblProvince.Location = new System.Drawing.Point(444, 6);
			lblProvince.Name = "lblProvince";
			lblProvince.Size = new System.Drawing.Size(284, 20);
			lblProvince.TabIndex = 29220;
			lblProvince.Visible = false;
			//			// lblProvinceTitle
			lblProvinceTitle.AllowDrop = true;
			lblProvinceTitle.AutoSize = true;
			lblProvinceTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblProvinceTitle.Location = new System.Drawing.Point(372, 40);
			lblProvinceTitle.Name = "lblProvinceTitle";
			lblProvinceTitle.Size = new System.Drawing.Size(63, 14);
			lblProvinceTitle.TabIndex = 29218;
			lblProvinceTitle.Text = "*省(市):";
			lblProvinceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// lblHomePlaceTitle
			lblHomePlaceTitle.AutoSize = true;
			lblHomePlaceTitle.BackColor = System.Drawing.SystemColors.Control;
			lblHomePlaceTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblHomePlaceTitle.Location = new System.Drawing.Point(256, 6);
			lblHomePlaceTitle.Name = "lblHomePlaceTitle";
			lblHomePlaceTitle.Size = new System.Drawing.Size(56, 14);
			lblHomePlaceTitle.TabIndex = 29217;
			lblHomePlaceTitle.Text = "出生地:";
			//			// lblPatientHistoryNO
			lblPatientHistoryNO.AutoSize = true;
			lblPatientHistoryNO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblPatientHistoryNO.Location = new System.Drawing.Point(487, 96);
			lblPatientHistoryNO.Name = "lblPatientHistoryNO";
			lblPatientHistoryNO.Size = new System.Drawing.Size(56, 14);
			lblPatientHistoryNO.TabIndex = 29222;
			lblPatientHistoryNO.Text = "病案号:";
			lblPatientHistoryNO.Visible = false;
			//			// txtPatientHistoryNO
			txtPatientHistoryNO.AccessibleDescription = "病案号";
			txtPatientHistoryNO.BackColor = System.Drawing.Color.White;
			txtPatientHistoryNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtPatientHistoryNO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtPatientHistoryNO.ForeColor = System.Drawing.Color.White;
			txtPatientHistoryNO.ImeMode = System.Windows.Forms.ImeMode.On;
			txtPatientHistoryNO.Location = new System.Drawing.Point(544, 207);
			txtPatientHistoryNO.m_BlnIgnoreUserInfo = true;
			txtPatientHistoryNO.m_BlnPartControl = false;
			txtPatientHistoryNO.m_BlnReadOnly = true;
			txtPatientHistoryNO.m_BlnUnderLineDST = false;
			txtPatientHistoryNO.m_ClrDST = System.Drawing.Color.Red;
			txtPatientHistoryNO.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtPatientHistoryNO.m_IntCanModifyTime = 6;
			txtPatientHistoryNO.m_IntPartControlLength = 0;
			txtPatientHistoryNO.m_IntPartControlStartIndex = 0;
			txtPatientHistoryNO.m_StrUserID = "";
			txtPatientHistoryNO.m_StrUserName = "";
			txtPatientHistoryNO.MaxLength = 8000;
			txtPatientHistoryNO.Multiline = false;
			txtPatientHistoryNO.Name = "txtPatientHistoryNO";
			txtPatientHistoryNO.ReadOnly = true;
			txtPatientHistoryNO.Size = new System.Drawing.Size(84, 21);
			txtPatientHistoryNO.TabIndex = 30;
			txtPatientHistoryNO.Text = "";
			txtPatientHistoryNO.Visible = false;
			txtPatientHistoryNO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtTotalAmt_PreviewKeyDown);
			//			// dtgChangeDept2
			dtgChangeDept2.AllowSorting = false;
			dtgChangeDept2.BackgroundColor = System.Drawing.Color.White;
			dtgChangeDept2.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
			dtgChangeDept2.CaptionForeColor = System.Drawing.Color.Black;
			dtgChangeDept2.CaptionText = "转科科别";
			dtgChangeDept2.DataMember = "";
			dtgChangeDept2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dtgChangeDept2.ForeColor = System.Drawing.Color.Black;
			dtgChangeDept2.HeaderForeColor = System.Drawing.Color.White;
			dtgChangeDept2.LinkColor = System.Drawing.SystemColors.AppWorkspace;
			dtgChangeDept2.Location = new System.Drawing.Point(432, 4);
			dtgChangeDept2.Name = "dtgChangeDept2";
			dtgChangeDept2.ParentRowsForeColor = System.Drawing.Color.White;
			dtgChangeDept2.ReadOnly = true;
			dtgChangeDept2.RowHeaderWidth = 40;
			dtgChangeDept2.Size = new System.Drawing.Size(10, 11);
			dtgChangeDept2.TabIndex = 0;
			dtgChangeDept2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								   this.dataGridTableStyle1});
			dtgChangeDept2.Visible = false;
			//			// dataGridTableStyle1
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.DataGrid = this.dtgChangeDept2;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dtcChangeDept});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "ChangeDept";
			//			// dtcChangeDept
			this.dtcChangeDept.Format = "";
			this.dtcChangeDept.FormatInfo = null;
			this.dtcChangeDept.HeaderText = "科室名称";
			this.dtcChangeDept.MappingName = "科室名称";
			this.dtcChangeDept.NullText = "";
			this.dtcChangeDept.Width = 150;
			this.dtcDept.Format = "";
			this.dtcDept.FormatInfo = null;
			this.dtcDept.HeaderText = "科室名称";
			this.dtcDept.MappingName = "科室名称";
			this.dtcDept.NullText = "";
			this.dtcDept.Width = 120;
			//			// txtDiagnosis
			txtDiagnosis.AccessibleDescription = "门诊（急）诊断";
			txtDiagnosis.BackColor = System.Drawing.Color.White;
			txtDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			txtDiagnosis.ForeColor = System.Drawing.Color.Black;
			txtDiagnosis.ImeMode = System.Windows.Forms.ImeMode.On;
			txtDiagnosis.Location = new System.Drawing.Point(119, 97);
			txtDiagnosis.m_BlnIgnoreUserInfo = false;
			txtDiagnosis.m_BlnPartControl = false;
			txtDiagnosis.m_BlnReadOnly = false;
			txtDiagnosis.m_BlnUnderLineDST = false;
			txtDiagnosis.m_ClrDST = System.Drawing.Color.Red;
			txtDiagnosis.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			txtDiagnosis.m_IntCanModifyTime = 6;
			txtDiagnosis.m_IntPartControlLength = 0;
			txtDiagnosis.m_IntPartControlStartIndex = 0;
			txtDiagnosis.m_StrUserID = "";
			txtDiagnosis.m_StrUserName = "";
			txtDiagnosis.MaxLength = 8000;
			txtDiagnosis.Multiline = false;
			txtDiagnosis.Name = "txtDiagnosis";
			txtDiagnosis.Size = new System.Drawing.Size(441, 20);
			txtDiagnosis.TabIndex = 2;
			txtDiagnosis.Text = "";
			txtDiagnosis.Enter += new System.EventHandler(this.QueryControls_Enter);
			txtDiagnosis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiagnosis_KeyDown);
			txtDiagnosis.Leave += new System.EventHandler(this.QueryControls_Leave);
			//			// gpbQuality
			this.gpbQuality.Controls.Add(this.rdbQuality3);
			this.gpbQuality.Controls.Add(this.rdbQuality2);
			this.gpbQuality.Controls.Add(this.rdbQuality1);
			this.gpbQuality.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.gpbQuality.ForeColor = System.Drawing.Color.Black;
			this.gpbQuality.Location = new System.Drawing.Point(84, 452);
			this.gpbQuality.Name = "gpbQuality";
			this.gpbQuality.Size = new System.Drawing.Size(160, 41);
			this.gpbQuality.TabIndex = 22;
			this.gpbQuality.TabStop = false;
			//			// rdbQuality3
			this.rdbQuality3.Location = new System.Drawing.Point(107, 12);
			this.rdbQuality3.Name = "rdbQuality3";
			this.rdbQuality3.Size = new System.Drawing.Size(56, 20);
			this.rdbQuality3.TabIndex = 2;
			this.rdbQuality3.Text = "3.丙";
			this.rdbQuality3.CheckedChanged += new System.EventHandler(this.Quality_CheckedChanged);
			//			// rdbQuality2
			this.rdbQuality2.Location = new System.Drawing.Point(56, 12);
			this.rdbQuality2.Name = "rdbQuality2";
			this.rdbQuality2.Size = new System.Drawing.Size(56, 20);
			this.rdbQuality2.TabIndex = 1;
			this.rdbQuality2.Text = "2.乙";
			this.rdbQuality2.CheckedChanged += new System.EventHandler(this.Quality_CheckedChanged);
			//			// rdbQuality1
			this.rdbQuality1.Location = new System.Drawing.Point(0, 12);
			this.rdbQuality1.Name = "rdbQuality1";
			this.rdbQuality1.Size = new System.Drawing.Size(55, 20);
			this.rdbQuality1.TabIndex = 0;
			this.rdbQuality1.Text = "1.甲";
			this.rdbQuality1.CheckedChanged += new System.EventHandler(this.Quality_CheckedChanged);
			//			// gpbCorpseCheck
			this.gpbCorpseCheck.Controls.Add(this.rdbCorpseCheckNO);
			this.gpbCorpseCheck.Controls.Add(this.rdbCorpseCheckYes);
			this.gpbCorpseCheck.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.gpbCorpseCheck.Location = new System.Drawing.Point(96, 211);
			this.gpbCorpseCheck.Name = "gpbCorpseCheck";
			this.gpbCorpseCheck.Size = new System.Drawing.Size(97, 37);
			this.gpbCorpseCheck.TabIndex = 20;
			this.gpbCorpseCheck.TabStop = false;
			this.gpbCorpseCheck.Tag = "2";
			//			// rdbCorpseCheckNO
			this.rdbCorpseCheckNO.AccessibleDescription = "死亡患者尸检>>否";
			this.rdbCorpseCheckNO.AutoSize = true;
			this.rdbCorpseCheckNO.Location = new System.Drawing.Point(44, 14);
			this.rdbCorpseCheckNO.Name = "rdbCorpseCheckNO";
			this.rdbCorpseCheckNO.Size = new System.Drawing.Size(40, 18);
			this.rdbCorpseCheckNO.TabIndex = 10000065;
			this.rdbCorpseCheckNO.Text = "否";
			this.rdbCorpseCheckNO.UseVisualStyleBackColor = true;
			//			// rdbCorpseCheckYes
			this.rdbCorpseCheckYes.AccessibleDescription = "死亡患者尸检>>是";
			this.rdbCorpseCheckYes.AutoSize = true;
			this.rdbCorpseCheckYes.Location = new System.Drawing.Point(6, 14);
			this.rdbCorpseCheckYes.Name = "rdbCorpseCheckYes";
			this.rdbCorpseCheckYes.Size = new System.Drawing.Size(40, 18);
			this.rdbCorpseCheckYes.TabIndex = 10000064;
			this.rdbCorpseCheckYes.Text = "是";
			this.rdbCorpseCheckYes.UseVisualStyleBackColor = true;
			//			// gpbBloodRh
			this.gpbBloodRh.Controls.Add(this.rdbBloodRh_No);
			this.gpbBloodRh.Controls.Add(this.rdbBloodRh_UnKnown);
			this.gpbBloodRh.Controls.Add(this.rdbBloodRh_An);
			this.gpbBloodRh.Controls.Add(this.rdbBloodRh_Ka);
			this.gpbBloodRh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.gpbBloodRh.Location = new System.Drawing.Point(533, 212);
			this.gpbBloodRh.Name = "gpbBloodRh";
			this.gpbBloodRh.Size = new System.Drawing.Size(194, 34);
			this.gpbBloodRh.TabIndex = 28;
			this.gpbBloodRh.TabStop = false;
			//			// rdbBloodRh_No
			this.rdbBloodRh_No.Location = new System.Drawing.Point(135, 12);
			this.rdbBloodRh_No.Name = "rdbBloodRh_No";
			this.rdbBloodRh_No.Size = new System.Drawing.Size(53, 18);
			this.rdbBloodRh_No.TabIndex = 3;
			this.rdbBloodRh_No.Text = "未查";
			this.rdbBloodRh_No.UseVisualStyleBackColor = true;
			this.rdbBloodRh_No.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
			//			// rdbBloodRh_UnKnown
			this.rdbBloodRh_UnKnown.Location = new System.Drawing.Point(81, 12);
			this.rdbBloodRh_UnKnown.Name = "rdbBloodRh_UnKnown";
			this.rdbBloodRh_UnKnown.Size = new System.Drawing.Size(53, 18);
			this.rdbBloodRh_UnKnown.TabIndex = 2;
			this.rdbBloodRh_UnKnown.Text = "不祥";
			this.rdbBloodRh_UnKnown.UseVisualStyleBackColor = true;
			this.rdbBloodRh_UnKnown.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
			//			// rdbBloodRh_An
			this.rdbBloodRh_An.Location = new System.Drawing.Point(42, 12);
			this.rdbBloodRh_An.Name = "rdbBloodRh_An";
			this.rdbBloodRh_An.Size = new System.Drawing.Size(53, 18);
			this.rdbBloodRh_An.TabIndex = 4;
			this.rdbBloodRh_An.Text = "阳";
			this.rdbBloodRh_An.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
			//			// rdbBloodRh_Ka
			this.rdbBloodRh_Ka.Location = new System.Drawing.Point(2, 12);
			this.rdbBloodRh_Ka.Name = "rdbBloodRh_Ka";
			this.rdbBloodRh_Ka.Size = new System.Drawing.Size(53, 18);
			this.rdbBloodRh_Ka.TabIndex = 5;
			this.rdbBloodRh_Ka.Text = "阴";
			this.rdbBloodRh_Ka.CheckedChanged += new System.EventHandler(this.BloodRh_CheckedChanged);
			//			// m_cmuRichTextBoxMenu
			this.m_cmuRichTextBoxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.mniDoubleStrikeOutDelete});
			//			// mniDoubleStrikeOutDelete
			this.mniDoubleStrikeOutDelete.Index = 0;
			this.mniDoubleStrikeOutDelete.Text = "双划线删除";
			this.mniDoubleStrikeOutDelete.Visible = false;
			this.mniDoubleStrikeOutDelete.Click += new System.EventHandler(this.mniDoubleStrikeOutDelete_Click);
			//			// lblInHjalririaDays
			lblInHjalririaDays.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblInHjalririaDays.Location = new System.Drawing.Point(341, 63);
			lblInHjalririaDays.Name = "lblInHjalririaDays";
			lblInHjalririaDays.Size = new System.Drawing.Size(40, 20);
			lblInHjalririaDays.TabIndex = 90;
			//			// lblInSickRoom
			lblInSickRoom.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblInSickRoom.Location = new System.Drawing.Point(268, 5);
			lblInSickRoom.Name = "lblInSickRoom";
			lblInSickRoom.Size = new System.Drawing.Size(158, 20);
			lblInSickRoom.TabIndex = 80;
			//			// lblOutSickRoom
			lblOutSickRoom.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblOutSickRoom.Location = new System.Drawing.Point(268, 33);
			lblOutSickRoom.Name = "lblOutSickRoom";
			lblOutSickRoom.Size = new System.Drawing.Size(158, 20);
			lblOutSickRoom.TabIndex = 110;
			//			// lblOutHjalririaSetion
			lblOutHjalririaSetion.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblOutHjalririaSetion.Location = new System.Drawing.Point(66, 33);
			lblOutHjalririaSetion.Name = "lblOutHjalririaSetion";
			lblOutHjalririaSetion.Size = new System.Drawing.Size(158, 20);
			lblOutHjalririaSetion.TabIndex = 100;
			//			// lblInHosptialSetion
			lblInHosptialSetion.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblInHosptialSetion.Location = new System.Drawing.Point(66, 5);
			lblInHosptialSetion.Name = "lblInHosptialSetion";
			lblInHosptialSetion.Size = new System.Drawing.Size(158, 20);
			lblInHosptialSetion.TabIndex = 30005;
			//			// lblTimes
			lblTimes.AccessibleDescription = "第几次住院";
			lblTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			lblTimes.ForeColor = System.Drawing.Color.Black;
			lblTimes.Location = new System.Drawing.Point(420, 9);
			lblTimes.Name = "lblTimes";
			lblTimes.Size = new System.Drawing.Size(24, 20);
			lblTimes.TabIndex = 30006;
			lblTimes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//			// m_cmdDoctor
			m_cmdDoctor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			m_cmdDoctor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			m_cmdDoctor.Location = new System.Drawing.Point(0, 130);
			m_cmdDoctor.Name = "m_cmdDoctor";
			m_cmdDoctor.Size = new System.Drawing.Size(116, 28);
			m_cmdDoctor.TabIndex = 4;
			m_cmdDoctor.Text = "*门(急)诊医生:";
			m_cmdDoctor.UseVisualStyleBackColor = false;
			//			// m_cmdDirectorDt
			m_cmdDirectorDt.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			m_cmdDirectorDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			m_cmdDirectorDt.ForeColor = System.Drawing.Color.Black;
			m_cmdDirectorDt.Location = new System.Drawing.Point(10, 389);
			m_cmdDirectorDt.Name = "m_cmdDirectorDt";
			m_cmdDirectorDt.Size = new System.Drawing.Size(84, 24);
			m_cmdDirectorDt.TabIndex = 14;
			m_cmdDirectorDt.Text = "科主任:";
			m_cmdDirectorDt.UseVisualStyleBackColor = false;
			//			// m_cmdQCNurse
			m_cmdQCNurse.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			m_cmdQCNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			m_cmdQCNurse.Location = new System.Drawing.Point(414, 465);
			m_cmdQCNurse.Name = "m_cmdQCNurse";
			m_cmdQCNurse.Size = new System.Drawing.Size(79, 24);
			m_cmdQCNurse.TabIndex = 24;
			m_cmdQCNurse.Text = "质控护士:";
			m_cmdQCNurse.UseVisualStyleBackColor = false;
			//			// m_cmdIntern
			m_cmdIntern.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			m_cmdIntern.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			m_cmdIntern.Location = new System.Drawing.Point(359, 423);
			m_cmdIntern.Name = "m_cmdIntern";
		}
	}
}
