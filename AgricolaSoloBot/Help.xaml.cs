/*
 * Displays a help page that shows a Markdown file from the app package. An empty placeholder is
 * shown until LoadHelpFile swaps in a MarkdownView, and the button closes the modal page.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using MarkdownView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AgricolaSoloBot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Help : ContentPage
    {
        public Help()
        {
            InitializeComponent();

            HelpContent.Content = new StackLayout();
        }

        public async Task LoadHelpFile(string helpFile)
        {
            var view = new MarkdownView.MarkdownView
            {
                Theme = new MarkdownTheme()
            };

            // The view is attached before reading, so the error text below still appears in it.
            HelpContent.Content = view;

            try
            {
                var stream = await FileSystem.OpenAppPackageFileAsync(helpFile);
                using (var reader = new StreamReader(stream))
                {
                    var markdown = await reader.ReadToEndAsync();
                    view.Markdown = markdown;
                }
            }
            catch (Exception)
            {
                // Any failure to open or read the file ends here, so callers awaiting this never
                // see an exception.
                view.Markdown = "An error occurred opening help file.";
            }
        }

        private void Button_OnClicked(object sender, EventArgs e)
        {
            // The returned task is not awaited.
            Navigation.PopModalAsync();
        }
    }
}
