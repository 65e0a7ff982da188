/*
 * Operator reloads the view box from its DicomData list. It clears the existing data and adds each
 * object as an image stream. It then runs Init, Refresh, window width setup and ApplyHighQuality
 * in that order. A null list leaves the view untouched.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
   public class DBFileOperator:clsVbOperator
    {
       public DBFileOperator(ctlViewBox viewBox)
          : base(viewBox)
      { 
          
      }
       public override void Operator() 
       {
           System.Collections.Generic.List<object> objlst = m_viewBox.DicomData;
           if (objlst == null)
           { 
               return ; 
           }
           //先清除数据
           m_viewBox.ViewBox.ClearData();
           foreach(Object o in objlst)
           {
               m_viewBox.ViewBox.AddImageFromStream(o);


           }
           this.Init();
           m_viewBox.ViewBox.Refresh();
           m_viewBox.m_mthInitWinWidth();
           this.ApplyHighQuality();

       }
    }
}
