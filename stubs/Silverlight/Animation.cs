// Stand-in for the Silverlight runtime's System.Windows.Media.Animation. Nothing is drawn, so
// there is no clock: a storyboard jumps to its end values on a later turn of the dispatcher.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System.Windows.Media.Animation
{
    public abstract class Timeline : DependencyObject
    {
        internal string TargetName;
        internal PropertyPath TargetProperty;
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }

        public double? To { get; set; }
    }

    public class Storyboard : Timeline
    {
        /// <summary>
        /// The element whose Resources holds this storyboard.
        /// </summary>
        internal FrameworkElement Owner;

        /// <summary>
        /// Kept, not used: there is no clock.
        /// </summary>
        public Duration Duration { get; set; }

        public double SpeedRatio { get; set; }

        public List<Timeline> Children { get; } = new List<Timeline>();

        public event EventHandler Completed;

        public static void SetTargetName(Timeline element, string name)
        {
            element.TargetName = name;
        }

        public static void SetTargetProperty(Timeline element, PropertyPath path)
        {
            element.TargetProperty = path;
        }

        /// <summary>
        /// Sets each animated property to From now and to To on a later turn of the dispatcher,
        /// then raises Completed.
        /// </summary>
        public void Begin()
        {
            List<Action> ends = new List<Action>();
            foreach (DoubleAnimation animation in this.Children.OfType<DoubleAnimation>())
            {
                object target = this.Owner?.FindName(animation.TargetName)
                    ?? throw new InvalidOperationException("Cannot resolve TargetName " + animation.TargetName + ".");
                PropertyInfo property = target.GetType().GetProperty(animation.TargetProperty.Path);
                property.SetValue(target, animation.From);
                ends.Add(() => property.SetValue(target, animation.To));
            }

            this.Dispatcher.BeginInvoke(() =>
            {
                ends.ForEach(end => end());
                this.Completed?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}
