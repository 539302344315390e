// Stands in for the phone: starts the app's own App, shows the page on top as text and taps the
// element whose number is typed; an alert is answered the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AgricolaSoloBot;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Program
    {
        /// <summary>
        /// The phone's screen; what the app itself writes to the console goes to the log (stderr).
        /// </summary>
        private static TextWriter Screen;

        public static void Main()
        {
            Screen = Console.Out;
            Console.SetOut(Console.Error);
            var mainThread = new MainThread();
            SynchronizationContext.SetSynchronizationContext(mainThread);
            PhonePlatform.Init();
            AlertArguments alert = null;
            MessagingCenter.Subscribe<Page, AlertArguments>(mainThread, Page.AlertSignalName, (_, arguments) => alert = arguments);

            var app = new App();
            while (true)
            {
                var taps = new List<Action>();
                var page = app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage;
                page.IsPlatformEnabled = true;
                Screen.WriteLine();
                if (alert != null)
                {
                    var shown = alert;
                    Screen.WriteLine($"{shown.Title}{Environment.NewLine}{shown.Message}");
                    Offer(taps, shown.Accept, () => { alert = null; shown.SetResult(true); });
                    Offer(taps, shown.Cancel, () => { alert = null; shown.SetResult(false); });
                }
                else
                {
                    Show(page, taps);
                }

                Screen.Write("> ");
                var line = Console.ReadLine();
                if (line == null)
                {
                    return;
                }

                if (int.TryParse(line, out var number) && number >= 1 && number <= taps.Count)
                {
                    taps[number - 1]();
                    mainThread.RunPending(() => alert != null);
                }
                else
                {
                    Screen.WriteLine($"Nothing on screen is numbered {line}.");
                }
            }
        }

        /// <summary>
        /// Prints the visible elements in order; buttons, checkboxes and tappable views are numbered.
        /// </summary>
        private static void Show(Element element, List<Action> taps)
        {
            if (element is VisualElement { IsVisible: false })
            {
                return;
            }

            switch (element)
            {
                case Label label:
                    Screen.WriteLine(TextOf(label));
                    foreach (var span in label.FormattedText?.Spans ?? Enumerable.Empty<Span>())
                    {
                        foreach (var tap in span.GestureRecognizers.OfType<TapGestureRecognizer>())
                        {
                            Offer(taps, span.Text, () => tap.SendTapped(label));
                        }
                    }
                    break;
                case Button button:
                    Offer(taps, button.Text, button.SendClicked);
                    break;
                case CheckBox checkBox:
                    Offer(taps, checkBox.IsChecked ? "[x]" : "[ ]", () => checkBox.IsChecked = !checkBox.IsChecked);
                    break;
            }

            if (element is View view)
            {
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                {
                    Offer(taps, TextOf(view), () => tap.SendTapped(view));
                }
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Show(child, taps);
            }
        }

        private static void Offer(List<Action> taps, string text, Action tap)
        {
            taps.Add(tap);
            Screen.WriteLine($"  {taps.Count}. {text}");
        }

        /// <summary>
        /// A label's text, spans joined, or the labels' texts below a view; an icon font's glyph
        /// is shown as its code point.
        /// </summary>
        private static string TextOf(Element element)
        {
            var text = element is Label label
                ? label.FormattedText?.ToString() ?? label.Text ?? ""
                : string.Join(" ", ((IElementController)element).LogicalChildren.Select(TextOf));
            return string.Concat(text.Select(c => c >= '\ue000' && c <= '\uf8ff' ? $"[icon U+{(int)c:X4}]" : c.ToString()));
        }
    }
}
