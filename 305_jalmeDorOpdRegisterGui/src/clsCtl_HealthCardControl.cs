/*
 * Runs the health card form: it finds patients in the local database through the domain object or
 * through the card service manager, shows each matching card as a ten-column list row, copies the
 * selected row into the detail fields, and then runs card actions on that row, such as change,
 * loss, lock, cancel and password updates. The in-memory dictionary loaded by
 * m_mthInitPublicCSDict handles every translation between service codes and display names. That
 * dictionary must be loaded, and Set_GUI_Apperance must have bound the form, before the other
 * methods are useful. Each card action rereads Hjalririainfo.ini, fills the shared operator and
 * department fields from the login, and calls the service. The loss, lock and cancel actions and
 * their reversals then change the local card status. Successful actions other than the card change
 * refresh the list by repeating the card-number search.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using AxCRWLib;

using jalmeDor.Opd.ValueObject;

using jalmeDor.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.HealthCard;


namespace jalmeDor.Opd.Register.Gui
{
  
    /// <summary>
    /// Keeps the bound form, the two service objects, the dictionary table, the last local lookup
    /// result and the operator fields. Each card action overwrites the operator fields before it
    /// uses them, so no value carries over from one action to the next.
    /// </summary>
    internal class clsCtl_HealthCardControl: clsController_Base
    {
        /// <summary>
        /// 系统字典Table
        /// </summary>
        DataTable m_csDictForHealthCard;
         /// <summary>
        ///查询的值
        ///</summary>
        private DataTable objTable = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_HealthCardControl()
        {
            // The null initializers on the field declarations below run before this constructor
            // body, so these assignments are the values that remain; every method after this
            // relies on both objects being non-null.
            objDomain = new clsDcl_HealthCardDomain();
            clsManager = new clsHealthCardManager();
        }

       
        /// <summary>
        /// The local database side: card-number lookup, card-in-use check, department code mapping,
        /// local card status changes and the local card update during a change.
        /// </summary>
        clsDcl_HealthCardDomain objDomain = null;

        /// <summary>
        /// 查看界面对象
        /// </summary>
        private frmHealthCard m_objViewer = null;
       //剥离服务管理类
        clsHealthCardManager clsManager = null;



        //操作人编码
         string strOperatorCode = string.Empty;
         //操作人姓名
         string strOperatorName = string.Empty;
         //医院标识码
         string strHjalririaId = string.Empty;
         //科室代码
         string strDeptCode = string.Empty;
        /// <summary>
        /// 获得设置界面（GUI）外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if any form other than frmHealthCard is passed.
            // Every other method reads m_objViewer, so this must run before they do.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmHealthCard)frmMDI_Child_Base_in;
        }

        #region 初始化公共方法
        /// <summary>
        /// 初始化公共数据
        /// </summary>
        public void m_mthInitPublicCSDict()
        {
            // Loads all dictionary rows once. m_strGetNameByCode, m_strGetCodeByName and
            // m_mthGetcsDict filter this table in memory by dictkind_chr. Until it is loaded they
            // return an empty string or null, and the two combo fillers leave their combos
            // untouched.
            m_csDictForHealthCard = objDomain.m_lngGetcsDict();
            return;
        }

        #endregion

        #region 按卡类型输入卡号查询
        /// <summary>
        /// 通过卡号查询个人信息处理
        /// </summary>
        public void m_mthGetInfoByCardNO()
        {
            // Clearing first means a lookup that returns nonzero leaves the list empty instead of
            // showing the previous results.
            m_objViewer.lvwPatientInfo.Items.Clear();
            long m_lngRes = -1;

            // The domain call replaces objTable through its out parameter. m_mthChangeNewCard
            // later reuses the same field for its own lookup.
            m_lngRes = objDomain.m_mthGetInfoByCardNO(m_objViewer.txtPatientCardNo.Text.Trim(), out objTable);
            // The hjalriria ID is reread from Hjalririainfo.ini on every search, defaults to empty,
            // and is written into column 9 of every row.
            clsIniFile csini = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = csini.ReadString("hjalririainfo", "standardcode", "");
            // Only a result of exactly 0 adds rows; any other return value skips the loop and
            // shows nothing.
            if (m_lngRes == 0)
            {
                m_objViewer.lvwPatientInfo.Items.Clear();
                for (int i = 0; i < objTable.Rows.Count; i++)
                {
                    string v_strsex = string.Empty;
                    // Maps the stored sex text to the display wording. A value outside these four
                    // leaves the sex column empty rather than copying the raw text.
                    if (objTable.Rows[i]["sex_chr"].ToString() == "男")
                    {
                        v_strsex = "男性";
                    }
                    else if (objTable.Rows[i]["sex_chr"].ToString() == "女")
                    {
                        v_strsex = "女性";
                    }
                    else if (objTable.Rows[i]["sex_chr"].ToString() == "未知性别")
                    {
                        v_strsex = "未知的性别";
                    }
                    else if (objTable.Rows[i]["sex_chr"].ToString() == "未说明的性别")
                    {
                        v_strsex = "未说明的性别";
                    }
                    string p_strtempCardType = objTable.Rows[i]["cardtype_int"].ToString().Trim();
                    // A blank card type falls back to "7", which is then shown through the same
                    // card-type dictionary kind (1006813) that fills cobCardType. If that code has
                    // no dictionary row, the column is empty.
                    if (string.IsNullOrEmpty(p_strtempCardType))
                    {

                        p_strtempCardType = "7";
                    }
                    // Column order here is a contract with m_mthViewPatientInfo, which reads
                    // subitems 0 to 9 by position: card number, card type, status, name, sex,
                    // birth date, ID number, ID type, address, hjalriria ID. Adding or moving a
                    // column shifts every detail field.
                    ListViewItem objitem = new ListViewItem(new string[]{
                                                                            m_objViewer.txtPatientCardNo.Text,m_strGetNameByCode(1006813,p_strtempCardType),"正常",
                                                                            objTable.Rows[i]["lastname_vchr"].ToString(),v_strsex,
                                                                            objTable.Rows[i]["birth_dat"].ToString(),
                                                                            objTable.Rows[i]["idcard_chr"].ToString(),
                                                                           m_strGetNameByCode(1004027,objTable.Rows[i]["cardtype_chr"].ToString()),
                                                      objTable.Rows[i]["homeaddress_vchr"].ToString(),strHjalririaId});
                    // Rows from this local search always carry "正常" as the card status, whatever
                    // the stored card state is. The card actions check that status text before
                    // they run.
                    m_objViewer.lvwPatientInfo.Items.Add(objitem);

                }
            }
        }


        /// <summary>
        /// 获得证件类型
        /// </summary>
        public void m_lngGetCardType()
        {
            clsCSDictVO[] objPhyListVO = null;


            // The combo is filled only when the form's strSet is "1". For any other value
            // objPhyListVO stays null and the combo keeps whatever it already held.
            if (m_objViewer.strSet == "1")
            {
                objPhyListVO = m_mthGetcsDict(1006813);
            }
            // Null (dictionary not loaded) and an empty array (no rows of this kind) are handled
            // the same way: nothing is assigned.
            if (objPhyListVO == null || objPhyListVO.Length == 0)
            {

            }
            else
            {
                // Builds a two-column code and name table. The combo is given the whole table
                // through m_GetDataTable.
                DataTable p_objTable = new DataTable();
                p_objTable.Columns.Add("代码");
                p_objTable.Columns.Add("卡  类  型");

                for (int i = 0; i < objPhyListVO.Length; i++)
                {
                    DataRow row=p_objTable.NewRow();
                    row["代码"] = objPhyListVO[i].m_strStandardCode;
                    row["卡  类  型"] = objPhyListVO[i].m_strDictName;
                    p_objTable.Rows.Add(row);
                }

                this.m_objViewer.cobCardType.m_GetDataTable = p_objTable;
            }

        }

        /// <summary>
        /// 获得证件类型
        /// </summary>
        public void m_lngGetIDCardType()
        {
            clsCSDictVO[] objPhyListVO = null;


            // Same strSet gate as the card-type combo; this one reads dictionary kind 1004027,
            // which m_setPatientInfoByIDCard and the card change also use to turn ID type names
            // into codes.
            if (m_objViewer.strSet == "1")
            {
                objPhyListVO = m_mthGetcsDict(1004027);
            }
            if (objPhyListVO == null || objPhyListVO.Length == 0)
            {

            }
            else
            {
                DataTable p_objTable = new DataTable();
                p_objTable.Columns.Add("代码");
                p_objTable.Columns.Add("证  件  类  型");

                for (int i = 0; i < objPhyListVO.Length; i++)
                {
                    // Five dictionary names are dropped from the ID-type choices, so they cannot
                    // be picked here even though the dictionary holds them.
                    if (objPhyListVO[i].m_strDictName != "家庭标识"
                        && objPhyListVO[i].m_strDictName != "住院病案"
                        && objPhyListVO[i].m_strDictName != "住院床位"
                        && objPhyListVO[i].m_strDictName != "门诊病历"
                        && objPhyListVO[i].m_strDictName != "死亡证明")
                    {
                        DataRow row = p_objTable.NewRow();
                        row["代码"] = objPhyListVO[i].m_strStandardCode;
                        row["证  件  类  型"] = objPhyListVO[i].m_strDictName;
                        p_objTable.Rows.Add(row); 
                    }
                  
                }

                // Columns.Add with only a name creates string columns, so this sort is by text.
                // For example, codes "2", "10" and "01" come out as "01", "10", "2".
                DataView dv = new DataView(p_objTable);
                dv.Sort = "代码";
                DataTable dtbsort = dv.ToTable();
                this.m_objViewer.cobIDCardType.m_GetDataTable = dtbsort;
            }

        }
        #endregion

        #region 按有效证件查询信息
        /// <summary>
        /// 通过身份证或其他证件查询
        /// </summary>
        /// <param name="p_intPara"></param>
        public void m_setPatientInfoByIDCard(int p_intPara)
        {
            #region  执行 POST HTML on IIS WS，调用[健康卡剥离服务]

            //调用[健康卡剥离服务]方法getPersonInfo
            m_objViewer.lvwPatientInfo.Items.Clear();
            // errcode stays 0 when p_intPara is neither 1 nor 2. In that case card stays null and
            // the list is left empty without a message.
            long errcode = 0;
           

            List<clsHealthCardVO> card = null;
            clsOperationErrorInfo errInfo=null;
            // The operation date and time, atcode and indexname are sent to the service as empty
            // strings in both modes.
            string operationdate = string.Empty;
            string operationtime = string.Empty;

            string indexname = string.Empty;
            string atcode = string.Empty;
            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            // For the three listed hjalriria codes, the service receives the department code mapped
            // by the domain layer and the employee number, instead of the login department and
            // employee IDs. The same block is repeated in every card action and has to stay in
            // step.
            if (strHjalririaId=="455369082" || strHjalririaId == "G34094304" ||  strHjalririaId=="455364169")
            {
                // Only the out value strDeptCode matters here. The return value placed in errcode
                // is replaced by the service call in either branch below.
                errcode = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }


            // Both combo texts are turned from display names into codes. A name with no dictionary
            // match gives an empty code, and that empty code is passed on.
            string idcardtype = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());
            string cardtype = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());
            // Mode 1 searches by the typed card number and selected card type. The card actions
            // call this mode after they succeed, so it depends on txtPatientCardNo and cobCardType
            // still holding the original search.
            if (p_intPara == 1)
            {
                clsCardInfo cardstatus = new clsCardInfo();
                // The card's status is checked before any personal data is requested, and the
                // result decides whether the second call is made at all.
                errcode = clsManager.m_lngSearchCardStatus(strHjalririaId,
                           strDeptCode, strOperatorCode, strOperatorName,
                           operationdate, operationtime,
                         cardtype, m_objViewer.txtPatientCardNo.Text.Trim(), out errInfo, out cardstatus);

                // Processing continues only when errcode is positive, cardstatus is non-null, and
                // its status code is neither "3" nor "10". For example, errcode 1 with status "2"
                // continues, while errcode 1 with status "3" returns silently with the list
                // already cleared.
                if (!(errcode > 0 && cardstatus != null && cardstatus.m_strStatusCode != "3") || cardstatus.m_strStatusCode == "10")
                {
                    return;
                }
                // Personal data is fetched by card number; the results are added below through the
                // same loop as mode 2.
                errcode = clsManager.m_lngGetPersonInfo(m_objViewer.txtPatientCardNo.Text.Trim(),
                    cardtype, atcode, indexname, strHjalririaId,
          strDeptCode, strOperatorCode, strOperatorName,
          operationdate, operationtime,
          out errInfo, out card);
            }
            else if (p_intPara == 2)
            {
                // Mode 2 searches by the typed ID number and the code of the selected ID type.
                errcode = clsManager.m_lngGetPersonInfo(m_objViewer.txtIDCardNumber.Text.Trim(),
                       idcardtype, atcode, indexname, strHjalririaId,
             strDeptCode, strOperatorCode, strOperatorName,
             operationdate, operationtime,
             out errInfo, out card);
            }


            // A negative result with error details shows the message and writes it to the log. A
            // negative result without details shows nothing.
            if (errcode < 0 && errInfo != null)
            {
                MessageBox.Show(errInfo.m_strErrorContent);
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(errInfo.m_strErrorContent);
            }
            else if (errcode > 0)
            {
                // A successful call with a null or empty list shows nothing.
                if (card != null && card.Count > 0)
                {
                    for (int i = 0; i < card.Count; i++)
                    {
                        for (int k = 0; k < card[i].cardinfo.Count; k++)
                        {
                            // Only cards of type "0" or "1" whose status is not "注销" are listed. A
                            // person with two such cards produces two rows with the same personal
                            // data.
                            if ((card[i].cardinfo[k].m_strType.Trim() == "0" || card[i].cardinfo[k].m_strType.Trim() == "1") && card[i].cardinfo[k].m_strStatus != "注销")
                            {
                                if (p_intPara == 2)
                                {
                                    // In mode 2 the ID number and ID type columns come from the
                                    // search inputs rather than the returned record. The sex
                                    // column is the service's sex code turned into a name through
                                    // dictionary kind 1004689.
                                    string strCardtype = m_strGetNameByCode(1006813, card[i].cardinfo[k].m_strType);
                                    string strCardstatus = m_strGetNameByCode(1004689, card[i].sex);
                                    // The address parts are joined with no separator, in the order
                                    // province, city, county, town, village, house number.
                                    string strHomeaddress = card[i].province + card[i].city + card[i].county + card[i].town + card[i].village + card[i].houseNumber;
                                    ListViewItem objItem = new ListViewItem(new string[] { 
                            card[i].cardinfo[k].m_strNumber,strCardtype,card[i].cardinfo[k].m_strStatus,card[i].name,  
                            strCardstatus,card[i].birthday.ToString("yyyy-MM-dd hh:mm:ss"), 
                            m_objViewer.txtIDCardNumber.Text.Trim(), 
                             m_strGetNameByCode(1004027, m_objViewer.cobIDCardType.txtValuse.Trim()),
                            strHomeaddress,
                            card[i].cardinfo[k].m_strAssigningAuthrityName});
                                    // The whole returned person object is kept on the row.
                                    // m_mthViewPatientInfo reads only the text columns.
                                    objItem.Tag = card[i];
                                    m_objViewer.lvwPatientInfo.Items.Add(objItem);


                                }
                                else if (p_intPara == 1)
                                {
                                    string strCardtype = m_strGetNameByCode(1006813, card[i].cardinfo[k].m_strType);
                                    string strCardstatus = m_strGetNameByCode(1004689, card[i].sex);
                                    string strHomeaddress = card[i].province + card[i].city + card[i].county + card[i].town + card[i].village + card[i].houseNumber;
                                    string strIDNO = string.Empty;
                                    string strIdType = string.Empty;
                                    // Picks the ID shown for a card search. It starts with the
                                    // first ID entry and then switches to the first entry of type
                                    // "01" if there is one. For example, IDs typed "02" then "01"
                                    // show the second. With no ID entries both columns stay empty.
                                    if ((card[i].idcardinfo != null) && (card[i].idcardinfo.Count > 0))
                                    {
                                        strIDNO = card[i].idcardinfo[0].m_strNumber;
                                        strIdType = m_strGetNameByCode(1004027, card[i].idcardinfo[0].m_strType);
                                        for (int j = 0; j < card[i].idcardinfo.Count; j++)
                                        {

                                            if (card[i].idcardinfo[j].m_strType == "01")
                                            {
                                                strIDNO = card[i].idcardinfo[j].m_strNumber;
                                                strIdType = m_strGetNameByCode(1004027, card[i].idcardinfo[j].m_strType);
                                                break;
                                            }
                                        }
                                    }
                                    // Column 9 here holds the card's assigning authority name, not
                                    // the configured hjalriria ID that the local search puts in
                                    // the same position.
                                    ListViewItem objItem = new ListViewItem(new string[] { 
                            card[i].cardinfo[k].m_strNumber,strCardtype,card[i].cardinfo[k].m_strStatus,card[i].name,  
                            strCardstatus,card[i].birthday.ToString("yyyy-MM-dd hh:mm:ss"), 
                            strIDNO, strIdType,
                            strHomeaddress,
                            card[i].cardinfo[k].m_strAssigningAuthrityName});
                                    objItem.Tag = card[i];
                                    m_objViewer.lvwPatientInfo.Items.Add(objItem);


                                }
                            }
                        }
                    }

                }
                    
            }
            #endregion
        }



        /// <summary>
        /// 取名
        /// </summary>
        /// <param name="p_intCat"></param>
        /// <param name="p_strCode"></param>
        public string m_strGetNameByCode(int p_intCat, string p_strCode)
        {

            clsCSDictVO objCsdictVO = null;
            // Returns an empty string when the dictionary is not loaded. Callers cannot tell this
            // apart from a code that has no match.
            if (m_csDictForHealthCard == null || m_csDictForHealthCard.Rows.Count <= 0)
            {
                return "";
            }

            DataView objDataView = new DataView(m_csDictForHealthCard);
            // Single quotes in the code are doubled so they cannot end the filter literal. For
            // example, category 1006813 with code "7" gives the filter dictkind_chr = 1006813 and
            // standardcode_vchr ='7'.
            objDataView.RowFilter = " dictkind_chr = " + p_intCat + " and standardcode_vchr ='" + (p_strCode ?? "").Replace("'", "''") + "'";
            DataTable p_dblTemp = objDataView.ToTable();

            // If several rows match, only the first one's name is returned.
            if (p_dblTemp.Rows.Count <= 0) return "";

            objCsdictVO = new clsCSDictVO();
            objCsdictVO.m_strDictName = p_dblTemp.Rows[0]["dictname_vchr"].ToString().Trim();
            return objCsdictVO.m_strDictName;

        }
        /// <summary>
        /// 取编码
        /// </summary>
        /// <param name="p_intCat"></param>
        /// <param name="p_strName"></param>
        public string m_strGetCodeByName(int p_intCat, string p_strName)
        {

            clsCSDictVO objCsdictVO = null;
            if (m_csDictForHealthCard == null || m_csDictForHealthCard.Rows.Count <= 0)
            {
                return "";
            }

            DataView objDataView = new DataView(m_csDictForHealthCard);
            // The reverse lookup matches on the name with LIKE and adds no wildcards, so a plain
            // name matches only the whole stored name, after quote doubling.
            objDataView.RowFilter = " dictkind_chr = " + p_intCat + " and dictname_vchr like '" + (p_strName ?? "").Replace("'", "''") + "'";
            DataTable p_dblTemp = objDataView.ToTable();

            if (p_dblTemp.Rows.Count <= 0) return "";
            
            objCsdictVO = new clsCSDictVO();
            // The code is carried back in the VO's name field only as a holder; the method returns
            // the trimmed standardcode_vchr of the first match.
            objCsdictVO.m_strDictName = p_dblTemp.Rows[0]["standardcode_vchr"].ToString().Trim();
            return objCsdictVO.m_strDictName;

        }

        /// <summary>
        /// 获取字典对象信息
        /// </summary>
        /// <param name="p_intCat">类别</param>
        /// <returns></returns>
       private clsCSDictVO[] m_mthGetcsDict(int p_intCat)
        {


            clsCSDictVO[] objCsdictVO  = null;
            // Null is returned only when the dictionary is missing or empty. A kind with no rows
            // gives an empty array instead.
            if (m_csDictForHealthCard == null || m_csDictForHealthCard.Rows.Count <= 0)
            {
                return objCsdictVO;
            }

            DataView objDataView = new DataView(m_csDictForHealthCard);
            objDataView.RowFilter = "DICTKIND_CHR = "+p_intCat;
            DataTable p_dblTemp = objDataView.ToTable();

             // The array has one element per row of the requested kind, and each element copies
             // the four trimmed dictionary columns.
             objCsdictVO = new clsCSDictVO[p_dblTemp.Rows.Count];
            for (int i = 0; i < objCsdictVO.Length; i++)
            {
                objCsdictVO[i] = new clsCSDictVO();
                 objCsdictVO[i].m_strDictSeqId = p_dblTemp.Rows[i]["dictseqid_chr"].ToString().Trim();
                 objCsdictVO[i].m_strDictName = p_dblTemp.Rows[i]["dictname_vchr"].ToString().Trim();
                 objCsdictVO[i].m_strDictKind = p_dblTemp.Rows[i]["dictkind_chr"].ToString().Trim();
                 objCsdictVO[i].m_strStandardCode = p_dblTemp.Rows[i]["standardcode_vchr"].ToString().Trim();
            }
            return objCsdictVO;
        }

        #endregion


        #region 个人信息处理
       /// <summary>
       /// 查看病人信息
       /// </summary>
        public void m_mthViewPatientInfo()
        {
            // Nothing changes without a selection; with several selected rows only the first is
            // shown.
            if (m_objViewer.lvwPatientInfo.SelectedItems.Count > 0)
            {
                int i = m_objViewer.lvwPatientInfo.SelectedItems[0].Index;

                // The fixed positions 0 to 9 rely on every list row having ten subitems, which
                // both search methods provide.
                m_objViewer.txtCardNo.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[0].Text;
                m_objViewer.txtCardType.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[1].Text;
                m_objViewer.txtCardStatus.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[2].Text;
                m_objViewer.txtName.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
                m_objViewer.txtSex.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[4].Text;
                m_objViewer.txtBirthDay.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[5].Text;
                m_objViewer.txtIdCardNO.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[6].Text;
                m_objViewer.txtIdType.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[7].Text;
                m_objViewer.txtHomeAddress.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[8].Text;
                m_objViewer.txtHjalririaId.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[9].Text;
                // The patient name from column 3 is copied into all six person fields, so each
                // action form starts with the card holder as the acting person.
                m_objViewer.txtApplyPerson.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
                m_objViewer.txtLostCardPerson.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
                m_objViewer.txtUnLostCardPerson.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
                m_objViewer.txtLockCardPerson.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
                m_objViewer.txtUnLockPerson.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
                m_objViewer.txtCancelCardPerson.Text = m_objViewer.lvwPatientInfo.SelectedItems[0].SubItems[3].Text;
            }
        }
        #endregion       

        #region  对应界面菜单处理
        /// <summary>
        /// 换卡申请
        /// </summary>
        public void m_mthChangeNewCard()
        {

            long lngRes = 0;
            //判断换卡卡号是否已被使用
            lngRes = objDomain.m_lngCheckPatientCard(m_objViewer.txtNewCardNo.Text.Trim());
            // A result of 3 from the in-use check means the new card number is already present
            // locally, so the change stops before any service call.
            if (lngRes == 3)
            {
                MessageBox.Show("该卡已被使用！");
                return;
            }
            // Only a card whose detail status reads exactly "正常" can be replaced; the status text
            // comes from the selected list row.
            if (m_objViewer.txtCardStatus.Text != "正常")
            {
                MessageBox.Show("当前卡不是正常卡，无法换卡！");
                return;
            }

            clsOperationErrorInfo errInfo=null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            // The detail fields hold display names; these lookups turn them back into the codes
            // the service expects. A name with no dictionary entry gives an empty string.
            string idcardtype = m_strGetCodeByName(1004027, m_objViewer.txtIdType.Text.Trim());
            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            string gender = m_strGetCodeByName(1004689, m_objViewer.txtSex.Text.Trim());
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            // These two settings are read here only to be passed to the local card update in the
            // own-hospital branch.
            string csUseStatus = objIni.ReadString("hjalririainfo", "csUseStatus", "");
            string lisUseStatus = objIni.ReadString("hjalririainfo", "lisUseStatus", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" || strHjalririaId == "455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }




            // txtHjalririaId comes from list column 9. Rows from the local lookup put the
            // configured hjalriria ID there, but rows from the card service put the assigning
            // authority name there, so which branch runs depends on the search that filled the
            // list.
            if (m_objViewer.txtHjalririaId.Text.Trim() != strHjalririaId)//别的医院做换卡，不带出新居民那一套信息
            {
                // Cross-site change: the service gets the old and new card details with every
                // resident extra field empty, and the local record is not touched.
                lngRes = clsManager.m_lngChangeCard(strHjalririaId,
                    strDeptCode,
                 strOperatorCode, strOperatorName,
                 operationdate, operationtime,
                "0", m_objViewer.txtNewCardNo.Text.Trim(), m_objViewer.txtVerfyNumber.Text.Trim(),
                strHjalririaId, "0", "正常", System.DateTime.Now, System.DateTime.Now, "",
                cardtype, m_objViewer.txtCardNo.Text.Trim(),
                    idcardtype, m_objViewer.txtIdCardNO.Text.Trim(),
                    m_objViewer.txtName.Text, gender,
                    Convert.ToDateTime(m_objViewer.txtBirthDay.Text.Trim()), m_objViewer.txtHomeAddress.Text.Trim(), "", "",
                    "", "", "", "", "", "", "",
                    "", "", "", m_objViewer.txtChangeCardReason.Text, "", out errInfo);

                // A negative service result stops here, before the success message and before the
                // form is cleared.
                if (lngRes < 0)
                {
                    MessageBox.Show("换卡失败！");
                    return;
                }
            }
            else//在本院做换卡。带出新居民那一套信息
            {

                string nationality = string.Empty;
                string race = string.Empty;
                string maritalstatus = string.Empty;
                string occupation = string.Empty;
                string homephone = string.Empty;                
                string mobilephonenumber = string.Empty;
                string email = string.Empty;
                string contactpersonname = string.Empty;
                string contactpersonphone = string.Empty;
                string contactpersonrelation = string.Empty;
                string workcompany = string.Empty;
                string workphone = string.Empty;
                // The local record is reloaded by the search box text (txtPatientCardNo), not the
                // detail card number, so the search box must still hold the card that was
                // searched.
                lngRes = objDomain.m_mthGetInfoByCardNO(m_objViewer.txtPatientCardNo.Text.Trim(), out objTable);
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    // The coded extras are turned from stored names into codes through their
                    // dictionary kinds; the phone, email, contact and employer values are passed
                    // as stored.
                    nationality = m_strGetCodeByName(1004692, objTable.Rows[0]["nationality_vchr"].ToString().Trim());
                    race = m_strGetCodeByName(1004694, objTable.Rows[0]["race_vchr"].ToString().Trim());
                    maritalstatus = m_strGetCodeByName(1004690, objTable.Rows[0]["married_chr"].ToString().Trim());
                    occupation = m_strGetCodeByName(1004696, objTable.Rows[0]["occupation_vchr"].ToString().Trim());
                    homephone = objTable.Rows[0]["homephone_vchr"].ToString().Trim();                    
                    mobilephonenumber = objTable.Rows[0]["mobile_chr"].ToString().Trim();
                    email = objTable.Rows[0]["email_vchr"].ToString().Trim();
                    contactpersonname = objTable.Rows[0]["contactpersonlastname_vchr"].ToString().Trim();
                    contactpersonphone = objTable.Rows[0]["contactpersonphone_vchr"].ToString().Trim();
                    contactpersonrelation = m_strGetCodeByName(1004686, objTable.Rows[0]["patientrelation_vchr"].ToString().Trim());
                    workcompany = objTable.Rows[0]["employer_vchr"].ToString().Trim();
                    workphone = objTable.Rows[0]["officephone_vchr"].ToString().Trim();
                }

                string newcardtype =string.Empty;
                // The new card type is chosen by length: 16 characters gives "0", 9 gives "1", and
                // any other length gives an empty type.
                if (m_objViewer.txtNewCardNo.Text.Trim().Length == 16)
                {
                    newcardtype = "0";
                }
                else if (m_objViewer.txtNewCardNo.Text.Trim().Length == 9)
                {
                    newcardtype = "1";
                }
                // If no local row was found, the update is skipped and lngRes still holds the
                // lookup's return value. The check below then reports failure whenever that value
                // is zero or less.
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    // The local update takes the hjalriria ID from the login info, not from the ini
                    // file.
                    lngRes = objDomain.m_lngUpdateCardInfo(
                        m_objViewer.LoginInfo.m_strHjalririaId
                        , m_objViewer.txtNewCardNo.Text.Trim()
                        , newcardtype
                        , objTable.Rows[0]["patientid_chr"].ToString().Trim()
                        , m_objViewer.LoginInfo.m_strEmpID
                        , m_objViewer.txtCardNo.Text.Trim()
                        , strOperatorCode, strOperatorName, csUseStatus, lisUseStatus);

                }
                if (lngRes <= 0)
                {
                    MessageBox.Show("换卡失败！");
                    return;
                }
                // The service is called only for 16-character new card numbers, counted on the
                // untrimmed text. A 9-character card gets only the local update, and errInfo stays
                // null.
                if (m_objViewer.txtNewCardNo.Text.Length == 16)
                {
                    lngRes = clsManager.m_lngChangeCard(strHjalririaId,
                  strDeptCode,
                 strOperatorCode, strOperatorName, operationdate, operationtime,
                "0", m_objViewer.txtNewCardNo.Text.Trim(), m_objViewer.txtVerfyNumber.Text.Trim(),
                strHjalririaId, "0", "正常", System.DateTime.Now, System.DateTime.Now, "",
                cardtype, m_objViewer.txtCardNo.Text.Trim(),
                idcardtype, m_objViewer.txtIdCardNO.Text.Trim(),
                m_objViewer.txtName.Text, gender,
                Convert.ToDateTime(m_objViewer.txtBirthDay.Text.Trim()), m_objViewer.txtHomeAddress.Text.Trim(), nationality,
                race, maritalstatus, occupation, homephone, mobilephonenumber, email, contactpersonname, contactpersonphone,
                contactpersonrelation, workcompany, workphone, m_objViewer.txtChangeCardReason.Text, "", out errInfo);
                }
            }
            

           // A non-null errInfo is shown instead of the success message. When no service call was
           // made, the success message appears once the local update succeeded.
           if (errInfo!=null)
           {
               MessageBox.Show(errInfo.m_strErrorContent);
           }
           else
           {
               MessageBox.Show("换卡成功！");
           }

            // After either outcome that reaches here, the detail fields, new card inputs and
            // search box are cleared, so the user must search again before the next action.
            Reset();
            m_objViewer.txtNewCardNo.Text = "";
            m_objViewer.txtVerfyNumber.Text = "";
            m_objViewer.txtApplyPerson.Text = "";
            m_objViewer.cobCardType.txtValuse = "";
            m_objViewer.txtPatientCardNo.Text = "";
            m_objViewer.txtNewCardNo.Enabled = true;
        }


        /// <summary>
        /// 健康卡挂失
        /// </summary>
        public void m_mthLostCard()
        {
            // Loss can only be reported for a card showing "正常" whose type name is "健康卡"; other
            // states are stopped here.
            if (m_objViewer.txtCardStatus.Text.Trim() != "正常" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是有效健康卡，无法挂失！");
                return;
            }


            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo=null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" || strHjalririaId == "455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }

            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());

            // The service receives the card-type code, the card number and the value in
            // txtHjalririaId. That value is the configured ID or the assigning authority name,
            // depending on which search filled the row.
            lngRes = clsManager.m_lngLostCard(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(), m_objViewer.txtHjalririaId.Text.Trim(), "0",
                "", "", m_objViewer.txtLostCardPerson.Text, m_objViewer.txtLostCardReason.Text,
                "", out errInfo);
            // A negative result and a returned error each stop the local change. Only a call with
            // no error continues.
            if (lngRes < 0)
            {
                MessageBox.Show("健康卡挂失失败!");
            }
            else if (errInfo != null)
            {

                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                // The local status is changed only when the in-use check returns 3, meaning the
                // card exists locally. Otherwise lngRes keeps the check's value, and a value of
                // zero or less is reported as failure even though the service call succeeded.
                lngRes = objDomain.m_lngCheckPatientCard(m_objViewer.txtCardNo.Text.Trim());
                if(lngRes==3)
                {
                    lngRes = objDomain.m_lngChangeCardStatus(m_objViewer.txtCardNo.Text.Trim(), -2);
                }

                if (lngRes <= 0)
                {
                    MessageBox.Show("健康卡挂失失败!");
                }
                else
                {
                    // Repeats the card-number search to refresh the list. The detail status is
                    // then set by hand, because the refresh does not touch the detail fields.
                    m_setPatientInfoByIDCard(1);
                    m_objViewer.txtCardStatus.Text = "挂失";
                    MessageBox.Show("健康卡挂失成功！");
                }
            }
            m_objViewer.txtLostCardPerson.Text = "";
        }


        /// <summary>
        /// 健康卡解除挂失
        /// </summary>
        public void m_mthUnLostCard()
        {
            // Only a card showing "挂失" with type name "健康卡" can be restored.
            if (m_objViewer.txtCardStatus.Text.Trim() != "挂失" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是挂失健康卡，无法解除挂失！");
                return;
            }


            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo = null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" ||  strHjalririaId=="455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }

            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            lngRes = clsManager.m_lngUnLostCard(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(), m_objViewer.txtVerfyNO.Text.Trim(),
                m_objViewer.txtHjalririaId.Text.Trim(), "0", "", "", m_objViewer.txtUnLostCardPerson.Text,
                m_objViewer.txtLostCardReason.Text, "", out errInfo);

            if (lngRes < 0)
            {
                MessageBox.Show("健康卡解除挂失失败!");
            }
            else if (errInfo != null)
            {

                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                lngRes = objDomain.m_lngCheckPatientCard(m_objViewer.txtCardNo.Text.Trim());
                if (lngRes == 3)
                {
                    // Writes status 1, the same value the unlock action writes, which undoes the
                    // -2 written by loss and lock.
                    lngRes = objDomain.m_lngChangeCardStatus(m_objViewer.txtCardNo.Text.Trim(), 1);
                }
                if (lngRes <= 0)
                {
                    MessageBox.Show("健康卡解除挂失失败!");
                }
                else
                {
                    m_setPatientInfoByIDCard(1);
                    m_objViewer.txtCardStatus.Text = "正常";
                    MessageBox.Show("健康卡解除挂失成功！");
                }
            }

            m_objViewer.txtUnLostCardPerson.Text = "";
            // The person and verification fields are cleared whether the action succeeded or not.
            m_objViewer.txtVerfyNO.Text = "";
        }


        /// <summary>
        /// 健康卡锁卡
        /// </summary>
        public void m_mthLockCard()
        {
            // Locking has the same precondition as loss: status "正常" and type name "健康卡".
            if (m_objViewer.txtCardStatus.Text.Trim() != "正常" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是有效健康卡，无法锁卡！");
                return;
            }


            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo=null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" ||  strHjalririaId=="455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }

            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            lngRes = clsManager.m_lngLockCard(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(), m_objViewer.txtHjalririaId.Text.Trim(), "0",
                "", "", m_objViewer.txtLockCardPerson.Text, m_objViewer.txtLockReason.Text, "", out errInfo);
            if (lngRes < 0)
            {
                MessageBox.Show("健康卡锁卡失败!");
            }
            else if (errInfo != null)
            {
                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                lngRes = objDomain.m_lngCheckPatientCard(m_objViewer.txtCardNo.Text.Trim());
                if (lngRes == 3)
                {
                    // Writes status -2, the same local value the loss action writes, so the local
                    // status alone cannot tell a lost card from a locked one.
                    lngRes = objDomain.m_lngChangeCardStatus(m_objViewer.txtCardNo.Text.Trim(), -2);
                }

                if (lngRes <= 0)
                {
                    MessageBox.Show("健康卡锁卡失败!");
                }
                else
                {
                    m_setPatientInfoByIDCard(1);
                    m_objViewer.txtCardStatus.Text = "锁定";
                    MessageBox.Show("健康卡锁卡成功！");
                }
            }
            m_objViewer.txtLockCardPerson.Text = "";
        }

        /// <summary>
        /// 健康卡解锁
        /// </summary>
        public void m_mthUnLockCard()
        {
            // Only a card showing "锁定" with type name "健康卡" can be unlocked.
            if (m_objViewer.txtCardStatus.Text.Trim() != "锁定" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是被锁定健康卡，无法解除锁定！");
                return;
            }


            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo = null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" || strHjalririaId == "455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }
            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            lngRes = clsManager.m_lngUnLockCard(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(), m_objViewer.txtHjalririaId.Text.Trim(), "0",
                "", "", m_objViewer.txtUnLockPerson.Text, m_objViewer.txtUnLockReason.Text, "", out errInfo);

            if (lngRes < 0)
            {
                MessageBox.Show("健康卡解除锁定失败!");
            }
            else if (errInfo != null)
            {
                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                lngRes = objDomain.m_lngCheckPatientCard(m_objViewer.txtCardNo.Text.Trim());
                if (lngRes == 3)
                {
                    lngRes = objDomain.m_lngChangeCardStatus(m_objViewer.txtCardNo.Text.Trim(), 1);
                }

                if (lngRes <= 0)
                {
                    MessageBox.Show("健康卡解除锁定失败!");
                }
                else
                {
                    m_setPatientInfoByIDCard(1);
                    m_objViewer.txtCardStatus.Text = "正常";
                    MessageBox.Show("健康卡解除锁定成功！");
                }
            }
            m_objViewer.txtUnLockPerson.Text = "";
        }

        /// <summary>
        /// 健康卡销卡
        /// </summary>
        public void m_mthLogoutCard()
        {
            if (m_objViewer.txtCardStatus.Text.Trim() != "正常" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是有效健康卡，无法销卡！");
                return;
            }


            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo=null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" ||  strHjalririaId=="455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }
            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            lngRes = clsManager.m_lngLogoutCard(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(), m_objViewer.txtHjalririaId.Text.Trim(), "0",
                "", "", m_objViewer.txtCancelCardPerson.Text, m_objViewer.txtCancelCardReason.Text, "", out errInfo);
            if (lngRes < 0)
            {
                MessageBox.Show("健康卡销卡失败!");
            }
            else if (errInfo != null)
            {
                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                lngRes = objDomain.m_lngCheckPatientCard(m_objViewer.txtCardNo.Text.Trim());
                if (lngRes == 3)
                {
                    // Cancellation writes local status 0, unlike the -2 and 1 used by the other
                    // actions.
                    lngRes = objDomain.m_lngChangeCardStatus(m_objViewer.txtCardNo.Text.Trim(), 0);
                }
                if (lngRes <= 0)
                {
                    MessageBox.Show("健康卡销卡失败!");
                }
                else
                {
                    m_setPatientInfoByIDCard(1);
                    // Reset runs after the refresh and clears the detail fields, so no card is
                    // selected for a further action.
                    Reset();
                    MessageBox.Show("健康卡销卡成功！");
                }
            }
            m_objViewer.txtCancelCardPerson.Text = "";
        }


        /// <summary>
        /// 健康卡修改密码
        /// </summary>
        public void m_mthChangePassword()
        {
            // Password changes share the precondition of the other card actions: status "正常" and
            // type name "健康卡".
            if (m_objViewer.txtCardStatus.Text.Trim() != "正常" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是有效健康卡，无法修改密码！");
                return;
            }

            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo=null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" ||  strHjalririaId=="455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }
            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            // The old password is checked by a separate call first. The change call is made only
            // if that check returns a non-negative result with no error details.
            lngRes = clsManager.m_lngCheckPassword(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(),"",
                m_objViewer.txtHjalririaId.Text.Trim(), "0","正常", m_objViewer.txtOldPassword.Text.Trim(), out errInfo);
            if (lngRes < 0)
            {
                MessageBox.Show("健康卡密码验证失败！");
                return;
            }
            if (errInfo != null)
            {
                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                // The old and new passwords are both sent again. txtConfirmPassword is not
                // compared with the new password anywhere in this method, only cleared at the end.
                lngRes = clsManager.m_lngChangePassword(strHjalririaId,
                    strDeptCode,
                    strOperatorCode, strOperatorName, operationdate, operationtime,
                    cardtype, m_objViewer.txtCardNo.Text.Trim(), "",
                    m_objViewer.txtHjalririaId.Text.Trim(), "0", "正常", m_objViewer.txtOldPassword.Text.Trim(),
                    m_objViewer.txtNewPassword.Text.Trim(), out errInfo);
                if (lngRes < 0)
                {
                    MessageBox.Show("健康卡修改密码失败！");
                    return;
                }
                if (errInfo != null)
                {
                    MessageBox.Show(errInfo.m_strErrorContent);
                }
                else
                {
                    m_setPatientInfoByIDCard(1);
                    MessageBox.Show("健康卡修改密码成功！");
                }
            }
            m_objViewer.txtOldPassword.Text = "";
            m_objViewer.txtNewPassword.Text = "";
            m_objViewer.txtConfirmPassword.Text = "";
        }


        /// <summary>
        /// 健康卡重置密码
        /// </summary>
        public void m_mthResetPassword()
        {
            if (m_objViewer.txtCardStatus.Text.Trim() != "正常" || m_objViewer.txtCardType.Text.Trim() != "健康卡")
            {
                MessageBox.Show("本卡不是有效健康卡，无法重置密码！");
                return;
            }


            long lngRes = 0;
            //剥离服务返回信息
            clsOperationErrorInfo errInfo=null;

            string operationdate = string.Empty;
            string operationtime = string.Empty;

            //获得操作人等提交信息
            strOperatorCode = m_objViewer.LoginInfo.m_strEmpID;
            strOperatorName = m_objViewer.LoginInfo.m_strEmpName;
            strDeptCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获得医院标识码
            clsIniFile objIni = new clsIniFile(Application.StartupPath + "\\Hjalririainfo.ini");
            strHjalririaId = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (strHjalririaId == "455369082" || strHjalririaId == "G34094304" ||  strHjalririaId=="455364169")
            {
                lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDeptCode);
                strOperatorCode = m_objViewer.LoginInfo.m_strEmpNo;
            }

            string cardtype = m_strGetCodeByName(1006813, m_objViewer.txtCardType.Text.Trim());
            // A reset sends an empty old password together with the new one, so no old-password
            // check is made here.
            lngRes = clsManager.m_lngUpdatePassword(strHjalririaId,
                strDeptCode,
                strOperatorCode, strOperatorName, operationdate, operationtime,
                cardtype, m_objViewer.txtCardNo.Text.Trim(), "",
                m_objViewer.txtHjalririaId.Text.Trim(), "0", "正常",
                "", m_objViewer.txtResetNewPwd.Text.Trim(), out errInfo);
            if (lngRes < 0)
            {
                MessageBox.Show("健康卡重置密码失败！");
                return;
            }
            if (errInfo != null)
            {
                MessageBox.Show(errInfo.m_strErrorContent);
            }
            else
            {
                m_setPatientInfoByIDCard(1);
                MessageBox.Show("健康卡重置密码成功！");
            }
            m_objViewer.txtResetNewPwd.Text = "";
            m_objViewer.txtConfirmResetPwd.Text = "";

        }

        /// <summary>
        /// Clears only the detail and acting-person fields. The search inputs, reasons, passwords
        /// and list rows are left as they are.
        /// </summary>
        public void Reset()
        {
            m_objViewer.txtBirthDay.Text = "";
            m_objViewer.txtName.Text = "";
            m_objViewer.txtCardNo.Text = "";
            m_objViewer.txtCardType.Text = "";
            m_objViewer.txtSex.Text = "";
            m_objViewer.txtIdType.Text = "";
            m_objViewer.txtIdCardNO.Text = "";
            m_objViewer.txtHomeAddress.Text = "";
            m_objViewer.txtCardStatus.Text = "";
            m_objViewer.txtHjalririaId.Text = "";
            m_objViewer.txtApplyPerson.Text = "";
            m_objViewer.txtLostCardPerson.Text = "";
            m_objViewer.txtUnLostCardPerson.Text = "";
            m_objViewer.txtLockCardPerson.Text = "";
            m_objViewer.txtUnLockPerson.Text = "";
            m_objViewer.txtCancelCardPerson.Text = "";

        }
        #endregion


        #region 剥离一卡通读卡器
        /// <summary>
        /// 获得读卡器信息
        /// </summary>
        /// <param name="p_axCRW">对象</param>
        /// <param name="p_strFlag">类型卡类型</param>
        /// <returns></returns>
        public string strGetSSCardInfo(AxCRW p_axCRW, string p_strFlag, string p_strItem)
        {
            //1002读卡
            //1003读卡内部信息
            //1001发卡
            //1005充值
            //1006转账获得卡信息级交易信息，获取卡片类型
            //2002医疗消费

            string p_strSSCardInfo = string.Empty;
            string p_strResult = string.Empty;
            // Flag selects the reader operation and must be set before Run; Data is read only when
            // Run returns 0.
            p_axCRW.Flag = p_strFlag;
            // Any nonzero result from Run gives an empty string, which later extraction turns into
            // an empty value.
            if (p_axCRW.Run() == 0)
            {
                p_strSSCardInfo = p_axCRW.Data;
                p_strResult = strGetSSCardInfoItem(p_strSSCardInfo, p_strItem);
            }

            return p_strResult;
        }

        /// <summary>
        /// 截取信息段
        /// </summary>
        /// <param name="p_strSSCardInfo"></param>
        /// <param name="p_strItem"></param>
        /// <returns></returns>
        private string strGetSSCardInfoItem(string p_strSSCardInfo, string p_strItem)
        {
            string p_strResult = string.Empty;
            int p_intStartIndex = 0;
            int p_intLengthIndex = 0;
            // The closing tag is made by replacing "<" with "</". For example, with item "<x>" and
            // text "<x>ab</x>", the start is 0 + 3 = 3, the closing tag "</x>" is at 5, the length
            // is 5 - 3 = 2, and the result is "ab".
            p_intStartIndex = p_strSSCardInfo.IndexOf(p_strItem, 0) + p_strItem.Length;
            p_intLengthIndex = p_strSSCardInfo.IndexOf(p_strItem.Replace("<", "</"), 0) - p_intStartIndex;
            // A missing opening tag, or a closing tag found before the opening one, gives a
            // negative position or length, and an empty string is returned instead of calling
            // Substring.
            if (p_strSSCardInfo.IndexOf(p_strItem, 0) < 0 || p_intLengthIndex < 0)
            {
                return p_strResult;
            }
            p_strResult = p_strSSCardInfo.Substring(p_intStartIndex, p_intLengthIndex).ToString().Trim();
            return p_strResult;
        }


        /// <summary>
        /// 显示人员信息
        /// </summary>
        public void mthSetSSCarderInfo(AxCRW p_axCRW)
        {

            // Runs the reader with flag "1001", takes the text between <1001> and </1001>, and
            // then extracts the <卡号> value from that segment into the new card number box.
            string p_strSSCardInfo = this.strGetSSCardInfo(p_axCRW, "1001", "<1001>");
            m_objViewer.txtNewCardNo.Text = strGetSSCardInfoItem(p_strSSCardInfo, "<卡号>");

        }
        #endregion
    }
}
