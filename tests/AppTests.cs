/*
 * xUnit tests that drive the app the way the stub host does. The constructor builds a fresh App
 * and raises Startup. Each click finds a button by its label among LayoutRoot's children and then
 * drains the shared dispatcher, so the queued handler and any storyboard end values have run
 * before the asserts. The tests check which page shows first, that flipping swaps in a new page
 * instance, and that exceptions raised on the dispatcher are written to standard error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace SilverlightFlipNavigation.Tests
{
    // One class, so that its tests run one at a time on the one dispatcher.
    public class AppTests
    {
        private readonly App app = new App();

        public AppTests()
        {
            this.app.OnStartup();
        }

        private MainPage MainPage
        {
            get { return (MainPage)this.app.RootVisual; }
        }

        private UIElement ShownPage
        {
            // Assert.Single also fails the test when the container holds no children or several,
            // so each use checks that exactly one page is shown.
            get { return Assert.Single(((Grid)this.MainPage.FindName("PageContainer")).Children); }
        }

        private void Click(string label)
        {
            ((Grid)this.MainPage.FindName("LayoutRoot")).Children.OfType<Button>().Single(b => label.Equals(b.Content)).OnClick();
            // Run must follow OnClick, because the click only queues its handler, and storyboards
            // set their end values on later turns of the same queue.
            Deployment.Current.Dispatcher.Run();
        }

        private static double RotationX(UserControl page)
        {
            return ((PlaneProjection)page.FindName("Projection")).RotationX;
        }

        [Fact]
        public void StartupShowsMainPageWithPage1()
        {
            Assert.IsType<Page1>(this.ShownPage);
        }

        [Fact]
        public void ButtonsFlipToAFreshPage()
        {
            UIElement first = this.ShownPage;
            this.Click("Page 3");
            Page3 page3 = Assert.IsType<Page3>(this.ShownPage);
            this.Click("Page 1");

            Page1 page1 = Assert.IsType<Page1>(this.ShownPage);
            Assert.NotSame(first, page1);
            Assert.Equal(0, AppTests.RotationX(page1));
            Assert.Equal(90, AppTests.RotationX(page3));
        }

        [Fact]
        public void UnhandledErrorsAreReportedToTheHostPage()
        {
            StringWriter console = new StringWriter();
            // The process-wide error writer is replaced and not restored, so anything written to
            // standard error afterwards also lands in this writer.
            Console.SetError(console);

            // A page without StartOfPage ends the switch in a NullReferenceException.
            Deployment.Current.Dispatcher.BeginInvoke(() => this.MainPage.SwitchToPage(new UserControl()));
            Deployment.Current.Dispatcher.Run();
            Assert.Contains("Unhandled Error in Silverlight Application " + new NullReferenceException().Message, console.ToString());

            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("say \"hi\""));
            Deployment.Current.Dispatcher.Run();
            // The expected text has the message's double quotes turned into single quotes, so that
            // conversion happens before the message reaches standard error.
            Assert.Contains("Unhandled Error in Silverlight Application say 'hi'", console.ToString());
        }
    }
}
