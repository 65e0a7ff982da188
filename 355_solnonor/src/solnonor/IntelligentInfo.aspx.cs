/*
 * Shows the registration row that Intelligent.aspx put in Session["currInteligent"], with the
 * queue taken from the query string (default "0"); with no such row it redirects back there.
 */
using System;
using System.Data;

namespace solnonor
{
    public partial class InteligentInfo : BaseMobilePage
    {
        public DataRow drReg;
        public string queue = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["currInteligent"] != null)
                {
                    drReg = Session["currInteligent"] as DataRow;
                    queue = Request.QueryString["queue"]??"0";
                }
                else
                    Response.Redirect("/home/Intelligent.aspx");
            }
        }
    }
}
