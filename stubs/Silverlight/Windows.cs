// Stand-in for the Silverlight runtime's System.Windows elements, resources and values.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace System.Windows
{
    public class DependencyObject
    {
        private static readonly Dispatcher dispatcher = new Dispatcher();

        /// <summary>
        /// Every object shares the one queue of the plug-in's single UI thread.
        /// </summary>
        public Dispatcher Dispatcher
        {
            get { return DependencyObject.dispatcher; }
        }
    }

    public class Deployment : DependencyObject
    {
        public static Deployment Current { get; } = new Deployment();
    }

    public class UIElement : DependencyObject
    {
        public Projection Projection { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The name scope that LoadComponent fills from x:Name.
        /// </summary>
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public FrameworkElement()
        {
            this.Resources = new ResourceDictionary(this);
        }

        public ResourceDictionary Resources { get; }

        public object FindName(string name)
        {
            this.names.TryGetValue(name, out object element);
            return element;
        }
    }

    public class ResourceDictionary
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();
        private readonly FrameworkElement owner;

        internal ResourceDictionary(FrameworkElement owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// A missing key gives null.
        /// </summary>
        public object this[object key]
        {
            get
            {
                this.items.TryGetValue(key, out object value);
                return value;
            }
        }

        /// <summary>
        /// A storyboard resolves its target names in the name scope of the element that holds it.
        /// </summary>
        public void Add(object key, object value)
        {
            this.items.Add(key, value);
            if (value is Storyboard storyboard)
            {
                storyboard.Owner = this.owner;
            }
        }
    }

    public class PropertyPath
    {
        public PropertyPath(string path)
        {
            this.Path = path;
        }

        public string Path { get; }
    }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan)
        {
            this.TimeSpan = timeSpan;
        }

        public TimeSpan TimeSpan { get; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}
