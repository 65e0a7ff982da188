/*
 * Runs a user registration form. Set_GUI_Apperance binds the form. m_FillComboBox fills the
 * technical-rank and hjalriria combo boxes, keeping parallel id/name arrays. isExistEmpNo asks the
 * employee service how many records share the typed employee number. addItem builds an employee
 * record from the form, maps the chosen combo texts back to ids through TechItemArr and
 * HjalririaInfoArr, and submits it, so m_FillComboBox must run before addItem or those ids stay
 * unset. Service exceptions are logged, not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.BaseInfo;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace jalmeDor.Base.BaseInfo.Gui
{
    public class clsCtl_UserInfoReg : clsController_Base
    {
        /// <summary>
        /// Assigned only in Set_GUI_Apperance, and every other method reads it, so calling them
        /// before that throws a NullReferenceException.
        /// </summary>
        frmUserInfoRegister m_objViewer;
        //<存储职称>
        [Serializable]
        public class TechItem
        {
            /// <summary>
            /// Holds one dictionary entry's define code and name; m_FillComboBox adds these in the
            /// same order as the names it adds to cbo_technicalrank.
            /// </summary>
            string _id;
            string _name;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="id">存储id</param>
            /// <param name="name">存储name</param>
            public TechItem(string id, string name)
            {
                _id = id;
                _name = name;
            }

            /// <summary>
            /// 获取和设置Id
            /// </summary>
            public string Id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// 获取和设置Name
            /// </summary>
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }

        /// <summary>
        /// 存放职称类数组
        /// </summary>
        public TechItem[] TechItemArr;

        //<存储医院编码和名称>
        [Serializable]
        public class HjalririaInfo
        {
            /// <summary>
            /// Holds one hjalriria row's id and name, both trimmed when m_FillComboBox loads them.
            /// </summary>
            string _id;
            string _name;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="id">存储id</param>
            /// <param name="name">存储name</param>
            public HjalririaInfo(string id, string name)
            {
                _id = id;
                _name = name;
            }

            /// <summary>
            /// 获取和设置Id
            /// </summary>
            public string Id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// 获取和设置Name
            /// </summary>
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }

        /// <summary>
        /// 存放医院信息类数组
        /// </summary>
        public HjalririaInfo[] HjalririaInfoArr;

        //<初始化初始化>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws an InvalidCastException if the form passed in is not a
            // frmUserInfoRegister.
            m_objViewer = ((frmUserInfoRegister)(frmMDI_Child_Base_in));
        }

        /// <summary>
        /// 填充用户注册界面的下拉框（医院名称、职称）
        /// </summary>
        public void m_FillComboBox()
        {
            //填充职称
            clsAIDDICT_VO[] objDictArr = null;
            clsDictTool objTool = new clsDictTool();
            // Dictionary 21 supplies the rank entries; the combo shows each trimmed name while
            // TechItemArr keeps the untrimmed name, which is why addItem trims both sides when
            // matching.
            objTool.m_mthGetAID_DICT_InfoArr(21, out objDictArr);
            if (objDictArr != null && objDictArr.Length != 0)
            {
                // The array is replaced only when entries came back; with none, TechItemArr keeps
                // whatever it held before.
                TechItemArr =new TechItem[objDictArr.Length];
                for (int i = 0; i < objDictArr.Length; i++)
                {
                    m_objViewer.cbo_technicalrank.Items.Add(objDictArr[i].m_strDICTNAME_VCHR.Trim());
                    TechItemArr[i] = new TechItem(objDictArr[i].m_strDICTDEFINECODE_VCHR, objDictArr[i].m_strDICTNAME_VCHR);
                }
            }

            //填充医院信息
            DataTable objdt = null;
            Inf_clsHjalririaManageSvc objCSPS = null;
            try
            {
                objCSPS = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
                // The long result is not checked; only the returned table decides whether anything
                // is loaded.
                objCSPS.m_lngGetHjalririaInfoList(out objdt);
                // With no rows, HjalririaInfoArr keeps its old value and no hjalriria is offered.
                if (objdt != null && objdt.Rows.Count > 0)
                {
                    HjalririaInfoArr = new HjalririaInfo[objdt.Rows.Count];
                    for (int i = 0; i < objdt.Rows.Count; i++)
                    {
                        //<获取医院信息列表，并存在下拉列表当中>
                        m_objViewer.cbo_hjalririaname.Items.Add(objdt.Rows[i]["hjalririaname"].ToString().Trim());

                        //<赋值到数组当中>
                        HjalririaInfoArr[i] = new HjalririaInfo(objdt.Rows[i]["hjalririaid"].ToString().Trim(), objdt.Rows[i]["hjalririaname"].ToString().Trim());
                    }
                }
            }
            catch (Exception Err)
            {
                // A failure in creating the proxy or in the call ends up here; combo items added
                // before the exception stay in place.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsHjalririaManageSvc)操作异常，" + Err.Message);
            }
            finally
            {
                if (objCSPS != null)
                {
                    // This only clears the local reference to the proxy.
                    objCSPS = null;
                }
            }
        }

        //<验证注册用户工号是否存在>
        public bool isExistEmpNo()
        {
            Boolean isExist = false;
            int intCount = 0;
            //创建员工工作站服务对象
            Inf_clsEmployeeManageSvc objWsEmploy = null;
            try
            {
                objWsEmploy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                // The trimmed text is sent and the count comes back by ref; if the call throws,
                // intCount stays 0.
                objWsEmploy.m_lngGetCountByEmpNo(m_objViewer.txt_empno.Text.Trim(), ref intCount);
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + Err.Message);
            }
            finally
            {
                if (objWsEmploy != null)
                {
                    objWsEmploy = null;
                }
            }
            // A count of 1 or more gives true, while 0, including the 0 left after a failed call,
            // gives false.
            if (intCount > 0)
            {
                isExist = true;
            }
            else
            {
                isExist = false;
            }
            return isExist;
        }

        /// <summary>
        /// 添加新记录（只有姓名、工号、密码、职称、医院）
        /// </summary>
        public long addItem()
        {
            //<1.创建员工信息对象代表数据行>
            clsEmployee_VO objEmployee = new clsEmployee_VO();

            //<2.给员工对象赋值>
            //<rid/LASTNAME_VCHR/EMPNO_CHAR/WBCODE_VCHR>
            //<设置员工类型为1-用户，2-专家，3-代表>
            objEmployee.m_intEMPLOYEEIDENTITY_INT = 1;
            // Employee number and last name are stored as typed, while the Wubi code is built from
            // the trimmed name.
            objEmployee.m_strEMPNO_CHR = m_objViewer.txt_empno.Text;
            objEmployee.m_strLASTNAME_VCHR = m_objViewer.txt_lastname.Text;
            //生成五笔码
            clsCreateChinaCode objChinaCode = new clsCreateChinaCode();
            objEmployee.m_strWBCODE_VCHR = objChinaCode.m_strCreateChinaWubiCode(m_objViewer.txt_lastname.Text.Trim());
            objChinaCode = null;            //将声明的类链接设置为空值，以提前结束GC回收。

            //<获取职称id>
            objEmployee.m_strTECHNICALRANK_CHR = m_objViewer.cbo_technicalrank.Text;
            // The first entry whose trimmed name equals the trimmed combo text supplies the level
            // id; if TechItemArr is null or nothing matches, m_strTECHNICALLEVEL_CHR keeps its
            // default.
            for (int i = 0; TechItemArr != null && i < TechItemArr.Length; i++)
            {
                if (TechItemArr[i].Name.Trim().Equals(objEmployee.m_strTECHNICALRANK_CHR.Trim()))
                {
                    objEmployee.m_strTECHNICALLEVEL_CHR = TechItemArr[i].Id;
                    break;
                }
            }

            for (int i = 0; HjalririaInfoArr != null && i < HjalririaInfoArr.Length; i++)
            {
                // The stored name was trimmed when loaded, and the combo text is compared as it
                // stands. With no match, m_strHjalririaId_CHR keeps its default.
                if (HjalririaInfoArr[i].Name.Trim().Equals(m_objViewer.cbo_hjalririaname.Text))
                {
                    objEmployee.m_strHjalririaId_CHR = HjalririaInfoArr[i].Id;
                    break;
                }
            }


            //设置个人账号状态为1-正常，2-账号被注销。
            objEmployee.m_intSTATUS_INT = 1;

            //注册时间
            objEmployee.m_strBEGINDATE_DAT = DateTime.Now.ToString().Trim();
            //设置账户的有效期为无限期
            objEmployee.m_strANCESTORADDR_VCHAR = "";
            objEmployee.m_strDEACTIVATE_DAT = "";
            objEmployee.m_strFIRSTNAME_VCHR = "";

            // The password value is trimmed and stored as is; this method applies no other change
            // to it.
            String pswEncrypt = m_objViewer.txt_emplyeePaspasswordword.PasswordValue.Trim();
            objEmployee.m_strPSW_CHR = pswEncrypt;
            string strLoginName = string.Empty;
            // strLoginName stays empty when the form carries no LoginInfo.
            if (this.m_objViewer.LoginInfo != null)
            {
                strLoginName = m_objViewer.LoginInfo.m_strEmpID;
            }
            //创建员工工作站服务对象,进行新员工信息添加
            string str_EmployeeNo_CHR = "";
            long lngRes = 0;
            Inf_clsEmployeeManageSvc_Modify objWsEmploy_Add = null;
            try
            {
                objWsEmploy_Add = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                //<创建新添加的员工的ID，并返回，便于后续的用户角色关系表添加关系记录>
                lngRes = objWsEmploy_Add.m_lngAddNewEmp(null, out str_EmployeeNo_CHR, objEmployee, strLoginName);
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsEmployeeManageSvc_Modify)操作异常，" + Err.Message);
            }
            finally
            {
                if (objWsEmploy_Add != null)
                {
                    objWsEmploy_Add = null;
                }
            }
            // Both conditions are needed: a positive lngRes with an empty id still shows the
            // failure message.
            if (lngRes > 0 && !string.IsNullOrEmpty(str_EmployeeNo_CHR))
            {
                MessageBox.Show("注册成功！等待审核，您可以用此手机号来登录！谢谢配合！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Also reached after a service exception, since lngRes then stays 0.
                MessageBox.Show("注册失败!");
            }
            // lngRes is returned whichever message was shown, so a caller can receive a positive
            // value after the failure message.
            return lngRes;


        }
    }
}
