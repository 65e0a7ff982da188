/*
 * Controller behind the injury card management form and the unreported-injury form, with all data
 * access going through one domain object. The host calls Set_GUI_Apperance before any query or
 * export, because those methods read their inputs from the attached form; m_lngQueryUnReport
 * likewise needs m_mthSetFrmURD first. m_lngQuery turns the form's enabled filters into arguments,
 * stores the returned table in m_dtQueryResult and redraws the list view. Each list item's Tag
 * holds its source DataRow, and the export and status methods read the card id and other fields
 * back from the selected items' tags. The Word export method looks up one card's full details and
 * fills a map from brace-wrapped bookmark tokens to text and checkbox marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Doctor.Dcl.Rpt.Data;
using System.Data;
using Base.Gui.resource;
using  jalmeDor.Base.Rpt.Gui;
using System.Threading;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// Talks to two forms: the card list form, cast from the MDI child it is given, and an optional
    /// unreported-injury form.
    /// </summary>
    internal class clsCtl_InjuryCardManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Created along with the controller and used by every query, export and update method
        /// here.
        /// </summary>
        private clsDcl_InjuryCardManage m_objDomain = new clsDcl_InjuryCardManage();
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs, so every method that reads filters or the list
        /// view depends on that call.
        /// </summary>
        private frmInjuryCardManage m_objViewer = null;
        /// <summary>
        /// Stays null until m_mthSetFrmURD is called; m_lngQueryUnReport reads all of its filters
        /// from this form.
        /// </summary>
        private frmUnReportDamage m_frmURD = null;
        /// <summary>
        /// Stays null until m_mthGetEmployee fills it through the domain object's out parameter.
        /// </summary>
        public DataTable m_dtEmployee = null;        
        /// <summary>
        /// Replaced on each m_lngQuery call through the domain object's out parameter; the list
        /// view items tag rows of whatever table it holds at that point.
        /// </summary>
        public DataTable m_dtQueryResult = new DataTable();
        /// <summary>
        /// Export file names are joined to this with a backslash, so the default gives a path at
        /// the root of that drive.
        /// </summary>
        public string strExportWordFilePath = "D:";  //文件导出路径，默认文件导出路径为D盘根目录
       
        /// <summary>
        /// The cast throws InvalidCastException if the child form is not a frmInjuryCardManage.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmInjuryCardManage)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Must be called before m_lngQueryUnReport, which reads its date, name and doctor filters
        /// from this form.
        /// </summary>
        public void m_mthSetFrmURD(frmUnReportDamage p_frmURD)
        {
            this.m_frmURD = p_frmURD;
        }
        /// <summary>
        /// 获取医院的医生信息
        /// </summary>
        public void m_mthGetEmployee()
        {
            // The domain call's return code is ignored, and m_dtEmployee takes whatever table the
            // out parameter yields.
            m_objDomain.m_lngGetEmpoyee(out this.m_dtEmployee);

        }

        /// <summary>
        /// 查询伤害监测卡信息
        /// </summary>
        public long m_lngQuery()
        {
            // Unchecked filters are sent as an empty string, or -1 for the ages. If a checked
            // filter is empty, the method shows a prompt and returns 0 before calling the domain
            // object, so the list view and m_dtQueryResult keep their previous contents.
            long lngRes = 0;
            string strTimeStart = "";
            string strTimeEnd = "";
            string strDepartID = "";
            string strDoctorID = "";
            string strAddress = "";
            int intAgeStart = -1;
            int intAgeEnd = -1;
            string strPatientName = "";

            // Both bounds use the current culture's short date format, so the domain query gets
            // whatever text that culture produces.
            if (m_objViewer.m_chkTime.Checked)
            {
                strTimeStart = this.m_objViewer.m_datStart.Value.ToShortDateString();
                strTimeEnd = this.m_objViewer.m_datEnd.Value.ToShortDateString();
            }
            if (this.m_objViewer.m_chkDepart.Checked)
            {
                // An empty StrItemId means the department box has no selection, even if it
                // displays text.
                if (this.m_objViewer.m_txtSelectDept.StrItemId == "")
                {
                    MessageBox.Show("请选择部门！", "提示");
                    return lngRes;
                }
                strDepartID = this.m_objViewer.m_txtSelectDept.StrItemId;
            }
            if (this.m_objViewer.m_chkDoctor.Checked)
            {
                if (this.m_objViewer.m_lisDoctor.Value == null)
                {
                    MessageBox.Show("请选择医生！", "提示");
                    return lngRes;
                }
                strDoctorID = this.m_objViewer.m_lisDoctor.Value;
            }
            if (this.m_objViewer.m_chkAddress.Checked)
            {
                if (this.m_objViewer.m_txtAddress.Text.Trim() == "")
                {
                    MessageBox.Show("请输入地址！", "提示");
                    return lngRes;
                }
                strAddress = this.m_objViewer.m_txtAddress.Text;
            }
            if (this.m_objViewer.m_chkAge.Checked)
            {
                // Both ages must be non-blank. TryParse puts 0 into its out variable on failure,
                // so text such as "abc" gives a bound of 0 instead of leaving the -1 used for an
                // unchecked filter.
                if (this.m_objViewer.m_txtStartAge.Text.Trim() == "" || this.m_objViewer.m_txtEndAge.Text.Trim() == "")
                {
                    MessageBox.Show("请输入年龄！", "提示");
                    return lngRes;
                }
                Int32.TryParse(this.m_objViewer.m_txtStartAge.Text, out intAgeStart);
                Int32.TryParse(this.m_objViewer.m_txtEndAge.Text, out intAgeEnd);
            }
            // Address and patient name are checked after trimming but sent untrimmed, so
            // surrounding spaces reach the query.
            if (this.m_objViewer.m_chkPatientName.Checked)
            {
                if (this.m_objViewer.m_txtPatientName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入姓名！", "提示");
                    return lngRes;
                }
                strPatientName = this.m_objViewer.m_txtPatientName.Text;
            }
            // Reached only when every checked filter passed. The result code goes back to the
            // caller, and the table is rendered whatever that code is.
            lngRes = m_objDomain.m_lngQueryInjuryCard(strTimeStart, strTimeEnd,strDepartID,strDoctorID,strAddress,intAgeStart,intAgeEnd,strPatientName,out this.m_dtQueryResult);
            m_mthShowToListView();
            return lngRes;
        }

        /// <summary>
        /// 显示到LIST VIEW 
        /// </summary>
        public void m_mthShowToListView()
        {
            // The list is cleared first, so a null or empty result leaves the view empty instead
            // of showing stale rows.
            m_objViewer.m_lstView.Items.Clear();
            if (this.m_dtQueryResult == null || this.m_dtQueryResult.Rows.Count <= 0)
            {
                return;
            }
            // The twelve positions follow the list view's column order: create date, case name and
            // the coded fields, then the doctor and department names.
            string[] item = new string[12];//创建SubItem数组，用于存储所有SubItem
            for (int index = 0; index < this.m_dtQueryResult.Rows.Count; index++)
            {
                // The create time is shown as date only; a value that does not convert to DateTime
                // throws and stops the rendering partway through.
                item[0] = (Convert.ToDateTime(this.m_dtQueryResult.Rows[index]["tm_create"])).ToString("yyyy-MM-dd");
                item[1] = this.m_dtQueryResult.Rows[index]["nm_case"].ToString();
                item[2] = this.m_dtQueryResult.Rows[index]["dd_sex"].ToString();
                item[3] = this.m_dtQueryResult.Rows[index]["his_age"].ToString();
                item[4] = this.m_dtQueryResult.Rows[index]["dd_worktype"].ToString();
                item[5] = this.m_dtQueryResult.Rows[index]["dd_injury_type"].ToString();
                item[6] = this.m_dtQueryResult.Rows[index]["dd_injury_body"].ToString();
                item[7] = this.m_dtQueryResult.Rows[index]["dd_injury_severe"].ToString();
                item[8] = this.m_dtQueryResult.Rows[index]["dd_ijryproduct1"].ToString();             
                item[9] = this.m_dtQueryResult.Rows[index]["dd_ijryproduct2"].ToString();
                item[10] = this.m_dtQueryResult.Rows[index]["lastname_vchr"].ToString();
                item[11] = this.m_dtQueryResult.Rows[index]["deptname_vchr"].ToString();

                ListViewItem lsvItem = new ListViewItem(item);
                // Status codes set the row color: 1 green, 0 orange-red, 2 blue, -1 black. Any
                // other value keeps the list view's default color. m_mthUpdateCardStatus later
                // turns a row green again after a successful update.
                int intStatus = Convert.ToInt32(this.m_dtQueryResult.Rows[index]["status_int"]);
                if (intStatus == 1) // 已上报
                {
                    lsvItem.ForeColor = System.Drawing.Color.ForestGreen;
                }
                if (intStatus == 0) // 已经审核
                {
                    lsvItem.ForeColor = System.Drawing.Color.OrangeRed;
                }
                if (intStatus == 2) // 已导出
                {
                    lsvItem.ForeColor = System.Drawing.Color.RoyalBlue;
                }
                if (intStatus == -1) // 已经删除
                {
                    lsvItem.ForeColor = System.Drawing.Color.Black;
                }
                m_objViewer.m_lstView.Items.Add(lsvItem);
                // The item just added is the last one, so its index is Count - 1. Its Tag gets the
                // source DataRow, which the export and status methods read back.
                int intListIndex = m_objViewer.m_lstView.Items.Count - 1;
                m_objViewer.m_lstView.Items[intListIndex].Tag = this.m_dtQueryResult.Rows[index];
            }
        }

        /// <summary>
        /// 根据LISTVIEW行的TAG 导出单条记录
        /// </summary>
        /// <param name="drExport"></param>
        public void m_mthExportWordByLstTag(DataRow drExport)
        {
            // Uses only the id_card field of the tagged row and re-reads the full card through the
            // domain object. Only the first detail row is used; an empty result throws
            // IndexOutOfRangeException at Rows[0].
            DataTable dtbFull = new DataTable();
            string strCardID = drExport["id_card"].ToString();
            m_objDomain.m_lngQueryInjuryCardDetailByCardID(strCardID, out dtbFull);
            string strName = dtbFull.Rows[0]["nm_case"].ToString();
            string strCardNo = dtbFull.Rows[0]["no_card"].ToString();
            DateTime dtCardCreatDate = Convert.ToDateTime(dtbFull.Rows[0]["tm_create"].ToString());

            // Name pattern: creation date in the yyyy年MM月dd日 form, a hyphen, the case name, then
            // the card number in parentheses with a .doc extension. For case name N and card
            // number 42 this gives "<date>-N(42).doc".
            string fileFormat = dtCardCreatDate.ToString("yyyy年MM月dd日") + "-" + strName + "(" + strCardNo + ").doc";
            // Joined with a literal backslash, so a folder set in strExportWordFilePath should not
            // end with one, or the path gets a doubled separator.
            object p_strFilePath = strExportWordFilePath + "\\" + fileFormat;

            // Collects every checkbox token that gets a ☑ value. Each token added here is also
            // added to dicBookMarkValue, so the two stay in step.
            List<string> lstStr = new List<string>();//存放选择性变色无法更改显示文本的书签
            // Keys are brace-wrapped bookmark tokens and values are the text for each.
            // Dictionary.Add throws on a repeated key; each switch below runs at most one case and
            // the token sets do not overlap between fields, so no key is added twice.
            Dictionary<string, string> dicBookMarkValue = new Dictionary<string, string>();
            dicBookMarkValue.Add("{HosNo}", dtbFull.Rows[0]["no_hos"].ToString());
            dicBookMarkValue.Add("{CardNo}", dtbFull.Rows[0]["no_card"].ToString());
            dicBookMarkValue.Add("{Name}", dtbFull.Rows[0]["nm_case"].ToString());
            dicBookMarkValue.Add("{Age}", dtbFull.Rows[0]["his_age"].ToString());
            dicBookMarkValue.Add("{Phone}", dtbFull.Rows[0]["no_tel"].ToString());
            dicBookMarkValue.Add("{Address}", dtbFull.Rows[0]["nm_street"].ToString());
            dicBookMarkValue.Add("{PersonalID}", dtbFull.Rows[0]["no_idcard"].ToString());
            dicBookMarkValue.Add("{other1}", dtbFull.Rows[0]["ot_injury_why"].ToString());
            dicBookMarkValue.Add("{other2}", dtbFull.Rows[0]["ot_injury_site"].ToString());
            dicBookMarkValue.Add("{other3}", dtbFull.Rows[0]["ot_injury_do"].ToString());
            dicBookMarkValue.Add("{other4}", dtbFull.Rows[0]["ot_injury_type"].ToString());
            // This token is always filled with an empty string.
            dicBookMarkValue.Add("{other5}", "");
            dicBookMarkValue.Add("{diagnose}", dtbFull.Rows[0]["note_diagnose"].ToString());
            dicBookMarkValue.Add("{ProductName1}", dtbFull.Rows[0]["nm_ijryproduct1"].ToString());
            dicBookMarkValue.Add("{type1}", dtbFull.Rows[0]["nm_ijryproduct1_type"].ToString());
            dicBookMarkValue.Add("{ProductName2}", dtbFull.Rows[0]["nm_ijryproduct2"].ToString());
            dicBookMarkValue.Add("{type2}", dtbFull.Rows[0]["nm_ijryproduct2_type"].ToString());
            dicBookMarkValue.Add("{creater}", dtbFull.Rows[0]["nm_create"].ToString());

            //伤害发生时间
            DateTime dtInjuryDate = Convert.ToDateTime(dtbFull.Rows[0]["tm_injury"].ToString());
            dicBookMarkValue.Add("{yyyy1}", dtInjuryDate.Year.ToString());
            dicBookMarkValue.Add("{MM1}", dtInjuryDate.Month.ToString());
            dicBookMarkValue.Add("{dd1}", dtInjuryDate.Day.ToString());
            dicBookMarkValue.Add("{hh1}", dtInjuryDate.Hour.ToString());

            //就诊时间
            DateTime dtVisiteDate = Convert.ToDateTime(dtbFull.Rows[0]["tm_see"].ToString());
            dicBookMarkValue.Add("{yyyy2}", dtVisiteDate.Year.ToString());
            dicBookMarkValue.Add("{MM2}", dtVisiteDate.Month.ToString());
            dicBookMarkValue.Add("{dd2}", dtVisiteDate.Day.ToString());
            dicBookMarkValue.Add("{hh2}", dtVisiteDate.Hour.ToString());

            //填卡时间
            dicBookMarkValue.Add("{yyyy3}", dtCardCreatDate.Year.ToString());
            dicBookMarkValue.Add("{MM3}", dtCardCreatDate.Month.ToString());
            dicBookMarkValue.Add("{dd3}", dtCardCreatDate.Day.ToString());

            //■ 性别
            if (dtbFull.Rows[0]["dd_sex"].ToString() == "1")//男
            {
                lstStr.Add("{S1}");
                dicBookMarkValue.Add("{S1}", "☑");
            }
            else if (dtbFull.Rows[0]["dd_sex"].ToString() == "0")//女
            {
                lstStr.Add("{S2}");
                dicBookMarkValue.Add("{S2}", "☑");
            }

            //■ 户籍类型
            switch (dtbFull.Rows[0]["dd_census"].ToString())
            {
                case "1":
                    lstStr.Add("{S3}");
                    dicBookMarkValue.Add("{S3}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S4}");
                    dicBookMarkValue.Add("{S4}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S5}");
                    dicBookMarkValue.Add("{S5}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S6}");
                    dicBookMarkValue.Add("{S6}", "☑");
                    break;
            }

            //■ 文化程度
            switch (dtbFull.Rows[0]["dd_education"].ToString())
            {
                case "1":
                    lstStr.Add("{S7}");
                    dicBookMarkValue.Add("{S7}","☑");
                    break;
                case "2":
                    lstStr.Add("{S8}");
                    dicBookMarkValue.Add("{S8}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S9}");
                    dicBookMarkValue.Add("{S9}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S10}");
                    dicBookMarkValue.Add("{S10}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S11}");
                    dicBookMarkValue.Add("{S11}", "☑");
                    break;
                case "6":
                    lstStr.Add("{S12}");
                    dicBookMarkValue.Add("{S12}", "☑");
                    break;
            }

            // Work type codes 1–12 mark S13–S24, one token per code in order.
            switch (dtbFull.Rows[0]["dd_worktype"].ToString())
            {
                case "1":
                    lstStr.Add("{S13}");
                    dicBookMarkValue.Add("{S13}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S14}");
                    dicBookMarkValue.Add("{S14}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S15}");
                    dicBookMarkValue.Add("{S15}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S16}");
                    dicBookMarkValue.Add("{S16}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S17}");
                    dicBookMarkValue.Add("{S17}", "☑");
                    break;
                case "6":
                    lstStr.Add("{S18}");
                    dicBookMarkValue.Add("{S18}", "☑");
                    break;
                case "7":
                    lstStr.Add("{S19}");
                    dicBookMarkValue.Add("{S19}", "☑");
                    break;
                case "8":
                    lstStr.Add("{S20}");
                    dicBookMarkValue.Add("{S20}", "☑");
                    break;
                case "9":
                    lstStr.Add("{S21}");
                    dicBookMarkValue.Add("{S21}", "☑");
                    break;
                case "10":
                    lstStr.Add("{S22}");
                    dicBookMarkValue.Add("{S22}", "☑");
                    break;
                case "11":
                    lstStr.Add("{S23}");
                    dicBookMarkValue.Add("{S23}", "☑");
                    break;
                case "12":
                    lstStr.Add("{S24}");
                    dicBookMarkValue.Add("{S24}", "☑");
                    break;
            }

            //■ 伤害发生原因
            switch (dtbFull.Rows[0]["dd_injury_why"].ToString())
            {
                case "1":
                    lstStr.Add("{S25}");
                    dicBookMarkValue.Add("{S25}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S26}");
                    dicBookMarkValue.Add("{S26}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S27}");
                    dicBookMarkValue.Add("{S27}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S28}");
                    dicBookMarkValue.Add("{S28}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S29}");
                    dicBookMarkValue.Add("{S29}", "☑");
                    break;
                case "6":
                    lstStr.Add("{S30}");
                    dicBookMarkValue.Add("{S30}", "☑");
                    break;
                case "7":
                    lstStr.Add("{S31}");
                    dicBookMarkValue.Add("{S31}", "☑");
                    break;
                case "8":
                    lstStr.Add("{S32}");
                    dicBookMarkValue.Add("{S32}", "☑");
                    break;
                case "9":
                    lstStr.Add("{S33}");
                    dicBookMarkValue.Add("{S33}", "☑");
                    break;
                case "10":
                    lstStr.Add("{S34}");
                    dicBookMarkValue.Add("{S34}", "☑");
                    break;
                case "11":
                    lstStr.Add("{S35}");
                    dicBookMarkValue.Add("{S35}", "☑");
                    break;
                case "12":
                    lstStr.Add("{S36}");
                    dicBookMarkValue.Add("{S36}", "☑");
                    break;
                case "13":
                    lstStr.Add("{S37}");
                    dicBookMarkValue.Add("{S37}", "☑");
                    break;
                case "14":
                    lstStr.Add("{S38}");
                    dicBookMarkValue.Add("{S38}", "☑");
                    break;
            }
            //■ 伤害发生地点
            switch (dtbFull.Rows[0]["dd_injury_site"].ToString())
            {
                case "1":
                    lstStr.Add("{S39}");
                    dicBookMarkValue.Add("{S39}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S40}");
                    dicBookMarkValue.Add("{S40}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S41}");
                    dicBookMarkValue.Add("{S41}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S42}");
                    dicBookMarkValue.Add("{S42}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S43}");
                    dicBookMarkValue.Add("{S43}","☑");
                    break;
                case "6":
                    lstStr.Add("{S44}");
                    dicBookMarkValue.Add("{S44}", "☑");
                    break;
                case "7":
                    lstStr.Add("{S45}");
                    dicBookMarkValue.Add("{S45}", "☑");
                    break;
                case "8":
                    lstStr.Add("{S46}");
                    dicBookMarkValue.Add("{S46}", "☑");
                    break;
                case "9":
                    lstStr.Add("{S47}");
                    dicBookMarkValue.Add("{S47}", "☑");
                    break;
                case "10":
                    lstStr.Add("{S48}");
                    dicBookMarkValue.Add("{S48}", "☑");
                    break;
            }
            //■ 伤害发生时的活动
            switch (dtbFull.Rows[0]["dd_injury_do"].ToString())
            {
                case "1":
                    lstStr.Add("{S51}");
                    dicBookMarkValue.Add("{S51}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S52}");
                    dicBookMarkValue.Add("{S52}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S52}");
                    dicBookMarkValue.Add("{S52}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S49}");
                    dicBookMarkValue.Add("{S49}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S50}");
                    dicBookMarkValue.Add("{S50}", "☑");
                    break;
                case "7":
                    lstStr.Add("{S53}");
                    dicBookMarkValue.Add("{S53}", "☑");
                    break;
                case "9":
                    lstStr.Add("{S96}");
                    dicBookMarkValue.Add("{S96}" ,"☑");
                    break;
                case "10":
                    lstStr.Add("{S54}");
                    dicBookMarkValue.Add("{S54}", "☑");
                    break;
            }

            //■ 是否故意
            switch (dtbFull.Rows[0]["dd_injury_intend"].ToString())
            {
                case "1":
                    lstStr.Add("{S55}");
                    dicBookMarkValue.Add("{S55}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S56}");
                    dicBookMarkValue.Add("{S56}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S57}");
                    dicBookMarkValue.Add("{S57}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S58}");
                    dicBookMarkValue.Add("{S58}", "☑");
                    break;
            }
            //■ 是伤害的性质
            switch (dtbFull.Rows[0]["dd_injury_type"].ToString())
            {
                case "1":
                    lstStr.Add("{S59}");
                    dicBookMarkValue.Add("{S59}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S60}");
                    dicBookMarkValue.Add("{S60}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S61}");
                    dicBookMarkValue.Add("{S61}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S62}");
                    dicBookMarkValue.Add("{S62}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S63}");
                    dicBookMarkValue.Add("{S63}", "☑");
                    break;
                case "6":
                    lstStr.Add("{S64}");
                    dicBookMarkValue.Add("{S64}", "☑");
                    break;
                case "7":
                    lstStr.Add("{S65}");
                    dicBookMarkValue.Add("{S65}", "☑");
                    break;
                case "8":
                    lstStr.Add("{S66}");
                    dicBookMarkValue.Add("{S66}", "☑");
                    break;
                case "9":
                    lstStr.Add("{S67}");
                    dicBookMarkValue.Add("{S67}", "☑");
                    break;
            }
            //■ 伤害部位
            switch (dtbFull.Rows[0]["dd_injury_body"].ToString())
            {
                case "1":
                    lstStr.Add("{S68}");
                    dicBookMarkValue.Add("{S68}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S69}");
                    dicBookMarkValue.Add("{S69}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S70}");
                    dicBookMarkValue.Add("{S70}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S71}");
                    dicBookMarkValue.Add("{S71}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S72}");
                    dicBookMarkValue.Add("{S72}", "☑");
                    break;
                case "6":
                    lstStr.Add("{S73}");
                    dicBookMarkValue.Add("{S73}", "☑");
                    break;
            }

            //■ 伤害严重度
            switch (dtbFull.Rows[0]["dd_injury_severe"].ToString())
            {
                case "1":
                    lstStr.Add("{S79}");
                    dicBookMarkValue.Add("{S79}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S80}");
                    dicBookMarkValue.Add("{S80}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S81}");
                    dicBookMarkValue.Add("{S81}", "☑");
                    break;
            }
            //■ 伤害结局
            switch (dtbFull.Rows[0]["dd_injury_result"].ToString())
            {
                case "1":
                    lstStr.Add("{S82}");
                    dicBookMarkValue.Add("{S82}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S83}");
                    dicBookMarkValue.Add("{S83}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S84}");
                    dicBookMarkValue.Add("{S84}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S85}");
                    dicBookMarkValue.Add("{S85}", "☑");
                    break;
            }

            //■ 伤害涉及产品信息1
            switch (dtbFull.Rows[0]["dd_ijryproduct1"].ToString())
            {
                case "1":
                    lstStr.Add("{S86}");
                    dicBookMarkValue.Add("{S86}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S87}");
                    dicBookMarkValue.Add("{S87}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S88}");
                    dicBookMarkValue.Add("{S88}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S89}");
                    dicBookMarkValue.Add("{S89}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S90}");
                    dicBookMarkValue.Add("{S90}", "☑");
                    break;
            }

            //■ 伤害涉及产品信息2
            switch (dtbFull.Rows[0]["dd_ijryproduct2"].ToString())
            {
                case "1":
                    lstStr.Add("{S91}");
                    dicBookMarkValue.Add("{S91}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S92}");
                    dicBookMarkValue.Add("{S92}", "☑");
                    break;
                case "3":
                    lstStr.Add("{S93}");
                    dicBookMarkValue.Add("{S93}", "☑");
                    break;
                case "4":
                    lstStr.Add("{S94}");
                    dicBookMarkValue.Add("{S94}", "☑");
                    break;
                case "5":
                    lstStr.Add("{S95}");
                    dicBookMarkValue.Add("{S95}", "☑");
                    break;
            }

            //■ 典型案例（可多选）
            switch (dtbFull.Rows[0]["dds_typicalcase"].ToString())
            {
                case "1":
                    lstStr.Add("{S97}");
                    dicBookMarkValue.Add("{S97}", "☑");
                    break;
                case "2":
                    lstStr.Add("{S98}");
                    dicBookMarkValue.Add("{S98}", "☑");
                    break;
                case "1,2":
                    lstStr.Add("{S97}");
                    dicBookMarkValue.Add("{S97}", "☑");
                    lstStr.Add("{S98}");
                    dicBookMarkValue.Add("{S98}", "☑");
                    break;
            }
        }

        public void m_mthExportSelectedRecordByThread()
        {
            // SelectedItems is read here on the calling thread, so the worker thread only handles
            // the collected DataRows and never touches the list view.
            List<DataRow> lstRows = new List<DataRow>();
            foreach (ListViewItem lsvItem in m_objViewer.m_lstView.SelectedItems)
            {
                lstRows.Add((DataRow)lsvItem.Tag);
            }
            // Rows are processed one after another on a new thread, and the success box appears
            // only after the loop ends. An exception on any row ends the thread before the message
            // is shown.
            Thread thdExport = new Thread(new ThreadStart(() =>
            {
                foreach (DataRow drExport in lstRows)
                {
                    m_mthExportWordByLstTag(drExport);
                }
                MessageBox.Show("已经成功导出WORD到\n" + this.strExportWordFilePath, "导出成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }));
            thdExport.Start();
        }

        /// <summary>
        /// 批量导出多条选中的记录
        /// </summary>
        public void m_mthExportSelectedRecord()
        {
            // Same work as the threaded version, but on the calling thread, so the form waits
            // until every selected row is processed. With nothing selected it still shows the
            // success message.
            for (int intIndex = 0; intIndex < m_objViewer.m_lstView.SelectedItems.Count; intIndex++)
            {
                m_mthExportWordByLstTag((DataRow)(m_objViewer.m_lstView.SelectedItems[intIndex]).Tag);
            }
            MessageBox.Show("已经成功导出WORD到\n" + this.strExportWordFilePath, "导出成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 查询未报告伤害卡信息
        /// </summary>
        public long m_lngQueryUnReport()
        {
            // Filters come from the unreported-injury form. Name and doctor are trimmed before
            // sending, and an unchecked filter is sent as an empty string. A checked but blank
            // filter shows a prompt and returns 0 without querying, so the grid keeps its old
            // data.
            long lngRes = 0;
            string strStart = "";
            string strEnd = "";
            string strPatientName = "";
            string strDocName = "";
            if (this.m_frmURD.m_chkDate.Checked)
            {
                strStart = this.m_frmURD.m_datStart.Value.ToShortDateString();
                strEnd = this.m_frmURD.m_datEnd.Value.ToShortDateString();
            }
            if (this.m_frmURD.m_chkName.Checked)
            {
                if (this.m_frmURD.m_txtName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入姓名！", "提示");
                    return lngRes;
                }
                strPatientName = this.m_frmURD.m_txtName.Text.Trim();
            }
            if (this.m_frmURD.m_chkDoctor.Checked)
            {
                if (this.m_frmURD.m_txtDoctor.Text.Trim() == "")
                {
                    MessageBox.Show("请输入报告医生姓名！", "提示");
                    return lngRes;
                }
                strDocName = this.m_frmURD.m_txtDoctor.Text.Trim();
            }

            DataTable dtUnprintDamage = new DataTable();
            lngRes = m_objDomain.m_lngQueryUnReportInjury(strStart, strEnd, strPatientName, strDocName, out dtUnprintDamage);

            // The grid is bound to a new table on every successful validation, replacing the
            // earlier binding.
            this.m_frmURD.m_dgvURD.DataSource = dtUnprintDamage;
            return lngRes;
        }

        /// <summary>
        /// 根据选中行的ID查找数据,导出数据到EXCEL
        /// </summary>
        /// <param name="p_drSelected"></param>
        public void m_mthExportSeletedItemToExcel(DataRow p_drSelected)
        {
            // The export data is re-read by the row's id_card, so the sheet reflects the stored
            // card and not the cached row.
            string strCardID = p_drSelected["id_card"].ToString();
            DataTable dtSelected = new DataTable();
            this.m_objDomain.m_lngQueryExportDataByIDCard(strCardID, out dtSelected);
            // These 51 captions rename the query's columns by position, so the query must return
            // columns in this order. More than 51 columns would index past the array and throw.
            string[] header = new string[]{"主键名称",
                                        "HIS关联主键ID",
                                        "监测医院编号",
                                        "监测卡片编号",
                                        "姓名",
                                        "性别",
                                        "出生日期",
                                        "年龄",
                                        "联系电话",
                                        "联系地址地区编码",
                                        "联系地址名称",
                                        "身份证号",
                                        "户籍类型",
                                        "文化程度",
                                        "职业状况",
                                        "学校编码",
                                        "伤害发生时间",
                                        "患者就诊时间",
                                        "伤害发生原因",
                                        "伤害发生原因-其他",
                                        "伤害发生地点",
                                        "伤害发生地点-其他",
                                        "伤害发生时活动",
                                        "伤害发生时活动-其他",
                                        "是否故意",
                                        "是否故意-其他",
                                        "酒精使用情况",
                                        "伤害性质",
                                        "伤害性质-其他",
                                        "伤害部位:(最严重伤害的部位)",
                                        "伤害累及系统:(伤害最严重的系统)",
                                        "伤害累及系统-其他",
                                        "伤害严重程度",
                                        "伤害临床诊断",
                                        "伤害结局",
                                        "伤害结局-其他",
                                        "伤害涉及产品信息1-名称",
                                        "伤害涉及产品信息1-品牌型号",
                                        "伤害涉及产品信息1-产品分类",
                                        "伤害涉及产品信息1-产品分类-其他",
                                        "伤害涉及产品信息2-名称",
                                        "伤害涉及产品信息2-品牌型号",
                                        "伤害涉及产品信息2-产品分类",
                                        "伤害涉及产品信息2-产品分类-其他",
                                        "典型案例（可多选）",
                                        "填报人姓名",
                                        "填卡时间（系统录入时间）",
                                        "修改人姓名",
                                        "修改时间（最后一次修改时间）",
                                        "传输标志",
                                        "审核状态"
                                      };
            for (Int32 index = 0; index < dtSelected.Columns.Count; index++)
            {
                dtSelected.Columns[index].ColumnName = header[index].ToString();
            }
            DateTime dtCreate = Convert.ToDateTime(p_drSelected["tm_create"]);
            string strName = p_drSelected["nm_case"].ToString();
            // Unlike the Word name, there is no hyphen after the date, id_card is used instead of
            // no_card, and no extension is added here.
            string fileFormat = dtCreate.ToString("yyyy年MM月dd日") + strName + "(" + strCardID + ")";

            clsExcelExporter.m_mthExportDataTableToExcel(fileFormat, "", null, dtSelected, true);
        }

        /// <summary>
        /// 修改卡片状态：类型 0 已审核 1 已上报 2 已生成WORD 3 导出EXCEL
        /// </summary>
        /// <param name="p_intType"></param>
        public void m_mthUpdateCardStatus(string p_strIDCard, int p_intType)
        {
            // Loads the card as a value object and stamps the logged-in employee as updater and
            // auditor, then calls the domain update with p_intType. A result above zero counts as
            // success.
            clsINJURY_CARD_HISVO temp = new clsINJURY_CARD_HISVO();
            this.m_objDomain.m_lngQuerySingleRecordByCardIDToVO(p_strIDCard, true, out temp);
            temp.m_strUPDATEID = this.m_objViewer.LoginInfo.m_strEmpID;
            temp.m_strNM_UPDATE = this.m_objViewer.LoginInfo.m_strEmpName;
            temp.m_strAUDITID = this.m_objViewer.LoginInfo.m_strEmpID;
            long lngRes = this.m_objDomain.m_lngUpdateInfo(temp, p_intType);
            if (lngRes > 0)
            {
                // Works on the first selected list item, so at least one item must be selected or
                // the indexer throws. That item turns green, and its row's status_int is set to 1
                // whatever p_intType was.
                m_objViewer.m_lstView.SelectedItems[0].ForeColor = System.Drawing.Color.ForestGreen;
                DataRow drReport = (DataRow)m_objViewer.m_lstView.SelectedItems[0].Tag;
                drReport["status_int"] = 1;
                m_objViewer.m_lstView.SelectedItems[0].Tag = drReport;
                MessageBox.Show("审核成功！", "提示");
            }
            else
            {
                MessageBox.Show("审核失败！", "提示");
            }
        }
    }
}
