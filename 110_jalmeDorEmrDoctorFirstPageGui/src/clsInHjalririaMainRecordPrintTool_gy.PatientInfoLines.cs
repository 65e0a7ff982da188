namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class clsInHjalririaMainRecordPrintTool_gy : infPrintRecord
    {
        /// <summary>
        /// These counters and coordinates are static, so one set of values is shared by all tool
        /// instances in the process; none of the line classes in this file reads them.
        /// </summary>
        public static int m_intCurrentIndex = 0;
        public static int m_intIndex = 0;
        public static int m_intLeftX = 10;
        public static int m_intPages = 1;
        public static int m_intPosY = 0;
        public static int m_intRightX = 200;
        public static int m_intRows = 0;
        /// <summary>
        /// Read by every line class: when true each row draws its labels, underlines and check
        /// boxes; when false only the values are drawn, at the same positions.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        /// <summary>
        /// Holds four strings and has no behaviour of its own.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strInsuranceNum;
            public string m_strModeOfPayment;
            public string m_strPatientHistoryNO;
            public string m_strTimes;
        }

        protected class clsPrintPageSettingForRecord
        {
           
            public clsPrintPageSettingForRecord()
            {

            }

            /// <summary>
            /// Maps an item code to a fixed point: 12 gives (90, 13), 2 gives (18, 33) and 13 gives
            /// (79, 20).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // W2 is always 0, so subtracting it leaves every x coordinate unchanged.
                float W2 =0;
                PointF FirstCoordinate;
                switch (p_intItemName)
                {
                    case 12:
                        FirstCoordinate = new PointF(90f - W2, 13f);
                        break;


                    case 2:
                        FirstCoordinate = new PointF(18f - W2, 33f);
                        break;

                    case 13:
                        FirstCoordinate = new PointF(79f - W2, 20);
                        break;

                    // Any other code, including negative values, falls back to (400, 400) instead
                    // of throwing.
                    default:
                        FirstCoordinate = new PointF(400, 400);
                        break;
                }
                return FirstCoordinate;
            }
        }

        /// <summary>
        /// First form row: name, sex, birth date, age and marital status, read from a
        /// clsEmrPatient_VO.
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsEmrPatient_VO m_objPeople;

            public clsPrintLine1()
            {
            }

            /// <summary>
            /// Unlike the other rows this method does not set PageUnit, so its coordinates are read
            /// in whatever unit the Graphics already uses when it is called.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no patient assigned, only the labels are printed (when titles are on),
                // leaving the row blank for filling in by hand.
                if (this.m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生     年   月    日  年龄   婚姻    1.未  2.已  3.离  4.丧", new Font("SimSun", 10.5f), Brushes.Black, 15f, (float)p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, (int)(p_intPosY + 4), 43, (int)(p_intPosY + 4));
                        p_objGrp.DrawLine(m_pen, 87, (int)(p_intPosY + 4), 95, (int)(p_intPosY + 4));
                        p_objGrp.DrawLine(m_pen, 99, (int)(p_intPosY + 4), 105, (int)(p_intPosY + 4));
                        p_objGrp.DrawLine(m_pen, 109, (int)(p_intPosY + 4), 117, (int)(p_intPosY + 4));
                        // The two 3x3 squares are the boxes for the sex code at x=52 and the
                        // marital code at x=147; the digit values below are drawn at the same x
                        // positions to land in them.
                        p_objGrp.DrawRectangle(m_pen, 52, (int)p_intPosY, 3, 3);
                        p_objGrp.DrawRectangle(m_pen, 147, (int)p_intPosY, 3, 3);
                    }
                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女  出生     年   月    日 年龄     婚姻    1.未  2.已  3.离  4.丧", new Font("SimSun", 10.5f), Brushes.Black, 15f, (float)p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, (int)(p_intPosY + 4), 43, (int)(p_intPosY + 4));
                        p_objGrp.DrawLine(m_pen, 87, (int)(p_intPosY + 4), 95, (int)(p_intPosY + 4));
                        p_objGrp.DrawLine(m_pen, 99, (int)(p_intPosY + 4), 105, (int)(p_intPosY + 4));
                        p_objGrp.DrawLine(m_pen, 109, (int)(p_intPosY + 4), 117, (int)(p_intPosY + 4));
                        // This underline under the age field appears only when a patient is
                        // present; the blank-form branch above draws no age underline.
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 139, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, (int)p_intPosY, 3, 3);
                        p_objGrp.DrawRectangle(m_pen, 147, (int)p_intPosY, 3, 3);
                    }
                    p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR, this.m_fotPrintFont, Brushes.Black, (float)25f, (float)p_intPosY);
                    // A null sex value is not equal to "", so it also enters this branch; anything
                    // other than exactly "男" (male) then prints "2".
                    if (m_objPeople.m_strSEX_CHR != "")
                    {
                        if (m_objPeople.m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", this.m_fotPrintFont, Brushes.Black, (float)52f, (float)p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", this.m_fotPrintFont, Brushes.Black, (float)52f, (float)p_intPosY);
                        }
                    }
                    // A null or empty birth date gives DateTime.MinValue, so a missing birth date
                    // skips the date and age. An unparsable string throws instead.
                    DateTime time = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);
                    if (time != DateTime.MinValue)
                    {
                        p_objGrp.DrawString(time.Year.ToString(), this.m_fotPrintFont, Brushes.Black, (float)88f, (float)p_intPosY);
                        p_objGrp.DrawString(time.Month.ToString(), this.m_fotPrintFont, Brushes.Black, (float)102f, (float)p_intPosY);
                        p_objGrp.DrawString(time.Day.ToString(), this.m_fotPrintFont, Brushes.Black, (float)112f, (float)p_intPosY);
                        // The age text is drawn in an 8-point font, smaller than the rest of the
                        // row, so it fits the short underline at 129 to 139.
                        p_objGrp.DrawString(m_objPeople.m_strAGELONG_CHR, new Font("SimSun", 8f), Brushes.Black, (float)129f, (float)p_intPosY);
                    }
                    // Only the exact value "未婚" (unmarried) prints "1"; every other non-empty
                    // value prints "2", so codes 3 and 4 on the form are never filled in here.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        if (m_objPeople.m_strMARRIED_CHR == "未婚")
                        {
                            p_objGrp.DrawString("1", this.m_fotPrintFont, Brushes.Black, (float)147f, (float)p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", this.m_fotPrintFont, Brushes.Black, (float)147f, (float)p_intPosY);
                        }
                    }
                }
                // Every path advances the y position by 7, whether or not a patient was drawn, so
                // following rows keep their spacing.
                p_intPosY += 7;
                // One call prints the whole row; m_mthReset must be called before the row can
                // print again.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                // A null value is ignored and the previous patient stays; the getter reads the
                // base field, which this setter does not write.
                set
                {
                    if (value != null)
                    {
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// Second form row: occupation, birthplace, ethnic group, nationality and ID-card number.
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            private string  m_strBirthPlace = "";
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsEmrPatient_VO m_objPeople;
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// These parts are fields, so they keep their values from earlier calls until a
            /// non-blank birthplace is parsed again.
            /// </summary>
            string strProv = "", strCity = "", strCoun = "";

            public clsPrintLine2()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's unit is saved so it can be put back at the end; every coordinate
                // below is in millimetres.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("职业          出生地                      民族          国籍      身份证号", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 39, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 53, p_intPosY + 4, 93, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 119, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 128, p_intPosY + 4, 137, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 154, p_intPosY + 4, 195, p_intPosY + 4);
                }
                if (this.m_objPeople != null)
                {
                    Font font = this.m_fotPrintFont;
                    RectangleF layoutRectangle = new RectangleF(26f, (float)p_intPosY, 80f, 25f);
                    // One StringFormat is used for all fields of the row, so once a long field
                    // sets FitBlackBox, every later field in the same call is drawn with that flag
                    // too.
                    StringFormat format = new StringFormat();
                    // The occupation field (assumed non-null) switches to 8 point in an 18 mm wide
                    // box raised 2 mm when it is longer than 4 characters, so it wraps within its
                    // underline.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 4)
                    {
                        font = new Font("SimSun", 8f);
                        layoutRectangle = new RectangleF(25f, (float)(p_intPosY - 2), (float)18f, (float)35f);
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, font, Brushes.Black, layoutRectangle, format);
                    font = this.m_fotPrintFont;
                    // The birthplace is expected as "province>…>county" with one separator
                    // character on each side of the middle part; without a '>' IndexOf returns -1
                    // and Substring throws.
                    if (this.m_strBirthPlace.Trim() != "")
                    {
                        int provIndex = this.m_strBirthPlace.IndexOf(">");
                        int cityIndex = this.m_strBirthPlace.LastIndexOf(">");
                        this.strProv = this.m_strBirthPlace.Substring(0, provIndex);
                        // The start skips '>' and the next character, and the length drops one
                        // more before the last '>'. Example "AB> CD >EF": provIndex 2, cityIndex
                        // 7, so the city is Substring(4, 7-2-3=2) = "CD".
                        this.strCity = this.m_strBirthPlace.Substring(provIndex + 2, (cityIndex - provIndex) - 3);
                        // The placeholder names "市辖区" and "县" are blanked so they do not appear in
                        // the joined place name.
                        if ((this.strCity.Trim() == "市辖区") || (this.strCity.Trim() == "县"))
                        {
                            this.strCity = "";
                        }
                        // For "AB> CD >EF" the county is Substring(8, 10-7-1=2) = "EF", everything
                        // after the last '>'.
                        this.strCoun = this.m_strBirthPlace.Substring(cityIndex + 1, (this.m_strBirthPlace.Length - cityIndex) - 1);
                        if ((this.strCoun.Trim() == "市辖区") || (this.strCoun.Trim() == "县"))
                        {
                            this.strCoun = "";
                        }
                    }
                    layoutRectangle = new RectangleF(53f, (float)p_intPosY, 100f, 25f);
                    // The joined length picks the layout: 10 or fewer characters use the normal
                    // font in a 100 mm box; 11 to 14 use 8 point in a 45 mm box; 15 or more also
                    // raise the box by 2 mm and narrow it to 40 mm.
                    if (((this.strProv.Length + this.strCity.Length) + this.strCoun.Length) > 10)
                    {
                        font = new Font("SimSun", 8f);
                        layoutRectangle = new RectangleF(53f, (float)p_intPosY, 45f, 35f);
                        if (((this.strProv.Length + this.strCity.Length) + this.strCoun.Length) > 14)
                        {
                            layoutRectangle = new RectangleF(53f, (float)(p_intPosY - 2), 40f, 35f);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    // A blank birthplace draws an empty string, so stale province, city or county
                    // values from an earlier call are not printed.
                    if ((this.m_strBirthPlace == null) || (this.m_strBirthPlace.Trim() == ""))
                    {
                        p_objGrp.DrawString("", font, Brushes.Black, layoutRectangle, format);
                    }
                    else
                    {
                        p_objGrp.DrawString((this.strProv + this.strCity) + this.strCoun, font, Brushes.Black, layoutRectangle, format);
                    }
                    font = this.m_fotPrintFont;
                    layoutRectangle = new RectangleF(103f, (float)p_intPosY, 80f, 25f);
                    // The ethnic-group field shrinks to 8 point in an 18 mm box above 4 characters
                    // and is also raised 2 mm above 6.
                    if (m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        font = new Font("SimSun", 8f);
                        layoutRectangle = new RectangleF(103f, (float)p_intPosY, (float)18f, (float)35f);
                        if (m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            layoutRectangle = new RectangleF(103f, (float)(p_intPosY - 2), (float)18f, (float)35f);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, font, Brushes.Black, layoutRectangle, format);
                    font = this.m_fotPrintFont;
                    layoutRectangle = new RectangleF(129f, (float)p_intPosY, 80f, 25f);
                    // Nationality has tighter limits: more than 2 characters gives 8 point in a 15
                    // mm box, and more than 3 also raises it 2 mm.
                    if (m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        font = new Font("SimSun", 8f);
                        layoutRectangle = new RectangleF(129f, (float)p_intPosY, (float)15f, (float)35f);
                        if (m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            layoutRectangle = new RectangleF(129f, (float)(p_intPosY - 2), (float)15f, (float)35f);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, font, Brushes.Black, layoutRectangle, format);
                    // The ID-card number is always drawn in the normal font at a fixed position,
                    // with no shrinking for length.
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, this.m_fotPrintFont, Brushes.Black, (float)155f, (float)p_intPosY);
                }
                // The y position is advanced in millimetres before the caller's unit is restored.
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // The value must be an object array with the birthplace at index 0 and the
                        // clsEmrPatient_VO at index 1; a null birthplace element throws on
                        // ToString.
                        object[] objArray = (object[])value;
                        this.m_objPeople = (clsEmrPatient_VO)objArray[1];
                        this.m_strBirthPlace = objArray[0].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Third form row: employer, office phone and office postal code.
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsEmrPatient_VO m_objPeople;
            private clsPrintRichTextContext m_objText1;

            public clsPrintLine3()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("工作单位及地址                                                电话              邮政编码         ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 128, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 164, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 181, p_intPosY + 4, 195, p_intPosY + 4);
                }
                if (this.m_objPeople != null)
                {
                    // Phone and postal code are drawn at fixed positions in the normal font,
                    // before the employer is laid out.
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 140f, (float)p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 182f, (float)p_intPosY);
                    Font font = this.m_fotPrintFont;
                    Font smallFont = this.m_fotPrintFont;
                    RectangleF layoutRectangle = new RectangleF(44f, (float)p_intPosY, 80f, 30f);
                    StringFormat format = new StringFormat();
                    // If either the employer or the office address is longer than 26 characters,
                    // the employer box moves left to x=35 with a 75 mm width so long text can
                    // wrap.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26 || m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 26)
                    {
                        smallFont = new Font("SimSun", 8f);
                        layoutRectangle = new RectangleF(35f, (float)p_intPosY, 75f, 35f);
                        // The small font and the 2 mm lift apply only when the employer itself is
                        // the long value; otherwise it keeps the normal font in the wider box.
                        if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26)
                        {
                            layoutRectangle = new RectangleF(35f, (float)(p_intPosY - 2), 75f, 35f);
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, smallFont, Brushes.Black, layoutRectangle, format);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, font, Brushes.Black, layoutRectangle, format);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // Short values are drawn as a single line starting at x=45, with no layout
                        // box.
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 45f, (float)p_intPosY);
                    }
                }
                p_intPosY += 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// Fourth form row: registered household address and its postal code, drawn in the normal
        /// font at fixed positions with no shrinking.
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsEmrPatient_VO m_objPeople;
            private clsPrintRichTextContext m_objText1;

            public clsPrintLine4()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                                             邮政编码              ", this.m_fotPrintFont, Brushes.Black, (float)15f, (float)p_intPosY);
                    p_objGrp.DrawLine(this.m_pen, 31, (int)(p_intPosY + 4), 141, (int)(p_intPosY + 4));
                    p_objGrp.DrawLine(this.m_pen, 160, (int)(p_intPosY + 4), 181, (int)(p_intPosY + 4));
                }
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, (float)165f, (float)p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, (float)33f, (float)p_intPosY);
                }
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// Fifth form row: contact person's name, relationship, address and phone.
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsEmrPatient_VO m_objPeople;
            private clsPrintRichTextContext m_objText1;

            public clsPrintLine5()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", this.m_fotPrintFont, Brushes.Black, (float)15f, (float)p_intPosY);
                    p_objGrp.DrawLine(this.m_pen, 35, (int)(p_intPosY + 4), 63, (int)(p_intPosY + 4));
                    p_objGrp.DrawLine(this.m_pen, 72, (int)(p_intPosY + 4), 86, (int)(p_intPosY + 4));
                    p_objGrp.DrawLine(this.m_pen, 96, (int)(p_intPosY + 4), 154, (int)(p_intPosY + 4));
                    p_objGrp.DrawLine(this.m_pen, 162, (int)(p_intPosY + 4), 185, (int)(p_intPosY + 4));
                }
                if (this.m_objPeople != null)
                {
                    // Name, relationship and phone are drawn at fixed positions without length
                    // checks.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, (float)35f, (float)p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, (float)75f, (float)p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, (float)165f, (float)p_intPosY);
                    Font font = this.m_fotPrintFont;
                    RectangleF layoutRectangle = new RectangleF(98f, (float)p_intPosY, 80f, 25f);
                    StringFormat format = new StringFormat();
                    // The contact address switches to 8 point in a 58 mm box beyond 15 characters
                    // and is also raised 2 mm beyond 21.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        font = new Font("SimSun", 8f);
                        layoutRectangle = new RectangleF(98f, (float)p_intPosY, (float)58f, (float)35f);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            layoutRectangle = new RectangleF(98f, (float)(p_intPosY - 2), (float)58f, (float)35f);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, font, Brushes.Black, layoutRectangle, format);
                }
                p_intPosY += 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        this.m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// Sixth form row: admission date, admitting department, bed and transfer department, taken
        /// from an object array.
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Expected to hold at least four elements: date text, department, bed and transfer
            /// department, in that order.
            /// </summary>
            private object[] m_objDataArr;
            private clsPrintRichTextContext m_objText1;

            public clsPrintLine6()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font font = this.m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病床        转科科别 ", this.m_fotPrintFont, Brushes.Black, (float)15f, (float)p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }
                    // Element 0 is drawn with no null check, so a null date element throws here.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)33f, (float)p_intPosY);
                    // The department and bed elements may be null, in which case that field is
                    // left empty.
                    if (this.m_objDataArr[1] != null)
                    {
                        if (this.m_objDataArr[1].ToString().Length > 6)
                        {
                            font = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(this.m_objDataArr[1].ToString(), font, Brushes.Black, (float)98f, (float)p_intPosY);
                    }
                    font = this.m_fotPrintFont;
                    if (this.m_objDataArr[2] != null)
                    {
                        // The bed text shrinks to 8 point at 5 or more characters, one less than
                        // the department's threshold.
                        if (this.m_objDataArr[2].ToString().Length >= 5)
                        {
                            font = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(this.m_objDataArr[2].ToString(), font, Brushes.Black, (float)135f, (float)p_intPosY);
                    }
                // The transfer field defaults to 9 point; only a single short value goes back to
                // the normal font.
                font = new Font("SimSun", 9f);
                // An empty transfer department prints "无" (none); a null element throws on
                // ToString.
                if (this.m_objDataArr[3].ToString() == "")
                {
                    p_objGrp.DrawString("无", this.m_fotPrintFont, Brushes.Black, (float)165f, (float)p_intPosY);
                }
                else
                {
                    // Substring from 0 over the full trimmed length returns the trimmed string
                    // unchanged.
                    string str = this.m_objDataArr[3].ToString().Trim().Substring(0, this.m_objDataArr[3].ToString().Trim().Length);
                    char[] separator = new char[1];
                    separator[0] = ' ';
                    string[] strArray = str.Split(separator);
                    if (strArray.Length == 1)
                    {
                        // A single value shorter than 13 characters uses the normal font; longer
                        // ones stay at 9 point.
                        if (strArray[0].Length < 13)
                        {
                            font = this.m_fotPrintFont;
                        }
                        p_objGrp.DrawString(strArray[0], font, Brushes.Black, (float)165f, (float)p_intPosY);
                    }
                    else
                    {
                        // Several space-separated departments are stacked 3 mm apart starting 3 mm
                        // above the row; for "A B C" they land at y-3, y and y+3. Consecutive
                        // spaces give empty parts that still take a slot.
                        int num = 0;
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            p_objGrp.DrawString(strArray[i], font, Brushes.Black, (float)165f, (float)((p_intPosY - 3) + num));
                            num += 3;
                        }
                    }
                }
                // The row always advances 6 mm, even when stacked transfer entries extend below
                // it.
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                // Besides re-arming the row, the rich-text context is restarted; it is otherwise
                // only created in the constructor.
                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Seventh form row: discharge date, discharging department, bed and length of stay in
        /// days, from a four-element object array.
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private object[] m_objDataArr;

            public clsPrintLine7()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病床        实际住院      天", this.m_fotPrintFont, Brushes.Black, (float)15f, (float)p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }
                // Elements 0 and 3 are drawn without null checks, while the department and bed may
                // be null and are then skipped.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)33f, (float)p_intPosY);
                Font font = this.m_fotPrintFont;
                if (this.m_objDataArr[1] != null)
                {
                    if (this.m_objDataArr[1].ToString().Length > 6)
                    {
                        font = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(this.m_objDataArr[1].ToString(), font, Brushes.Black, (float)98f, (float)p_intPosY);
                }
                font = this.m_fotPrintFont;
                if (this.m_objDataArr[2] != null)
                {
                    // The bed text here shrinks at 7 or more characters, a looser limit than the
                    // admission row's 5.
                    if (this.m_objDataArr[2].ToString().Length >= 7)
                    {
                        font = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(this.m_objDataArr[2].ToString(), font, Brushes.Black, (float)135f, (float)p_intPosY);
                }
                // The day count is drawn in the normal font just before the "天" (days) label on
                // the printed row.
                p_objGrp.DrawString(this.m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, (float)165f, (float)p_intPosY);
                // This row advances 7, one more than the admission row above it.
                p_intPosY += 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        private partial class clsPrintLine8 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private clsPrintRichTextContext m_objText1;
        }
    }
}
