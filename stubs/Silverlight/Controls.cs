// Stand-in for the Silverlight runtime's System.Windows.Controls.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        /// <summary>
        /// A press, delivered through the dispatcher as the plug-in delivers input.
        /// </summary>
        internal void OnClick()
        {
            this.Dispatcher.BeginInvoke(() => this.Click?.Invoke(this, new RoutedEventArgs()));
        }
    }
}
