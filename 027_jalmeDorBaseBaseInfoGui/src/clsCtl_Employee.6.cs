/*
 * Sends the employee shown in the viewer to external interfaces. Each interface is loaded at run
 * time from an assembly in the application's startup folder and called through `dynamic`. The
 * upload and stop-use methods build a GBK-declared XML row and a small control block, then call
 * `m_lngCallYBInfterfaceExt` with transaction code "100" or "101". Both log the request and the
 * reply, and they return true only when the call returns a positive value and `obj3` holds
 * non-empty text. The third method checks the form, looks up the department, sends a
 * `clsPhysician_VO` as JSON under "HK001", and saves the combo selections when the reply code is
 * "EMI_R_00". The methods share only the viewer and global login/hjalriria values, and no call
 * order is needed between them.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using System.Text;

namespace jalmeDor.Base.BaseInfo.Gui
{
    public partial class clsCtl_Employee : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 医执人员信息上传
        /// </summary>
        public bool m_mthEmployeeUpload()
        {
            // Extended attributes come back as name/value rows for this employee and hjalriria;
            // each upload field is picked out by its extended name.
            DataTable dtbEmployeeInfo_extend = new DataTable();
            // `lngRes` first takes the service's return code, which is never tested; only the row
            // count of the out table decides whether the upload goes on. The interface call later
            // overwrites it.
            Int64 lngRes = 0;
            Inf_clsEmployeeManageSvc objService = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
           
            // The query is keyed by the table name "t_bse_employee", the employee id from the
            // viewer's label and the current hjalriria id.
            lngRes = objService.m_lngEmployee_extend("t_bse_employee", m_objViewer.lbl_Id.Text, m_objViewer.m_strCurrentHjalririaID, out dtbEmployeeInfo_extend);

            #region 获取员工信息
            // Every field starts empty, so an extended name with no row is sent as an empty XML
            // element rather than stopping the upload.
            string szyrylb = string.Empty;
            string szyryzyfw = string.Empty;
            string szyryzyzsbm = string.Empty;
            string szyryzgzsbm = string.Empty;
            string scfyxbz = string.Empty;
            string szyryzc = string.Empty;
            string szyryzsqsrq = string.Empty;
            string szyryzszcd = string.Empty;
            string szyryzw = string.Empty;
            // With no extended rows, nothing is sent: the user is told to fill in the extended
            // attributes and the method returns false.
            if (dtbEmployeeInfo_extend.Rows.Count == 0)
            {
                MessageBox.Show("请先在扩展属性界面补充信息");
                return false;
            }
            else
            {
                objService = null;
                // Each matching row overwrites its variable, so if a name appears twice the last
                // row wins. Names that match no test are ignored.
                for (int i = 0; i < dtbEmployeeInfo_extend.Rows.Count; i++)
                {
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "yzrylb")
                        szyrylb = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "yzryzyfw")
                        szyryzyfw = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "yzryzyzsbm")
                        szyryzyzsbm = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "yzryzgzsbm")
                        szyryzgzsbm = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "cfyxbz")
                        scfyxbz = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "yzryzc")
                        szyryzc = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    // The zyqssj value feeds the age calculation and both the yke431 and yke432
                    // elements.
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "zyqssj")
                        szyryzsqsrq = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "zyzszcd")
                        szyryzszcd = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbEmployeeInfo_extend.Rows[i]["column_extend_name_chr"].ToString() == "yzryzw")
                        szyryzw = dtbEmployeeInfo_extend.Rows[i]["column_extend_value_chr"].ToString();
                }
            #endregion

            #region 取出生日期
            string sCsrq = string.Empty;
            // Only an ID card text of exactly 18 characters gives a birth date. Characters 7 to 14
            // (`Substring(6, 8)`) are taken as yyyyMMdd, for example "19800512". The length is
            // checked before trimming.
            if (!string.IsNullOrEmpty(m_objViewer.txt_empidcard.Text) && m_objViewer.txt_empidcard.Text.Length == 18)
                sCsrq = m_objViewer.txt_empidcard.Text.Trim().Substring(6, 8);

            string szBirthday = string.Empty;
            DateTime dtCsrq = DateTime.MinValue;
            if (!string.IsNullOrEmpty(sCsrq) && !string.IsNullOrEmpty(szyryzsqsrq))
            {
                // The second insert index counts the first dash: "19800512" becomes "1980-0512"
                // and then "1980-05-12", which `Convert.ToDateTime` can parse.
                sCsrq = sCsrq.Insert(4, "-");
                sCsrq = sCsrq.Insert(7, "-");
                // Age is reckoned up to the practice start date (zyqssj), not today, so without
                // that value the age element is left empty.
                szBirthday = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(Convert.ToDateTime(sCsrq).ToString("yyyy-MM-dd"), Convert.ToDateTime(szyryzsqsrq), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            // If the computed age text contains 岁, only what comes before it is kept, so "43岁..."
            // gives "43". Text without 岁, including an empty result, is sent as it is.
            if (szBirthday.Contains("岁"))
                szBirthday = szBirthday.Substring(0, szBirthday.IndexOf("岁"));
            #endregion

            #region 构造上传参数
                // The control block is passed as the last argument of the interface call and
                // always carries the fixed yab003 value.
                StringBuilder sbxmllxfl = new StringBuilder(256);
                sbxmllxfl.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
                sbxmllxfl.Append("<control>");
                sbxmllxfl.Append("<yab003>0000</yab003>");
                sbxmllxfl.Append("</control>");
                StringBuilder sbxml = new StringBuilder(256);
                // The five objects are passed by ref. Only `obj3` is read afterwards, as the reply
                // text.
                object obj1 = new object();
                object obj2 = new object();
                object obj3 = new object();
                object obj4 = new object();
                object obj5 = new object();
                string XmlOut = string.Empty;
                #region //依据交易类型确定XML的说明信息
                sbxml.Clear();
                // Only text typed into the viewer's number, ID card, name and mobile boxes goes
                // through `SecurityElement.Escape`. The other values are inserted as read.
                sbxml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");               
                sbxml.Append("<data>");
                sbxml.Append("<datasetyzry>");
                sbxml.Append("<row>");
                sbxml.Append("<yke418>" + szyrylb + "</yke418>");          //医执人员类别
                sbxml.Append("<yke419>" + System.Security.SecurityElement.Escape(m_objViewer.txt_empno.Text) + "</yke419>");             //执业人员编码
                sbxml.Append("<aac002>" + System.Security.SecurityElement.Escape(m_objViewer.txt_empidcard.Text) + "</aac002>");            //执业人员公民身份证号
                sbxml.Append("<aac003>" + System.Security.SecurityElement.Escape(m_objViewer.txt_lastname.Text) + "</aac003>");             //执业人员姓名
                // The sex code is the combo's `SelectedIndex` plus one, so the item order must
                // match the code list: index 0 sends 1, index 1 sends 2, and no selection (-1)
                // sends 0.
                sbxml.Append("<aac004>" + (m_objViewer.cbo_sex.SelectedIndex+1).ToString() + "</aac004>");              //性别-b003b002编码1别
                sbxml.Append("<yke420>" + szyryzyfw + "</yke420>");         //医执人员执业范围
                sbxml.Append("<yke421>" + szyryzyzsbm + "</yke421>");       //医执人员执业证书编码
                sbxml.Append("<yke422>" + szyryzgzsbm + "</yke422>");       //医执人员执业资格证书编码
                sbxml.Append("<yke423>" + scfyxbz + "</yke423>");      //处方权有效标志-b002编码36
                // This holds the trimmed age from the step above, or empty when the ID card or
                // start date was missing.
                sbxml.Append("<akc023>" + szBirthday + "</akc023>");              //年龄
                sbxml.Append("<yke424>" + szyryzc + "</yke424>");           //医执人员职称
                sbxml.Append("<yke425>" + szyryzw + "</yke425>");           //医执人员职务
                // The yke414 value is fixed and is the same for every employee.
                sbxml.Append("<yke414>02010600</yke414>");
                // The same start-date value fills both this element and yke432.
                sbxml.Append("<yke431>" + szyryzsqsrq + "</yke431>");           //医执人员执业有效起始日期
                sbxml.Append("<yke432>" + szyryzsqsrq + "</yke432>");           //医执人员执业有效期内批准日期
                sbxml.Append("<aae005>" + System.Security.SecurityElement.Escape(m_objViewer.txt_mobile.Text) + "</aae005>");              //联系电话
                sbxml.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "</aae011>");              //经办人姓名
                // The time of handling is the local clock when the XML is built, formatted
                // "yyyy-MM-dd HH:mm:ss".
                sbxml.Append("<aae036>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae036>");          //经办时间
                sbxml.Append("</row>");
                sbxml.Append("</datasetyzry>");
                sbxml.Append("</data>");
                #endregion
                #endregion
                // 调用医保中间件交易
                Assembly ass = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
                // The type is created by its full name on every call. If `CreateInstance` finds no
                // such type it returns null, and the dynamic call below then throws. Nothing in
                // this method catches that.
                dynamic YBObj = ass.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");
                // Transaction "100" takes the employee XML, the five ref objects and the control
                // XML.
                lngRes = YBObj.m_lngCallYBInfterfaceExt("100",
                                              sbxml.ToString(),
                                              ref obj1,
                                              ref obj2,
                                              ref obj3,
                                              ref obj4,
                                              ref obj5,
                                              sbxmllxfl.ToString());//医执人员信息上传

                // Request and reply are written through `LogError` whether or not the call
                // succeeded.
                new clsLogText().LogError("医执人员信息上传记录:" + sbxml.ToString() + "\r\n 返回："+obj3.ToString() );

                // Success needs both a positive return from the interface and non-empty reply text
                // in `obj3`.
                if (lngRes > 0 && (obj3 != null && !String.IsNullOrEmpty(obj3.ToString())))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
          
        }
        /// <summary>
        /// 医执人员信息停用
        /// </summary>
        public bool m_mthEmployeeStopUse()
        {
            #region 构造上传参数
            // The control block and call shape are the same as in the upload. Here the row carries
            // only the employee number, the operator and the time, and the transaction code is
            // "101".
            StringBuilder sbxmllxfl = new StringBuilder(256);
            sbxmllxfl.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            sbxmllxfl.Append("<control>");
            sbxmllxfl.Append("<yab003>0000</yab003>");
            sbxmllxfl.Append("</control>");
            StringBuilder sbxml = new StringBuilder(256);
            object obj1 = new object();
            object obj2 = new object();
            object obj3 = new object();
            object obj4 = new object();
            object obj5 = new object();
            string XmlOut = string.Empty;
            #region //依据交易类型确定XML的说明信息
            sbxml.Clear();
            sbxml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            sbxml.Append("<data>");
            sbxml.Append("<datasetyzry>");
            sbxml.Append("<row>");
            // The employee is identified to the interface only by the escaped employee number from
            // the viewer.
            sbxml.Append("<yke419>" + System.Security.SecurityElement.Escape(m_objViewer.txt_empno.Text) + "</yke419>");             //执业人员编码
            sbxml.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "</aae011>");              //经办人姓名
            sbxml.Append("<aae036>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae036>");          //经办时间
            sbxml.Append("</row>");
            sbxml.Append("</datasetyzry>");
            sbxml.Append("</data>");
            #endregion
            // 调用医保中间件交易
            Assembly ass = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
            // The assembly and type are the same ones the upload uses, loaded again on this call.
            dynamic YBObj = ass.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");
            // Transaction "101" is called with the same argument order as the upload.
            long lngRes = YBObj.m_lngCallYBInfterfaceExt("101",
                                          sbxml.ToString(),
                                          ref obj1,
                                          ref obj2,
                                          ref obj3,
                                          ref obj4,
                                          ref obj5,
                                          sbxmllxfl.ToString());//医执人员信息停用
            // The request and reply are logged before the result is judged, as in the upload.
            new clsLogText().LogError("医执人员信息停用记录:" + sbxml.ToString() + "\r\n 返回："+obj3.ToString() );

            // The success rule matches the upload: positive return and non-empty `obj3` text.
            if (lngRes > 0 && (obj3 != null && !String.IsNullOrEmpty(obj3.ToString())))
            {
                return true;
            }
            else
            {
                return false;
            }
            #endregion           
        }

        /// <summary>
        /// Results are reported only through message boxes and the log, since the method returns
        /// nothing. The checks below run in order and stop at the first empty field, showing a
        /// message and moving focus to that control.
        /// </summary>
        public void m_mthEmployeeUpload_FSFAJ()
        {
            // Only emptiness is checked here. A combo text that matches none of the switch cases
            // below passes and leaves its field unset.
            if (String.IsNullOrEmpty(m_objViewer.txt_empno.Text.Trim()))
            {
                MessageBox.Show("员工工号不能为空！");
                m_objViewer.txt_empno.Focus();
                return;
            }
            else if (String.IsNullOrEmpty(m_objViewer.comboZYZGLB.Text.Trim()))
            {
                MessageBox.Show("执业资格类别不能为空！");
                m_objViewer.comboZYZGLB.Focus();
                return;
            }
            else if (String.IsNullOrEmpty(m_objViewer.comboZYLB.Text.Trim()))
            {
                MessageBox.Show("执业类别不能为空！");
                m_objViewer.comboZYLB.Focus();
                return;
            }
            else if (String.IsNullOrEmpty(m_objViewer.comboZYJSZC.Text.Trim()))
            {
                MessageBox.Show("专业技术职称不能为空！");
                m_objViewer.comboZYJSZC.Focus();
                return;
            }
            else if (String.IsNullOrEmpty(m_objViewer.comboGWZT.Text.Trim()))
            {
                MessageBox.Show("岗位状态不能为空！");
                m_objViewer.comboGWZT.Focus();
                return;
            }
            else
            {
                string str_Empid = m_objViewer.lbl_Id.Text;
                DataTable dtbBseEmployee = null;
                Inf_clsEmployeeManageSvc svwBseMedicineItem = null;
                // If the department lookup throws, the error is logged and `dtbBseEmployee` stays
                // null. The upload then continues with an empty department.
                try
                {
                    svwBseMedicineItem = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                    svwBseMedicineItem.m_lngGetDeptByEmpId(null, str_Empid, m_objViewer.m_strCurrentHjalririaID, out dtbBseEmployee);
                }
                catch (Exception ex)
                {
                    clsLogText objClassLog = new clsLogText();
                    objClassLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    // The local proxy reference is cleared whether or not the lookup succeeded.
                    if (svwBseMedicineItem != null)
                    {
                        svwBseMedicineItem = null;
                    }
                }

                clsPhysician_VO objPhysician_VO = new clsPhysician_VO();
              

                // `sfld` gets "1" or "0" from the check box. The save step later stores
                // `checkBox1.Checked.ToString()`, which is "True" or "False".
                if (m_objViewer.checkBox1.Checked)
                {
                    objPhysician_VO.sfld = "1";
                }
                else
                {
                    objPhysician_VO.sfld = "0";
                }
                string szks = "";
                if (dtbBseEmployee != null && dtbBseEmployee.Rows.Count > 0)
                {
                    // When the employee has several department rows, only the first row's
                    // deptname_vchr is used.
                    szks = dtbBseEmployee.Rows[0]["deptname_vchr"].ToString();
                }
                objPhysician_VO.szks = szks;
                objPhysician_VO.ysbm = m_objViewer.txt_empno.Text;
                objPhysician_VO.zyjszg = m_objViewer.comboZYJSZYZG.Text;
                objPhysician_VO.gh = m_objViewer.txt_empno.Text;
                objPhysician_VO.gmsfhm = m_objViewer.txt_empidcard.Text;
                objPhysician_VO.lxdh = m_objViewer.txt_officephone.Text;
                objPhysician_VO.lxsj = m_objViewer.txt_mobile.Text;
           
                objPhysician_VO.xm = m_objViewer.txt_lastname.Text;
                // `shzt` is always sent as "1".
                objPhysician_VO.shzt = "1";
                // The switches map the displayed texts to codes. A text that matches no case
                // leaves the field at whatever value `clsPhysician_VO` starts with.
                switch (m_objViewer.cbo_sex.Text.Trim())
                {
                    case "男":
                        objPhysician_VO.xb = "1";
                        break;
                    case "女":
                        objPhysician_VO.xb = "2";
                        break;                 
                }
                switch (m_objViewer.comboZYZGLB.Text.Trim())
                {
                    case "执业医师":
                        objPhysician_VO.zyzglb = "1";
                        break;
                    case "执业助理医师":
                        objPhysician_VO.zyzglb = "2";
                        break;
                   
                }
                switch (m_objViewer.comboGWZT.Text.Trim())
                {
                    case "在职":
                        objPhysician_VO.gwzt = "1";
                        break;
                    case "离职":
                        objPhysician_VO.gwzt = "2";
                        break;

                }
                switch (m_objViewer.comboZYLB.Text.Trim())
                {
                    case "临床":
                        objPhysician_VO.zylb = "1";
                        break;
                    // The match is exact, so the item text must use the same mix of full-width and
                    // half-width brackets.
                    case "中医（包括中医、民族医和中西医结合)":
                        objPhysician_VO.zylb = "2";
                        break;
                    case "口腔":
                        objPhysician_VO.zylb = "3";
                        break;
                    case "公共卫生":
                        objPhysician_VO.zylb = "4";
                        break;
                }
                switch (m_objViewer.comboZYJSZC.Text.Trim())
                {
                    case "主任医师":
                        objPhysician_VO.zyjszc = "1";
                        break;
                    case "副主任医师":
                        objPhysician_VO.zyjszc = "2";
                        break;
                    case "主治医师":
                        objPhysician_VO.zyjszc = "3";
                        break;
                    case "医师":
                        objPhysician_VO.zyjszc = "4";
                        break;
                    // "及其他" is matched as a whole word, giving code "5".
                    case "及其他":
                        objPhysician_VO.zyjszc = "5";
                        break;
                }
                string szysjgbm;             
                // The value of system parameter "0889" for the current hjalriria must contain at
                // least one ';'. Its second part becomes `ysjgbm`, and the whole string is handed
                // to the web service below.
                szysjgbm = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0889", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string[] szysjgbm1 = szysjgbm.ToString().Split(';');
                    objPhysician_VO.ysjgbm = szysjgbm1[1].ToString();


                Assembly ass = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ins.ZENVIVAN.Gui.dll");
                #region 调用上传接口

                // The web-service object is configured with the full parameter string before any
                // call is made on it.
                dynamic objDCService = ass.CreateInstance("jalmeDor.Ins.ZENVIVAN.Gui.YGCGWebService");
                objDCService.m_mthSetBaseInfo(szysjgbm);
                // The value object is serialized with Newtonsoft's default settings, so the JSON
                // property names are those declared on `clsPhysician_VO`.
                string YXMLIN = Newtonsoft.Json.JsonConvert.SerializeObject(objPhysician_VO);
                StringBuilder strInPut = new StringBuilder(YXMLIN);


                // The JSON goes out under transaction "HK001", and the reply comes back as a
                // string.
                string strMsgOut = objDCService.YGCGComm_WEB("HK001", strInPut);




                // The reply must be a JSON object with "Code" and "Msg" entries. Both branches
                // below read them.
                JObject jsonMsg = (JObject)JsonConvert.DeserializeObject(strMsgOut);
               
                // Only the code "EMI_R_00" counts as success. The "Msg" text is shown in either
                // case.
                if (jsonMsg["Code"].ToString() == "EMI_R_00")
                {
                    MessageBox.Show(jsonMsg["Msg"].ToString());                  
                    //修改上传标志
                    Inf_clsEmployeeManageSvc_Modify svwModifyRecord = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                    // The save stores the combos' `SelectedIndex` values as strings, not their
                    // texts. Upload flag "1" and the hjalriria id come before the post-status
                    // index, which is the last argument.
                    svwModifyRecord.m_lngSaveBseEmployee(m_objViewer.txt_empno.Text.Trim(), 
                        m_objViewer.comboZYLB.SelectedIndex.ToString(), 
                        m_objViewer.comboZYZGLB.SelectedIndex.ToString(), 
                        m_objViewer.comboZYJSZYZG.SelectedIndex.ToString(), 
                        m_objViewer.comboZYJSZC.SelectedIndex.ToString(), 
                        m_objViewer.checkBox1.Checked.ToString(),
                        "1",
                        m_objViewer.m_strCurrentHjalririaID,
                        m_objViewer.comboGWZT.SelectedIndex.ToString());
                }
                else
                {
                    // On failure nothing is saved and only the reply message is shown.
                    MessageBox.Show(jsonMsg["Msg"].ToString());
                }                
                #endregion
                clsLogText objLogText = new clsLogText();
                // The raw reply is logged after either branch. An exception earlier in the method
                // skips this log.
                objLogText.LogError(strMsgOut + "上传返回信息");

            }
        }
    }
}
