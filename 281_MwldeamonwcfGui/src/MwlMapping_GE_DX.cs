/*
 * Turns one worklist row into a text dump of DICOM tags, written in GB18030. The Pinyin setting
 * decides whether the patient name and descriptions go through PinYinConvert, and the WriteAge
 * setting decides whether an age line is written. PinYinConvert first swaps each character through
 * a replacement table, loaded once through a query service. It then takes the character's NPinyin
 * reading and normalizes it to a capitalized syllable with no digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Security;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using System.Collections.ObjectModel;
using System.Reflection;

namespace Mwldeamon_wcf.Gui
{
    /// <summary>
    /// Settings are read lazily and cached as raw strings. A lookup happens only while the cached
    /// string is blank.
    /// </summary>
    public class MwlMapping_GE_DX : MwlMappingBase
    {
        /// <summary>
        /// Raw text of the pinyin setting. If the store returns nothing, it stays blank and is
        /// fetched again on every read.
        /// </summary>
        string m_strPinyin = "";
        /// <summary>
        /// 是否用拼音作为工作列表（PatientName和ProcedureStepDescription）
        /// 0.用拼音,默认
        /// 1.用汉字
        /// </summary>
        public int Pinyin
        {
            get
            {
                // lngTmp starts at 0, so an exception during the lookup also selects pinyin mode.
                int lngTmp = 0;
                try
                {
                    // Once a non-blank value is stored, it is reused for the lifetime of this
                    // object.
                    if (string.IsNullOrWhiteSpace(m_strPinyin))
                    {
                        m_strPinyin = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    // A non-numeric value falls back to 0, which is pinyin mode.
                    if (!int.TryParse(m_strPinyin, out lngTmp))
                    {
                        lngTmp = 0;
                    }
                }
                catch (Exception EE)
                {
                    clsLogText log = new clsLogText();
                    log.LogError(EE.ToString());
                }
                return lngTmp;
            }
        }
        /// <summary>
        /// Raw text of the age setting, cached in the same way as m_strPinyin.
        /// </summary>
        string m_strWriteAge = "";
        /// <summary>
        /// 是否显示AGE
        /// 0不显示
        /// 1员是岁数
        /// 2.是周岁
        /// </summary>
        public int WriteAge
        {
            get
            {
                int lngTmp = 1;
                try
                {
                    if (string.IsNullOrWhiteSpace(m_strWriteAge))
                    {
                        m_strWriteAge = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    // Unlike Pinyin, the fallback here is 1. Text such as 'x', or an exception in
                    // the lookup, still turns the age line on.
                    if (!int.TryParse(m_strWriteAge, out lngTmp))
                    {
                        lngTmp = 1;
                    }
                }
                catch (Exception EE)
                {
                    clsLogText log = new clsLogText();
                    log.LogError(EE.ToString());
                }
                return lngTmp;
            }
        }

        public override void WriteDataReadToFile(string file_name, DataRow workitem_reader)
        {
            // CreateNew throws before the try if the file exists. Errors inside the try are
            // logged and the partial file is deleted, so the caller finds no file for the row.
            FileStream o_stream = new FileStream(file_name, FileMode.CreateNew);
            // GB18030 allows Chinese characters to be written when the Pinyin setting keeps them.
            StreamWriter awriter = new StreamWriter(o_stream, Encoding.GetEncoding("GB18030"));
            try
            {
                // Each line has the form 'tag VR [value]', and an empty bracket writes the tag
                // with no value.
                awriter.WriteLine("(0008,0050) SH [{0}]", workitem_reader["ACCESSNUM"].ToString());    //1
                awriter.WriteLine("(0008,0090) PN []");    //2
                String strpatientName = workitem_reader["PATIENTNAME"].ToString();
                // Pinyin is read several times for each row. The cached string keeps this to one
                // settings lookup once it is non-blank.
                awriter.WriteLine("(0010,0010) PN [{0}]", Pinyin == 0 ? PinYinConvert.GetPinyin(strpatientName) : strpatientName);    //2
               
                string strPatientCheckID = workitem_reader["SEQCHECKNO_CHR"].ToString();//体检显示条码号
                // The check barcode is preferred as patient ID. A null, empty or DBNull barcode,
                // which ToString turns into an empty string, falls back to PATIENTID.
                if (string.IsNullOrEmpty(strPatientCheckID))
                    strPatientCheckID = workitem_reader["PATIENTID"].ToString();//住院号
                awriter.WriteLine("(0010,0020) LO [{0}]", strPatientCheckID);      //3
                // Convert.ToDateTime throws on an empty or unparsable birth date. The catch then
                // deletes the file, so such a row produces no worklist item.
                DateTime birt_data = Convert.ToDateTime(workitem_reader["PATIENTBIRTHDATE"].ToString());
                awriter.WriteLine("(0010,0030) DA [{0}]", birt_data.ToString("yyyyMMdd"));        //4
                awriter.WriteLine("(0010,0040) CS [{0}]", workitem_reader["PATIENTSEX"].ToString());     //5
                // Patient Age is written only when WriteAge does not return 0.
                if (WriteAge != 0)
                {
                    // Values 1 and 2 are handled the same way here. The age is looked up by
                    // PATIENTID even when the barcode was used as the ID above.
                    awriter.WriteLine("(0010,0050) AS [{0}]", PatientInfo.GetPatientAge(workitem_reader["PATIENTID"].ToString()));   //123年6月
                }
                // The study UID is adjusted before it is written, so the file carries the modified
                // value.
                string strStudyInstance = workitem_reader["STUDYINSTANCE"].ToString();
                // A study UID ending in '.' throws here. The catch below logs it and removes
                // the file.
                strStudyInstance = AdjustStudyInstance(strStudyInstance);
                awriter.WriteLine("(0020,000d) UI [{0}]", strStudyInstance);    //6
                string strDescription = workitem_reader["SCHEPROSTEPDESCRIPTION"].ToString();
                strDescription = Pinyin == 0 ? PinYinConvert.GetPinyin(strDescription) : strDescription;
                // The line is concatenated rather than formatted, so braces in the description are
                // not parsed as format placeholders.
                awriter.WriteLine("(0032,1060) LO [" + strDescription + "]");   //7
                // Opens the scheduled step sequence. The item start (fffe,e000), the item end
                // (fffe,e00d) and the sequence end (fffe,e0dd) below must stay paired around the
                // indented step attributes.
                awriter.WriteLine("(0040,0100) SQ ");

                awriter.WriteLine("    (fffe,e000) na ");
                // The date is parsed before any step attribute is written, so a bad scheduled date
                // fails the row in the same way as a bad birth date.
                DateTime schedate_time = Convert.ToDateTime(workitem_reader["SCHEPROSTEPSTARTDATE"].ToString());
                awriter.WriteLine("        (0008,0060) CS [{0}]", workitem_reader["MODALITY"].ToString());  //8
                string strAETitle = "";
                strAETitle = workitem_reader["SCHEPROAETITLE"].ToString();
                // Two specific station names are replaced by fixed AE titles. Any other value is
                // copied unchanged.
                if (strAETitle == "数字胃肠")
                {
                    awriter.WriteLine("        (0040,0001) AE [shimadzu]"); //9
                }
                else if (strAETitle == "DX-C")
                {
                    awriter.WriteLine("        (0040,0001) AE [CANON_CCR]"); //9
                }
                else
                {
                    awriter.WriteLine("        (0040,0001) AE [{0}]", strAETitle); //9
                }
                // Date and time both come from the same scheduled start value, formatted as
                // yyyyMMdd and as 24-hour HHmmss.
                awriter.WriteLine("        (0040,0002) DA [{0}]", schedate_time.ToString("yyyyMMdd")); //10
                awriter.WriteLine("        (0040,0003) TM [{0}]", schedate_time.ToString("HHmmss")); //11

                awriter.WriteLine("        (0040,0006) PN []");
                // The value is trimmed only for this comparison. (0008,0060) above is written
                // untrimmed, yet ' MG' still counts as MG here.
                string s_modality = workitem_reader["MODALITY"].ToString().Trim();
                if (s_modality == "MG")
                {
                    awriter.WriteLine("        (0040,0007) LO [{0}]", "Muba"); //12
                }
                else
                {
                    // Non-MG rows join the name and the scheduled description with a colon; for
                    // example, 'Li' and 'CT' give 'Li:CT' when characters are kept. In pinyin mode
                    // each part is converted separately before the join.
                    String strpatientName1 = Pinyin == 0 ? PinYinConvert.GetPinyin(strpatientName) : strpatientName;
                    String strscheprostepdescription = workitem_reader["SCHEPROSTEPDESCRIPTION"].ToString();
                    String strscheprostepdescription1 = Pinyin == 0 ? PinYinConvert.GetPinyin(strscheprostepdescription) : strscheprostepdescription;
                    awriter.WriteLine("        (0040,0007) LO [{0}]", strpatientName1 + ":" + strscheprostepdescription1); //12

                }
                awriter.WriteLine("        (0040,0009) SH [{0}]", workitem_reader["SCHEPROSTEPID"].ToString());       //13
                awriter.WriteLine("        (0040,0010) SH []");

                awriter.WriteLine("    (fffe,e00d) na ");
                // Closes the step sequence, so the requested procedure ID that follows sits at the
                // top level.
                awriter.WriteLine("(fffe,e0dd) na ");

                awriter.WriteLine("(0040,1001) SH [{0}]", workitem_reader["REQPROID"].ToString());    //14
            
            }
            catch (Exception es)
            {
                clsLogText log = new clsLogText();
                log.LogError(es.ToString());
                // Closing first releases the file handle so that Delete can remove the file. The
                // finally block closes again, which a closed StreamWriter allows.
                awriter.Close();
                // If Delete itself throws, that exception leaves the method once the finally block
                // has run.
                File.Delete(file_name);
            }
            finally
            {
                if (awriter != null)
                {
                    awriter.Close();
                }
                if (o_stream != null)
                {
                    // Closing the writer already closed this stream, so this call has no further
                    // effect.
                    o_stream.Close();
                }
            }

        }

        private String AdjustStudyInstance(string old_study_inst)
        {
            string new_inst = old_study_inst;
            char[] new_id_array = old_study_inst.ToCharArray();
            int point_pos = old_study_inst.LastIndexOf('.');
            if (new_id_array[point_pos + 1] == '0')
            {
                new_id_array[point_pos + 1] = '3';
                StringBuilder new_id_builder = new StringBuilder();
                new_id_builder.Append(new_id_array);
                new_inst = new_id_builder.ToString();
            }
            return new_inst;
        }

    }
    /// <summary>
    /// 处理中文转换为拼音
    /// </summary>
    public class PinYinConvert
    {
        #region Field

        /// <summary>
        /// Replacement pairs shared by all callers. GetPinyin fills them once and nothing clears
        /// them, so later changes in the source table are not picked up while the list is
        /// non-empty.
        /// </summary>
        private static List<KeyValuePair<string, string>> _kvpDuoyinzis = new List<KeyValuePair<string, string>>();

        #endregion

        #region Property

        /// <summary>
        /// 多音字同音字
        /// </summary>
        private static List<KeyValuePair<string, string>> kvpDuoyinzis
        {
            get { return _kvpDuoyinzis; }
            set { _kvpDuoyinzis = value; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Searches linearly, and the first pair whose key equals the character wins. The character
        /// becomes the first character of that pair's value. With no match, or an empty table, the
        /// character is returned as is. A key longer than one character never matches. An empty
        /// value makes [0] throw, and GetPinyin catches that.
        /// </summary>
        private static char ReplaceCharacter(char chrDuoyinzi)
        {
            char chrResult = chrDuoyinzi;

            if (kvpDuoyinzis.Count > 0)
            {
                string strDuoyinzi = chrDuoyinzi.ToString();
                foreach (KeyValuePair<string, string> kvpDuoyinzi in kvpDuoyinzis)
                {
                    string strDuoyinzi1 = kvpDuoyinzi.Key;
                    if (strDuoyinzi == strDuoyinzi1)
                    {
                        string strTongyinzi = kvpDuoyinzi.Value;
                        chrResult = strTongyinzi[0];
                        break;
                    }
                }
            }
            return chrResult;
        }

        /// <summary>
        /// 将传入的中文字符串转换为拼音。
        /// </summary>
        /// <param name="strName">字符串</param>
        /// <returns>转换后的字符串</returns>
        public static string GetPinyin(string strName)
        {
            try
            {
                // Null, empty or whitespace-only input is returned unchanged, and the table is not
                // loaded.
                if (!string.IsNullOrWhiteSpace(strName))
                {
                    // The table loads only while it is empty. If the query returns no rows, the
                    // load is tried again on the next call.
                    if (kvpDuoyinzis.Count == 0)
                    {
                        DataTable dtbDuoyinzis = null;
                        Inf_QueryFromDB objQueryFromDB = clsServiceProxyFactory.Create<Inf_QueryFromDB>();
                        // A load counts as successful only with a positive return code and at
                        // least one row.
                        long lngRes = objQueryFromDB.m_lngGetDuoyinzi("", out dtbDuoyinzis);
                        if (lngRes > 0 && dtbDuoyinzis?.Rows.Count>0)
                        {
                            foreach (DataRow drwDuoyinzi in dtbDuoyinzis.Rows)
                            {
                                string strDuoyinzi = drwDuoyinzi["duoyinzi"].ToString();
                                string strTongyinzi = drwDuoyinzi["tongyinzi"].ToString();
                                // Rows are appended in table order, which is the order
                                // ReplaceCharacter searches them.
                                kvpDuoyinzis.Add(new KeyValuePair<string, string>(strDuoyinzi, strTongyinzi));
                            }
                        }
                    }

                    StringBuilder strReturn = new StringBuilder();
                    char[] strArray = strName.ToCharArray();
                    if (null != strArray && strArray.Length > 0)
                    {
                        for (int iIndex = 0; iIndex < strArray.Length; iIndex++)
                        {
                            char chrDuoyinzi = ReplaceCharacter(strArray[iIndex]);
                            // Readings are joined with no separator, so the readings 'Zhang' and
                            // 'San' become 'ZhangSan'.
                            strReturn.Append(GetPinyinByNPinyin(chrDuoyinzi));
                        }
                        return strReturn.ToString();
                    }
                }
            }
            catch (Exception EE)
            {
                // Any failure, including a failed table load, is logged, and the whole input is
                // returned untranslated rather than as a partial result.
                clsLogText log = new clsLogText();
                log.LogError(EE.ToString());
            }
            return strName;
        }

        /// <summary>
        /// 从dll程序集中获取拼音。
        /// </summary>
        /// <param name="chName"></param>
        /// <returns></returns>
        private static string GetPinyinFromDll(char chName)
        {
            try
            {
                // Loads the assembly by full path from the application base folder on every call.
                // It then builds the converter object by reflection, passing the character to its
                // constructor.
                Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ChnCharInfo.dll");
                object obj = assembly.CreateInstance("Microsoft.International.Converters.PinYinConverter.ChineseChar", true, BindingFlags.CreateInstance, null, new object[] { chName }, null, null);
                Type t = assembly.GetType("Microsoft.International.Converters.PinYinConverter.ChineseChar");
                if (null != obj && null != t)
                {
                    // Only a character that the converter accepts is looked up. Otherwise, or on
                    // any error, the character itself is returned.
                    bool bResult = (bool)t.InvokeMember("IsValidChar", BindingFlags.InvokeMethod, null, obj, new object[] { chName });
                    if (bResult)
                    {
                        // Only the first reading is used. Its letters are normalized in the same
                        // way as in GetPinyinByNPinyin.
                        string[] strPinyins = (t.InvokeMember("Pinyins", BindingFlags.GetProperty, null, obj, null) as ReadOnlyCollection<string>).ToArray();
                        StringBuilder strReturn = new StringBuilder();
                        if (null != strPinyins && strPinyins.Length > 0)
                        {
                            char[] strArray = strPinyins[0].ToCharArray();
                            if (null != strArray && strArray.Length > 0)
                            {
                                for (int iIndex = 0; iIndex < strArray.Length; iIndex++)
                                {
                                    if (!Char.IsNumber(strArray[iIndex]))
                                    {
                                        if (Char.IsUpper(strArray[iIndex]) || Char.IsLower(strArray[iIndex]))
                                        {
                                            if (iIndex == 0)
                                            {
                                                strReturn.Append(strArray[iIndex].ToString().ToUpper());
                                            }
                                            else
                                            {
                                                strReturn.Append(strArray[iIndex].ToString().ToLower());
                                            }
                                        }
                                        else
                                        {
                                            strReturn.Append(strArray[iIndex].ToString());
                                        }
                                    }
                                }
                                return strReturn.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception EE)
            {
                clsLogText log = new clsLogText();
                log.LogError(EE.ToString());
            }
            return chName.ToString();
        }

        /// <summary>
        /// 用开源类库NPinyin来获取拼音。
        /// </summary>
        /// <param name="chName"></param>
        /// <returns></returns>
        private static string GetPinyinByNPinyin(char chName)
        {
            try
            {
                string strPinyin = NPinyin.Pinyin.GetPinyin(chName);
                StringBuilder strReturn = new StringBuilder();
                if (strPinyin != null && strPinyin.Length > 0)
                {
                    char[] strArray = strPinyin.ToCharArray();
                    if (null != strArray && strArray.Length > 0)
                    {
                        for (int iIndex = 0; iIndex < strArray.Length; iIndex++)
                        {
                            // Digits are dropped. A cased letter is uppercased at position 0 and
                            // lowercased elsewhere, and other characters are kept, so 'ZHANG1'
                            // becomes 'Zhang'. Position 0 is the raw index, so a leading digit
                            // leaves the next letter lowercase: '1ab' gives 'ab'.
                            if (!Char.IsNumber(strArray[iIndex]))
                            {
                                if (Char.IsUpper(strArray[iIndex]) || Char.IsLower(strArray[iIndex]))
                                {
                                    if (iIndex == 0)
                                    {
                                        strReturn.Append(strArray[iIndex].ToString().ToUpper());
                                    }
                                    else
                                    {
                                        strReturn.Append(strArray[iIndex].ToString().ToLower());
                                    }
                                }
                                else
                                {
                                    strReturn.Append(strArray[iIndex].ToString());
                                }
                            }
                        }
                        // A reading made only of digits yields an empty string here, not the
                        // original character.
                        return strReturn.ToString();
                    }
                }
            }
            catch (Exception EE)
            {
                clsLogText log = new clsLogText();
                log.LogError(EE.ToString());
            }
            // A null or empty reading, or an exception, returns the input character unchanged.
            return chName.ToString();
        }

        #endregion
    }

}
