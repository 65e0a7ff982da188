// Stand-in for IdentityMine.Avalon.Controls.Rotater3DTransition (a 3D rotate transition of the IdentityMine WPF library).
// The 3D renderer is not rebuilt: a plain ContentControl that keeps the rotation angles the code reads and turns its
// content about the Y axis in 2D (a horizontal scale), from AngleRotateFrom to AngleRotateTo, when Rotate() is called.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace IdentityMine.Avalon.Controls
{
    public class Rotater3DTransition : ContentControl
    {
        public static readonly DependencyProperty AngleRotateFromProperty =
            DependencyProperty.Register("AngleRotateFrom", typeof(double), typeof(Rotater3DTransition), new PropertyMetadata(0.0));

        public static readonly DependencyProperty AngleRotateToProperty =
            DependencyProperty.Register("AngleRotateTo", typeof(double), typeof(Rotater3DTransition), new PropertyMetadata(0.0));

        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register("Duration", typeof(Duration), typeof(Rotater3DTransition), new PropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))));

        public double AngleRotateFrom
        {
            get { return (double)GetValue(AngleRotateFromProperty); }
            set { SetValue(AngleRotateFromProperty, value); }
        }

        public double AngleRotateTo
        {
            get { return (double)GetValue(AngleRotateToProperty); }
            set { SetValue(AngleRotateToProperty, value); }
        }

        public Duration Duration
        {
            get { return (Duration)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        public event EventHandler RotateCompleted;

        private readonly ScaleTransform m_objScale = new ScaleTransform(1, 1);

        public Rotater3DTransition()
        {
            this.RenderTransformOrigin = new Point(0.5, 0.5);
            this.RenderTransform = m_objScale;
        }

        /// <summary>从 AngleRotateFrom 转到 AngleRotateTo（以水平缩放 cos(角度) 表现）</summary>
        public void Rotate()
        {
            double dblFrom = Math.Cos(AngleRotateFrom * Math.PI / 180.0);
            double dblTo = Math.Cos(AngleRotateTo * Math.PI / 180.0);
            DoubleAnimation objAnim = new DoubleAnimation(dblFrom, dblTo, Duration);
            objAnim.Completed += delegate
            {
                if (RotateCompleted != null) RotateCompleted(this, EventArgs.Empty);
            };
            m_objScale.BeginAnimation(ScaleTransform.ScaleXProperty, objAnim);
        }
    }
}
