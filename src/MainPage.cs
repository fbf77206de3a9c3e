/*
 * Loads MainPage.xaml into the page once, then looks up the LayoutRoot grid, the PageContainer
 * grid and the Projection transform by name and stores them in fields.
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
		internal System.Windows.Controls.Grid LayoutRoot;
		internal System.Windows.Controls.Grid PageContainer;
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
			System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightFlipNavigation;component/MainPage.xaml", System.UriKind.Relative));
			this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
			this.PageContainer = ((System.Windows.Controls.Grid)(this.FindName("PageContainer")));
			this.Projection = ((System.Windows.Media.PlaneProjection)(this.FindName("Projection")));
		}
    }
}
