/*
 * Starts the Xamarin.Forms app: loads its XAML markup, then shows the game selection page as the
 * root page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AgricolaSoloBot
{
	public partial class App : Application
	{
		public App()
		{
			InitializeComponent();

			MainPage = new GameSelectionPage();
		}

		protected override void OnStart()
		{
		}

		protected override void OnSleep()
		{
		}

		protected override void OnResume()
		{
		}
	}
}
