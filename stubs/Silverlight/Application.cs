// Stand-in for the Silverlight runtime's Application: its events, its RootVisual, and
// LoadComponent, which builds an embedded XAML file's tree under its component.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Application.Current = this;
        }

        /// <summary>
        /// The running application, whose UnhandledException the dispatcher raises.
        /// </summary>
        internal static Application Current { get; private set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Reads "/Assembly;component/Path.xaml" from that assembly's resources; the root element
        /// is the component itself.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(parts[0]);
            Application.Build(XElement.Load(assembly.GetManifestResourceStream(parts[1])), component, component);
        }

        private static void Build(XElement xaml, object element, object component)
        {
            foreach (XAttribute attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                EventInfo handler = element.GetType().GetEvent(name);
                if (name == "Name")
                {
                    ((FrameworkElement)component).names.Add(attribute.Value, element);
                }
                else if (handler != null)
                {
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
                else
                {
                    // Any other attribute is assigned as its raw string, so only string-typed
                    // properties accept it here, whereas Silverlight's XAML parser converts the
                    // text to the property's type.
                    element.GetType().GetProperty(name).SetValue(element, attribute.Value);
                }
            }

            foreach (XElement child in xaml.Elements())
            {
                string[] name = child.Name.LocalName.Split('.');
                if (name.Length == 2)
                {
                    // A property element such as Grid.Projection sets that property.
                    element.GetType().GetProperty(name[1]).SetValue(element, Application.Create(child.Elements().Single(), component));
                }
                else if (element is Grid grid)
                {
                    grid.Children.Add((UIElement)Application.Create(child, component));
                }
                else
                {
                    ((UserControl)element).Content = (UIElement)Application.Create(child, component);
                }
            }
        }

        private static object Create(XElement xaml, object component)
        {
            // The type is looked up by its class name alone among this assembly's types, ignoring
            // the XML namespace, whereas Silverlight resolves it through the namespace mapping.
            Type type = typeof(Application).Assembly.GetTypes().Single(t => t.Name == xaml.Name.LocalName);
            object element = Activator.CreateInstance(type);
            Application.Build(xaml, element, component);
            return element;
        }

        internal void OnStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            this.UnhandledException?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Empty in this stub, whereas Silverlight's StartupEventArgs carries the plug-in's InitParams.
    /// </summary>
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            this.ExceptionObject = ex;
            this.Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }
}
