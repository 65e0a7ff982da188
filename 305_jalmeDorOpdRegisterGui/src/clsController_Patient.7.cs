/*
 * Loads lookup data for the patient registration form from the patient middleware services and the
 * dictionary tool, reshapes it into display tables for the form's combo boxes and list view, and
 * checks ID-card input. Each service call creates a proxy, makes one call, logs any exception, and
 * then continues with whatever output it got, so a failed fetch often leaves the target control as
 * it was. m_lngGetPaytype must run before m_blnLoadHzylInfo, because it stores the fee-type
 * DataView in lblDistrict.Tag, which the latter casts and filters. In the same way,
 * m_csmthInitPublicDICT fills the cached table that m_mthGetSelectedcsDict reads.
 */
using jalmeDor.Base.ObjectGenerator;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Register.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject.Print;
using jalmeDor.Opd.Register.Dict.Gui.BLL;
using System.IO;
using System.Net.Sockets;
using jalmeDor.Opd.Print.Invoice.Gui;
using jalmeDor.Opd.ValueObject.Gsys;
using jalmeDor.Pub.Utility;
using System.Runtime.Remoting.Lifetime;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Opd.Register.Gui
{
    public partial class clsController_Patient : clsController_Base
    {
        #region 变量开始
        /// <summary>
        /// Loads fee categories and feeds two targets. cobPaytypeid gets a three-column display
        /// table. lblDistrict.Tag gets a DataView over a parallel table that keeps position, id,
        /// code, name and flag for later lookups by m_blnLoadHzylInfo. Rows whose payflag_dec is 3
        /// are left out of both.
        /// </summary>
        public void m_lngGetPaytype()
        {
            DataTable dtbPaytype = null;
            long lngRes = 0;
            IPrincipal objPrincipal = null;
            Inf_clsPatientSvc objService = null;
            
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The out argument writes straight into the objPatientTypeVO member, so this call
                // also refreshes that shared value; objPrincipal is passed as null.
                lngRes = objService.m_GetPatientType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPaytype, out objPatientTypeVO);
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatientSvc.m_GetPatientType)操作异常，" + err.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // A failed or empty fetch returns before any control is touched, so the combo and the
            // tag keep their earlier contents.
            if (dtbPaytype == null || dtbPaytype.Rows.Count == 0) { return; }
            DataTable dtTmp = new DataTable();
            DataTable dtTmpVS = new DataTable();
        
            dtTmp.Columns.Add("编号");
            dtTmp.Columns.Add("费    用    类    别");
            dtTmp.Columns.Add("费用类别ID");
         
            dtTmpVS.Columns.Add("rownum");
            dtTmpVS.Columns.Add("paytypeid");
            dtTmpVS.Columns.Add("paytypeno_vchr");
            dtTmpVS.Columns.Add("paytypename_vchr");
            dtTmpVS.Columns.Add("payflag_dec");

            DataRow objDataRowVS = null;
            //向查看窗体费用类别
            DataTable dtTmp1 = dtbPaytype.Clone();//复制另一个数据集
            // Keeps every row whose payflag_dec is not 3; m_lngGetRegistertype filters the same
            // flag column with a different exclusion set.
            DataRow[] drc = dtbPaytype.Select("payflag_dec<> 3");//查询
            foreach (var item in drc)
            {
                dtTmp1.Rows.Add(item.ItemArray);//添加
            }

            for (int i = 0; i < dtTmp1.Rows.Count; i++)
            {
                DataRow objDataRow = dtTmp.NewRow();
                objDataRow["编号"] = dtTmp1.Rows[i]["paytypeno_vchr"].ToString();
                objDataRow["费    用    类    别"] = dtTmp1.Rows[i]["paytypename_vchr"].ToString();
                objDataRow["费用类别ID"] = dtTmp1.Rows[i]["paytypeid_chr"].ToString();
                dtTmp.Rows.Add(objDataRow);

                objDataRowVS = dtTmpVS.NewRow();
                objDataRowVS = dtTmpVS.NewRow();
                // The service's rownum is shifted down by one to make a zero-based position; for
                // example a row with rownum 3 is stored as 2, which m_blnLoadHzylInfo later uses
                // to index Paytypeid. Convert.ToInt32 throws if rownum is DBNull or not numeric.
                objDataRowVS["rownum"] = Convert.ToInt32(dtTmp1.Rows[i]["rownum"])-1;
                objDataRowVS["paytypeid"]=dtTmp1.Rows[i]["paytypeid_chr"].ToString();
                objDataRowVS["paytypeno_vchr"] = dtTmp1.Rows[i]["paytypeno_vchr"].ToString();
                objDataRowVS["paytypename_vchr"] = dtTmp1.Rows[i]["paytypename_vchr"].ToString();
                objDataRowVS["payflag_dec"] = dtTmp1.Rows[i]["payflag_dec"].ToString();  
                dtTmpVS.Rows.Add(objDataRowVS);
            }
            dtTmpVS.AcceptChanges();
            DataView dv = new DataView(dtTmpVS);
            // The label's Tag holds this view; m_blnLoadHzylInfo casts it back and sets RowFilter
            // on it, so one view instance is shared and changed between calls.
            this.m_objViewer.lblDistrict.Tag = dv;
            this.m_objViewer.cobPaytypeid.m_GetDataTable = dtTmp;
            
       }
       /// <summary>
       /// Adds one list-view column per caption from m_strALoadField, each 100 pixels wide, then
       /// adjusts selected columns by index. Each call appends a further full set of columns, since
       /// existing ones are not cleared first.
       /// </summary>
       public void m_LoadListview()
       {
            string[] strArrField = m_strALoadField();
            for (int i = 0; i <strArrField.Length; i++)
            {
                    ColumnHeader objColumnHeader = new ColumnHeader();
                    objColumnHeader.Text = strArrField[i];
                    objColumnHeader.Width = 100;
                    this.m_objViewer.lsvPatientA.Columns.Add(objColumnHeader);
            }
            // A width of 0 keeps a column in place but hides it; with the current caption array,
            // columns 0 and 42 are the patient id and VIP flag. These fixed indexes need at least
            // 43 captions, or an ArgumentOutOfRangeException is thrown.
            this.m_objViewer.lsvPatientA.Columns[0].Width = 0;
            this.m_objViewer.lsvPatientA.Columns[1].Width = 120;
            this.m_objViewer.lsvPatientA.Columns[6].Width = 160;
            this.m_objViewer.lsvPatientA.Columns[8].Width = 60;
            this.m_objViewer.lsvPatientA.Columns[42].Width = 0;
        }

       /// <summary>
       /// Returns the 44 list-view captions in display order; the positions here are the indexes
       /// that m_LoadListview uses to size columns.
       /// </summary>
       public string[] m_strALoadField()
       {
           string[] strArrField = new string[44];
           strArrField[0] = "序号";
           strArrField[1] = "诊疗卡号";
           strArrField[2] = "病人姓名";
           strArrField[3] = "本人电话";//homephone
           strArrField[4] = "住址";//homeaddress
           strArrField[5] = "住院号";//inpatientid
           strArrField[6] = "身份证号";
           strArrField[7] = "出生日期";
           strArrField[8] = "年龄";
           strArrField[9] = "婚否";
           strArrField[10] = "出生地";
           strArrField[11] = "初诊日期";
           strArrField[12] = "费用类别";
           strArrField[13] = "状态";
           strArrField[14] = "社保\\医保\\医疗证号";
           strArrField[15] = "性别";
           strArrField[16] = "更新日期";
           strArrField[17] = "是否员工";
           strArrField[18] = "电子邮箱";      //email  
           strArrField[19] = "国藉";          //nationality
           strArrField[20] = "联系人姓名";    //contactpersonlastname
           strArrField[21] = "联系人地址";    //contactpersonaddress
           strArrField[22] = "联系人电话";    //contactpersonphone
           strArrField[23] = "联系人邮编";    //contactpersonpc
           strArrField[24] = "关系";          //patientrelation
           strArrField[25] = "住址邮编";      //homepc
           strArrField[26] = "办公室邮编";    // officepc
           strArrField[27] = "移动电话";        //mobile
           strArrField[28] = "办公室地址";      //officeaddress
           strArrField[29] = "办公室电话";      //officephone
           strArrField[30] = "工作单位";        //employer
           strArrField[31] = "民族";            //race
           strArrField[32] = "藉贯";            //nativeplace
           strArrField[33] = "职业";           //occupation
           strArrField[34] = "业务员";         //SALESMAN
           strArrField[35] = "来源渠道";        //sourcechannel
           strArrField[36] = "作废日期";         
           strArrField[37] = "操作人员";        
           // Index 0 is assigned a second time here, so the caption returned at position 0 is this
           // one, not the one set first.
           strArrField[0] = "病人编号";          //patientid
           strArrField[38] = "登记时间";        
           strArrField[39] = "登记人";          
           strArrField[40] = "资料修改时间";    
           strArrField[41] = "资料修改人";      
           strArrField[42] = "是否VIP";         
           strArrField[43] = "人群类别";        
           return strArrField;
       }

       /// <summary>
       /// Maps an upper-case database column name to its display caption. Unlike m_strALoadField,
       /// NAME_VCHR and FIRSTNAME_VCHR get different captions, and PATIENTID_CHR maps to its own
       /// column name rather than to a Chinese caption.
       /// </summary>
       public string m_strLoadField(string Text)
       {
           string strField = "";
           switch(Text)
           {
               case "ROWNO":
                   strField = "序号";
                   break;
               case "PATIENTCARDID_CHR":
                   strField = "诊疗卡号";
                   break;
               case "NAME_VCHR":
                   strField = "姓名";
                   break;
               case "FIRSTNAME_VCHR":
                   strField = "病人姓名";
                   break;
               case "HOMEPHONE_VCHR":
                   strField = "本人电话";
                   break;
               case "HOMEADDRESS_VCHR":
                   strField = "住址";
                   break;
               case "INPATIENTID_CHR":
                   strField = "住院号";
                   break;
               case "IDCARD_CHR":
                   strField = "身份证号";
                   break;
               case "BIRTH_DAT":
                   strField = "出生日期";
                   break;
               case "MARRIED_CHR":
                   strField = "婚否";
                   break;
               case "BIRTHPLACE_VCHR":
                   strField = "出生地";
                   break;
               case "FIRSTDATE_DAT":
                   strField = "初诊日期";
                   break;
               case "PAYTYPEID_CHR":
                   strField = "费用类别";
                   break;
               case "STATUS_INT":
                   strField = "状态";
                   break;
               case "INSURANCEID_VCHR":
                   strField = "社保\\医保\\医疗证号";
                   break;
               case "SEX_CHR":
                   strField = "性别";
                   break;
               case "MODIFY_DAT":
                   strField = "更新日期";
                   break;
               case "ISEMPLOYEE_INT":
                   strField = "是否员工";
                   break;
               case "EMAIL_VCHR":
                   strField = "电子邮箱";
                   break;
               case "NATIONALITY_VCHR":
                   strField = "国藉";
                   break;
               case "CONTACTPERSONLASTNAME_VCHR":
                   strField = "联系人姓名";
                   break;
               case "CONTACTPERSONADDRESS_VCHR":
                   strField = "联系人地址";
                   break;
               case "CONTACTPERSONPHONE_VCHR":
                   strField = "联系人电话";
                   break;
               case "CONTACTPERSONPC_CHR":
                   strField = "联系人邮编";
                   break;
               case "PATIENTRELATION_VCHR":
                   strField = "关系";
                   break;
               case "HOMEPC_CHR":
                   strField = "住址邮编";
                   break;
               case "OFFICEPC_VCHR":
                   strField = "办公室邮编";
                   break;
               case "MOBILE_CHR":
                   strField = "移动电话";
                   break;
               case "OFFICEADDRESS_VCHR":
                   strField = "办公室地址";
                   break;
               case "OFFICEPHONE_VCHR":
                   strField = "办公室电话";
                   break;
               case "EMPLOYER_VCHR":
                   strField = "工作单位";
                   break;
               case "RACE_VCHR":
                   strField = "民族";
                   break;
               case "NATIVEPLACE_VCHR":
                   strField = "藉贯";
                   break;
               case "OCCUPATION_VCHR":
                   strField = "职业";
                   break;
               case "DEACTIVATE_DAT":
                   strField = "作废日期";
                   break;
               case "OPERATORID_CHR":
                   strField = "操作人员";
                   break;
               case "PATIENTID_CHR":
                   strField = "PATIENTID_CHR";
                   break;
               case "PAYTYPENAME_VCHR":
                   strField = "病人类型";
                   break;
               case "GOVCARD_CHR":
                   strField = "公费编号";
                   break;
               // The switch matches exactly and is case-sensitive, so unknown names, including
               // lower-case forms of the ones above, get an empty caption.
               default:
                   strField = "";
                   break;
           }
            return strField;
        
       }

       /**
       * (2)功 能：加载病人登记类型
       * (3) 参 数：
       *  参 数 名　　　　　　　　　说　　明　　　　　　
       *   
       * (4) 返 回 值：无
       */
        public void m_lngGetRegistertype()
        {
            // Makes the same fetch as m_lngGetPaytype, but the result fills the registration-type
            // combo and no lookup view is stored.
            DataTable dtbPaytype = null;
            long lngRes = 0;
            IPrincipal objPrincipal = null;
            Inf_clsPatientSvc objService = null;

            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // This also overwrites the shared objPatientTypeVO member, so whichever of the two
                // loaders runs last leaves its result there.
                lngRes = objService.m_GetPatientType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPaytype, out  objPatientTypeVO);
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatientSvc.m_GetPatientType)操作异常，" + err.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }


            if (dtbPaytype == null || dtbPaytype.Rows.Count == 0) { return; }
            DataTable dtTmp = new DataTable();
            dtTmp.Columns.Add("编号");
            dtTmp.Columns.Add("费    用    类    别");
            dtTmp.Columns.Add("费用类别ID");
            DataRow objDataRow = null;
            //向查看窗体费用类别
            DataTable dtTmp1 = dtbPaytype.Clone();//复制另一个数据集
            // Keeps only rows whose payflag_dec is neither 0 nor 1. For example, flags 2 and 3
            // pass here, while m_lngGetPaytype drops only 3, so a flag-2 row appears in both
            // combos and a flag-3 row only in this one.
            DataRow[] drc = dtbPaytype.Select("payflag_dec<> 1 and payflag_dec<> 0");
            foreach (var item in drc)
            {
                dtTmp1.Rows.Add(item.ItemArray);
            }
            for (int i = 0; i < dtTmp1.Rows.Count; i++)
            {
                objDataRow = dtTmp.NewRow();
                objDataRow["编号"] = dtTmp1.Rows[i]["paytypeno_vchr"].ToString();
                objDataRow["费    用    类    别"] = dtTmp1.Rows[i]["paytypename_vchr"].ToString();
                objDataRow["费用类别ID"] = dtTmp1.Rows[i]["paytypeid_chr"].ToString();
                dtTmp.Rows.Add(objDataRow);
            }
            // The whole table is handed to the combo at once; its three columns match those built
            // for cobPaytypeid.
            m_objViewer.cobRegisterTypeID.m_GetDataTable = dtTmp;
       }
        
        /**
        * (2)功 能：加载所有的街道信息
        * (3) 参 数：
        *  参 数 名　　　　　　　　　说　　明　　　　　　
        *   
        * (4) 返 回 值：无
        */
        public void m_lngGetStreetInfo()
        {
            // Loads street records. When any exist, the street combo gets a display table of code,
            // name and key, and lblStreet.Tag gets a DataView over the raw service table with all
            // its original columns.
            DataTable dtInfo = null;
            IPrincipal objPrincipal = null;
            long lngRes = -1;
            Inf_clsPatientSvc bllService = null;
            try
            {
                bllService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = bllService.m_lngGetStreetInfo(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dtInfo);
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetStreetInfo)操作异常，" + err.Message);
            }
            finally
            {
                if (bllService != null)
                {
                    bllService = null;
                }
            }

            // An empty or failed fetch does nothing at all, leaving the previous combo data and
            // Tag in place.
            if (dtInfo == null || dtInfo.Rows.Count == 0)
            {
            }
            else
            {
                DataTable dtTmp = new DataTable();
                dtTmp.Columns.Add("编号");
                dtTmp.Columns.Add("街            道");
                dtTmp.Columns.Add("主键id");

                DataRow objDataRow = null;
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    objDataRow = dtInfo.Rows[i];
                    DataRow objDataRowTmp = dtTmp.NewRow();
                    objDataRowTmp["编号"] = objDataRow["number_chr"].ToString();
                    objDataRowTmp["街            道"] = objDataRow["position_chr"].ToString();

                    objDataRowTmp["主键id"] = objDataRow["streetinfoid_chr"].ToString();
                    dtTmp.Rows.Add(objDataRowTmp);
                }


                // The view wraps dtInfo, not dtTmp, so code that reads lblStreet.Tag must use
                // service column names such as streetinfoid_chr rather than the Chinese captions.
                DataView dv = new DataView(dtInfo);
                this.m_objViewer.lblStreet.Tag = dv;
                m_objViewer.m_cobStreetInfo.m_GetDataTable = dtTmp;
            }
        }

        /**
       * (2)功 能：加载病人人群类别
       */

        public void m_mthGetPatientCategory()
        {
            // Loads the patient population categories into cmbRQFL, returning early and leaving
            // the combo unchanged when the fetch fails or is empty.
            DataTable dtbPatientCategorya = null;
            long lngRes = 0;
            IPrincipal objPrincipal = null;
            Inf_clsPatientSvc objService = null;

            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = objService.m_lngGetPatientCategory(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPatientCategorya);
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatientSvc.m_lngGetPatientCategory)操作异常，" + err.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }


            if (dtbPatientCategorya == null || dtbPatientCategorya.Rows.Count == 0) { return; }
            DataTable dtTmp = new DataTable();

            dtTmp.Columns.Add("编号");
            dtTmp.Columns.Add("人群类别");
            dtTmp.Columns.Add("类别ID");
            DataRow objDataRow = null;
    
            for (int i = 0; i < dtbPatientCategorya.Rows.Count; i++)
            {
                objDataRow = dtTmp.NewRow();
                // The visible code column comes from dictid_chr, while the id column holds
                // dictseqid_chr, so the shown code and the stored id are taken from different
                // fields.
                objDataRow["编号"] = dtbPatientCategorya.Rows[i]["dictid_chr"].ToString();
                objDataRow["人群类别"] = dtbPatientCategorya.Rows[i]["dictname_vchr"].ToString();
                objDataRow["类别ID"] = dtbPatientCategorya.Rows[i]["dictseqid_chr"].ToString();
                dtTmp.Rows.Add(objDataRow);

            }
            m_objViewer.cmbRQFL.m_GetDataTable = dtTmp;
            

        }
        public void m_RevokeRecord()
        {
        }

        /// <summary>
        /// Reads a setting through m_lngGetMaxCard and switches the card-number entry mode. The
        /// value "4" checks the auto-number box and disables txtPatientid; any other value unchecks
        /// the box and enables manual entry.
        /// </summary>
        public void m_AutoGetCardID()
        {
            IPrincipal _objPrincipal = null;
            // The initial "1" is replaced by the out argument whenever the call returns. If the
            // call throws, neither branch runs and both controls keep their current state.
            string strValue = "1";
            long lngRes = 0;
            Inf_clsPatientSvc Service = null;
            try
            {
                Service = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = Service.m_lngGetMaxCard(_objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strValue);
                if (strValue == "4")
                {
                    this.m_objViewer.m_cmbAutoGetCardID.Checked = true;
                    this.m_objViewer.txtPatientid.Enabled = false;
                }
                else
                {
                    this.m_objViewer.m_cmbAutoGetCardID.Checked = false;
                    this.m_objViewer.txtPatientid.Enabled = true;
                }

            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatientSvc.m_lngGetMaxCard)操作异常，" + err.ToString()); 
            }
            finally
            {
                if (Service != null)
                {
                    Service = null;
                }
            }
        }

        /// <summary>
        /// Saves the identity number for a patient and fee category through the service and returns
        /// its result code. A blank paytypeid returns -1 without calling the service, and a thrown
        /// service call returns 0. paytypeid and idno must be non-null, because Trim is called on
        /// both.
        /// </summary>
        public long m_lngInsertPatientidentityno(string pid, string paytypeid, string idno)
        {
            if (paytypeid.Trim() == "")
            {
                return -1;
            }

            // A blank identity number is sent as a single space rather than an empty string, the
            // same value used below for categories outside parameter 0150.
            if (idno.Trim() == "")
            {
                idno = " ";
            }

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.quarono)
            {
                // For this hjalriria, system parameter "0150" lists the fee categories that keep
                // their identity number. Contains is a substring test on that parameter text.
                // Every other category gets its number replaced by a single space.
                if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0150").Contains(paytypeid))
                {
                    idno = " ";
                }
            }

          long lngRes = 0;
            Inf_clsPatientSvc Service = null;
            try
            {
                Service = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();

                lngRes = Service.m_lngInsertPatientidentityno(pid, paytypeid, idno, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
          
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatientSvc.m_lngInsertPatientidentityno)操作异常，" + err.ToString());
            }
            finally
            {
                if (Service != null)
                {
                    Service = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Fetches the stored identity number for a patient and fee category from the supporting
        /// service. It returns null when the call throws, so callers must handle null as well as
        /// whatever the service gives for no match.
        /// </summary>
        public string m_strGetpatientidentityno(string pid, string paytypeid)
        {
            string strReturn = null;

            Inf_clsPatient_Supported_Svc Service = null;
            try
            {
                Service = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                strReturn = Service.m_strGetpatientidentityno(pid, paytypeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + err.Message);
            }
            finally
            {
                if (Service != null)
                {
                    Service = null;
                }
            }

            return strReturn;
        }
        #endregion

        #region 方法开始
        /// <summary>
        /// Refreshes m_dtbDict with dictionary category 4 only. The field is cleared first, so it
        /// stays null if the load throws.
        /// </summary>
        public void m_mthInitPublicDICT()
        {
            m_dtbDict = null;
            clsDictTool objDict = new clsDictTool();
            objDict.m_mthGetAID_DICT_InfoList(4, out m_dtbDict);
        }

        /// <summary>
        /// Caches the full dictionary in m_csdtbDict, so m_mthGetSelectedcsDict can filter one
        /// category locally instead of calling the dictionary tool each time.
        /// </summary>
        public void m_csmthInitPublicDICT()
        {
            m_csdtbDict = null;
            clsDictTool objDict = new clsDictTool();
            objDict.m_mthGetALLAID_csDICT_InfoArr(out m_csdtbDict);
        }


        /// <summary>
        /// Builds trimmed value objects for one dictionary category, fetching it fresh from
        /// clsDictTool on every call. Unlike the cached variant, m_strDICTID_CHR is taken from
        /// DICTID_CHR.
        /// </summary>
        private clsAIDDICT_VO[] m_mthGetSelectedDict(int p_intCat)
        {
            clsAIDDICT_VO[] objCats = null;
            DataTable dtTmp = null;

            clsDictTool objDict = new clsDictTool();
            objDict.m_mthGetAID_DICT_InfoList(p_intCat, out dtTmp);
            // Sizing the array from the fetched row count means an empty category yields an empty
            // array. dtTmp must come back non-null, because its Rows are read directly.
            objCats = new clsAIDDICT_VO[dtTmp.Rows.Count];
            for (int i = 0; i < objCats.Length; i++)
            {
                objCats[i] = new clsAIDDICT_VO();
                objCats[i].m_strJXCODE_CHR = dtTmp.Rows[i]["JXCODE_CHR"].ToString().Trim();
                objCats[i].m_strWBCODE_CHR = dtTmp.Rows[i]["WBCODE_CHR"].ToString().Trim();
                objCats[i].m_strPYCODE_CHR = dtTmp.Rows[i]["PYCODE_CHR"].ToString().Trim();
                objCats[i].m_strDICTNAME_VCHR = dtTmp.Rows[i]["DICTNAME_VCHR"].ToString().Trim();
                objCats[i].m_strDICTID_CHR = dtTmp.Rows[i]["DICTID_CHR"].ToString().Trim();
                objCats[i].m_strDICTKIND_CHR = dtTmp.Rows[i]["DICTKIND_CHR"].ToString().Trim();
                objCats[i].m_strDICTSEQID_CHR = dtTmp.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                objCats[i].m_strDICTDEFINECODE_VCHR = dtTmp.Rows[i]["DICTDEFINECODE_VCHR"].ToString().Trim();

            }
            return objCats;
        }

        /// <summary>
        /// Cached counterpart of m_mthGetSelectedDict: it filters m_csdtbDict by DICTKIND_CHR and
        /// copies the matching rows into value objects. It returns null, not an empty array, when
        /// the cache was never loaded or has no rows.
        /// </summary>
        private clsAIDDICT_VO[] m_mthGetSelectedcsDict(int p_intCat)
        {
            clsAIDDICT_VO[] objCats = null;
            if (m_csdtbDict == null || m_csdtbDict.Rows.Count <= 0)
                return objCats;
            DataView view = new DataView(m_csdtbDict);
            // The category number is inserted unquoted; for example p_intCat 4 gives the filter
            // "DICTKIND_CHR = 4". ToTable copies only the filtered rows, so the loop below sees
            // just that category.
            view.RowFilter = "DICTKIND_CHR = " + p_intCat.ToString();
            DataTable dtTmp = view.ToTable();
            objCats = new clsAIDDICT_VO[dtTmp.Rows.Count];

            for (int i = 0; i < objCats.Length; i++)
            {
                objCats[i] = new clsAIDDICT_VO();
                objCats[i].m_strJXCODE_CHR = dtTmp.Rows[i]["JXCODE_CHR"].ToString().Trim();
                objCats[i].m_strWBCODE_CHR = dtTmp.Rows[i]["WBCODE_CHR"].ToString().Trim();
                objCats[i].m_strPYCODE_CHR = dtTmp.Rows[i]["PYCODE_CHR"].ToString().Trim();
                objCats[i].m_strDICTNAME_VCHR = dtTmp.Rows[i]["DICTNAME_VCHR"].ToString().Trim();
                // Here m_strDICTID_CHR is filled from DICTSEQID_CHR, so both id fields carry the
                // same value in objects built from the cache.
                objCats[i].m_strDICTID_CHR = dtTmp.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                objCats[i].m_strDICTKIND_CHR = dtTmp.Rows[i]["DICTKIND_CHR"].ToString().Trim();
                objCats[i].m_strDICTSEQID_CHR = dtTmp.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                objCats[i].m_strDICTDEFINECODE_VCHR = dtTmp.Rows[i]["DICTDEFINECODE_VCHR"].ToString().Trim();

            }
            return objCats;
        }

        /// <summary>
        /// 通过省份证号计算获取出生日期年龄
        /// </summary>
        /// <returns></returns>
        public bool m_blnIDCardToAge()
        {
            // Validates the ID card box and, when it parses as a personal ID, fills birth date,
            // age and sex from it. It returns false only after showing an error beside the box.
            string strCard = this.m_objViewer.txtIDCard.Text.Trim();

            // Any length other than 15 or 18, including empty input, returns true with no
            // validation and with no fields filled.
            if (strCard.Length != 15 && strCard.Length != 18)
                return true;

            if (strCard != "")
            {

                string strBirth = "";
                int intSex = 0;
                // The code below expects strBirth as year, month and day separated by '-', and
                // uses intSex directly as the cboSex item index.
                bool blTmp = clsCommon.m_blnIdentityCardChecking(strCard,out strBirth,out intSex);

                var arrBirth = strBirth.Split('-');                
                if (!blTmp)
                {
                    // A value that fails the personal ID check is still accepted if it passes the
                    // organisation-code checksum. In that case no error is shown and no fields are
                    // filled.
                    if (CheckSocialCreditCode(strCard))
                    {
                        //社会统一信用代码
                       return true;
                    }
                    frmShowMessage_plus objTempForm = new frmShowMessage_plus();
                    objTempForm.m_mthShowByTextBox(this.m_objViewer.txtIDCard, "身份证号输入不正确，请重新输入。");
                    return false;
                }
                else
                {

                    // Rejects a parsed date whose year is before 1900, whose month is 00 or above
                    // 12, or whose day is 00 or above 31; for example 1899-05-10 and 1985-13-02
                    // both fail here.
                    if (Convert.ToDecimal(arrBirth[0]) < 1900 || arrBirth[1] == "00" || Convert.ToDecimal(arrBirth[1]) > 12 || arrBirth[2] == "00" || Convert.ToDecimal(arrBirth[2]) > 31)
                    {
                        // Such a value can still pass as an organisation code, but only when its
                        // last character is not 'X'.
                        if (CheckSocialCreditCode(strCard) && strCard.Last() != 'X')
                        {
                            return true;
                        }
                        frmShowMessage_plus objTempForm = new frmShowMessage_plus();
                        objTempForm.m_mthShowByTextBox(this.m_objViewer.txtIDCard, "身份证号输入不正确，请重新输入。");
                        return false;

                    }

                    // Birth text, the age computed against the current time, and the sex index are
                    // written only after every check has passed.
                    this.m_objViewer.m_dtpBirthDate.Text = strBirth??"";
                    this.m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(strBirth, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    this.m_objViewer.cboSex.SelectedIndex = intSex;
                }
            }
            return true;
        }

        /// <summary>
        /// Verifies the check character of an 18-character code, returning false for null or any
        /// other length. The first 17 characters, upper-cased, are looked up in a 31-symbol
        /// alphabet, and each position in that alphabet is multiplied by its weight. The check
        /// index is 31 minus the sum mod 31, or 0 when the sum is a multiple of 31.
        /// </summary>
        public bool CheckSocialCreditCode(string code)
        {
            if (code == null || code.Length != 18) return false;
            code = code.ToUpper();
            int[] ws = new[] { 1, 3, 9, 27, 19, 26, 16, 17, 20, 29, 25, 13, 8, 24, 10, 30, 28 };
            string str = "0123456789ABCDEFGHJKLMNPQRTUWXY";
            int sum = ws.Select((p, i) => p * str.IndexOf(code[i])).Sum();
            // Worked example: a weighted sum of 40 gives 40 mod 31 = 9, so the index is 22, which
            // is 'N' in the alphabet, and the code must end in 'N'. A sum of 62 is a multiple of
            // 31 and requires a final '0'.
            int c18 = sum % 31 == 0 ? 0 : 31 - sum % 31;
            return str[c18] == code.Last();
        }

        /// <summary>
        /// 检查是否医保预留病人
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strIdCard"></param>
        /// <returns>是否医保预留病人</returns>
        public bool m_blnCheckhzylPayType(string strName, string strIdCard, out clsPatientHzyl_VO objVo)
        {
            // Returns true only when the service result is positive and a value object came back.
            // objVo starts as null, so it stays null whenever the call throws.
            bool blRes = false;
            long lngRes = 0;
            objVo = null;
            Inf_clsPatient_Supported_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                lngRes = objService.m_lngCheckhzylPayType(objPrincipal, strName, strIdCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objVo);
                if (lngRes > 0 && objVo != null) blRes = true;
            }
            catch (Exception err)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + err.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return blRes;
        }

        /// <summary>
        /// 加载预留医保病人的信息
        /// </summary>
        /// <param name="strIdcard">身份证号</param>
        /// <returns>是否重新加载了病人信息</returns>
        public bool m_blnLoadHzylInfo(string strIdcard)
        {
            // Decides from the selected fee category whether to look up a reserved insurance
            // record by the ID card in the text box. When one is found, it writes that record's
            // name, sex, insurance number, ID card and village code into the form.
            bool blTmp = false;
            // System parameter 0032 is a ';'-separated list of fee category ids for which the
            // lookup applies.
            List<string> typelists = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0032"), ';');
            // This cast needs the view stored by m_lngGetPaytype; if that has not run, Tag is null
            // and the RowFilter line below throws.
            DataView dv = (DataView)this.m_objViewer.lblDistrict.Tag;
            // Single quotes in the displayed fee-type name are doubled for the filter expression;
            // for example a'b becomes 'a''b'. Setting RowFilter changes the shared view held in
            // the Tag.
            dv.RowFilter = "paytypename_vchr = '" + (this.m_objViewer.cobPaytypeid.txtValuse ?? "").Replace("'", "''") + "'";
            int rownum = 0;
            // When no row matches the displayed name, rownum stays 0, so the first entry of
            // Paytypeid is used.
            if (dv.Count > 0)
            {
                rownum = int.Parse(dv[0]["rownum"].ToString());
            }
            string paytypeid = this.Paytypeid[rownum];
            
            bool needCheck = false;
            // Compares the id exactly and case-sensitively with each listed entry; the first hit
            // ends the loop.
            foreach (var item in typelists)
            {
                if (paytypeid == item)
                {
                    needCheck = true;
                    break;
                }
            }

            if (needCheck)
            {
                string strIdCard = this.m_objViewer.txtIDCard.Text.Trim();//身份证号
                clsPatientHzyl_VO objPatientHzyl_VO = null;
                if (m_blnCheckhzylPayType("", strIdCard, out objPatientHzyl_VO))
                {
                    if (objPatientHzyl_VO != null)
                    {
                        // The current fee type, age and birth date are saved here so they can be
                        // written back after the possible Reset below.
                        string strTemp = this.m_objViewer.cobPaytypeid.txtValuse;

                        string AgeTemp = this.m_objViewer.m_Age.Text;
                        string BirthDateTemp = this.m_objViewer.m_dtpBirthDate.Text;
                        // Only a name that differs from the stored one resets the form and makes
                        // the method return true. With an equal name the fields are refreshed in
                        // place and false is returned. The save button caption after a reset
                        // depends on m_blNewCare.
                        if (!this.m_objViewer.txtPatientName.Text.Trim().Equals(objPatientHzyl_VO.m_strName))
                        {
                            blTmp = true;
                            this.Reset();
                            if (!m_blNewCare)
                            {
                                this.m_objViewer.btnSave.Text = "修改 F2";
                                this.m_objViewer.txtPatientName.Tag = this.m_objViewer.txtPatientName.Text;
                            }
                            if (m_blNewCare)
                            {
                                this.m_objViewer.btnSave.Text = "保存 F2";
                            }
                        }
                        m_SetcobPaytypeid(strTemp);
                        this.m_objViewer.txtPatientName.Text = objPatientHzyl_VO.m_strName;
                        // The stored sex text is turned into a combo value through m_strGetSexId
                        // before it is selected.
                        this.m_objViewer.cboSex.SelectedValue = m_strGetSexId(objPatientHzyl_VO.m_strSex);
                        this.m_objViewer.m_dtpBirthDate.Text = BirthDateTemp;
                        this.m_objViewer.m_Age.Text = AgeTemp;
                        m_objViewer.txtInsuranceID.Text = objPatientHzyl_VO.m_strInsuranceNo;
                        m_objViewer.txtIDCard.Text = objPatientHzyl_VO.m_strIdCardNo;
                        m_objViewer.txtBirthPlace.txtValuse = objPatientHzyl_VO.m_strVillageCode;

                    }
                }
            }
            return blTmp;
        }
        #endregion

    }
}
