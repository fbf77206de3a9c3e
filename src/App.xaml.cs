using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Browser;

namespace SilverlightFlipNavigation
{
    public partial class App : Application
    {
        public App()
        {
            // Handlers are attached before InitializeComponent so they are in place before
            // App.xaml loads.
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //Create our MainPage and inject it into the RootVisual of the application
            MainPage mainPage = new MainPage();                                     // Create new instance of MainPage
            // Setting RootVisual is what makes MainPage the visible content; the first page is
            // added by the MainPage constructor.
            this.RootVisual = mainPage;                                             // Assign to RootVisual property
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        // Code for UnhandledException
        // If your Silverlight application encounters an exception that is not handled, an error
        // dialog appears on the screen with the exception details. There is a check box control
        // that can be used to disable the error dialog, and this generally is done while debugging.
        //
        // The following code hooks up the UnhandledException event, disables the default dialog box,
        // and then sends the error information to the containing web page through the HTML DOM.
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism. On IE this will display it a yellow alert 
            // icon in the status bar and Firefox will display a script error.
            if (!Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                // For production applications this error handling should be replaced with something that will 
                // report the error to the website and stop the application.
                e.Handled = true;
                // Reporting is deferred through the dispatcher so the handler returns first and
                // the DOM call runs outside the event.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // Any failure while reporting is swallowed, so a broken report can never raise a
            // second unhandled exception.
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and line breaks become a literal \n so the
                // message fits inside the double-quoted script string below.
                errorMsg = errorMsg.Replace('"', '\'').Replace(Environment.NewLine, @"\n");

                // The script throws in the host page, so the error shows up as a browser script
                // error instead of ending the app.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
