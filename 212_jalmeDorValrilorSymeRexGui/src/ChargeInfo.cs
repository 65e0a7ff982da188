/*
 * Shows a DataTable as an HTML grid inside a WebBrowser that fills the control. The host calls
 * SetDispalyInfo, which builds the page with ConvertToHtml and loads it into the browser. WndProc
 * expects the control's parent to be a PopupControl.Popup, which gets each window message first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
namespace jalmeDor.Valrilor.SymeRex.Gui
{
    public partial class ChargeInfo : UserControl
    {
          private string strHtml = string.Empty;
        /// <summary>
        /// Style and script placed before every non-empty grid; the script blocks the page's
        /// context menu, and the designer also turns off the browser's own context menu.
        /// </summary>
        private string strHead = @"<html><head><title></title>
<style type='text/css'> 
.table 
{ 
width: 100%; 
padding: 0; 
margin: 0; 
border-top: 1px solid #dee2e6; 
border-left: 1px solid #dee2e6;
}
td {  
font: 12px '微软雅黑', Verdana, Arial, Helvetica, sans-serif; 
background: #fff; 
padding: 6px 6px 6px 12px; 
color: #212529; 
border-bottom: 1px solid #dee2e6;
border-right: 1px solid #dee2e6;
line-height:1
}
tr {

}
/*---------for IE 5.x bug*/ 
html>body td{ font-size:12px;} 
td.select
{ 
font-size:12px; 
background-color:#F2F2F2; 
color: #000000; 
align:right
} 
</style><script> 
function stop(){ 
return false; 
} 
document.oncontextmenu=stop; 
</script></head><body> ";
        private string strFoot = @"</body></html> ";
        public ChargeInfo(string _strHtml)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // Set after InitializeComponent so the minimum is the designer size (683x195), not the
            // default size the control has before that.
            this.MinimumSize = this.Size;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            strHtml = _strHtml;
        }
        protected override void WndProc(ref Message m) {
            // The parent must be a PopupControl.Popup; messages it handles as resizing never reach
            // the base window procedure.
            if ((this.Parent as PopupControl.Popup).ProcessResizing(ref m)){
                //Nothing to do here.
            }else base.WndProc(ref m);
        }
        private void PreChargeInfo_Load(object sender, EventArgs e)
        {

        }
        public void SetDispalyInfo(DataTable dtSource)
        {
            // Each call replaces the whole page, so earlier content is never kept.
            webPreCharegeInfo.DocumentText = ConvertToHtml(dtSource);
        }
        private string ConvertToHtml(DataTable dtSource)
        {
            string strHtml = "";
            // A null table or one with zero rows skips the grid and shows the centred no-data
            // message instead.
            if (dtSource != null && dtSource.Rows.Count > 0)
            {
                //1.Head
                string strBody = string.Empty;
                string strTrBody = string.Empty;
          
                string strCol = string.Empty;
             
                for (int i = 0; i < dtSource.Columns.Count; i++)
                {
                   // Header cells use the shaded 'select' class, and column names are HTML-encoded
                   // so they show as plain text.
                   strCol += @"<td class='select' >" + WebUtility.HtmlEncode(dtSource.Columns[i].ColumnName) + "</td>";
                
                }

                strCol = @"<tr>" + strCol + "</tr>";



                //行
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    strTrBody = string.Empty;
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        // Blank or whitespace values become a non-breaking space so the empty cell
                        // still gets its height and borders.
                        string strtdValue = string.IsNullOrWhiteSpace(dtSource.Rows[i][j].ToString()) ? "&nbsp;" : WebUtility.HtmlEncode(dtSource.Rows[i][j].ToString());
                        // Shades every second data row: i=1 gives (1+1)%2==0, so the second row is
                        // shaded and the first is white.
                        if ((i + 1) % 2 == 0)
                        {
                            strTrBody += @"<td class='select' >" + strtdValue + "</td>";
                        }
                        else
                        {
                            strTrBody += @"<td>" + strtdValue + "</td>";
                        }
                    }
                    strBody += @"<tr>" + strTrBody + "</tr>";
                }
                //2.HTML Body
                strHtml = strHead +
                    "<div style=\"overflow-x:scroll width: 100%;\"> <table class='table' cellspacing='0'>"
                    + strCol + strBody + "</table></div>" +
                    strFoot;
            }
            else
            {
                // This page is a lone table without strHead or strFoot, so none of the grid styles
                // apply to it.
                strHtml = @"<table style='font-family:微软雅黑, Verdana, Arial, Helvetica, sans-serif; font-size:16px;' width='100%' height='100%' cellpadding='0' cellspacing='0'><tr><td valign='middle' align='center'>没有数据</td></tr></table>";
            }
            return strHtml;
        }
    }
}
