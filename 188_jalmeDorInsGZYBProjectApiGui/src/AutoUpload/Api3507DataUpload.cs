using System;
using Newtonsoft.Json;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System.Data;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api3507DataUpload : IAutoUpload, IAutoUploadSingleRow
    {
        public string Title { get; set; } = "3507-商品信息删除";
        clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();


        internal System.Data.DataTable dtResult;
        YBProjectApiProvider provider;
        public long GetData(string begintime, string endtime)
        {
            return objSvc.m_lngGet3507Data (begintime, endtime, out dtResult);
        }

        public long UploadData(Action<int, int, string> action)
        {
            provider = new YBProjectApiProvider();
            // An empty table reports (0, 0, message) and returns 1, not a failure.
            if (dtResult.IsNullOrEmpty())
            {
                action(0, 0, Title + "无数据");
                return 1;
            }

            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                action(dtResult.Rows.Count, i + 1, $"{Title}正在上传  {i + 1}/{ dtResult.Rows.Count}");
                var dr = dtResult.Rows[i];
                // The first failed request ends the loop with -1, and requests already sent stay
                // applied.
                if (UploadData(dr, null) < 1)
                {
                    return -1;
                }
            }
            return 1;
        }

        public long UploadData(DataRow dr, Action<string> actionError)
        {
            if (provider == null)
            {
                provider = new YBProjectApiProvider();
            }

            var Vo = new RequestApi3507_Vo();
            Vo.data = new RequestApi3507_data();
            Vo.data.fixmedins_bchno = dr["fixmedins_bchno"].ToString(); 
            Vo.data.inv_data_type  = "2";
            var result = provider.Excute<RequestApi3507_Vo, ResponseApi3507_Vo>(Vo);
            // Any nonzero infcode returns -1, and the message reaches actionError only when a
            // callback was given.
            if (result.infcode != 0)
            {
                actionError?.Invoke(Title + "异常：" + result.err_msg);
                return -1;
            }
            return 1;
        }

    }
     
}
