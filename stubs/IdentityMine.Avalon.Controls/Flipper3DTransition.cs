// Stand-in for IdentityMine.Avalon.Controls.Flipper3DTransition (a 3D card-flip transition of the IdentityMine WPF
// library). The 3D renderer is not rebuilt: Flip(front, back) shows the front material's brush, narrows it to nothing,
// widens the back material's brush in its place (a flip seen edge-on, in 2D), then raises FlipCompleted.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

namespace IdentityMine.Avalon.Controls
{
    public class Flipper3DTransition : ContentControl
    {
        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register("Duration", typeof(Duration), typeof(Flipper3DTransition), new PropertyMetadata(new Duration(TimeSpan.FromMilliseconds(400))));

        public Duration Duration
        {
            get { return (Duration)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        /// <summary>翻转结束</summary>
        public event EventHandler FlipCompleted;

        private readonly Rectangle m_rectFace = new Rectangle();
        private readonly ScaleTransform m_objScale = new ScaleTransform(1, 1);

        public Flipper3DTransition()
        {
            m_rectFace.RenderTransformOrigin = new Point(0.5, 0.5);
            m_rectFace.RenderTransform = m_objScale;
            this.Content = m_rectFace;
        }

        /// <summary>用 p_objFront 的画刷翻到 p_objBack 的画刷</summary>
        public void Flip(Material p_objFront, Material p_objBack)
        {
            Brush objFront = m_mthGetBrush(p_objFront);
            Brush objBack = m_mthGetBrush(p_objBack);
            Duration objHalf = new Duration(TimeSpan.FromTicks(Duration.HasTimeSpan ? Duration.TimeSpan.Ticks / 2 : TimeSpan.FromMilliseconds(200).Ticks));

            m_rectFace.Fill = objFront;
            DoubleAnimation objClose = new DoubleAnimation(1, 0, objHalf);
            objClose.Completed += delegate
            {
                m_rectFace.Fill = objBack;
                DoubleAnimation objOpen = new DoubleAnimation(0, 1, objHalf);
                objOpen.Completed += delegate
                {
                    if (FlipCompleted != null) FlipCompleted(this, EventArgs.Empty);
                };
                m_objScale.BeginAnimation(ScaleTransform.ScaleXProperty, objOpen);
            };
            m_objScale.BeginAnimation(ScaleTransform.ScaleXProperty, objClose);
        }

        private static Brush m_mthGetBrush(Material p_objMaterial)
        {
            if (p_objMaterial is DiffuseMaterial) return ((DiffuseMaterial)p_objMaterial).Brush;
            if (p_objMaterial is EmissiveMaterial) return ((EmissiveMaterial)p_objMaterial).Brush;
            if (p_objMaterial is SpecularMaterial) return ((SpecularMaterial)p_objMaterial).Brush;
            return null;
        }
    }
}
