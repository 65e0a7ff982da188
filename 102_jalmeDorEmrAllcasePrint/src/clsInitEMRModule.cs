/*
 * Builds the print tree of electronic medical record forms and looks up form and apply dates for a
 * patient. The two node methods take a parent object and an ArrayList. They hang a chain of form
 * objects below the parent through each object's SubClassOBJ, give every new object the same
 * UseFlag, and append the objects to the list, whose order need not match the chain order.
 * HjalririaID must be set before the node methods run, because the temporary order node and the
 * dynamic check-type query both read it. The date lookups load Mt.Ris.Gui.dll from the
 * application's startup folder and call clsDataQuery through late binding, handing back its out
 * arrays.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using System.Collections;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Pacs.ValueObject;
using Microsoft.Win32;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 电子病历模块对象设置
    /// </summary>
    public class clsInitEMRModule
    {

        #region   属性定义

        #region   字段定义
        /// <summary>
        /// Backing field for ObjParam; nothing in this class reads it, and it stays null until the
        /// setter runs.
        /// </summary>
        private clsParameter_VO m_objParam;
        #endregion

        /// <summary>
        /// Filter ID passed to clsPhysicianOrder_Temp and to GetAllCheckTypes; it is null until a
        /// caller sets it.
        /// </summary>
        public string HjalririaID { get; set; }

        /// <summary>
        ///  系统静态参数定义
        /// </summary>
        public clsParameter_VO ObjParam
        {
            // The property is write-only because it has no getter, so the stored value is reached
            // only through m_objParam.
            set
            {
                if (value != null)
                {
                    m_objParam = value;
                }
                else
                {
                    // A null assignment is replaced by a new parameter object with both dates at
                    // 1900-1-1 00:00:00 and the card, patient and register IDs empty, so the field
                    // is not null once the setter has run.
                    m_objParam = new clsParameter_VO();
                    m_objParam.strBegionDate = "1900-1-1 00:00:00";
                    m_objParam.strCardID = "";
                    m_objParam.strEndDate = "1900-1-1 00:00:00";
                    m_objParam.strPatientID = "";
                    m_objParam.strRegisterID = "";
                }

            }
        }
        #endregion

        #region  函数定义

        #region    构造函数定义
        /// <summary>
        /// Nothing is set up here; HjalririaID and ObjParam are assigned afterwards through their
        /// properties.
        /// </summary>
        public clsInitEMRModule()
        {

        }
        #endregion

        #region  开始节点设置
        /// <summary>
        /// 医嘱单节点
        /// </summary>
        /// <param name="p_arlCls">节点集合</param>
        /// <param name="p_obj"></param>
        /// <param name="intFlag"></param>
        public void m_mthAddToNodes(ref ArrayList p_arlCls, clsDataBase p_obj, int intFlag)
        {
            // The chain built here is p_obj, then long-term orders, then temporary orders; p_obj
            // itself is not added to p_arlCls.
            clsPhysicianOrder_Long objPhysicianOrder_Long = new clsPhysicianOrder_Long();
            p_obj.SubClassOBJ = objPhysicianOrder_Long;
            objPhysicianOrder_Long.UseFlag = intFlag;
            // The temporary node is built with the current HjalririaID, so that property must be
            // assigned before this call.
            clsPhysicianOrder_Temp objPhysicianOrder_Temp = new clsPhysicianOrder_Temp(HjalririaID);
            objPhysicianOrder_Long.SubClassOBJ = objPhysicianOrder_Temp;
            objPhysicianOrder_Temp.UseFlag = intFlag;


            // The long-term node goes into the list ahead of the temporary node, matching the
            // chain order.
            p_arlCls.Add(objPhysicianOrder_Long);
        
            p_arlCls.Add(objPhysicianOrder_Temp);
         
        }

        /// <summary>
        /// 申请单及报告单节点
        /// </summary>
        /// <param name="p_arlCls"></param>
        /// <param name="p_obj"></param>
        /// <param name="intFlag"></param>
        public void m_mthAddARApplyToNodes(ref ArrayList p_arlCls, clsDataBase p_obj, int intFlag)
        {
            // Fixed apply types 01 to 12 are linked one after another below p_obj, each taking
            // intFlag as its UseFlag; every later node is attached to the node created just before
            // it.
            clsEMR_ApplyType01 objCls01 = new clsEMR_ApplyType01();
            p_obj.SubClassOBJ = objCls01;
            objCls01.UseFlag = intFlag;
            clsEMR_ApplyType02 objCls02 = new clsEMR_ApplyType02();
            objCls01.SubClassOBJ = objCls02;
            objCls02.UseFlag = intFlag;
            clsEMR_ApplyType03 objCls03 = new clsEMR_ApplyType03();
            objCls02.SubClassOBJ = objCls03;
            objCls03.UseFlag = intFlag;
            clsEMR_ApplyType04 objCls04 = new clsEMR_ApplyType04();
            objCls03.SubClassOBJ = objCls04;
            objCls04.UseFlag = intFlag;
            clsEMR_ApplyType05 objCls05 = new clsEMR_ApplyType05();
            objCls04.SubClassOBJ = objCls05;
            objCls05.UseFlag = intFlag;
            clsEMR_ApplyType06 objCls06 = new clsEMR_ApplyType06();
            objCls05.SubClassOBJ = objCls06;
            objCls06.UseFlag = intFlag;
            clsEMR_ApplyType07 objCls07 = new clsEMR_ApplyType07();
            objCls06.SubClassOBJ = objCls07;
            objCls07.UseFlag = intFlag;
            clsEMR_ApplyType08 objCls08 = new clsEMR_ApplyType08();
            objCls07.SubClassOBJ = objCls08;
            objCls08.UseFlag = intFlag;
            clsEMR_ApplyType09 objCls09 = new clsEMR_ApplyType09();
            objCls08.SubClassOBJ = objCls09;
            objCls09.UseFlag = intFlag;
            clsEMR_ApplyType10 objCls10 = new clsEMR_ApplyType10();
            objCls09.SubClassOBJ = objCls10;
            objCls10.UseFlag = intFlag;
            clsEMR_ApplyType11 objCls11 = new clsEMR_ApplyType11();
            objCls10.SubClassOBJ = objCls11;
            objCls11.UseFlag = intFlag;
            clsEMR_ApplyType12 objCls12 = new clsEMR_ApplyType12();
            objCls11.SubClassOBJ = objCls12;
            objCls12.UseFlag = intFlag;

            // This node is created before the branch so that both paths can make it the successor
            // of the last apply node: type 96 in the Dravoro build, type 12 otherwise.
            clsEMR_PathologyActiveReport report13 = new clsEMR_PathologyActiveReport();

            // Only for the Dravoro derive version. Types 95 and 96 are added to the list here, 96
            // before 95, so both come ahead of type 01.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Dravoro))
            {
                // The chain order here is 12, 95, 96, report13, while the list receives 96 first
                // and then 95.
                clsEMR_ApplyType95 objCls95 = new clsEMR_ApplyType95();
                objCls12.SubClassOBJ = objCls95;
                objCls95.UseFlag = intFlag;
                clsEMR_ApplyType96 objCls96 = new clsEMR_ApplyType96();
                objCls95.SubClassOBJ = objCls96;
                objCls96.UseFlag = intFlag;
                objCls96.SubClassOBJ = report13;

                p_arlCls.Add(objCls96);
                p_arlCls.Add(objCls95);
            }
            else
            {
                // Without the Dravoro build, report13 follows type 12 directly and types 95 and 96
                // are not created.
                objCls12.SubClassOBJ = report13;
            }

            // UseFlag is set after the branch because report13 is shared by both paths.
            report13.UseFlag = intFlag;

            // The report nodes continue the chain in the order written, each new node becoming the
            // SubClassOBJ of the one before it.
            clsEMR_PathologyColorReport report14 = new clsEMR_PathologyColorReport();
            report13.SubClassOBJ = report14;
            report14.UseFlag = intFlag;

            clsEMR_B_UltrasonicReport report17 = new clsEMR_B_UltrasonicReport();
            report14.SubClassOBJ = report17;
            report17.UseFlag = intFlag;

            clsEMR_UltrasonicSliceReport report18 = new clsEMR_UltrasonicSliceReport();
            report17.SubClassOBJ = report18;
            report18.UseFlag = intFlag;

            clsEMR_ObstetricalB_UltrasonicReport report19 = new clsEMR_ObstetricalB_UltrasonicReport();
            report18.SubClassOBJ = report19;
            report19.UseFlag = intFlag;

            clsEMR_UltrasonicDiagnosisReport report20 = new clsEMR_UltrasonicDiagnosisReport();
            report19.SubClassOBJ = report20;
            report20.UseFlag = intFlag;

            clsEMR_BronchiaReprot report21 = new clsEMR_BronchiaReprot();
            report20.SubClassOBJ = report21;
            report21.UseFlag = intFlag;

            clsEMR_GastroscopyReport report22 = new clsEMR_GastroscopyReport();
            report21.SubClassOBJ = report22;
            report22.UseFlag = intFlag;

            clsEMR_IntestineMirrorReport report23 = new clsEMR_IntestineMirrorReport();
            report22.SubClassOBJ = report23;
            report23.UseFlag = intFlag;

            clsEMR_CoronaryArteryReport report24 = new clsEMR_CoronaryArteryReport();
            report23.SubClassOBJ = report24;
            report24.UseFlag = intFlag;

            clsEMR_CeliacMirrorReport report25 = new clsEMR_CeliacMirrorReport();
            report24.SubClassOBJ = report25;
            report25.UseFlag = intFlag;


            //添加B超报告单
            clsEMR_BUltraSoundReport objClsBUltraSound = new clsEMR_BUltraSoundReport();
            report25.SubClassOBJ = objClsBUltraSound;
            objClsBUltraSound.UseFlag = intFlag;

            //添加病案首页报告单
            clsEMR_PYReport objEMR_PYReport = new clsEMR_PYReport();
            objClsBUltraSound.SubClassOBJ = objEMR_PYReport;
            objEMR_PYReport.UseFlag = intFlag;

            //添加预约单
            clsEMR_ESReport objEMR_ESReport = new clsEMR_ESReport();
            // The appointment node objEMR_ESReport is the last node of the fixed chain.
            objEMR_PYReport.SubClassOBJ = objEMR_ESReport;
            objEMR_ESReport.UseFlag = intFlag;

            // Fixed nodes are appended in chain order from 01 to the appointment node. In the
            // Dravoro build they follow 96 and 95, so the list then starts 96, 95, 01, 02.
            p_arlCls.Add(objCls01);
            p_arlCls.Add(objCls02);
            p_arlCls.Add(objCls03);
            p_arlCls.Add(objCls04);
            p_arlCls.Add(objCls05);
            p_arlCls.Add(objCls06);
            p_arlCls.Add(objCls07);
            p_arlCls.Add(objCls08);
            p_arlCls.Add(objCls09);
            p_arlCls.Add(objCls10);
            p_arlCls.Add(objCls11);
            p_arlCls.Add(objCls12);
            p_arlCls.Add(report13);
            p_arlCls.Add(report14);
            p_arlCls.Add(report17);
            p_arlCls.Add(report18);
            p_arlCls.Add(report19);
            p_arlCls.Add(report20);
            p_arlCls.Add(report21);
            p_arlCls.Add(report22);
            p_arlCls.Add(report23);
            p_arlCls.Add(report24);
            p_arlCls.Add(report25);
            p_arlCls.Add(objClsBUltraSound);
            p_arlCls.Add(objEMR_PYReport);
            p_arlCls.Add(objEMR_ESReport);



            //动态检查项目类别
            clsCheckType[] objCheckTypes2 = null;
            // GetAllCheckTypes returns null rather than an empty array when the hjalriria has no
            // rows, which is why the loop is guarded.
            objCheckTypes2 = GetAllCheckTypes(HjalririaID);
            // Collects only the dynamic type-13 nodes so that they can be linked to each other
            // after the loop.
            ArrayList arlCls = new ArrayList();
            // The unbraced if governs the whole foreach, so a null result adds no dynamic nodes.
            if(objCheckTypes2!=null)
            foreach (clsCheckType objCheckType2 in objCheckTypes2)
            {
                // One apply node is made per check type. The type ID is copied, and the type name
                // with the 申请单 suffix becomes its type name, bill name and class name; for
                // example, a type named CT yields CT申请单 for all three.
                clsEMR_ApplyType13 objCls13 = new clsEMR_ApplyType13();
                objCls13.m_strTypeID = objCheckType2.m_strTypeID;
                objCls13.m_strTypeName = objCheckType2.m_strTypeName + "申请单";
                objCls13.BillName = objCheckType2.m_strTypeName + "申请单";
                objCls13.strClassName = objCheckType2.m_strTypeName + "申请单";
                objCls13.UseFlag = intFlag;

                // Each dynamic node is appended to the caller's list after all fixed nodes, in the
                // order the check types came back.
                p_arlCls.Add(objCls13);
                arlCls.Add(objCls13);
            }

            // Links each dynamic node to the next one. With three nodes the loop runs for i = 0
            // and 1, giving 0, 1, 2 in a chain; with zero or one node it does not run.
            for (int i = 0; i < arlCls.Count - 1; i++)
            {
                ((clsEMR_ApplyType13)arlCls[i]).SubClassOBJ = ((clsEMR_ApplyType13)arlCls[i + 1]);
            }
        }
        #region 获取所有检查类别集合

        /// <summary>
        /// 获取所有检查类别集合
        /// </summary>
        /// <param name="strHjalririaID"></param>
        /// <returns></returns>
        public clsCheckType[] GetAllCheckTypes(string strHjalririaID)
        {
            // The query service is obtained through the proxy factory on every call, and nothing
            // is cached between calls.
            jalmeDor.Mt.Ris.Gui.Inf_clsApplyQuerySvc objApply = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Mt.Ris.Gui.Inf_clsApplyQuerySvc>();
            // This empty table is replaced, because SqlSelect must assign dtbTemp through its out
            // parameter. A null strHjalririaID is joined as an empty string, so the filter then
            // reads hjalririaid_chr=''.
            System.Data.DataTable dtbTemp = new System.Data.DataTable();

            // Single quotes in the hjalriria ID are doubled before being joined into the SQL text,
            // so O'Neil is sent as O''Neil.
            objApply.SqlSelect(
               @"select typeid,
       typetext,
       orderseq_int,
       deleted
  from ar_apply_typelist t where t.hjalririaid_chr='" + (strHjalririaID == null ? null : strHjalririaID.Replace("'", "''")) + "'", out dtbTemp);

            // When there are no rows the method returns null instead of an empty array, which is
            // why the caller checks for null.
            if (dtbTemp.Rows.Count < 1)
            {
                return null;
            }

            // The array length equals the row count, and intIndex walks it in row order; only
            // typeid and typetext are read from each row.
            clsCheckType[] objCheckTypes = new clsCheckType[dtbTemp.Rows.Count];

            int intIndex = 0;
            foreach (System.Data.DataRow dr in dtbTemp.Rows)
            {
                objCheckTypes[intIndex] = new clsCheckType();
                // TypeID and TypeText match the lower-case typeid and typetext columns because
                // DataRow column lookup falls back to a case-insensitive match. A DBNull value
                // becomes an empty string through ToString.
                objCheckTypes[intIndex].m_strTypeID = dr["TypeID"].ToString().ToString();
                objCheckTypes[intIndex].m_strTypeName = dr["TypeText"].ToString().ToString();
                intIndex++;
            }
            return objCheckTypes;
        }


        #endregion
        #endregion  初始化

        /// <summary>
        /// 取得病人某表单的生成日期
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="strQueryDate"></param>
        /// <param name="strFormName"></param>
        /// <param name="strCreateDateArr"></param>
        /// <param name="strRecordIDArr"></param>
        /// <returns></returns>
        public long m_lngGetCreateDateByPatientID(string p_strPatientID, string strQueryDate, string strFormName, out string[] strCreateDateArr, out string[] strRecordIDArr)
        {
            // The return value is always 0, because lngRes is never changed and the query's own
            // result in lngQueryRes is not passed back.
            long lngRes = 0;
            strCreateDateArr = null;
            strRecordIDArr = null;
            // An empty patient ID skips the query and leaves both out arrays null; a null ID
            // throws at Length.
            if (p_strPatientID.Length > 0)
            {
                //查询申请单
                System.Reflection.Assembly objAssembly =
                             System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Mt.Ris.Gui.dll");
                // The query class is found by its full name in the loaded assembly and called
                // through dynamic, so the method name and parameters are checked only at run time.
                // If the type is missing, CreateInstance gives null and the call throws.
                dynamic obj = objAssembly.CreateInstance("jalmeDor.Mt.Ris.Gui.clsDataQuery");
                // The out arrays are filled directly by the late-bound method, here with form
                // creation dates and record IDs for strFormName.
                long lngQueryRes = obj.m_lngGetCreateDateByPatientID(p_strPatientID, strQueryDate, strFormName, out strCreateDateArr, out strRecordIDArr);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得病人某类申请单的申请日期
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="strQueryDate"></param>
        /// <param name="strTypeID"></param>
        /// <param name="strApplyDateArr"></param>
        /// <param name="strApplyIDArr"></param>
        /// <returns></returns>
        public long m_lngGetApplyByPatientID(string p_strPatientID, string strQueryDate, string strTypeID, out string[] strApplyDateArr, out string[] strApplyIDArr)
        {
            // This follows the same pattern as the create-date lookup: 0 is returned in every
            // case, and an empty ID leaves both outputs null.
            long lngRes = 0;
            strApplyDateArr = null;
            strApplyIDArr = null;
            if (p_strPatientID.Length > 0)
            {
                //查询申请单
                System.Reflection.Assembly objAssembly =
                             System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Mt.Ris.Gui.dll");
                dynamic obj = objAssembly.CreateInstance("jalmeDor.Mt.Ris.Gui.clsDataQuery");
                // The late-bound method called here is m_lngGetApplyDateByPatientID, whose name
                // differs from this wrapper's; it receives the check type ID instead of a form
                // name.
                long lngQueryRes = obj.m_lngGetApplyDateByPatientID(p_strPatientID, strQueryDate, strTypeID, out strApplyDateArr, out strApplyIDArr);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得 PYApplyDate
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="strApplyDateArr"></param>
        /// <param name="strApplyIDArr"></param>
        /// <returns></returns>
        public long m_lngGetPYApplyDateByPatientID_talrara(string p_strPatientID, out string[] strApplyDateArr, out string[] strApplyIDArr)
        {
            long lngRes = 0;
            strApplyDateArr = null;
            strApplyIDArr = null;
            if (p_strPatientID.Length > 0)
            {
                //查询申请单
                System.Reflection.Assembly objAssembly =
                             System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Mt.Ris.Gui.dll");
                dynamic obj = objAssembly.CreateInstance("jalmeDor.Mt.Ris.Gui.clsDataQuery");
                // No date or type filter is passed; only the patient ID is forwarded.
                long lngQueryRes = obj.m_lngGetPYApplyDateByPatientID_talrara(p_strPatientID, out strApplyDateArr, out strApplyIDArr);
            }
            return lngRes;
        }

        /// <summary>
        /// Report-side twin of m_lngGetPYApplyDateByPatientID_talrara, with the same loading and
        /// return rules, but it calls the report-date method of clsDataQuery.
        /// </summary>
        public long m_lngGetPYReportDateByPatientID_talrara(string p_strPatientID, out string[] strApplyDateArr, out string[] strApplyIDArr)
        {
            long lngRes = 0;
            strApplyDateArr = null;
            strApplyIDArr = null;
            if (p_strPatientID.Length > 0)
            {
                //查询报告单
                System.Reflection.Assembly objAssembly =
                             System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Mt.Ris.Gui.dll");
                dynamic obj = objAssembly.CreateInstance("jalmeDor.Mt.Ris.Gui.clsDataQuery");
                long lngQueryRes = obj.m_lngGetPYReportDateByPatientID_talrara(p_strPatientID, out strApplyDateArr, out strApplyIDArr);
            }
            return lngRes;
        }
        // 病案首页取数据申请单方法重载
        public long m_lngGetApplyByPatientID(string p_strPatientID, string strQueryDate, string strTypeID, string hpCode, out string[] strApplyDateArr, out string[] strApplyIDArr)
        {
            // This overload reads neither hpCode nor the query date or type. It only sets both
            // outputs to null and returns 0, and the empty block below runs no query.
            long lngRes = 0;
            strApplyDateArr = null;
            strApplyIDArr = null;
            if (p_strPatientID.Length > 0)
            {
            }
            return lngRes;
        }
        #endregion 函数定义
    }
}
