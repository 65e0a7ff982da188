/*
 * Reads viscosity and related test results that are not yet flagged as sent from a database opened
 * through the Jet OLE DB provider, and turns each test into result entries plus a drawn viscosity
 * chart. m_lngWorkByAuto queries testdata joined with visc and takes the rows five at a time as
 * one test. For each test it builds one entry per non-empty result column, one per
 * shear-rate/viscosity row, and a final graph entry. The graph entry carries GIF bytes that
 * m_bytDecodeGraph draws from the first two shear/viscosity pairs. A test's istran is set to 1
 * only after m_lngDataProcess returns a positive value, so a test that is skipped or not accepted
 * stays at 0 and is read again on the next call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Base.IDataService;
using jalmeDor.Base.DataService;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// 血液流变分析仪LIS接口 (数据库访问方式)
    /// </summary>
    public class clsLISDataAnalysis_SA5600 : clsLISDataAcquisitionBase_DB
    {
        /// <summary>
        /// Joins each testdata row with its visc rows on testdataid and keeps only rows whose
        /// istran is 0. One test therefore yields as many rows as it has visc rows, and each of
        /// them repeats the testdata columns.
        /// </summary>
        private string strAutoSQL = @"select  t1.testdataid,
        t1.序号,
		t1.日期,
		t1.时间,
        t1.全血粘度数据,
		t1.全血粘度,
	    t1.血浆粘度,
t1.压积,
t1.血沉,
t1.全血高切相对指数,
t1.全血低切相对指数,
t1.血沉方程K值,
t1.红细胞聚集指数,
t1.全血低切还原粘度,
t1.全血高切还原粘度,
t1.红细胞变形指数TK,
t1.红细胞刚性指数,
t1.纤维蛋白原,
t1.血胆固醇,
t1.甘油三脂,
t1.高密脂蛋白,
t1.血糖,
		t2.shearrate,
		t2.visc 
from testdata t1,visc t2 
where t1.testdataid=t2.testdataid 
and t1.istran=0";
        /// <summary>
        /// Parameterized form of the sent-flag update. m_lngWorkByAuto replaces this field's text
        /// before each execution with the id written into the SQL, so the '?' form is not the text
        /// that runs.
        /// </summary>
        private string strAutoUpdateSQL = @"update testdata t1 
set t1.istran=1 
where t1.testdataid=? 
and t1.istran=0 ";
        /// <summary>
        /// One OLE DB data service instance serves both the read and every update for the life of
        /// this object.
        /// </summary>
        private IDataService objDataSvc = new clsDataService_OleDb();
        /// <summary>
        /// Carries one test's testdataid from the read loop to the update that sets its istran to
        /// 1.
        /// </summary>
        public class clsUpdateTransVO
        {
            public double m_lngTestDataID;
        }
        /// <summary>
        /// 自动获取仪器数据
        /// </summary>
        public override long m_lngWorkByAuto()
        {
            DataTable objDataTable = null;
            long lngRes = 0;
            // m_strDSN is inserted directly as the Data Source, so it must be a database file path
            // that the Jet 4.0 provider can open.
            string strOleDBConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_strDSN + ";User Id=;Password=;";
            lngRes = objDataSvc.lngGetDataTable(strAutoSQL, strOleDBConn, true, ref objDataTable);
            // A non-positive result from the read, or a null or empty table, ends the call and
            // returns that result unchanged. In that case nothing is processed or flagged.
            if (lngRes <= 0) return lngRes;
            if (objDataTable == null || objDataTable.Rows.Count <= 0) return lngRes;

            List<clsLIS_Device_Test_ResultVO> objrequestList = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO objDeviceTestResult = null;
            List<clsUpdateTransVO> objupdateList = new List<clsUpdateTransVO>();
            clsUpdateTransVO objUpdateVO;
            // Holds a fresh entry for each item. The template objDeviceTestResult is overwritten
            // item after item, so the list needs separate objects rather than the template itself.
            clsLIS_Device_Test_ResultVO objDeviceTestResult2 = null;

            DataRow dr = null;
            string strDate = null;
            double dblTemp = 0d;
            // Each test is taken as a block of five consecutive rows. Row i supplies the per-test
            // columns, and rows i to i+4 supply the five shear-rate/viscosity pairs. This requires
            // each test's five rows to be adjacent and the row count to be a multiple of five.
            for (int i = 0; i < objDataTable.Rows.Count; i += 5)
            {
                dr = objDataTable.Rows[i]; //获取时间、标本号、全血粘度、血浆粘度             
                // A test missing plasma viscosity, ESR or hematocrit is skipped whole, including
                // its five viscosity rows. Because its istran stays 0, it is read again on the
                // next call.
                if (string.IsNullOrEmpty(dr["血浆粘度"].ToString().Trim()) == true || string.IsNullOrEmpty(dr["血沉"].ToString().Trim()) == true 
                    || string.IsNullOrEmpty(dr["压积"].ToString().Trim()) == true )
                {
                    continue;
                }
                objUpdateVO = new clsUpdateTransVO();                
                objDeviceTestResult = new clsLIS_Device_Test_ResultVO();
                // The request and update lists are reset for each sample, so each call to
                // m_lngDataProcess carries one sample and marks only that sample's id.
                objrequestList.Clear();
                objupdateList.Clear();

                // Numeric sample numbers are normalized. Up to 1000 they are zero-padded to three
                // digits ("7" or "0007" becomes "007"); above 1000 they are written without
                // padding ("1234" stays "1234"). A non-numeric value is kept as trimmed text.
                objDeviceTestResult.strDevice_Sample_ID = dr["序号"].ToString().Trim();  //设备序号
                if (double.TryParse(objDeviceTestResult.strDevice_Sample_ID, out dblTemp))
                {
                    if (dblTemp > 1000)
                    {
                        objDeviceTestResult.strDevice_Sample_ID = dblTemp.ToString();
                    }
                    else
                    {
                        objDeviceTestResult.strDevice_Sample_ID = dblTemp.ToString("000");
                    }
                }

                // The id is parsed as a double, so a non-numeric testdataid throws here and the
                // exception leaves this method before the test is processed.
                objUpdateVO.m_lngTestDataID = double.Parse(dr["testdataid"].ToString().Trim());
                // 日期 and 时间 are parsed inside the try, so a value that DateTime.Parse rejects
                // reaches the fallback below.
                try
                {
                    // The date part is taken from 日期 and the clock time from 时间, and any other
                    // parts of either column are dropped. The joined text is parsed again and cut
                    // to minutes, giving yyyy-MM-dd HH:mm.
                    strDate = DateTime.Parse(dr["日期"].ToString()).ToString("yyyy-MM-dd") + " "
                              + DateTime.Parse(dr["时间"].ToString()).ToString("HH:mm:ss");
                    DateTime dtDate = Convert.ToDateTime(strDate);						
                    strDate = dtDate.ToString("yyyy-MM-dd HH:mm");
                }
                catch
                {
                    // The fallback uses the current time and keeps seconds, so its text format
                    // differs from the parsed case.
                    strDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                objDeviceTestResult.strCheck_Date = strDate;   //标本时间
                // Every result column follows the same pattern. When the column is non-empty, the
                // template's item name and result are set, the value is rounded to two decimals
                // ("1.236" gives "1.24"), and a fresh entry filled from the template is added.
                // double.Parse throws on non-numeric text, which leaves this method without
                // sending the test.
                if (string.IsNullOrEmpty(dr["血浆粘度"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "血浆粘度";   //血浆粘度
                    objDeviceTestResult.strResult = double.Parse(dr["血浆粘度"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["压积"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "压积";   //压积
                    objDeviceTestResult.strResult = double.Parse(dr["压积"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["血沉"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "血沉";   //血沉
                    objDeviceTestResult.strResult = double.Parse(dr["血沉"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["全血高切相对指数"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "全血高切相对指数";   //全血高切相对指数
                    objDeviceTestResult.strResult = double.Parse(dr["全血高切相对指数"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["全血低切相对指数"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "全血低切相对指数";   //全血低切相对指数
                    objDeviceTestResult.strResult = double.Parse(dr["全血低切相对指数"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["血沉方程K值"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "血沉方程K值";   //血沉方程K值
                    objDeviceTestResult.strResult = double.Parse(dr["血沉方程K值"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["红细胞聚集指数"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "红细胞聚集指数";   //红细胞聚集指数
                    objDeviceTestResult.strResult = double.Parse(dr["红细胞聚集指数"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["全血低切还原粘度"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "全血低切还原粘度";   //全血低切还原粘度
                    objDeviceTestResult.strResult = double.Parse(dr["全血低切还原粘度"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["全血高切还原粘度"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "全血高切还原粘度";   //全血高切还原粘度
                    objDeviceTestResult.strResult = double.Parse(dr["全血高切还原粘度"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["红细胞变形指数TK"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "红细胞变形指数TK";   //红细胞变形指数TK
                    objDeviceTestResult.strResult = double.Parse(dr["红细胞变形指数TK"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["红细胞刚性指数"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "红细胞刚性指数";   //红细胞刚性指数
                    objDeviceTestResult.strResult = double.Parse(dr["红细胞刚性指数"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["纤维蛋白原"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "纤维蛋白原";   //纤维蛋白原
                    objDeviceTestResult.strResult = double.Parse(dr["纤维蛋白原"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                if (string.IsNullOrEmpty(dr["血胆固醇"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "血胆固醇";   //血胆固醇
                    objDeviceTestResult.strResult = double.Parse(dr["血胆固醇"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["甘油三脂"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "甘油三脂";   //甘油三脂
                    objDeviceTestResult.strResult = double.Parse(dr["甘油三脂"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["高密脂蛋白"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "高密脂蛋白";   //高密脂蛋白
                    objDeviceTestResult.strResult = double.Parse(dr["高密脂蛋白"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                if (string.IsNullOrEmpty(dr["血糖"].ToString().Trim()) == false)
                {
                    objDeviceTestResult.strDevice_Check_Item_Name = "血糖";   //血糖
                    objDeviceTestResult.strResult = double.Parse(dr["血糖"].ToString().Trim()).ToString("0.00");
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }

                // Five pairs are collected for the chart while each pair also becomes its own
                // result. The item name uses the shear rate as stored, so shearrate "200" gives
                // 全血粘度(200s-1). Only the first two pairs reach the curve fit in m_bytDecodeGraph.
                float[] fltShearRate = new float[5];
                float[] fltVisc = new float[5];
                for (int j = 0; j < 5; j++)
                {
                    // dr is reassigned to each row of the block; only shearrate and visc are read
                    // from rows i+1 to i+4.
                    dr = objDataTable.Rows[i + j];
                    objDeviceTestResult.strDevice_Check_Item_Name = "全血粘度(" + dr["shearrate"].ToString().Trim() + "s-1)";   //全血粘度
                    objDeviceTestResult.strResult = double.Parse(dr["visc"].ToString().Trim()).ToString("0.00");
                    fltShearRate[j] = float.Parse(dr["shearrate"].ToString().Trim());
                    fltVisc[j] = float.Parse(dr["visc"].ToString());
                    objDeviceTestResult2 = new clsLIS_Device_Test_ResultVO();
                    objDeviceTestResult.m_mthCopyTo(objDeviceTestResult2);
                    objrequestList.Add(objDeviceTestResult2);
                }
                //绘制全血测试结果报告曲线                           
                objDeviceTestResult.bytGraph = m_bytDecodeGraph(fltShearRate, fltVisc);
                // The template itself, not a copy, becomes the graph entry and is added last. It
                // still carries the sample id and date set above, and gets result "1" with the
                // graph flag set.
                objDeviceTestResult.strDevice_Check_Item_Name = "全血粘度图形";   //全血粘度
                objDeviceTestResult.strResult = "1";
                objDeviceTestResult.intIsGraphResult = 1;
                objrequestList.Add(objDeviceTestResult);
                // One id per sample, matching the single test whose entries were just built.
                objupdateList.Add(objUpdateVO);

                if (objrequestList.Count > 0)
                {                    
                    // Only a positive return from m_lngDataProcess leads to flagging; otherwise
                    // the test keeps istran 0 and is read again on the next call.
                    lngRes = m_lngDataProcess(objrequestList.ToArray());
                    if (lngRes > 0)
                    {
                        for (int j = 0; j < objupdateList.Count;j++ )
                        {
                            // The id is written into the SQL text, so a double id of 42 prints as
                            // 42. The istran=0 condition leaves an already flagged test unchanged.
                            strAutoUpdateSQL = @"update testdata t1 
set t1.istran=1 
where t1.testdataid=" + objupdateList[j].m_lngTestDataID + @" 
and t1.istran=0";
                            long lngResult = 0;
                            lngRes = objDataSvc.lngExecuteSQL(strAutoUpdateSQL, strOleDBConn, ref lngResult);
                        }                        
                    }

                }

            }          
            // lngRes is overwritten by each read, process and update step. The returned value
            // therefore comes from the last step of the last processed test, or from the read when
            // every test was skipped.
            return lngRes;
        }

        /// <summary>
        /// 数据解码--绘制测试图表
        /// </summary>
        /// <param name="Name">切变率</param>
        /// <param name="Value">粘度值</param>
        /// <returns></returns>
        private static byte[] m_bytDecodeGraph(float[] Name, float[] Value)
        {
            // Fixed 600x300 canvas whose plot frame spans x 100 to 500 and y 50 to 250. Curves map
            // viscosity as y = 250 - 8 * viscosity, so viscosity 5 sits at 210 and 25 at 50,
            // matching the vertical labels drawn below.
            Bitmap objBmp = new Bitmap(600, 300);
            Graphics objGraphic = Graphics.FromImage(objBmp);
            Pen objPen = new Pen(Color.Green);
            objPen.DashStyle = DashStyle.Dot;
            objGraphic.FillRectangle(Brushes.White, 0, 0, 600, 300);
            //画横向坐标轴
            objGraphic.DrawLine(System.Drawing.Pens.Black, new Point(100, 250), new Point(500, 250));
            //画纵向坐标轴
            objGraphic.DrawLine(System.Drawing.Pens.Black, new Point(100, 50), new Point(100, 250));
            //画纵轴尽头直线
            objGraphic.DrawLine(objPen, new Point(500, 50), new Point(500, 250));
            //画横轴尽头直线
            objGraphic.DrawLine(objPen, new Point(100, 50), new Point(500, 50));
            Font TextFont = new Font("Times New Roman", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            //显示文字字体及大小
            Font OtherFont = new Font("Times New Roman", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            Pen FirsPen = Pens.Red;
            Pen SencodPen = System.Drawing.Pens.Black;

            // Index pairs (0,1), (2,3) and (4,5) each define one curve. Only the first pair comes
            // from the measurement, the first two shear/viscosity values passed in; the other two
            // pairs are the fixed numbers in these arrays. Name and Value must hold at least two
            // elements.
            float[] fltShearRate = new float[] { 0f, 0f, 1f, 5f, 1f, 5f };
            fltShearRate[0] = Name[0];
            fltShearRate[1] = Name[1];
            float[] fltViscos = new float[] { 0f, 0f, 17.63f, 8.01f, 21.35f, 9.95f };
            fltViscos[0] = Value[0];
            fltViscos[1] = Value[1];
            //横向参考值
            objGraphic.DrawString("1", OtherFont, Brushes.Black, 100f, 253f);
            objGraphic.DrawLine(objPen, new Point(130, 50), new Point(130, 250));
            objGraphic.DrawString("3", OtherFont, Brushes.Black, 160f, 253f);
            objGraphic.DrawLine(objPen, new Point(250, 50), new Point(250, 250));
            objGraphic.DrawString("50 ", OtherFont, Brushes.Black, 250f, 253f);
            objGraphic.DrawLine(objPen, new Point(200, 50), new Point(200, 250));
            objGraphic.DrawString("10", OtherFont, Brushes.Black, 200f, 253f);
            objGraphic.DrawLine(objPen, new Point(350, 50), new Point(350, 250));
            objGraphic.DrawString("100", OtherFont, Brushes.Black, 350f, 253f);
            objGraphic.DrawLine(objPen, new Point(450, 50), new Point(450, 250));
            objGraphic.DrawString("200", OtherFont, Brushes.Black, 450f, 253f);
            objGraphic.DrawString("参考线", OtherFont, Brushes.Black, new PointF(300f, 80f));
            objGraphic.DrawString("切变率（1/s）", OtherFont, Brushes.Black, new PointF(179f, 280f));
            objGraphic.DrawString("粘度值(mPa.s)", OtherFont, Brushes.Black, new PointF(90f, 20f));
            //纵向参考值
            objGraphic.DrawString("5", OtherFont, Brushes.Black, 85f, 210f);
            objGraphic.DrawLine(objPen, new Point(100, 210), new Point(500, 210));
            objGraphic.DrawString("10", OtherFont, Brushes.Black, 85f, 170f);
            objGraphic.DrawLine(objPen, new Point(100, 170), new Point(500, 170));
            objGraphic.DrawString("15", OtherFont, Brushes.Black, 85f, 130f);
            objGraphic.DrawLine(objPen, new Point(100, 130), new Point(500, 130));
            objGraphic.DrawString("20", OtherFont, Brushes.Black, 85f, 90f);
            objGraphic.DrawLine(objPen, new Point(100, 90), new Point(500, 90));
            objGraphic.DrawString("25", OtherFont, Brushes.Black, 85f, 50f);
            objGraphic.DrawLine(objPen, new Point(100, 50), new Point(500, 50));

            double a = 0;   //回归方程参数a
            double b = 0;   //回归方程参数b
            // i takes 0, 2 and 4, one curve each. Each pair is fitted to sqrt(viscosity) = b + a *
            // sqrt(1/shear) through both points. Example: viscosity 16 at shear 1 and 4 at shear 4
            // give square roots 4 and 2 against 1 and 0.5, so a = (4-2)/(1-0.5) = 4 and b = 4 -
            // 4*1 = 0. At shear 16 the curve then gives (0 + 4*0.25)^2 = 1. Equal shear values in
            // a pair make the divisor zero, and a becomes infinite or NaN.
            for (int i = 0; i <= 4; i += 2)
            {
                //计算回归方程的两个参数a,b
                a = (Math.Sqrt(fltViscos[i]) - Math.Sqrt(fltViscos[i + 1])) / (Math.Sqrt((double)1 / fltShearRate[i]) - Math.Sqrt((double)1 / fltShearRate[i + 1]));
                b = Math.Sqrt(fltViscos[i]) - a * Math.Sqrt((double)1 / fltShearRate[i]);
                //计算获得在X1轴区域的起点(X0,visc0)
                float fltVisc0 = (float)(Math.Pow(b + a * Math.Sqrt(1), 2));
                float fltShear0 = 1f;
                //启用点虚线
                if (i == 2) { FirsPen = new Pen(Color.Black); FirsPen.DashStyle = DashStyle.Dot; }
                //绘制在X1轴区域的曲线
                for (float j = 1f; j <= 11; j += 0.5f)
                {
                    float fltViscTemp = (float)(Math.Pow(b + a * Math.Sqrt((double)1 / j), 2));
                    float fltShearTemp = j;
                    objGraphic.DrawLine(FirsPen, new PointF(90 + 10 * fltShear0, 250 - 8 * fltVisc0), new PointF(90 + 10 * fltShearTemp, 250 - 8 * fltViscTemp));
                    fltVisc0 = fltViscTemp;
                    fltShear0 = fltShearTemp;
                }

                //绘制在X2轴区域的曲线
                for (int j = 11; j <= 70; j++)
                {
                    float fltViscTemp = (float)(Math.Pow(b + a * Math.Sqrt((double)1 / j), 2));
                    float fltShearTemp = j;
                    objGraphic.DrawLine(FirsPen, new PointF(145 + 5 * fltShear0, 250 - 8 * fltVisc0), new PointF(145 + 5 * fltShearTemp, 250 - 8 * fltViscTemp));
                    fltVisc0 = fltViscTemp;
                    fltShear0 = fltShearTemp;
                    // For the two fixed curves only, a solid black line runs from the curve's
                    // point at shear 11 to (300, 100), just below the 参考线 label.
                    if (i != 0 && fltShearTemp == 11)
                    {
                        //绘制粘度参考线
                        objGraphic.DrawLine(SencodPen, new PointF(145 + 5 * fltShearTemp, 250 - 8 * fltViscTemp), new PointF(300, 100));
                    }
                }
            }

            // The bitmap is encoded as GIF into memory and the bytes are returned; m_lngWorkByAuto
            // stores them as bytGraph on the graph entry.
            MemoryStream ms = new MemoryStream();
            objBmp.Save(ms, ImageFormat.Gif);
            byte[] bytImage = ms.ToArray();
            ms.Close();
            objBmp.Dispose();
            TextFont.Dispose();
            OtherFont.Dispose();
            return bytImage;
        }
    }
}
