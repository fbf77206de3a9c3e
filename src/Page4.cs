/*
 * Defines one page that MainPage can flip to. It loads Page4.xaml once, binds LayoutRoot and
 * Projection by name, and stores two storyboards in its own resources under EndOfPage and
 * StartOfPage. MainPage looks up these keys to tilt the page away and to tilt it into view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace SilverlightFlipNavigation
{
    public class Page4 : System.Windows.Controls.UserControl
    {
		internal System.Windows.Controls.Grid LayoutRoot;
		internal System.Windows.Media.PlaneProjection Projection;
		private bool _contentLoaded;

		/// <summary>
		/// InitializeComponent
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent()
		{
			if (_contentLoaded == true)
			{
					return;
			}

			_contentLoaded = true;
			System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightFlipNavigation;component/Page4.xaml", System.UriKind.Relative));
			this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
			this.Projection = ((System.Windows.Media.PlaneProjection)(this.FindName("Projection")));
		}

        public Page4()
        {
            InitializeComponent();  // Required to initialize variables

            // Setup
            Storyboard currStb = new Storyboard();
            currStb.Duration = new System.Windows.Duration(TimeSpan.FromSeconds(1));
            // One second at SpeedRatio 3 plays in about 0.33 seconds.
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
            // Starting at -90 the page begins edge-on and turns flat at 0, which mirrors the 0 to
            // 90 exit tilt.
            nextDa.From = -90;
            nextDa.To = 0;
            Storyboard.SetTargetName(nextDa, "Projection");
            Storyboard.SetTargetProperty(nextDa, new PropertyPath("RotationX"));
            nextStb.Children.Add(nextDa);
            this.Resources.Add("StartOfPage", nextStb);
        }
    }
}
