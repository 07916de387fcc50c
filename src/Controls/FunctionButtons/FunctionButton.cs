/*
 * Base WPF button for window-chrome buttons that adds corner radius, mouse-over background and
 * pressed background as dependency properties that a control template can bind to. Setting
 * DefaultStyleKey to the concrete type makes WPF look up a theme style keyed by that type, and
 * each subclass shown repeats this so it gets its own style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 功能按钮（关闭按钮，最大化按钮，最小化按钮，自定义按钮）
    /// </summary>
    public class FunctionButton : Button
    {
        /// <summary>
        /// 构造
        /// </summary>
        public FunctionButton()
        {
            // Without this, WPF would apply the default Button style instead of one keyed to
            // FunctionButton.
            DefaultStyleKey = typeof(FunctionButton);
        }

        #region 属性

        /// <summary>
        /// 边角的圆滑度
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// 鼠标移到按钮上时，按钮的背景色
        /// </summary>
        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }

        /// <summary>
        /// 按下时，按钮的背景色
        /// </summary>
        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }

        #endregion


        #region 依赖属性

        /// <summary>
        /// The default is a zero CornerRadius, so corners stay square unless a value is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(FunctionButton), new UIPropertyMetadata(new CornerRadius()));

        /// <summary>
        /// Both background defaults are light blue, so hover and pressed look alike unless one is
        /// overridden.
        /// </summary>
        public static readonly DependencyProperty MouseOverBackgroundProperty = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(FunctionButton), new UIPropertyMetadata(new SolidColorBrush(Colors.LightBlue)));

        public static readonly DependencyProperty PressedBackgroundProperty = DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(FunctionButton), new UIPropertyMetadata(new SolidColorBrush(Colors.LightBlue)));

        #endregion
    }
}
