/*
 * Flips between pages held in PageContainer in two stages. SwitchToPage records the target page
 * and plays the current page's EndOfPage storyboard, which tilts it until it is edge-on. When that
 * finishes, currStb_Completed swaps the container's child for the target page and plays that
 * page's StartOfPage storyboard, which tilts it back flat. NextPage carries the target from one
 * stage to the next.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace SilverlightFlipNavigation
{
    public partial class MainPage : UserControl
    {
        private UserControl currentPage, nextPage;

        public MainPage()
        {
            InitializeComponent();  // Required to initialize variables

            // Setup
            Storyboard currStb = new Storyboard();
            // The storyboard spans one second, and SpeedRatio 3 plays it three times faster, so
            // each half of a flip takes about a third of a second.
            currStb.Duration = new System.Windows.Duration(TimeSpan.FromSeconds(1));
            currStb.SpeedRatio = 3;
            DoubleAnimation currDa = new DoubleAnimation();
            currDa.From = 0;
            currDa.To = 90;
            Storyboard.SetTargetName(currDa, "Projection");
            Storyboard.SetTargetProperty(currDa, new PropertyPath("RotationX"));
            currStb.Children.Add(currDa);
            this.Resources.Add("EndOfPage", currStb);

			Storyboard nextStb = new Storyboard();
			nextStb.Duration = new System.Windows.Duration(TimeSpan.FromSeconds(1));
            nextStb.SpeedRatio = 3;
            DoubleAnimation nextDa = new DoubleAnimation();
            nextDa.From = -90;
            nextDa.To = 0;
            Storyboard.SetTargetName(nextDa, "Projection");
            Storyboard.SetTargetProperty(nextDa, new PropertyPath("RotationX"));
            nextStb.Children.Add(nextDa);
            this.Resources.Add("StartOfPage", nextStb);

            // We need to switch to Page1 on load
            Page1 p1 = new Page1();
            this.PageContainer.Children.Add(p1);
        }

        public UserControl CurrentPage
        {
            // Reads the live first child of PageContainer, so it always returns whichever page the
            // last swap left at index 0.
            get { return this.PageContainer.Children[0] as UserControl; }
            set { this.currentPage = value; }
        }

        public UserControl NextPage
        {
            get { return this.nextPage; }
            set { this.nextPage = value; }
        }

        public void SwitchToPage(UserControl p)
        {
            this.NextPage = p;

            Storyboard currStb = this.CurrentPage.Resources["EndOfPage"] as Storyboard;
            // The swap waits for the tilt-out to finish, so the old page stays visible while it
            // turns edge-on.
            currStb.Completed += new EventHandler(currStb_Completed);
            currStb.Begin();
        }

        private void currStb_Completed(object sender, EventArgs e)
        {
            // Removing index 0 before adding keeps one page in the container, so CurrentPage finds
            // the new page on the next switch.
            this.PageContainer.Children.RemoveAt(0);
			this.PageContainer.Children.Add(this.NextPage);

			Storyboard nextStb = this.NextPage.Resources["StartOfPage"] as Storyboard;
            nextStb.Begin();
        }

        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            // Every click builds a new Page1 instance with its own pair of storyboards.
            Page1 p1 = new Page1();
            SwitchToPage(p1);
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            Page2 p2 = new Page2();
            SwitchToPage(p2);
        }

        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            Page3 p3 = new Page3();
            SwitchToPage(p3);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Page4 p4 = new Page4();
            SwitchToPage(p4);
        }
    }
}
