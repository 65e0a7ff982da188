/*
 * Computes the mean, population standard deviation and coefficient of variation of a set of
 * values. It returns 1 on success, and -1 for null or empty input with all outputs left at zero.
 */
using System;
using Lis.Base.Gui;


using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;

using System.Windows.Forms;



namespace jalmeDor.Lis.Base.Gui
{
    public class clsLISPublic
    {
       
        /// <summary>
        /// 计算均值、SD和CV
        /// </summary>
        public static long m_lngCalculateSDXCV(double[] p_dblSourceDate,out double p_dblX,out double p_dblSD,out double p_dblCV)
        {
            p_dblX = 0;
            p_dblSD = 0;
            p_dblCV = 0;
            //如果源数据没有数据，须退出
            if (p_dblSourceDate == null || p_dblSourceDate.Length <= 0)
                return -1;

            #region 计算均值
            double l_SumDbl = 0;  //存储数和的变量
            double l_XDbl;     //存储当前数据的变量

            foreach (double l_ObjSource in p_dblSourceDate)
            {
                l_XDbl = l_ObjSource;
                l_SumDbl += l_XDbl;   //计算数的和
            }
            p_dblX = l_SumDbl / p_dblSourceDate.Length;//计算均值
            #endregion

            #region 计算SD
            double l_SJZDbl = 0;     //存储数差平方和的变量
            double l_SDbl;     //存储当前数据的变量
            foreach (double l_ObjX in p_dblSourceDate)
            {
                l_SDbl = l_ObjX;
                l_SJZDbl += System.Math.Pow(l_SDbl - p_dblX, 2);   //累加数差的平方
            }
            // Dividing by the count gives the population SD: for {2, 4, 6} the mean is 4, the
            // squared deviations sum to 8, 8/3 ≈ 2.667, so SD ≈ 1.633.
            l_SJZDbl /= p_dblSourceDate.Length;                   //求出数据差平方的均值
            p_dblSD = System.Math.Sqrt(l_SJZDbl);              //计算SD
            #endregion

            #region 计算CV
            // CV is the SD as a percentage of the mean, ≈ 40.8 in the example; a zero mean makes
            // this double division give infinity or NaN rather than throw.
            p_dblCV = p_dblSD * 100 / p_dblX;     //计算CV
            #endregion

            return 1;
        }

    }
}
