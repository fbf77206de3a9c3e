/*
 * Loads App.xaml into this application object once; a flag makes any later InitializeComponent
 * call return without loading again.
 */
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
			System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightFlipNavigation;component/App.xaml", System.UriKind.Relative));
		}
    }
}
