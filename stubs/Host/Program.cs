// Stand-in for the Silverlight plug-in in its web page. It creates the application's entry point
// by name, as the plug-in does, raises Startup and prints the RootVisual's tree. Each line of
// standard input names a button's label: it clicks that button, runs the dispatcher's queue and
// prints the tree again. At the end of input it raises Exit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Host
{
    public static class Program
    {
        public static void Main()
        {
            Application app = (Application)Activator.CreateInstance(Type.GetType("SilverlightFlipNavigation.App, SilverlightFlipNavigation"));
            app.OnStartup();
            Program.Print(app.RootVisual);

            string label;
            while ((label = Console.ReadLine()) != null)
            {
                Button button = Program.Walk(app.RootVisual, 0).Select(item => item.Element).OfType<Button>().FirstOrDefault(b => label.Equals(b.Content));
                if (button == null)
                {
                    Console.WriteLine("No button is labelled \"" + label + "\".");
                    continue;
                }

                button.OnClick();
                Deployment.Current.Dispatcher.Run();
                Program.Print(app.RootVisual);
            }

            app.OnExit();
        }

        private static void Print(UIElement root)
        {
            foreach ((UIElement element, int depth) in Program.Walk(root, 0))
            {
                string line = new string(' ', 2 * depth) + element.GetType().Name;
                if (element is Button button)
                {
                    line += " \"" + button.Content + "\"";
                }

                if (element.Projection is PlaneProjection projection)
                {
                    line += " (PlaneProjection RotationX " + projection.RotationX + ")";
                }

                Console.WriteLine(line);
            }
        }

        private static IEnumerable<(UIElement Element, int Depth)> Walk(UIElement element, int depth)
        {
            yield return (element, depth);
            IEnumerable<UIElement> children = element is Grid grid ? grid.Children
                : element is UserControl control && control.Content != null ? new[] { control.Content }
                : Enumerable.Empty<UIElement>();
            foreach (UIElement child in children)
            {
                foreach ((UIElement Element, int Depth) item in Program.Walk(child, depth + 1))
                {
                    yield return item;
                }
            }
        }
    }
}
