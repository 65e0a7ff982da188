/*
 * Serves the parameter-setting screen with service calls and row-to-object conversion. It saves a
 * patient's collection setting and then the operating-room state, reads event rows into value
 * objects and decodes their stored images into bitmaps, and fetches drug records and the
 * collection setting. It also writes a batch of manually entered monitor parameters and sets a
 * record's status. Every call creates a service proxy through clsServiceProxyFactory and passes
 * the global hjalriria ID, and the service's return code comes back to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 功能描述：参数设置Domain类
    /// </summary>
    public class clsAnaParamSettingDomain : clsRecordDomain
    {

        public clsAnaParamSettingDomain()
        {
        }

        /// <summary>
        /// 保存参数设置界面上的内容
        /// </summary>
        /// <param name="p_objAnaCollectSetting"></param>
        /// <param name="p_objCurrentState"></param>
        /// <returns></returns>
        public long m_lngSavePatientSettingDomain(clsParamSetting p_objAnaCollectSetting, clsAna_OpRoom_CurrentStateValue p_objCurrentState)
        {
          // The room state is only updated after the setting save returns a positive code. The
          // returned value comes from the last call that ran, so a failed state update is reported
          // even though the setting was already saved.
          long lngRes = 0;

          Inf_clsAnaParamSettingModifySvc objParamSettingSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaParamSettingModifySvc>();

          //更新参数设置表
          lngRes=objParamSettingSvc.m_lngSavePatientSettingService(p_objAnaCollectSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
          if (lngRes > 0)
          {
            //更新状态表
            lngRes=objParamSettingSvc.m_lngUpdateOperationRoomState(p_objCurrentState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
          }
          return lngRes;
        }

        /// <summary>
        /// 获得当前病人的事件记录数组
        /// </summary>
        /// <param name="m_objAnaCollectSetting"></param>
        /// <param name="m_objEventArr"></param>
        /// <returns></returns>
        public long m_lngGetAnaEventDomain(clsParamSetting m_objAnaCollectSetting, ref clsAna_Collection_EventContentValue[] m_objEventArr)
        {
            // The service replaces this table through its out parameter.
            DataTable p_dbEvent = new DataTable();

            Inf_clsAnaParamSettingSvc objSvcAnaq = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaParamSettingSvc>();

            long lngRes = objSvcAnaq.m_lngGetEventRecordOnCollection(m_objAnaCollectSetting, out p_dbEvent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // A zero or negative code returns at once and leaves the caller's ref array as it was
            // passed in.
            if (lngRes > 0)
            {
                // On success the caller always gets a non-null array, even when there are no rows:
                // for example, 0 rows gives a length-0 array and 4 rows gives 4 objects.
                m_objEventArr = new clsAna_Collection_EventContentValue[0];

                if (p_dbEvent.Rows.Count > 0)
                {
                    m_objEventArr = new clsAna_Collection_EventContentValue[p_dbEvent.Rows.Count];
                    for (int i = 0; i < p_dbEvent.Rows.Count; i++)
                    {
                        m_objEventArr[i] = new clsAna_Collection_EventContentValue();
                        m_objEventArr[i].m_strEventDesc = p_dbEvent.Rows[i]["Event_Desc"].ToString().Trim();
                       
                        // A DBNull image column gives a null image; otherwise the stored bytes are
                        // decoded into a Bitmap, which throws if they are not a valid image.
                        if (p_dbEvent.Rows[i]["Event_Image"] == System.DBNull.Value)
                            m_objEventArr[i].m_imgEventImage = null;
                        else
                            m_objEventArr[i].m_imgEventImage = m_mthConvertByte2Image((byte[])p_dbEvent.Rows[i]["Event_Image"]);
                       
                        if (p_dbEvent.Rows[i]["Event_Image_S"] == System.DBNull.Value)
                            m_objEventArr[i].m_imgEventImageSmall = null;
                        else
                            m_objEventArr[i].m_imgEventImageSmall = m_mthConvertByte2Image((byte[])p_dbEvent.Rows[i]["Event_Image_S"]);


                        // Date columns are copied as text through ToString, so their format
                        // follows the current culture; ID columns are trimmed.
                        m_objEventArr[i].m_strInPatientID = p_dbEvent.Rows[i]["InPatientID"].ToString().Trim();
                        m_objEventArr[i].m_strInPatientDate = p_dbEvent.Rows[i]["InPatientDate"].ToString();
                        m_objEventArr[i].m_strOpenDate = p_dbEvent.Rows[i]["OpenDate"].ToString();
                        m_objEventArr[i].m_strEventDate = p_dbEvent.Rows[i]["EventDate"].ToString();
                        m_objEventArr[i].m_strModifyDate = p_dbEvent.Rows[i]["ModifyDate"].ToString();
                        m_objEventArr[i].m_strModifyUserID = p_dbEvent.Rows[i]["ModifyUserID"].ToString().Trim();
                        m_objEventArr[i].m_strEvent_ID = p_dbEvent.Rows[i]["Event_ID"].ToString().Trim();
                        m_objEventArr[i].m_strOperate_Date = p_dbEvent.Rows[i]["Operate_Date"].ToString();
                        m_objEventArr[i].m_strStatus = p_dbEvent.Rows[i]["Status"].ToString();
                        m_objEventArr[i].m_strEventFlag = p_dbEvent.Rows[i]["Event_Flag"].ToString();

                        // Both integer columns map DBNull to -1, and otherwise go through their
                        // text: a value of 12 becomes "12" and then 12.
                        m_objEventArr[i].m_intAnaID = p_dbEvent.Rows[i]["anaid_int"] != System.DBNull.Value ? Convert.ToInt32(p_dbEvent.Rows[i]["anaid_int"].ToString()) : -1;
                        m_objEventArr[i].m_intQuenceEventContent = p_dbEvent.Rows[i]["seq_event_id"] != System.DBNull.Value ? Convert.ToInt32(p_dbEvent.Rows[i]["seq_event_id"].ToString()) : -1;
                        
                    }
                }
                return lngRes;
            }
            else
                return lngRes;
        }


        /// <summary>
        /// 获得当前病人的药品记录信息
        /// </summary>
        /// <param name="m_objAnaCollectSetting"></param>
        /// <returns></returns>
        public long m_lngGetAnaDrugDomain(clsParamSetting m_objAnaCollectSetting, out clsAna_Collection_DrugContentValue[] p_objSingleArr, out clsAna_Collection_DrugContentValue[] p_objContinueDrugArr, out clsAna_Collection_DrugContentValue[] p_objLiquidDrugArr)
        {
            Inf_clsAnaParamSettingSvc objSvcAnaq = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaParamSettingSvc>();
            // This passes straight through to the service, so the three out arrays hold whatever
            // the service sets.
            return objSvcAnaq.m_lngGetDrugRecordOnCollection(m_objAnaCollectSetting, out p_objSingleArr, out p_objContinueDrugArr, out p_objLiquidDrugArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 从牵手患者登记表中获取相关患者信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <returns></returns>
        public long m_lngGetCollectSettingRecord(clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmOpenDate, out clsParamSetting p_objCollectSetting)
        {
            Inf_clsAnaParamSettingSvc objSvcAnaq = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaParamSettingSvc>();

            // The lookup uses the patient's inpatient ID and inpatient date plus the operation
            // date; a null p_objPatient throws here.
            return objSvcAnaq.m_lngGetCollectSettingServ(p_objPatient.m_strInPatientID, p_objPatient.m_datInPatientDate, p_dtmOpenDate, out p_objCollectSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 返回Image
        Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            // The stream is left open, which a Bitmap built from a stream needs for as long as the
            // image is in use.
            MemoryStream ms = new MemoryStream(p_bytImage);
            Image image = new Bitmap(ms);
            return image;
        }
        #endregion

        #region 刷新手动参数

        public long m_lngUpdateMonitorParamArr(jalmeDor.Base.ValueObject.clsEquipmentParamInfo[] p_objICUParameterInfo, jalmeDor.Base.ValueObject.clsEquipmentParamInfo p_objDefaultParameter, jalmeDor.Ana.ValueObject.clsParamSetting p_objCollectSetting, string p_strMonitorID)
        {
            DateTime dtmNow = clsSystemTime.m_dtmNow; 

            // The output array has the input's length, and null inputs leave null slots at the
            // same index. For example, the inputs [A, null, B] give [recordA, null, recordB].
            jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue[] objParamArr = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue[p_objICUParameterInfo.Length];

            for (int i = 0; i < p_objICUParameterInfo.Length; i++)
            {
                // A null p_objICUParameterInfo array throws at its Length above, before this check
                // is reached.
                if (p_objICUParameterInfo[i] == null)
                {
                    continue;
                }

                objParamArr[i] = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue();
                objParamArr[i].m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
                objParamArr[i].m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
                objParamArr[i].m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
                objParamArr[i].m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                // Status "0" marks these as values that were not changed by hand, matching the
                // existing comment on the default record.
                objParamArr[i].m_strStatus = "0"; //不是人为修改的数据
                objParamArr[i].m_strParamValue = p_objICUParameterInfo[i].fltVaule.ToString(); ;
                objParamArr[i].m_strParamID = p_objICUParameterInfo[i].strParameterID;
                // Every record in the batch, including the default one, shares the single
                // timestamp read at the start.
                objParamArr[i].m_dtmParamDate = dtmNow;
                objParamArr[i].m_dtmOperateDate = dtmNow;
                objParamArr[i].m_dtmModifyDate = dtmNow;
                objParamArr[i].m_strMonitorID = p_strMonitorID;
            }

            jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue objDefaultParameter=null;

            // With no default parameter, null is passed to the service in its place.
            if (p_objDefaultParameter != null)
            {
                objDefaultParameter = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue();
                objDefaultParameter.m_strInPatientID = p_objCollectSetting.m_strInPatientID.Trim();
                objDefaultParameter.m_dtmInPatientDate = p_objCollectSetting.m_dtmInPatientDate;
                objDefaultParameter.m_dtmOpenDate = p_objCollectSetting.m_dtmOpenDate;
                objDefaultParameter.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objDefaultParameter.m_strStatus = "0"; //不是人为修改的数据
                objDefaultParameter.m_strParamValue = p_objDefaultParameter.fltVaule.ToString();
                objDefaultParameter.m_strParamID = p_objDefaultParameter.strParameterID;
                objDefaultParameter.m_dtmParamDate = dtmNow;
                objDefaultParameter.m_dtmOperateDate = dtmNow;
                objDefaultParameter.m_dtmModifyDate = dtmNow;
                objDefaultParameter.m_strMonitorID = p_strMonitorID;
            }

            Inf_clsCollectionParamService objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCollectionParamService>();

            // The array and the default record go to the service in one call, and its code is
            // returned unchanged.
            return objSvc.m_lngAddNewParamRecordArr(objParamArr, objDefaultParameter, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion



        #region 取消评估时,设置取消评估标志
        public long m_lngSetRecordStatus(clsRecordContentBase p_objRecordContent, int p_intStatus)
        {
            Inf_clsAnaParamSettingModifySvc objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaParamSettingModifySvc>();
          
            // This is a pass-through; the status value is passed to the service without any check.
            return objService.m_lngSetRecordStatus(p_objRecordContent, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion



        #region 没有登记，直接建平
        /// <param name="p_strName">病人姓名</param>
        /// <param name="p_strSex">病人性别</param>
        /// <param name="p_strPatientID">住院ID</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_strAreaID">病区ID</param>
        public long m_lngCreatePatientBaseINFO_BY_Emergency(string p_strName,string p_strSex,ref string p_strPatientID,ref string p_strDeptID,ref string p_strAreaID)
        {
            return 0;
               
        }
        #endregion
        #region 继承父类
        /// <summary>
        /// Both overrides return null; the methods above create their own service proxies.
        /// </summary>
        protected override clsRecordQuerySvc m_objGetQuerySvc()
        {
            return null;
        }

        protected override clsRecordModifySvc m_objGetModifySvc()
        {
            return null;
        }
        #endregion
    }
}
