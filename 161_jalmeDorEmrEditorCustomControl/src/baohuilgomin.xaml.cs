/*
 * Builds the control's content in code: a horizontal row holding an image control, six labels and
 * a second image control, in that order.
 */
namespace jalmeDor.EmrEditor.CustomControl
{
    using jalmeDor.EmrEditor.ImageExt;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;

    public partial class alteniaLgoMin : UserControl
    {
        internal ctlImageEx logol1;
        internal Label lbl11;
        internal Label lbl21;
        internal Label lbl31;
        internal Label lbl41;
        internal Label lbl51;
        internal Label lbl61;
        internal ctlImageEx logor1;
        private bool _contentLoaded;

        public alteniaLgoMin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The _contentLoaded guard makes later calls return at once, so the fields keep pointing
        /// at the controls actually shown.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;

            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;

            this.logol1 = new ctlImageEx();
            this.logol1.Name = "logol1";
            panel.Children.Add(this.logol1);

            this.lbl11 = new Label();
            this.lbl11.Name = "lbl11";
            panel.Children.Add(this.lbl11);

            this.lbl21 = new Label();
            this.lbl21.Name = "lbl21";
            panel.Children.Add(this.lbl21);

            this.lbl31 = new Label();
            this.lbl31.Name = "lbl31";
            panel.Children.Add(this.lbl31);

            this.lbl41 = new Label();
            this.lbl41.Name = "lbl41";
            panel.Children.Add(this.lbl41);

            this.lbl51 = new Label();
            this.lbl51.Name = "lbl51";
            panel.Children.Add(this.lbl51);

            this.lbl61 = new Label();
            this.lbl61.Name = "lbl61";
            panel.Children.Add(this.lbl61);

            this.logor1 = new ctlImageEx();
            this.logor1.Name = "logor1";
            panel.Children.Add(this.logor1);

            this.Content = panel;
        }
    }
}
