/*
 * Backs the reference-parameter panel, where a user types values for a monitor's parameters and
 * saves them to the parent form, and it also saves a parameter's colour. Loading is done in two
 * steps: the service first gives the monitor's default parameter IDs, then the full parameter rows
 * for those IDs, which are bound to the panel's grid. Saving reads the grid back, turns every row
 * with a value into display and value objects, and passes the values to the parent form. Each
 * constructor sets only its own form, so the grid methods need the frmAnaParameter constructor and
 * the colour path needs frmChangeColor.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.Base.CommonInfo;
using System.IO;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 功能描述：参考参数面板Domain类
    /// </summary>
   public class clsAnaParameterDomain
   {
       private frmAnaParameter m_objViewer;            //参数面板
       private string m_strOperatorID;                 //操作员
       /// <summary>
       /// This is set only by m_mthShowSelectedParameter, from the system time helper.
       /// </summary>
       private DateTime m_dtmServerTime;               //服务器时间
       private frmChangeColor m_objColorViewer;        //参数设置面板

       public jalmeDor.Base.ValueObject.clsEquipmentParameterValue m_objSelectedParam;//当前选择参数
       /// <summary>
       /// This is rebuilt on each save that finds at least one value; it is left unchanged when
       /// none is found.
       /// </summary>
       public jalmeDor.Base.ValueObject.clsEquipmentParameterValue[] m_objSelectedParamArr;//当前选择参数

       public clsAnaParameterDomain(frmAnaParameter p_frmAnaParameter)
       {
           this.m_objViewer = p_frmAnaParameter;
           m_strOperatorID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
       }

       public clsAnaParameterDomain(frmChangeColor p_objColorViewer)
       {
           this.m_objColorViewer = p_objColorViewer;
           m_strOperatorID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
       }

       /// <summary>
       /// 获得监护仪上的所有参数
       /// </summary>
       /// <param name="p_strMonitorID"></param>
       public void m_mthGetAllEquipmentParam(string p_strMonitorID)
       {
           DataTable dbParam = new DataTable();
           DataTable dbFlags = null;
           string[] strMonitorFlags = null;


           Inf_clsAnaesthesiaRecordSvc objSvc=jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();

           try
           {
               long lngRes = 0;

               // No flag rows, or a null table, leaves the grid untouched and skips the second
               // query.
               lngRes = objSvc.m_lngGetDefaultParamByMonitorIDServ(p_strMonitorID, ref dbFlags, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               if (dbFlags != null&&dbFlags.Rows.Count>0)
               {
                 strMonitorFlags=new string[dbFlags.Rows.Count];
                 for (int i = 0; i < dbFlags.Rows.Count; i++)
                 {
                     // The trimmed param_id of each flag row becomes the filter for the full
                     // parameter query.
                     strMonitorFlags[i] = dbFlags.Rows[i]["param_id"].ToString().Trim()  ;
                 }
                 lngRes = objSvc.m_lngGetMonitorAllParamWithParm(strMonitorFlags, out dbParam, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                 if (lngRes > 0)
                 {
                     // The bound view is set not to accept new rows, so the grid lists only the
                     // returned parameters.
                     dbParam.DefaultView.AllowNew = false;
                     //数据源
                     m_objViewer.m_dgvParameterList.DataSource = dbParam;
                     //显示方式
                     m_objViewer.m_dgvParameterList.EditMode = DataGridViewEditMode.EditOnEnter;
                     // Focus goes to the value cell of the first row; an empty result throws here,
                     // and the catch below reports it.
                     m_objViewer.m_dgvParameterList.CurrentCell = m_objViewer.m_dgvParameterList["paravalue", 0];
                 }
               }                 
           }
           catch (Exception ex)
           {
               // Any failure in either query or in the binding is shown in a message box, and the
               // method then returns normally.
               MessageBox.Show(ex.Message, "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }
           finally
           { }

           return;
       }

       /// <summary>
       /// 显示选择参数
       /// </summary>
       public void m_mthShowSelectedParameter()
       {
           // The time is kept in the field and also shown in the panel's date picker.
           m_dtmServerTime = jalmeDor.Ana.Base.CommonInfo.clsSystemTime.m_dtmNow;
           m_objViewer.m_dtpDate.Value = m_dtmServerTime;
       }

       /// <summary>
       /// 保存输入的参数
       /// </summary>
       /// <returns></returns>
       public long m_mthSave(string p_strParamTime)
       {
           long lngRes = -1;
           // Unparsable time text throws FormatException here, before the grid is read; the
           // exception is not caught.
           DateTime dtm_Time = Convert.ToDateTime(p_strParamTime);
           DateTime dtm_Now = clsSystemTime.m_dtmNow;
           int intRow = m_objViewer.m_dgvParameterList.Rows.Count;

           // A first pass counts the rows with a non-blank value so that both arrays can be sized
           // exactly.
           int cnt = 0;
           DataGridViewRow drvTemp;
           for (int i = 0; i < intRow; i++)
           {
               drvTemp = m_objViewer.m_dgvParameterList.Rows[i];
               if (drvTemp.Cells["paravalue"].Value != null && drvTemp.Cells["paravalue"].Value.ToString().Trim() != "")
               {
                   cnt++;
               }
           }

           if (cnt > 0)
           {
               jalmeDor.Base.ValueObject.clsEquipmentParamInfo[] objValueArr = new jalmeDor.Base.ValueObject.clsEquipmentParamInfo[cnt];

               m_objSelectedParamArr = new jalmeDor.Base.ValueObject.clsEquipmentParameterValue[cnt];

               // The second pass packs those rows densely. For example, with 5 rows and values in
               // rows 1 and 4, cnt is 2, index 0 comes from row 1 and index 1 from row 4.
               cnt = 0;
               for (int i = 0; i < intRow; i++)
               {
                   drvTemp = m_objViewer.m_dgvParameterList.Rows[i];
                   if (drvTemp.Cells["paravalue"].Value != null && drvTemp.Cells["paravalue"].Value.ToString().Trim() != "")
                   {
                       m_objSelectedParamArr[cnt] = new jalmeDor.Base.ValueObject.clsEquipmentParameterValue();
                       m_objSelectedParamArr[cnt].m_strParam_ID = drvTemp.Cells["param_id"].Value.ToString();
                       m_objSelectedParamArr[cnt].m_strParamColor = drvTemp.Cells["paramcolor"].Value.ToString();
                       m_objSelectedParamArr[cnt].m_strParamEnglishDesc = drvTemp.Cells["paramenglishdesc"].Value.ToString();
                       m_objSelectedParamArr[cnt].m_strParamChineseDesc = drvTemp.Cells["paramchinesedesc"].Value.ToString();
                       m_objSelectedParamArr[cnt].m_strShortDesc = drvTemp.Cells["shortdesc"].Value.ToString();
                       // float.Parse uses the current culture and throws on non-numeric scale or
                       // value text, leaving the method without saving.
                       m_objSelectedParamArr[cnt].m_fltMaxScale = float.Parse(drvTemp.Cells["maxscale"].Value.ToString());
                       m_objSelectedParamArr[cnt].m_fltMinScale = float.Parse(drvTemp.Cells["minscale"].Value.ToString());
                       // A null colour cell is stored as an empty string rather than causing an
                       // exception.
                       if (drvTemp.Cells["rgbvalue"].Value != null)
                       {
                           m_objSelectedParamArr[cnt].m_strRGBvalue = drvTemp.Cells["rgbvalue"].Value.ToString();
                       }
                       else
                       {
                           m_objSelectedParamArr[cnt].m_strRGBvalue = "";
                       }
                       objValueArr[cnt] = new jalmeDor.Base.ValueObject.clsEquipmentParamInfo();
                       // The value and both times are assigned after m_mthConvertObj, so they take
                       // effect over anything that call sets.
                       objValueArr[cnt].m_mthConvertObj(m_objSelectedParamArr[cnt]);
                       objValueArr[cnt].fltVaule=float.Parse(drvTemp.Cells["paravalue"].Value.ToString());
                       // Every entry shares the single parameter time parsed from the argument and
                       // the single current time read at the start.
                       objValueArr[cnt].m_dtmParamTime = dtm_Time;
                       objValueArr[cnt].m_dtmOperateTime = dtm_Now;
                       cnt++;
                   }
               }
               // The values are handed to the parent form together with true; this method makes no
               // service call for them.
               m_objViewer.m_frmPartent.AddParamValue(objValueArr,true);
               lngRes = 1;
           }
           else
           {
               // When no row has a value, the user is told to enter parameters and -1 is returned.
               MessageBox.Show("请输入参数再保存！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return lngRes = -1;
           }
           return lngRes;

       }

       /// <summary>
       /// 保存当前选择的颜色
       /// </summary>
       /// <param name="p_intParam_id"></param>
       /// <param name="p_strRGBvalue"></param>
       /// <returns></returns>
       public long m_lngModifyColor(string p_intParam_id, string p_strRGBvalue)
       {
           long lngRes = 0;
           Inf_clsParameterColorSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParameterColorSvc>();

           //调用方法保存
           lngRes = objSvc.m_lngUpdateParmInfo(p_intParam_id, p_strRGBvalue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           return lngRes;
       }
   
   }
}
