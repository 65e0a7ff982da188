/*
 * Fills an image-viewing page from session data and from a list of recommended goods. On each
 * load, SetImageSrc reads an image count and paths stored in session under "ImgCnt" and "key0",
 * "key1" and so on. It shows the first path as the large image with its file name, and up to four
 * paths as thumbnails. SetRecommend then gets the goods list from clsCtl_AIRelated and places each
 * item into one of four link, image and name slots by its position value. The two steps write to
 * separate controls and share no state.
 */
using jalmeDor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using WcfBiz;

namespace solnonor.Home
{
    /// <summary>
    /// The val_ fields show the session images, and the rec_ fields form four slots, 01 to 04, that
    /// match item positions 0 to 3.
    /// </summary>
    public class AI_ImagePage : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form_ImagePage;
        protected System.Web.UI.HtmlControls.HtmlImage val_BigImage;
        protected System.Web.UI.HtmlControls.HtmlGenericControl val_BigImageName;
        protected System.Web.UI.HtmlControls.HtmlImage val_img1;
        protected System.Web.UI.HtmlControls.HtmlImage val_img2;
        protected System.Web.UI.HtmlControls.HtmlImage val_img3;
        protected System.Web.UI.HtmlControls.HtmlImage val_img4;
        protected System.Web.UI.HtmlControls.HtmlAnchor rec_href01;
        protected System.Web.UI.HtmlControls.HtmlImage rec_img01;
        protected System.Web.UI.HtmlControls.HtmlGenericControl rec_name01;
        protected System.Web.UI.HtmlControls.HtmlAnchor rec_href02;
        protected System.Web.UI.HtmlControls.HtmlImage rec_img02;
        protected System.Web.UI.HtmlControls.HtmlGenericControl rec_name02;
        protected System.Web.UI.HtmlControls.HtmlAnchor rec_href03;
        protected System.Web.UI.HtmlControls.HtmlImage rec_img03;
        protected System.Web.UI.HtmlControls.HtmlGenericControl rec_name03;
        protected System.Web.UI.HtmlControls.HtmlAnchor rec_href04;
        protected System.Web.UI.HtmlControls.HtmlImage rec_img04;
        protected System.Web.UI.HtmlControls.HtmlGenericControl rec_name04;

        // AI相关推荐商品情报列表
        private List<jalmeDor.Ris.ValueObject.clsERGoodInfo> m_lstERGoodInfo = new List<jalmeDor.Ris.ValueObject.clsERGoodInfo>();

        /// <summary>
        /// Runs on every request, postbacks included, so both the images and the recommendations
        /// are set again each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // 设置影像图片
            SetImageSrc();

            // 设置推荐商品
            SetRecommend();
        }

        // 设置图片SRC
        private void SetImageSrc()
        {
            // With no count in session, no images were stored, so every image control keeps the
            // value from its markup.
            if (Session["ImgCnt"] == null)
            {
                return;
            }
            // The session value's string form must parse as an integer, or int.Parse throws.
            int ImgCnt = int.Parse(Session["ImgCnt"].ToString());
            if (ImgCnt == 0)
            {
                return;
            }

            // Keys start at 0, so a count of n expects the session entries key0 through key(n-1).
            int Key = 0;
            string strKey = string.Format("key{0}", Key);
            // For any count of 1 or more, key0 becomes the large image, so that entry must exist.
            val_BigImage.Src = Session[strKey].ToString();

            string strFullPath = Session[strKey].ToString();
            string strFileName = strFullPath.Substring(strFullPath.LastIndexOf(@"\") + 1);
            val_BigImageName.InnerText = strFileName;

            // Each case fills thumbnails 1 to n from key0 upward, so a count of 3 reads key0, key1
            // and key2 into val_img1 to val_img3. A count above 4 matches no case: the large image
            // is still shown but no thumbnail is set.
            switch (ImgCnt)
            {
                case 1:
                    val_img1.Src = Session[strKey].ToString();
                    break;
                case 2:
                    val_img1.Src = Session[strKey].ToString();

                    // Key += 1 increments before the format call, so this reads key1.
                    strKey = string.Format("key{0}", Key += 1);
                    val_img2.Src = Session[strKey].ToString();
                    break;
                case 3:
                    val_img1.Src = Session[strKey].ToString();

                    strKey = string.Format("key{0}", Key += 1);
                    val_img2.Src = Session[strKey].ToString();

                    strKey = string.Format("key{0}", Key += 1);
                    val_img3.Src = Session[strKey].ToString();

                    break;
                case 4:
                    val_img1.Src = Session[strKey].ToString();

                    strKey = string.Format("key{0}", Key += 1);
                    val_img2.Src = Session[strKey].ToString();

                    strKey = string.Format("key{0}", Key += 1);
                    val_img3.Src = Session[strKey].ToString();

                    strKey = string.Format("key{0}", Key += 1);
                    val_img4.Src = Session[strKey].ToString();
                    break;
                default:
                    break;
            }
        }

        

        // 设置推荐商品
        private void SetRecommend()
        {
            clsCtl_AIRelated objAIRelated = new clsCtl_AIRelated();

            // The field starts as an empty list on each new page instance, so on a normal load
            // this branch runs and the list is fetched.
            if (m_lstERGoodInfo == null || m_lstERGoodInfo.Count < 1)
            {
                // 画面初期推荐商品
                objAIRelated.m_lngGetERGoodInfoList(out m_lstERGoodInfo);

                // Items are placed by m_intPos, not by list order. Positions outside 0 to 3 are
                // ignored. If two items share a position, the later one overwrites the earlier. A
                // slot with no item keeps its markup values.
                foreach (jalmeDor.Ris.ValueObject.clsERGoodInfo rwERGoodInfo in m_lstERGoodInfo)
                {
                    switch (rwERGoodInfo.m_intPos)
                    {
                        case 0:
                            rec_href01.HRef = rwERGoodInfo.m_strURL;
                            rec_img01.Src = rwERGoodInfo.m_strImageLoc;
                            rec_name01.InnerText = rwERGoodInfo.m_strProductDesc;
                            break;

                        case 1:
                            rec_href02.HRef = rwERGoodInfo.m_strURL;
                            rec_img02.Src = rwERGoodInfo.m_strImageLoc;
                            rec_name02.InnerText = rwERGoodInfo.m_strProductDesc;
                            break;

                        case 2:
                            rec_href03.HRef = rwERGoodInfo.m_strURL;
                            rec_img03.Src = rwERGoodInfo.m_strImageLoc;
                            rec_name03.InnerText = rwERGoodInfo.m_strProductDesc;
                            break;

                        case 3:
                            rec_href04.HRef = rwERGoodInfo.m_strURL;
                            rec_img04.Src = rwERGoodInfo.m_strImageLoc;
                            rec_name04.InnerText = rwERGoodInfo.m_strProductDesc;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the name, link and image path of one recommended item; the constructor copies its
        /// three arguments into the fields.
        /// </summary>
        private struct RecommendGoods
        {
            public RecommendGoods(string strName, string strHref, string strImageSrc)
            {
                this.m_strName = strName;
                this.m_strHref = strHref;
                this.m_strImageSrc = strImageSrc;
            }
            public string m_strName;
            public string m_strHref;
            public string m_strImageSrc;
        }
    }
}
