namespace solnonor.Home
{
    public partial class AI_ReportPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form_ReportPage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_PatientName;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_PatientGender;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_PatientAge;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_StudyParts;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_ReportDateTime;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_StudyID;

        protected global::System.Web.UI.HtmlControls.HtmlImage val_initImageRUL;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_ImageCount;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl val_PromptInfo;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor rec_href01;

        protected global::System.Web.UI.HtmlControls.HtmlImage rec_img01;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rec_name01;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor rec_href02;

        protected global::System.Web.UI.HtmlControls.HtmlImage rec_img02;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rec_name02;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor rec_href03;

        protected global::System.Web.UI.HtmlControls.HtmlImage rec_img03;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rec_name03;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor rec_href04;

        protected global::System.Web.UI.HtmlControls.HtmlImage rec_img04;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl rec_name04;
    }
}
