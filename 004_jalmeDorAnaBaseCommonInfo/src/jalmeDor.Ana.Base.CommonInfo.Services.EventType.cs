/*
 * Singleton that loads the event table and the event-image table and turns image rows into
 * clsImage objects with decoded bitmaps. When clsDBConnectionManager reports the database
 * available, each table comes from the event service. Otherwise it comes from a named local cache.
 * Each table is kept until m_mthReset clears both. The image-list methods load the image table on
 * first use, may filter it through a DataView on event_typeid, and pass the rows to m_objBuild.
 */
#region using

using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
using System.Drawing;
#endregion
namespace jalmeDor.Ana.Base.CommonInfo
{
    #region clsEventDomain

    public class clsEventDomain
    {
        /// <summary>
        /// Created on the first GetInstance call; the private constructor means no other instance
        /// can be made.
        /// </summary>
        private static clsEventDomain m_instance;

        /// <summary>
        /// 事件表
        /// </summary>
        private  DataTable m_dtEvents = null;
        private DataTable m_dtImages = null;


        /// <summary>
        /// 构造func
        /// </summary>
        private clsEventDomain()
        {


        }

        public static clsEventDomain GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new clsEventDomain();
            }
            return m_instance;
        }

        /// <summary>
        /// The next read reloads both tables, from the service or the cache depending on
        /// availability at that moment.
        /// </summary>
        public void m_mthReset()
        {
            m_dtEvents = null;
            m_dtImages = null;

        }

        /// <summary>
        /// 获取所有的事件
        /// </summary>
        /// <returns></returns>
        public DataTable m_objGetAllEvents()
        {
            // If neither source gives a table, m_dtEvents stays null and the next call tries
            // again.
            if (m_dtEvents == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEventSvc>().m_lngGetAllAnaEventType(ref m_dtEvents, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    CacheManager cacheFixedVariety = CacheFactory.GetCacheManager("AnaEvent");
                    
                    if (cacheFixedVariety != null)
                    {
                        // The cached object is cast directly, so anything other than a DataTable
                        // throws InvalidCastException.
                        m_dtEvents = (DataTable)cacheFixedVariety.DataSource;
                    }
                }
            }
            return m_dtEvents;
        }

        /// <summary>
        /// 获取所有事件的图片
        /// </summary>
        /// <returns></returns>
        public DataTable m_objGetEventImages()
        {
           
            if (m_dtImages == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEventSvc>().m_lngGetAllImageItem(ref m_dtImages, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    CacheManager cacheFixedVariety = CacheFactory.GetCacheManager("AnaEventImage");
                    if (cacheFixedVariety != null)
                    {
                        m_dtImages = (DataTable)cacheFixedVariety.DataSource;
                    } 
                }
            }
            return m_dtImages;
        }

        public void m_mthGetAllEventImage(ref clsImage[] m_objImage)
        {
            // m_objGetEventImages checks and assigns m_dtImages itself; this call leaves the field
            // as that method set it.
            if (m_dtImages == null)
            {
                m_dtImages = m_objGetEventImages();
            }
            // If the table has no rows, m_objBuild returns the caller's array unchanged.
            m_objImage = m_objBuild(m_objImage, m_dtImages);
        }

        public void m_mthGetImageItemByEventTypeID(string p_strEventTypeID, ref clsImage[] m_objImage)
        {
            if (m_dtImages == null)
            {
                m_dtImages = m_objGetEventImages();
            }
            DataView dv = new DataView(m_dtImages);
            // Single quotes in the id are doubled so the value stays inside the quoted filter
            // literal, and a null id filters on the empty string. Example: a'b becomes
            // event_typeid='a''b'.
            dv.RowFilter = "event_typeid='" + (p_strEventTypeID ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = dv.ToTable();

            m_objImage = m_objBuild(m_objImage, dt);
        }

        /// <summary>
        /// Makes a new array with one clsImage per row, in row order. With zero rows it returns
        /// p_lstImage as given, so the caller keeps its previous array. dtValue must not be null,
        /// since Rows is read at once.
        /// </summary>
        private clsImage[] m_objBuild(clsImage[] p_lstImage, DataTable dtValue)
        {
            if (dtValue.Rows.Count > 0)
            {
                int intCount = dtValue.Rows.Count;
                p_lstImage = new clsImage[intCount];
                DataRow drData;
                clsImage objImage = null;
                for (int l_intI = 0; l_intI < intCount; l_intI++)
                {
                    drData = dtValue.Rows[l_intI];
                    p_lstImage[l_intI] = new clsImage();
                    objImage = p_lstImage[l_intI];
                    objImage.strImageID = drData["event_id"].ToString().Trim();
                    objImage.strImageDesc = drData["event_desc"].ToString().Trim();
                    objImage.strEventFlag = drData["event_flag"].ToString().Trim();
                    // Both image columns are cast directly to byte[], so a DBNull in event_image
                    // or event_image_s throws InvalidCastException.
                    objImage.bteimage_B = (byte[])drData["event_image"];
                    objImage.bteimage_S = (byte[])drData["event_image_s"];
                    objImage.strEvent_TypeID = drData["event_typeid"].ToString().Trim();
                    objImage.m_strCustomEventID = drData["event_id_chr"].ToString().Trim();
                    objImage.m_strCustomEvnetCodeName = drData["eventcodename"].ToString().Trim();
                    objImage.imgImage = this.m_mthConvertByte2Image(objImage.bteimage_B);
                    objImage.imgImage_S = this.m_mthConvertByte2Image(objImage.bteimage_S);
                    // A DBNull ismust_int becomes 0; any other value is converted from its trimmed
                    // text with Convert.ToInt32.
                    objImage.m_intIsMust = drData["ismust_int"] != System.DBNull.Value ? Convert.ToInt32(drData["ismust_int"].ToString().Trim()) : 0;
                }
            }
            return p_lstImage;
        }


        /// <summary>
        /// Returns null for a null array. The stream is left open, which a Bitmap built from a
        /// stream needs for as long as the bitmap is used.
        /// </summary>
        public Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            Image imgImage = null;
            if (p_bytImage != null)
            {
                MemoryStream objStream = new MemoryStream(p_bytImage);
                imgImage = new Bitmap(objStream);
            }
            return imgImage;
        }

        /// <summary>
        /// Saves in the image's own RawFormat; imgData must not be null.
        /// </summary>
        public byte[] m_mthConvertImage2Byte(Image imgData)
        {
            MemoryStream ms = new MemoryStream();
            imgData.Save(ms, imgData.RawFormat);
            return ms.ToArray();
        }
    
        

        public void m_mthGetAllUnclassifiedEvent(ref clsImage[] m_objImage)
        {
            if (m_dtImages == null)
            {
                m_dtImages = m_objGetEventImages();
            }
            DataView dv = new DataView(m_dtImages);
            // "is null" matches only DBNull, so a row with an empty-string event_typeid counts as
            // classified.
            dv.RowFilter = "event_typeid is null";
            DataTable dt = dv.ToTable();

            m_objImage = m_objBuild(m_objImage, dt);
        }

        public void m_mthGetAllClassifiedEvent(ref clsImage[] m_objImage)
        {
            if (m_dtImages == null)
            {
                m_dtImages = m_objGetEventImages();
            }

            DataView dv = new DataView(m_dtImages);
            // The opposite filter of m_mthGetAllUnclassifiedEvent, so the two results together
            // cover every row of the image table.
            dv.RowFilter = "event_typeid is not null";
            DataTable dt = dv.ToTable();

            m_objImage = m_objBuild(m_objImage, dt);
        }
    }
   #endregion


}
