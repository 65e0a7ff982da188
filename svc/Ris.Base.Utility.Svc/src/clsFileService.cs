using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Base.Utility.Svc
{
    /// <summary>
    /// 类名：clsFileService
    /// 描述：RIS 报告图像记录(t_ris_image)的存取，由 [ComImport("Ris.Base.Utility.Svc.dll", "jalmeDor.Ris.Base.Utility.Svc.clsFileService")]
    /// (Ris.Base.Utility.Gui 的 Inf_clsFileService) 调用。记录以 imageuid_vchr 为键；status_int 1 有效、0 已删除
    /// (Ris.Opr.US.Svc 的查询只取 status_int = 1)；pcmacaddress_vchr 为采集机器的 MAC (clsRISImageInfo.m_strPCSerialID)；
    /// dateutc_vchr 为一次采集的组号 (clsRISImageInfo.m_strDateUTC)。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsFileService : clsMiddleTierBase
    {
        /// <summary>
        /// 方法说明: 取报告在某检查类型下的有效图像记录(按采集先后)。
        /// 返回值：大于0成功(有无记录都成功)。
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportImage(string p_strReportID, string p_strModality, out List<clsRISImageInfo> p_lstImageInfo, string p_strHjalririaID)
        {
            p_lstImageInfo = new List<clsRISImageInfo>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.imageuid_vchr, t.reportid_vchr, t.modality_vchr, t.filename_vchr, t.status_int,
       t.fileserverrelativepath_vchr, t.pcmacaddress_vchr, t.capturetype_int, t.uploadstatus_int, t.dateutc_vchr,
       t.imagetype_int, t.ispositive_int, t.isvalid_int
  from t_ris_image t
 where t.reportid_vchr = ? and t.modality_vchr = ? and t.status_int = 1 and t.hjalririaid_chr = ?
 order by t.createdate_dat, t.imageuid_vchr", out dtbResult, p_strReportID, p_strModality, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            foreach (DataRow objRow in dtbResult.Rows)
            {
                clsRISImageInfo objInfo = new clsRISImageInfo();
                objInfo.m_strImageUID = objRow["imageuid_vchr"].ToString();
                objInfo.m_strReportID = objRow["reportid_vchr"].ToString();
                objInfo.m_strModality = objRow["modality_vchr"].ToString();
                objInfo.m_strFileName = objRow["filename_vchr"].ToString();
                objInfo.m_intStatus = m_intValue(objRow["status_int"], 1);
                objInfo.m_strFileServerRelativePath = objRow["fileserverrelativepath_vchr"].ToString();
                objInfo.m_strPCSerialID = objRow["pcmacaddress_vchr"].ToString();
                objInfo.m_intCaptureType = m_intValue(objRow["capturetype_int"], 1);
                objInfo.m_intUploadStatus = m_intValue(objRow["uploadstatus_int"], 0);
                objInfo.m_strDateUTC = objRow["dateutc_vchr"].ToString();
                objInfo.m_intImageType = m_intValue(objRow["imagetype_int"], 0);
                objInfo.m_intIsPositive = m_intValue(objRow["ispositive_int"], 1);
                objInfo.m_intIsValid = m_intValue(objRow["isvalid_int"], 1);
                p_lstImageInfo.Add(objInfo);
            }
            return 1;
        }

        private static int m_intValue(object p_objValue, int p_intDefault)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? p_intDefault : Convert.ToInt32(p_objValue);
        }

        /// <summary>
        /// 方法说明: 保存一张采集图像的记录(含采集机器 MAC)；同一 imageuid 已有记录时改写(上传队列会再存一次)。
        /// 返回值：大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReportImageWithMacToDB(clsRISImageInfo p_objImageInfo, string p_strHjalririaID)
        {
            if (p_objImageInfo == null || string.IsNullOrEmpty(p_objImageInfo.m_strImageUID))
            {
                return -1;
            }
            object[] objValues = new object[]
            {
                p_objImageInfo.m_strReportID, p_objImageInfo.m_strModality, p_objImageInfo.m_strFileName,
                p_objImageInfo.m_strFileServerRelativePath, p_objImageInfo.m_strPCSerialID, p_objImageInfo.m_intCaptureType,
                p_objImageInfo.m_intUploadStatus, p_objImageInfo.m_strDateUTC, p_objImageInfo.m_intImageType,
                p_objImageInfo.m_intIsPositive, p_objImageInfo.m_intIsValid, p_objImageInfo.m_strImageUID, p_strHjalririaID
            };
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ris_image
   set reportid_vchr = ?, modality_vchr = ?, filename_vchr = ?, fileserverrelativepath_vchr = ?, pcmacaddress_vchr = ?,
       capturetype_int = ?, uploadstatus_int = ?, dateutc_vchr = ?, imagetype_int = ?, ispositive_int = ?, isvalid_int = ?
 where imageuid_vchr = ? and hjalririaid_chr = ?", out lngAffected, objValues);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ris_image
  (reportid_vchr, modality_vchr, filename_vchr, fileserverrelativepath_vchr, pcmacaddress_vchr, capturetype_int,
   uploadstatus_int, dateutc_vchr, imagetype_int, ispositive_int, isvalid_int, imageuid_vchr, hjalririaid_chr,
   status_int, createdate_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, sysdate)", out lngAffected, objValues);
            }
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 方法说明: 删除一张图像(记录置 status_int 0)。
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteImage(string p_strImageUID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ris_image set status_int = 0 where imageuid_vchr = ? and hjalririaid_chr = ?",
                p_strImageUID, p_strHjalririaID);
        }

        /// <summary>
        /// 方法说明: 删除一次采集(组号 = m_strDateUTC)的全部图像。
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteImageByImageGroupId(string p_strImageGroupID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ris_image set status_int = 0 where dateutc_vchr = ? and hjalririaid_chr = ?",
                p_strImageGroupID, p_strHjalririaID);
        }

        /// <summary>
        /// 方法说明: 标记图像阳性(点赞)状态。
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePositive(string p_strImageUID, string p_strHjalririaID, int p_intPositive)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ris_image set ispositive_int = ? where imageuid_vchr = ? and hjalririaid_chr = ?",
                p_intPositive, p_strImageUID, p_strHjalririaID);
        }

        /// <summary>
        /// 保存一张图像的记录(同带采集机器的保存)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReportImage(clsRISImageInfo p_objImageInfo, string p_strHjalririaID)
        {
            return m_lngSaveReportImageWithMacToDB(p_objImageInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 超声报告表的全部报告号: reportid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportID(out DataTable dtValue)
        {
            return clsParameterSqlTool.s_lngQuery("select reportid_chr from t_ris_us_report order by reportid_chr", out dtValue);
        }

        #region 动态图的播放速度(001)与采样间隔(002)
        /// <summary>
        /// 下拉框的可选值: businesscode_chr, itemtext_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetIntervalComboBoxInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select businesscode_chr, itemtext_vchr from t_ris_intervaldict where hjalririaid_chr = ? order by businesscode_chr, sort_int",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 医师的设置: businesscode_chr, intervals_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetIntervalInfoByEmpId(string p_strCreatorId, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select businesscode_chr, intervals_int from t_ris_intervalinfo where creatorid_chr = ? and hjalririaid_chr = ? order by businesscode_chr",
                out p_dtbResult, p_strCreatorId, p_strHjalririaID);
        }

        /// <summary>
        /// 记医师的播放速度与采样间隔(为 0 的不改); 改了的行数
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateIntervalInfo(string p_strCreatorId, int p_intPlayInterval, int p_intAnalysisInterval, string p_strHjalririaID)
        {
            long lngCount = 0;
            foreach (KeyValuePair<string, int> objInterval in new[] { new KeyValuePair<string, int>("001", p_intPlayInterval), new KeyValuePair<string, int>("002", p_intAnalysisInterval) })
            {
                if (objInterval.Value == 0)
                {
                    continue;
                }
                long lngAffected;
                long lngRes = clsParameterSqlTool.s_lngExecute("update t_ris_intervalinfo set intervals_int = ?, modify_dat = ? where creatorid_chr = ? and businesscode_chr = ? and hjalririaid_chr = ?",
                    out lngAffected, objInterval.Value, DateTime.Now, p_strCreatorId, objInterval.Key, p_strHjalririaID);
                if (lngRes > 0 && lngAffected == 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ris_intervalinfo (creatorid_chr, businesscode_chr, hjalririaid_chr, intervals_int, modify_dat)
values (?, ?, ?, ?, ?)", out lngAffected, p_strCreatorId, objInterval.Key, p_strHjalririaID, objInterval.Value, DateTime.Now);
                }
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                lngCount += lngAffected;
            }
            return lngCount;
        }
        #endregion

        #region 打印图像的选择与位置
        /// <summary>
        /// 记一张要打印的图像及其位置, 返回记录号(GUID)
        /// </summary>
        [AutoComplete]
        public long m_lngAddPrintImageRecord(clsRISImageInfo p_objInfo, int p_intNum, out string p_strSeqID, string p_strHjalririaID)
        {
            p_strSeqID = Guid.NewGuid().ToString("N");
            return clsParameterSqlTool.s_lngExecute("insert into t_ris_printimage (seqid_vchr, imageuid_vchr, reportid_vchr, printnum_int, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                p_strSeqID, p_objInfo.m_strImageUID, p_objInfo.m_strReportID, p_intNum, p_strHjalririaID);
        }

        /// <summary>
        /// 改打印图像的位置(m_intPrintImageNum, 记录号 m_strPrintImageSeqID)
        /// </summary>
        [AutoComplete]
        public long m_lngEditPrintImageRecord(clsRISImageInfo p_objInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ris_printimage set printnum_int = ?, imageuid_vchr = ? where seqid_vchr = ? and hjalririaid_chr = ?",
                p_objInfo.m_intPrintImageNum, p_objInfo.m_strImageUID, p_objInfo.m_strPrintImageSeqID, p_strHjalririaID);
        }
        #endregion

        #region AI 病灶(分析程序标出的): t_ris_imagelesion, 类别 t_ris_lesioncategory
        /// <summary>
        /// 报告中一张图像的病灶: 框数、有效区域、病灶框; 无记录时返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetLesionsInfoFromDB(string p_strReportID, string p_strFileName, out int p_intRectCount, out string p_strValidRect, out string p_strLesionsRect, string p_strHjalririaID)
        {
            p_intRectCount = 0;
            p_strValidRect = "";
            p_strLesionsRect = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select rectcount_int, validrect_vchr, lesionsrect_vchr from t_ris_imagelesion
 where reportid_vchr = ? and filename_vchr = ? and hjalririaid_chr = ?", out dtbResult, p_strReportID, p_strFileName, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return lngRes <= 0 ? lngRes : 0;
            }
            p_intRectCount = m_intValue(dtbResult.Rows[0]["rectcount_int"], 0);
            p_strValidRect = dtbResult.Rows[0]["validrect_vchr"].ToString();
            p_strLesionsRect = dtbResult.Rows[0]["lesionsrect_vchr"].ToString();
            return 1;
        }

        [AutoComplete]
        public long m_lngGetLesionCategoryFromDB(string p_strHjalririaID, out List<string> p_lstData)
        {
            p_lstData = new List<string>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select category_vchr from t_ris_lesioncategory where hjalririaid_chr = ? order by sort_int, category_vchr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_lstData.Add(dr[0].ToString());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医师改过的病灶框(框数随之); 无此图像的病灶记录时加一条
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLesionInfo(string p_strLesionsRect, string p_strFileName, string p_strReportID, string p_strHjalririaID)
        {
            int intCount = string.IsNullOrEmpty(p_strLesionsRect) ? 0 : p_strLesionsRect.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_ris_imagelesion set lesionsrect_vchr = ?, rectcount_int = ? where reportid_vchr = ? and filename_vchr = ? and hjalririaid_chr = ?",
                out lngAffected, p_strLesionsRect, intCount, p_strReportID, p_strFileName, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ris_imagelesion (reportid_vchr, filename_vchr, hjalririaid_chr, rectcount_int, lesionsrect_vchr)
values (?, ?, ?, ?, ?)", p_strReportID, p_strFileName, p_strHjalririaID, intCount, p_strLesionsRect);
            }
            return lngRes;
        }
        #endregion
    }
}
