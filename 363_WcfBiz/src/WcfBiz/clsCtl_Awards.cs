/*
 * Wraps the middleware calls behind the points and booking pages. Each public method gets a new
 * query or update service proxy from clsServiceProxyFactory, makes one call, and returns the
 * service's long result code unchanged. Some methods hand back the returned DataTable as it came.
 * Others read named columns from it into strings, or turn each row into an anonymous object inside
 * an object array. The class has no fields, so calls share no state and can run in any order. On
 * any exception the message is logged through clsLogText and the same exception is thrown on to
 * the caller.
 */
using System;
using System.Data;

using jalmeDor;
namespace WcfBiz {

    /// <summary>
    /// Holds no state. Each method builds its own proxy, so one instance can serve any sequence of
    /// calls.
    /// </summary>
    public class clsCtl_Awards {
        public clsCtl_Awards() { }

        //传入医院ID到中间件获取医院抢号初始化信息
        public long m_lngLoadDefualtHjalririaBaseTask(string p_strHjalririaId, out string p_strHjalririaName, out string p_strHjalririaImage,
            out string p_strRegisterPoints, out string p_strWxRegPoints, out string p_strDeduction_dec, out string p_strCanusepoint, out string p_strRegisterPointsTo, out string p_strWxRegPointsTo) {
            // The out values get their defaults before the call. If the hjalriria has no settings
            // row, callers still receive "" for text and "0" for points. If the call throws, the
            // exception reaches the caller instead.
            long lngRes = 0;
            p_strHjalririaName = "";
            p_strRegisterPoints = "0";
            p_strWxRegPoints = "0";
            p_strRegisterPointsTo = "0";
            p_strWxRegPointsTo = "0";
            p_strHjalririaImage = "";
            p_strDeduction_dec = "0";
            p_strCanusepoint = "0";
            try {
                // A new proxy is created on every call, and none is kept between methods.
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                DataTable dtbBaseTask = null;
                // lngRes is the service's own result code. It is returned whether or not the table
                // has rows.
                lngRes = objSvc.m_lngGetBaseTaskByHjalririaId(p_strHjalririaId,out dtbBaseTask);
                if (dtbBaseTask != null && dtbBaseTask.Rows.Count > 0) {
                    // Only the first row is read, so any further rows for the same hjalriria are
                    // ignored.
                    DataRow dataRow = dtbBaseTask.Rows[0];
                    // Each value goes through ToString, so a DBNull column gives an empty string,
                    // not the "0" default set above.
                    p_strHjalririaName = dataRow["hjalriria_name_chr"].ToString();
                    p_strRegisterPoints = dataRow["recommender_dec"].ToString();
                    p_strWxRegPoints = dataRow["recommendreg_dec"].ToString();
                    p_strRegisterPointsTo = dataRow["registered_dec"].ToString();
                    p_strWxRegPointsTo = dataRow["weixinreg_dec"].ToString();
                    p_strHjalririaImage = dataRow["logoimage"].ToString();
                    p_strDeduction_dec = dataRow["deduction_dec"].ToString();
                    p_strCanusepoint = dataRow["canusepoint_dec"].ToString();
                }
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                // After logging, the caller gets the exception rather than an error code. This
                // layer never turns a failure into a return value.
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //传入医院ID到中间件获取抢号规则
        public long m_lngLoadHjalririaBaseTask(string p_strHjalririaId, out DataTable p_dtBaseTask) {
            long lngRes = 0;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();   
                // The table is passed through with all its rows and no default is set here, so
                // callers must handle a null or empty table themselves.
                lngRes = objSvc.m_lngGetBaseTaskByHjalririaId(p_strHjalririaId, out p_dtBaseTask);
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //传入当前微信账户手机号，医院ID到中间件查询当前账户剩余滴滴币总额
        public long m_lngGetPointsFromAwards(string p_strPhone, string p_strVpId, out string p_strAwardsPoints) {
            long lngRes = 0;
            // Callers see "0" when the service returns no table or a table with no rows.
            p_strAwardsPoints = "0";
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                DataTable dtbGetPointsFromAwards = null;
                lngRes = objSvc.m_lngGetPointsFromAwards(p_strPhone, p_strVpId, out dtbGetPointsFromAwards);
                if (dtbGetPointsFromAwards != null && dtbGetPointsFromAwards.Rows.Count > 0) {
                    // Only the first row's totalpoints is read, as text. A DBNull value here
                    // becomes an empty string, not "0".
                    p_strAwardsPoints = dtbGetPointsFromAwards.Rows[0]["totalpoints"].ToString();
                }
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //从中间件获取所有参与抢号活动的医院信息
        public long m_lngLoadAwardsHjalririaList(out DataTable p_dtHjalririaList) {
            long lngRes = 0;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                // Passes the service's table straight through, with no default and no reshaping.
                lngRes = objSvc.m_lngGetAwardsHjalririaInfoList(out p_dtHjalririaList);
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //传入医院ID从中间件获取科室列表
        public long m_lngLoadDepartmentList(string p_strHjalririaId, out object p_objDeptList) {
            long lngRes = 0;
            // Starts as a bare object rather than null or an empty array. When no rows come back,
            // the caller gets a non-null value that is not an array.
            p_objDeptList = new object();
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                DataTable dtbDepartmentList = null;
                lngRes = objSvc.m_lngGetOpDoctorPlanDeptByHjalririaIDforOneMouth(out dtbDepartmentList, p_strHjalririaId);
                if (dtbDepartmentList != null && dtbDepartmentList.Rows.Count > 0) {
                    // The array is sized to the row count, so each row fills one slot in row
                    // order. For example, 3 rows fill elements 0, 1 and 2.
                    Object[] objDeptList = new Object[dtbDepartmentList.Rows.Count];
                    int intDeptLisIndex = 0;
                    foreach (DataRow row in dtbDepartmentList.Rows) {
                        // Each element exposes only deptid and deptname, copied as text from
                        // deptid_chr and deptname_vchr.
                        objDeptList[intDeptLisIndex] = new { deptid = row["deptid_chr"].ToString(), deptname = row["deptname_vchr"].ToString() };
                        intDeptLisIndex++;
                    }

                    p_objDeptList = objDeptList;
                }


            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //传入医院ID、科室ID从中间件获取医生列表
        public long m_lngLoadDoctorList(string p_strHjalririaId, string p_strDeptId, out object p_objDoctorList) {
            long lngRes = 0;
            // As with the department list, an empty result leaves a plain non-array object, not
            // null.
            p_objDoctorList = new object();
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                DataTable dtbDoctorList = null;
                lngRes = objSvc.m_lngLoadDoctorListOneMouth(p_strHjalririaId, p_strDeptId, out dtbDoctorList);
                if (dtbDoctorList != null && dtbDoctorList.Rows.Count > 0) {
                    Object[] objDoctorList = new Object[dtbDoctorList.Rows.Count];
                    int intDoctorIndex = 0;
                    foreach (DataRow row in dtbDoctorList.Rows) {
                        // sex becomes an image path. Only the exact text "男" gives the male image;
                        // any other value, including empty or DBNull, gives the female image.
                        objDoctorList[intDoctorIndex] = new {
                            doctorid = row["empid_chr"].ToString(),
                            sex = row["sex_chr"].ToString() == "男" ? "/Images/male.png" : "/Images/female.png",
                            doctorname = row["lastname_vchr"].ToString(),
                            technicalrank = row["technicalrank_chr"].ToString(),
                            advantage = row["doctoradvantage"].ToString()
                        };
                        intDoctorIndex++;
                    }
                    p_objDoctorList = objDoctorList;
                }
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //传入当前微信电话号码到中间件查询在当前医院预约的微信头像
        public long m_lngGetMyImage(string p_strPhone, out string p_strImageFileName) {
            long lngRes = 0;
            // Stays null unless the service reports a positive result.
            p_strImageFileName = null;
            try {
                // The service's out argument replaces this instance, so its initial contents are
                // never read.
                jalmeDor.Valrilor.ValueObject.clsWXInfoVO objWXInfo = new jalmeDor.Valrilor.ValueObject.clsWXInfoVO();
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                lngRes = objSvc.m_lngGetWXBindInfoByAccountID(p_strPhone, out objWXInfo);
                // Only a result above zero counts as success. Zero or a negative result leaves
                // p_strImageFileName null even if objWXInfo came back filled.
                if (lngRes > 0) {
                    p_strImageFileName = objWXInfo.m_strWXImageFileName;
                }
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //传入当前微信账户手机号到中间件查找领取滴滴币记录
        public long m_lngGetReceiveAwardsRecords(string p_strRecievePhone, out DataTable p_dataTable) {
            long lngRes = 0;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                // Pass-through: the records table is whatever the service assigns.
                lngRes = objSvc.m_lngGetReceiveAwardsRecords(p_strRecievePhone, out p_dataTable);
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //[7]传入滴滴币明细参数，成功完成预约调用中间件该方法得需要积分
        public long m_lngReceiveAwards(string p_strRecievePhone, string p_strFromPhone, string p_strHjalririaId, string p_strDeptId, string p_strDoctorId,  int p_intReceiveRegisterPoints, int p_intSharePersonRegisterPoints, int p_intReceivewxregpoints, int p_intSharepersonwxregpoints) {
            long lngRes = 0;
            try {
                // This is the only method here that uses the Update proxy. All the others query.
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>();
                // The nine arguments go in this order to the Update service's
                // m_lngGetReceiveAwardsRecords. The four point values are all int, so a swapped
                // pair would still compile; keep their order in step with that signature.
                lngRes = objSvc.m_lngGetReceiveAwardsRecords(p_strRecievePhone, p_strFromPhone, p_strHjalririaId, p_strDeptId, p_strDoctorId,  p_intReceiveRegisterPoints, p_intSharePersonRegisterPoints, p_intReceivewxregpoints, p_intSharepersonwxregpoints);
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //根据手机号获得转换成微信支付的积分价格
        public long m_lngLoadMyPoints(string p_strPhone, out DataTable p_dtPointsFromAwards) {
            long lngRes = 0;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();

                // The points table is returned as the service gives it, with no default set first.
                lngRes = objSvc.m_lngLoadMyPoints(p_strPhone, out p_dtPointsFromAwards);
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }
    }
}
