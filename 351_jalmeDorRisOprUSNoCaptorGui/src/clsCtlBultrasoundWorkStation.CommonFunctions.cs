/*
 * Builds the ultrasound report workstation's image slots, report-number handling and print data
 * for the viewer form in m_objViewer. m_mthInitImageControl reads setting 8021 to choose a four-
 * or eight-slot layout and fills the PicBox, ChkBox, Lbl and Llbl arrays, and
 * m_mthInitialPrintDataFS reads the same m_intPicMaxQuantity when it gathers the checked pictures.
 * Report numbers come from the main domain (m_mthGetBultraSoundID) or from the
 * PathologyIDNumericPart value in XmlConfig\SpecialSetting.xml, which m_strReadXML reads plus one
 * and m_mthRepalceXML writes back. Several helpers send parameterized SQL through a freshly
 * created Inf_clsBultrasoundWorkStationQuerySvc proxy and decide from the returned DataTable.
 * m_mthInitialPrintDataFS fills fonts, the spaced hjalriria name, the logo and a new
 * m_objBultraSoundVo from the form's controls, with picture sizes chosen by how many boxes are
 * checked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Remoting;
using System.Collections;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using UtilityLibrary;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

using jalmeDor.Ris.Control;

using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Opr.US_NoCaptor.Gui;
using jalmeDor.Pub.FileProcessingLib;
using PublicMg = jalmeDor.Ris.Base.Utility.Gui.clsPublic;
using jalmeDor.Ris.Opr.US.Gui;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
     public partial class clsCtlBultrasoundWorkStation: clsController_Base
    {
        #region 公共函数
        /// <summary>
        /// 初始化 
        /// </summary>
        public void m_mthInitImageControl()
        {
            // Setting 8021 is read per hjalriria. When it is empty, m_intPicMaxQuantity keeps its
            // current value, and a non-numeric value makes Convert.ToInt32 throw here.
            string _strPicMaxQuantity = clsGlobalParameterSettingTool.s_strGetSysSettingValue("8021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (!string.IsNullOrEmpty(_strPicMaxQuantity))
                m_intPicMaxQuantity = System.Convert.ToInt32(_strPicMaxQuantity);

            // Only a value of exactly 4 selects the four-slot layout. Any other value, whether
            // read from the setting or already held in m_intPicMaxQuantity, builds the eight-slot
            // arrays.
            if (m_intPicMaxQuantity == 4)
            {
                // The four arrays are parallel: index i in PicBox, ChkBox, Lbl and Llbl refers to
                // controls pic i, chk i, lbl i and llbl i, so code that walks one array by index
                // can use the same index on the others.
                PicBox = new PictureBox[] { m_objViewer.pic0, m_objViewer.pic1, m_objViewer.pic2, m_objViewer.pic3 };
                ChkBox = new CheckBox[] { m_objViewer.chk0, m_objViewer.chk1, m_objViewer.chk2, m_objViewer.chk3 };
                Lbl = new Label[] { m_objViewer.lbl0, m_objViewer.lbl1, m_objViewer.lbl2, m_objViewer.lbl3 };
                Llbl = new LinkLabel[] { m_objViewer.llbl0, m_objViewer.llbl1, m_objViewer.llbl2, m_objViewer.llbl3 };

                // Slots 4 to 7 stay on the form but are hidden in the four-slot layout, because
                // they are not in the arrays and nothing that walks the arrays reaches them.
                m_objViewer.pic4.Visible = false;
                m_objViewer.pic5.Visible = false;
                m_objViewer.pic6.Visible = false;
                m_objViewer.pic7.Visible = false;

                m_objViewer.chk4.Visible = false;
                m_objViewer.chk5.Visible = false;
                m_objViewer.chk6.Visible = false;
                m_objViewer.chk7.Visible = false;

                m_objViewer.lbl4.Visible = false;
                m_objViewer.lbl5.Visible = false;
                m_objViewer.lbl6.Visible = false;
                m_objViewer.lbl7.Visible = false;

                m_objViewer.llbl4.Visible = false;
                m_objViewer.llbl5.Visible = false;
                m_objViewer.llbl6.Visible = false;
                m_objViewer.llbl7.Visible = false;
            }
            else
            {
                // This branch does not set Visible on slots 4 to 7, so they keep whatever
                // visibility they already have.
                PicBox = new PictureBox[] { m_objViewer.pic0, m_objViewer.pic1, m_objViewer.pic2, m_objViewer.pic3, m_objViewer.pic4, m_objViewer.pic5, m_objViewer.pic6, m_objViewer.pic7 };
                ChkBox = new CheckBox[] { m_objViewer.chk0, m_objViewer.chk1, m_objViewer.chk2, m_objViewer.chk3, m_objViewer.chk4, m_objViewer.chk5, m_objViewer.chk6, m_objViewer.chk7 };
                Lbl = new Label[] { m_objViewer.lbl0, m_objViewer.lbl1, m_objViewer.lbl2, m_objViewer.lbl3, m_objViewer.lbl4, m_objViewer.lbl5, m_objViewer.lbl6, m_objViewer.lbl7 };
                Llbl = new LinkLabel[] { m_objViewer.llbl0, m_objViewer.llbl1, m_objViewer.llbl2, m_objViewer.llbl3, m_objViewer.llbl4, m_objViewer.llbl5, m_objViewer.llbl6, m_objViewer.llbl7 };
            }
        }

        /// <summary>
        /// 复用申请单
        /// 复用的时候去掉超声号码
        /// </summary>
        public void m_mthReUse()
        {
            // On No, nothing changes at all: the number field, report ID and buttons stay as they
            // are.
            if (System.Windows.Forms.MessageBox.Show("是否确认复用该份记录？", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Yes)
            {
                // The ultrasound number is cleared and made editable before the report ID is
                // checked, so both changes remain even when reuse then fails with the message
                // below.
                this.m_objViewer.m_txtBultraSoundID.Text = "";
                m_objViewer.m_txtBultraSoundID.Enabled = true;
                if (string.IsNullOrEmpty(m_objViewer.m_strReportID))
                {
                    MessageBox.Show("复用失败");
                }
                else
                {
                    //变化状态
                    string _str = this.m_objViewer.m_strReportID;
                    // Clearing the report ID, setting m_strAddOrEdit to "Add" and dropping
                    // m_objCurrentItem all happen before m_mthSave, so the save runs on the form's
                    // current content with no report ID and in Add mode.
                    this.m_objViewer.m_strReportID = "";
                    this.m_strAddOrEdit = "Add";

                    this.m_objViewer.m_objCurrentItem = null;

                    this.m_objViewer.m_btnSave.Enabled = true;
                    this.m_objViewer.m_btnCommit.Enabled = true;
                    // Both date pickers are reset to the current time as "yyyy-MM-dd HH:mm:ss"
                    // text, so the reused content is saved with today's record and delivery dates
                    // and not the source record's.
                    this.m_objViewer.m_dtpRecordDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    this.m_objViewer.m_dtpDeliverDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // The form contents, with the number cleared and the new dates, are passed to
                    // the save routine with true, and focus then returns to the card ID box for
                    // the next entry.
                    this.m_mthSave(true);
                    this.m_objViewer.Cursor = Cursors.Default;
                    this.m_objViewer.m_txtCardID.Focus();
                }
            }
        }
        //判断病理号码能否转化为数字

        public bool IsNumber(string strVal)
        {
            // A null input returns false at once, before ReplaceTo is called.
            if (strVal == null)
                return false;

            //去除字符串左右空格
            strVal = ReplaceTo(strVal);

            //检查是否为空字符串
            if (strVal == "")
                return false;

            //检查是否符合正规数字格式
            for (int i = 0; i < strVal.Length; i++)
            {
                // Char.IsNumber also accepts non-ASCII numeric characters such as full-width
                // digits, while "-5" or "1.5" fail. Length is not checked, so "12345678901"
                // returns true even though it exceeds the Int32 range.
                if (Char.IsNumber(strVal.ToCharArray()[i]) == false)
                    return false;
            }

            //类型检查通过，从而可以安全的进行类型转换
            return true;
        }

        //去掉字符串左右两端的空格和单撇号

        public string ReplaceTo(string strValues)
        {
            //去除字符串左右空格和右单撇号
            strValues = strValues.Trim();
            // Trim removes leading and trailing whitespace, but this Replace removes every space
            // inside the string too, so " 12 3' " becomes "123". Tabs in the middle are kept.
            strValues = strValues.Replace(" ", "");
            strValues = strValues.Replace("'", "");

            return strValues;
        }

        /// <summary>
        /// 更新病理号码 
        /// 转成int类型

        /// </summary>
        public void m_mthRepalceXML(string newNO)
        {
            // The same file path is built in m_strReadXML, so both methods work on one shared
            // counter value.
            string strPath = System.Windows.Forms.Application.StartupPath + @"\XmlConfig\SpecialSetting.xml";
            try
            {
                if (System.IO.File.Exists(strPath))
                {
                    string strKey = "AnyOne";
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver set, XmlDocument does not fetch external DTDs or entities
                    // while the file is loaded.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(strPath);
                    // Only the first Pathology element is used. If the document has none, indexing
                    // [0] throws, and the catch below shows the save-failure message.
                    XmlNode Parent = xmlDoc.DocumentElement.SelectNodes("//Pathology")[0];
                    // The leading "//" makes this XPath search the whole document, not only the
                    // children of Parent, so a PathologyIDNumericPart with key AnyOne anywhere in
                    // the file is matched.
                    XmlNode childNode = Parent.SelectSingleNode("//PathologyIDNumericPart[@key='" + strKey + "']");
                    if (Parent != null)
                    {
                        // When the node is absent, no value is changed, but the document is still
                        // saved below.
                        if (childNode != null)
                        {
                            //修改配置文件中病理号数字以免修改丢失
                            childNode.Attributes["value"].Value = newNO.Trim();
                        }
                    }
                    // The whole document is written back in place, so the new value persists for
                    // the next m_strReadXML call.
                    xmlDoc.Save(strPath);

                }
                else
                {
                    MessageBox.Show("丢失文件:" + strPath);
                }
            }
            catch
            {
                // Any exception, whether from loading, the XPath lookup or saving, is reported
                // with this single message and the method returns normally.
                MessageBox.Show("保存超声号失败,请确认文件SpecialSetting.xml是否可写");
            }

        }

        /* ======================
         *生成一个超声号
         * =====================*/
        public string m_mthGetBultraSoundID()
        {
            Int64 _lngRes = -1;//存储过程调用返回值
            string _strBultraSoundID = string.Empty;
            // The generated number comes back through the out parameter. Both branches below
            // return _strBultraSoundID, so the caller gets whatever the domain call left there,
            // string.Empty if it set nothing.
            _lngRes = this.m_objMainDomain.m_lngGetBultraSoundID(out _strBultraSoundID);
            if (_lngRes > 0 && _strBultraSoundID != string.Empty)
            {
                return _strBultraSoundID;
            }
            else
                return _strBultraSoundID;       
        }

        /// <summary>
        /// 从XML文件中读取病理号的自然数部分（不考虑字母部分）并加1后返回
        /// </summary>
        /// <returns></returns>
        public string m_strReadXML()
        {
            string _PatholoyID = "";
            try
            {
                
                string strPath = System.Windows.Forms.Application.StartupPath + @"\XmlConfig\SpecialSetting.xml";                              
                string _strOldNo = "";
                // When the file does not exist, the method returns the initial empty string, not
                // "1".
                if (System.IO.File.Exists(strPath))
                {
                    string m_strKey = "AnyOne";
                    XmlDocument m_xmlDoc = new XmlDocument();
                    m_xmlDoc.XmlResolver = null;
                    m_xmlDoc.Load(strPath);

                    XmlNode Parent = m_xmlDoc.DocumentElement.SelectNodes("//Pathology")[0];
                    XmlNode childNode = Parent.SelectSingleNode("//PathologyIDNumericPart[@key='" + m_strKey + "']");

                    // Parent is used by the SelectSingleNode call above, so reaching the else
                    // branch and its "1" value depends on that lookup finishing.
                    if (Parent != null)
                    {
                        _strOldNo = childNode.Attributes["value"].Value;
                    }
                    else
                    {
                        _strOldNo = "1";
                    }

                    // The stored value is parsed and incremented, so a stored "123" returns "124".
                    // A non-numeric value makes Convert.ToInt32 throw and ends in the catch below.
                    _PatholoyID = System.Convert.ToString(System.Convert.ToInt32(_strOldNo) + 1);

                }
            }
            catch
            {
                // Any failure, such as no Pathology element, no matching child node or a
                // non-numeric value, returns "1".
                _PatholoyID = "1";
            }
            return _PatholoyID;

        }			

        /// <summary>
        /// 设置病理号码的可输入性
        /// </summary>
        public void m_mthSetEnabled()
        {
            // An empty m_strEditRecodid means no stored record is being edited, so the number
            // stays editable without a query.
            if (string.IsNullOrEmpty(this.m_strEditRecodid))
            {
                this.m_objViewer.m_txtBultraSoundID.Enabled = true;
            }
            else
            {
                DataTable _dtbResult = null;
                // The ? placeholder is bound to m_strEditRecodid by m_lngGetDataByParmArr. A
                // matching row means this record has sendstatus 1 in ar_apply_report.
                string _strSql = @"select recordid
          from ar_apply_report
          where sendstatus = 1
          and recordid = ?";  

                Inf_clsBultrasoundWorkStationQuerySvc _obj = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                _obj.m_lngGetDataByParmArr(_strSql, ref _dtbResult, new object[] { m_strEditRecodid }, true);

                // No matching row leaves the number editable. Any matching row locks it.
                if (_dtbResult.Rows.Count == 0)
                {
                    this.m_objViewer.m_txtBultraSoundID.Enabled = true;
                }
                else
                {
                    this.m_objViewer.m_txtBultraSoundID.Enabled = false;
                }
            }
        }

        /// <summary>
        ///判断病理号码是否存在
        /// </summary>
        /// <returns></returns>
        public bool m_mthISTheSavePID(string p_strID, out string p_strRecordID)
        {
            // The out parameter is set first so it holds "" when no match is found.
            p_strRecordID = "";
            DataTable _dtbResult = null;
            string _strSql = @"select tb.recordid
   from  ar_content tb
   where tb.controlid = 'm_txtBultraSoundID'
   and tb.ctl_content = ?";

            Inf_clsBultrasoundWorkStationQuerySvc _obj = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            // The ID is trimmed before binding, while the stored ctl_content is compared as it is,
            // so stored values with surrounding spaces do not match here.
            _obj.m_lngGetDataByParmArr(_strSql, ref _dtbResult, new object[] { p_strID.Trim() }, true);

            if (_dtbResult.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                // When several records hold the same number, only the first returned row's
                // recordid is reported.
                p_strRecordID = _dtbResult.Rows[0]["recordid"].ToString().Trim();
                return true;
            }
        }


        /// <summary>
        /// 保存对象 
        /// </summary>
        /// <param name="p_obj"></param>
        public void m_mthSaveObjectFormTag(object p_obj)
        {
            // The object is kept on the save button's Tag, replacing any earlier one, for later
            // code that reads m_btnSave.Tag.
            this.m_objViewer.m_btnSave.Tag = p_obj;
        }

        /// <summary>
        /// 判断当前超声号码是否重复
        /// 大于0：重复
        /// 等于0：不重复
        /// 
        /// </summary>
        /// <param name="p_strRECORDID"></param>
        /// <param name="p_strctl_content"></param>
        /// <returns></returns>
        public int m_lngCheckMaxPathologyID(string p_strRECORDID, string p_strctl_content)
        {
            DataTable _dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc _objSvcBusSilver = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            // The stored content is trimmed in SQL, but the parameter is bound as passed, so
            // callers must pass an already trimmed number for matches to count.
            string _strSql = @"   select count (*) nums
   from ar_content
   where recordid = ?
   and controlid = 'm_txtBultraSoundID'
   and trim (ctl_content) = ?";
            // The count query returns one row even when nothing matches, with nums 0, and that row
            // is read directly below.
            Int64 _lngRes = _objSvcBusSilver.m_lngGetDataByParmArr(_strSql, ref _dtbResult, new object[] { p_strRECORDID, p_strctl_content }, true);

            // The count is returned as an int. For example, 0 rows for this record and number
            // gives 0, and one stored row gives 1.
            return System.Convert.ToInt32(_dtbResult.Rows[0]["nums"].ToString());
        }

        /// <summary>
        /// 双重年龄
        /// </summary>
        /// <param name="p_strOldAge"></param>
        /// <returns></returns>
        private string m_mstrDualAge(string p_strOldAge)
        {
            string _NewAge = p_strOldAge;

            try
            {
                // Input that is all digits after ReplaceTo, such as "25", is returned unchanged
                // and not in cleaned form.
                if (IsNumber(p_strOldAge))
                {
                    return p_strOldAge;
                }

                // For "25岁" the number before the first 岁 is kept, giving "25", and "25岁3月" also
                // gives "25". Input with no 岁, such as "6月", becomes "0".
                int intPosition = _NewAge.IndexOf("岁");

                if (intPosition >= 0)
                {
                    _NewAge = _NewAge.Substring(0, intPosition);
                }
                else
                {
                    _NewAge = "0";
                }
            }
            catch
            {
                // Any exception returns the original input. A null argument fails IsNumber, then
                // throws at IndexOf, so null comes back as null.
                _NewAge = p_strOldAge;
            }

            return _NewAge;
        }

        //根据病理单记录ID查询相关的发热病人信息
        public string m_strGetPatientIdByApplyID(string p_strApplyID)
        {
            string _strSql;
            string _strPatientId = "";
            // The apply ID is bound as the single ? parameter of the join between ar_common_apply
            // and t_bse_patientcard on the card number.
            object[] _tmpArr = new object[1] { p_strApplyID };
            DataTable _dtbResult = null;
            //2011-08-30B超与病人电子病历卡相关，需关联两个表找出病人ID
            _strSql = @"select distinct b.patientid_chr
            from ar_common_apply a, t_bse_patientcard b
            where a.cardno = b.patientcardid_chr and a.applyid = ?";
            Inf_clsBultrasoundWorkStationQuerySvc _obj = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            Int64 lngRes = _obj.m_lngGetDataByParmArr(_strSql, ref _dtbResult, _tmpArr, false);

            // The result table is read only when the service call returns a positive value.
            // Otherwise, and when no row matches, the empty string is returned.
            if (Int64.Parse(lngRes.ToString()) > 0)
            {
                // distinct can still return several IDs when one card number maps to several
                // patients, and only the first row is used.
                if (_dtbResult.Rows.Count > 0)
                    _strPatientId = _dtbResult.Rows[0][0].ToString();
                else
                    _strPatientId = "";
            }
            return _strPatientId;
        }

        //将传染病报告卡更新到传染病专有窗体
        public void m_mthUpdateWinInfection(string p_strPATIENTID_CHR, string p_strOUTPATRECIPEID_CHR)
        {
            
        }

        //获得根据申请单ID获得病人视图信息
        public void m_mthGetInfectionInfo(string p_selectIndex)
        {
            //发热病人信息
            string _strPatientId = this.m_strGetPatientIdByApplyID(p_selectIndex);
            if (_strPatientId.Trim() == string.Empty) return;
        }

        /// <summary>
        /// 初始化激光打印数据
        /// </summary>
        public void m_mthInitialPrintDataFS()
        {
            PublicMg objPub = new PublicMg();
            // The print title is read through PublicMg from the Pathology section under key
            // BUltraSoundHtmlPrintTitle for AnyOne.
            m_strReportTitle = objPub.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
 
            //获得医院名称(竖写)
            m_strHjalririaName = "";

            //字体
            int _fontsize = 12;
            // An empty size box keeps the default of 12.
            if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
            {
                try
                {
                    // Non-numeric text such as "12.5" fails int.Parse and falls back to 12 in the
                    // catch below. Only objFontNormal uses this size; the other fonts have fixed
                    // sizes.
                    _fontsize = int.Parse(m_objViewer.m_cboFontSize.Text);
                }
                catch
                {
                    _fontsize = 12;
                }
            }

            // The hjalriria name comes from global state, so a null name throws at the IndexOf
            // call below.
            string strName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Hjalriria names containing "示范" use 楷体_GB2312 throughout. All other names use 宋体,
            // except the hjalriria title, which is 楷体_GB2312 in both branches.
            if (strName.IndexOf("示范") > -1)
            {
                this.objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);
                this.objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                this.objFontNormal = new Font("楷体_GB2312", _fontsize);
                this.objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);
                this.objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {
                this.objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);
                this.objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                this.objFontNormal = new Font("宋体", _fontsize);
                this.objFontBold = new Font("宋体", 12, FontStyle.Bold);
                this.objFontNormaler = new Font("宋体", 11, FontStyle.Bold);
            }

            // Names of six characters or fewer get a full-width space after each character, so a
            // four-character name becomes eight characters. Longer names are used as they are.
            if (strName.Length <= 6)
            {
                for (int i = 0; i < strName.Length; i++)
                {
                    m_strHjalririaName = m_strHjalririaName + strName.Substring(i, 1) + "\u3000";
                }
            }
            else
            {
                m_strHjalririaName = strName;
            }

            //Logo
            string Location = "";
            // The logo is loaded from the Logo folder under the startup path and kept in objImage
            // for printing.
            Image _imgLogo = clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out Location);
            objImage = _imgLogo;

            // A new value object is created on every call, so fields from an earlier call never
            // carry over. Its text is copied from the controls as they stand now.
            m_objBultraSoundVo = new jalmeDor.Ris.ValueObject.clsBultraSoundVO();
            m_objBultraSoundVo.m_strPatientName = this.m_objViewer.m_txtName.Text;
            m_objBultraSoundVo.m_strSex = this.m_objViewer.m_cboSex.Text;
            m_objBultraSoundVo.m_strDepName = this.m_objViewer.m_txtDept.Text;
            m_objBultraSoundVo.m_strBedNo = this.m_objViewer.m_txtBedNO.Text;
            m_objBultraSoundVo.m_strBultraSoundNo = this.m_objViewer.m_txtBultraSoundID.Text;
            m_objBultraSoundVo.m_strBihNo = this.m_objViewer.m_txtInPatientID.Text;
            m_objBultraSoundVo.m_strApplyDoctor = this.m_objViewer.m_txtApplyDoctor.SelectedText;
            m_objBultraSoundVo.m_strCheckPart = this.m_objViewer.m_txtCheckPart.Text;
            m_objBultraSoundVo.m_strClinicalDiano = this.m_objViewer.m_txtDeliverOrganism.Text;
            m_objBultraSoundVo.m_strBultraSoundSee = this.m_objViewer.m_txtPatholoySaw.Text;
            m_objBultraSoundVo.m_strBultraSoundTip = this.m_objViewer.m_txtPatholoyDiagnoses.Text;
            // The check time keeps only the date part of the record date picker, for example
            // "2024-03-05" without the time.
            m_objBultraSoundVo.m_strCheckTime = this.m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = this.m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            // The age is taken from the age box's Tag, not its text, so the Tag must already be
            // set or ToString throws.
            m_objBultraSoundVo.m_strAge = m_objViewer.m_txtAge.Tag.ToString();

            //图片

            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();

            // One local bitmap per slot holds that slot's resized image. The ArrayList gets the
            // images in slot order 0 to 7, not in the order they were checked.
            Bitmap bmp0 = null;
            Bitmap bmp1 = null;
            Bitmap bmp2 = null;
            Bitmap bmp3 = null;
            Bitmap bmp4 = null;
            Bitmap bmp5 = null;
            Bitmap bmp6 = null;
            Bitmap bmp7 = null;

            //计算图片选中的张数
            int iTempPicCount = 0;
            // The count decides the printed size of every picture, so it must be taken before any
            // image is resized.
            if (m_objViewer.chk0.Checked)
            {
                iTempPicCount++;
            }
            if (m_objViewer.chk1.Checked)
            {
                iTempPicCount++;
            }
            if (m_objViewer.chk2.Checked)
            {
                iTempPicCount++;
            }
            if (m_objViewer.chk3.Checked)
            {
                iTempPicCount++;
            }
            // Boxes 4 to 7 are counted only when m_intPicMaxQuantity is exactly 8. With any other
            // value, checked boxes in slots 4 to 7 add nothing to the count.
            if (m_intPicMaxQuantity == 8)
            {
                if (m_objViewer.chk4.Checked)
                {
                    iTempPicCount++;
                }
                if (m_objViewer.chk5.Checked)
                {
                    iTempPicCount++;
                }
                if (m_objViewer.chk6.Checked)
                {
                    iTempPicCount++;
                }
                if (m_objViewer.chk7.Checked)
                {
                    iTempPicCount++;
                }
            }

            //根据图片选中的张数来判断每张图片的大小
            switch (iTempPicCount)
            {
                // With one picture, the else-if chain adds only the first checked slot, at
                // 300x260, the largest of the sizes used below.
                case 1:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    else if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    else if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    else if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    else if (m_intPicMaxQuantity == 8 && m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    else if (m_intPicMaxQuantity == 8 && m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    else if (m_intPicMaxQuantity == 8 && m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    else if (m_intPicMaxQuantity == 8 && m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 300, 260);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;

                // With two pictures, each checked slot is added at 260x220. The independent ifs
                // let any pair of slots, such as 1 and 6, both be added.
                case 2:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 260, 220);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;

                // Three pictures are each made 205x205, the only square size in this switch.
                case 3:

                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 205, 205);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;
                // Four to eight pictures all use the same 260x160 size.
                case 4:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_intPicMaxQuantity == 8 && m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;
                // A count of 5 or more can only arise when slots 4 to 7 were counted, which
                // requires m_intPicMaxQuantity to be 8, so cases 5 to 8 check those boxes without
                // repeating that test.
                case 5:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;
                case 6:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;
                case 7:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;
                // A count of 0 matches no case, so m_objPictrueArr stays empty. More than 8 cannot
                // happen because only eight boxes are counted.
                case 8:
                    if (m_objViewer.chk0.Checked)
                    {
                        bmp0 = clsResizeImage.Apply((Bitmap)m_objViewer.pic0.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp0);
                    }
                    if (m_objViewer.chk1.Checked)
                    {
                        bmp1 = clsResizeImage.Apply((Bitmap)m_objViewer.pic1.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp1);
                    }
                    if (m_objViewer.chk2.Checked)
                    {
                        bmp2 = clsResizeImage.Apply((Bitmap)m_objViewer.pic2.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp2);
                    }
                    if (m_objViewer.chk3.Checked)
                    {
                        bmp3 = clsResizeImage.Apply((Bitmap)m_objViewer.pic3.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp3);
                    }
                    if (m_objViewer.chk4.Checked)
                    {
                        bmp4 = clsResizeImage.Apply((Bitmap)m_objViewer.pic4.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp4);
                    }
                    if (m_objViewer.chk5.Checked)
                    {
                        bmp5 = clsResizeImage.Apply((Bitmap)m_objViewer.pic5.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp5);
                    }
                    if (m_objViewer.chk6.Checked)
                    {
                        bmp6 = clsResizeImage.Apply((Bitmap)m_objViewer.pic6.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp6);
                    }
                    if (m_objViewer.chk7.Checked)
                    {
                        bmp7 = clsResizeImage.Apply((Bitmap)m_objViewer.pic7.Image, 260, 160);
                        m_objBultraSoundVo.m_objPictrueArr.Add(bmp7);
                    }
                    break;
            }
        }
        #endregion
    }
}
