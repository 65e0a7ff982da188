/*
 * Builds a list of doctors with their photo, current patient and waiting queue, then shows it a
 * page at a time on the viewer. m_mthSendCallInfoList rebuilds objDataVOArr from the domain
 * queries for the configured department, m_strHjalririaID and weekday, then plays pending sound
 * messages. m_mthDrawScreen shows the next page of that list. The two methods share objDataVOArr
 * and the viewer's m_intIndex, which keeps the page position between draws. Set_GUI_Apperance must
 * run first, because every other method reads objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public class clsCtr_Screen : jalmeDor.Base.Gui.clsController_Base
    {
        private frmScreen objViewer = null;
        private clsDomain_Screen objDomain = null;
        List<clsScreenData_VO> objDataVOArr = null;
        /// <summary>
        /// Filled by m_mthGetPatient for each pending sound message, then passed to
        /// m_lngUpdateSendSound.
        /// </summary>
        private string patientid;
        public clsCtr_Screen()
        {
            objDomain = new clsDomain_Screen();
            objDataVOArr = new List<clsScreenData_VO>();
        }


        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form must be a frmScreen, or this cast throws InvalidCastException.
            this.objViewer = (frmScreen)frmMDI_Child_Base_in;
        }

        public void m_mthSendCallInfoList()
        {
            // With no department set, the settings form is shown and nothing is queried, because
            // the department ID is later parsed with Convert.ToInt32.
            if (string.IsNullOrEmpty(objViewer.objConfingData.m_strDeptID))
            {
                MessageBox.Show("坐诊科室为空，请重新维护！！！！");
                objViewer.objFrmSetting.Show();
                return;
            }
             // The list is rebuilt from scratch on every call, so doctors no longer returned drop
             // off the screen.
             objDataVOArr.Clear();
            long lngRes = -1;
            long lngRes1 = -1;
            // DayOfWeek counts Sunday as 0, so it is mapped to 7, giving Monday=1 through
            // Sunday=7; a Sunday call passes week 7.
            int week = Convert.ToInt32(DateTime.Now.DayOfWeek) == 0 ? 7 : Convert.ToInt32(DateTime.Now.DayOfWeek);
            DataTable dtRetGetPatientList = new DataTable();

            lngRes = objDomain.m_lngGetDoctorCallByAreaID(objViewer.objConfingData.m_strHjalririaID, week, Convert.ToInt32(objViewer.objConfingData.m_strDeptID), out dtRetGetPatientList);

            if (lngRes > 0 && dtRetGetPatientList != null && dtRetGetPatientList.Rows.Count > 0)
            {

                foreach (DataRow dr in dtRetGetPatientList.Rows)
                {
                    clsScreenData_VO objnew = new clsScreenData_VO();
                    objnew.strDoctorName = dr["lastname_vchr"].ToString();
                    objnew.strDeptName = dr["deptname_vchr"].ToString();
                    objnew.strRoomname_vchr = dr["roomname_vchr"].ToString();
                    objnew.strDoctorType = dr["technicalrank_chr"].ToString();
                    objnew.strDoctoradvantage = dr["doctoradvantage"].ToString();
                    objnew.strEmpno_chr = dr["doctorid_chr"].ToString();

                    long lngres = -1;
                    DataTable dtRet = new DataTable();
                    // When this query fails or returns no rows, strFaceimage keeps its default
                    // value.
                    lngres = objDomain.m_lnggettp(objViewer.objConfingData.m_strHjalririaID, objnew.strEmpno_chr, out dtRet);
                    if (lngres > 0 && dtRet != null && dtRet.Rows.Count>0)
                    {
                        if (dtRet.Rows[0]["faceimage"] != DBNull.Value)
                        {
                            // The faceimage column holds image bytes; Image.FromStream decodes
                            // them into an Image for the doctor's slot.
                            MemoryStream ms = new MemoryStream((byte[])dtRet.Rows[0]["faceimage"]);
                             Image img = Image.FromStream(ms, true);
                            objnew.strFaceimage = img;
                        }
                        else
                        {
                            objnew.strFaceimage = null;
                        }
                         
                    }
                     long lngres1 = -1;
                    DataTable dtRetGetPatientList1 = new DataTable();
                        lngres1 = objDomain.m_lngGetPatientList1(objViewer.objConfingData.m_strHjalririaID, objnew.strEmpno_chr, out dtRetGetPatientList1);

                     long lngRes3 = -1;
                    DataTable dtRetGetPatientList3=new DataTable();
                    // Only the "patien" value of the last returned row becomes strCurePersonNo;
                    // with rows A, B, C it is C.
                    lngRes3 = objDomain.m_lngGetPatientListjiuzhen(objViewer.objConfingData.m_strHjalririaID, objnew.strEmpno_chr, out dtRetGetPatientList3);
                    if (lngRes3 > 0)
                    {
                        if (lngRes3 > 0 && dtRetGetPatientList3 != null && dtRetGetPatientList3.Rows.Count > 0)
                        {
                            for (int k = 0; k < dtRetGetPatientList3.Rows.Count; k++)
                            {
                                objnew.strCurePersonNo = dtRetGetPatientList3.Rows[dtRetGetPatientList3.Rows.Count-1]["patien"].ToString();
                            }
                        }
                    }
                    
                    if (lngres1 > 0)
                    {
                        if (lngres1 > 0 && dtRetGetPatientList1 != null && dtRetGetPatientList1.Rows.Count > 0)
                        {
                            // The array and intWaitNum are set only when the query succeeds with
                            // rows, so a doctor with no waiting patients keeps their defaults.
                            objnew.strWaitQueueArr = new string[dtRetGetPatientList1.Rows.Count];
                            for (int j = 0; j < dtRetGetPatientList1.Rows.Count; j++)
                            {
                                objnew.strWaitQueueArr[j] = dtRetGetPatientList1.Rows[j]["patien"].ToString();
                            }
                            objnew.intWaitNum = dtRetGetPatientList1.Rows.Count;

                        }
                    }
                    objDataVOArr.Add(objnew);
                }
            }

            DataTable dtsound =new DataTable();

            // The sound query uses the same department and m_strHjalririaID as the doctor query.
            lngRes1 = objDomain.m_lngFindSendSound(Convert.ToInt32(objViewer.objConfingData.m_strDeptID), objViewer.objConfingData.m_strHjalririaID, out dtsound);

            SoundPlayer m_objPlayer = null;

            string[] str_arr = new string[dtsound.Rows.Count];
            string[] temp_arr1 = new string[dtsound.Rows.Count];
            int[] iststus = new int[dtsound.Rows.Count];

            if (dtsound.Rows.Count > 0 && dtsound != null)
            {
                for (int j = 0; j < dtsound.Rows.Count; j++)
                {
                    temp_arr1[j] = dtsound.Rows[j]["soundmsgid_int"].ToString();
                    str_arr[j] = dtsound.Rows[j]["message_vchr"].ToString();
                    iststus[j] = Convert.ToInt32(dtsound.Rows[j]["status_int"]);
                    // Only rows with status_int 0 are played; other statuses are still read into
                    // the arrays but skipped.
                    if (iststus[j] == 0)
                    {
                            m_objPlayer = new SoundPlayer();
                            m_objPlayer.m_mthPlaySoundSequenceEvent(str_arr[j].ToString(), 2, 5);
                            //更新状态
                            objDomain.m_mthGetPatient(temp_arr1[j], Convert.ToInt32(objViewer.objConfingData.m_strDeptID), out patientid);
                            objDomain.m_lngUpdateSendSound(patientid);
                    }

                }
            }
        }
        /// <summary>
        /// 获取切割的参数串
        /// </summary>
        /// <param name="strValue">:分割符之后的所有字符串</param>
        /// <returns>所有参数串</returns>
        private string[] m_strGetStringValueArr(string strValue)
        {
            // Returns null when the input has no ':'.
            string[] strStringValueArr = null;
            string[] strStringValueArr1 = strValue.Split(':');

            if (strStringValueArr1.Length >= 2)
            {
                // Only the text between the first and second ':' is split, on the full-width '；',
                // so "a:b；c:d" gives ["b", "c"].
                strStringValueArr = strStringValueArr1[1].Split('；');
            }


            return strStringValueArr;
        }

        /// <summary>
        /// 获取切割的参数串
        /// </summary>
        /// <param name="strValue">:分割符之后的所有字符串</param>
        /// <returns>所有参数串</returns>
        private string m_strGetStringValue(string strValue)
        {
            string[] strStringValueArr1 = strValue.Split(':');
            // Returns an empty string when there is no ':'; for "x:y:z" it returns "y".
            string strStringValueArr = string.Empty;
            if (strStringValueArr1.Length >= 2)
            {
                strStringValueArr = strStringValueArr1[1];
            }
            return strStringValueArr;
        }

        public void m_mthDrawScreen()
        {
            if ((objDataVOArr == null) && (objDataVOArr.Count == 0))
                return;//绘制科室排版

            // The index is brought back into range in case the list shrank since the last draw.
            if (objViewer.m_intIndex >= objDataVOArr.Count)//到达科室数组的最大行数
            {
                objViewer.m_intIndex = 0;
            }
            int row_Count = objDataVOArr.Count;//科室行数

            // Every slot is cleared first, so slots beyond the last doctor on a short final page
            // show nothing.
            objViewer.Elements.ForEach(e => e.m_mthResetData(null));

            int loccntIndex = objViewer.m_intIndex;
            // Slots per page; the defaults give 5 × 2 = 10, and the viewer must hold at least this
            // many Elements.
            int cnt_Max = objViewer.objConfingData.m_intColCount * objViewer.objConfingData.m_intRowCount;
            // Example with 23 doctors and 10 slots: the draws show 0–9, then 10–19, then 20–22,
            // and after that the index wraps to 0.
            for (int i = objViewer.m_intIndex; i < loccntIndex + cnt_Max && i < row_Count; i++)
            { 
                objViewer.m_intIndex = objViewer.m_intIndex + 1;//每次加载科室的行数1
                // The slot number is the offset from the page start, so doctor 12 on the page
                // starting at 10 goes to slot 2.
                objViewer.Elements[i - loccntIndex].m_mthResetData(objDataVOArr[i]);
            }
            // Wrapping here makes the draw after the last page start again from the first doctor.
            if (objViewer.m_intIndex >= objDataVOArr.Count)//到达科室数组的最大行数
            {
                objViewer.m_intIndex = 0;
            }
        }
    }
}
