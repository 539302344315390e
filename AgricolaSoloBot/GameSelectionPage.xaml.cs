/*
 * Builds the game-picker screen. The chosen game lives in SelectedGameOption, and UpdateUI redraws
 * the title, description, switch button and one checkbox row per setting from GameMenuOptions.
 * Switching games moves that field along a fixed cycle and then redraws. Starting a game reads the
 * checkboxes back by their numeric ids, totals the ids of the ticked ones and opens MainPage
 * modally, while the tap command opens Help with the current game's help file. UpdateUI needs both
 * the XAML elements and GameMenuOptions to exist, so the order of steps in the constructor
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgricolaSoloBot.Core.MenuOptions;
using AgricolaSoloBot.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AgricolaSoloBot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GameSelectionPage : ContentPage
    {
        /// <summary>
        /// Public field that defaults to Agricola, so the first UpdateUI in the constructor shows
        /// that game. Every handler reads this field when it runs, so any change to it must be
        /// followed by UpdateUI to keep the screen in step.
        /// </summary>
        public Core.Games.GameOption SelectedGameOption = Core.Games.GameOption.Agricola;

        /// <summary>
        /// Get-only and assigned once in the constructor; every lookup of the current or next
        /// option goes through it.
        /// </summary>
        private GameMenuOptions GameMenuOptions { get; }

        /// <summary>
        /// Each tap looks up the option for the game selected at that moment, so the help shown
        /// follows the latest switch.
        /// </summary>
        public System.Windows.Input.ICommand TapCommand => new Command<string>(async url =>
        {
            var currentOption = GameMenuOptions.GetCurrentOption(SelectedGameOption);

            var helpPage = new Help();
            helpPage.LoadHelpFile(currentOption.HelpFile);

            // Shown modally, so the help page sits above this one until it is popped.
            await Navigation.PushModalAsync(helpPage);
        });

        public GameSelectionPage()
        {
            // Must run first so that named XAML elements such as GameTitle and SettingsList exist
            // before UpdateUI writes to them.
            InitializeComponent();

            // Makes this page the binding source, which lets the XAML bind to TapCommand.
            BindingContext = this;

            // Must be assigned before UpdateUI, which calls GetCurrentOption on it; if these lines
            // were swapped, that call would dereference a null.
            GameMenuOptions = new GameMenuOptions();

            UpdateUI();
        }

        /// <summary>
        /// Steps through the games; the order Agricola, AgricolaAllCreaturesBigAndSmall, Caverna
        /// must match what GameMenuOptions.GetNextOption reports, since UpdateUI labels the button
        /// with the next option's short name.
        /// </summary>
        private async void SwitchGame_OnClicked(object sender, EventArgs e)
        {
            // Three-way cycle; an enum value outside these cases leaves the selection unchanged,
            // and UpdateUI simply redraws it.
            switch (SelectedGameOption)
            {
                case Core.Games.GameOption.Agricola:
                    SelectedGameOption = Core.Games.GameOption.AgricolaAllCreaturesBigAndSmall;
                    break;
                case Core.Games.GameOption.AgricolaAllCreaturesBigAndSmall:
                    SelectedGameOption = Core.Games.GameOption.Caverna;
                    break;
                case Core.Games.GameOption.Caverna:
                    SelectedGameOption = Core.Games.GameOption.Agricola;
                    break;
            }

            // The redraw rebuilds the settings checkboxes, so any ticks made for the previous game
            // are discarded.
            UpdateUI();
        }


        /// <summary>
        /// Reads the rows that UpdateUI built; it relies on each row being a StackLayout that holds
        /// a CheckBox tagged with its setting's id.
        /// </summary>
        private async void StartGame_OnClicked(object sender, EventArgs e)
        {
            var currentOption = GameMenuOptions.GetCurrentOption(SelectedGameOption);

            // Running total of the ids of ticked settings; it stays 0 when nothing is ticked or
            // the game has no settings. For example, with settings 1, 2 and 4 where 1 and 4 are
            // ticked, the total is 5.
            var selectedGameSettingIds = 0;

            if (currentOption.Settings.Any())
            {
                foreach (var setting in currentOption.Settings)
                {
                    var settingCheckboxes = new List<CheckBox>();
                    // Gathers the checkboxes from every row; any child that is not a StackLayout
                    // is skipped.
                    foreach (var layout in SettingsList.Children)
                    {
                        if (layout is StackLayout stackLayout)
                        {
                            settingCheckboxes.AddRange(stackLayout.Children.OfType<CheckBox>());
                        }
                    }

                    // Matches on the numeric id stored by UpdateUI. If two checkboxes share an id,
                    // only the first is counted, and a setting without a checkbox adds nothing.
                    var checkBox = settingCheckboxes.FirstOrDefault(cb => cb.GetNumericId() == setting.Id);

                    if (checkBox != null)
                    {
                        selectedGameSettingIds += checkBox.IsChecked ? setting.Id : 0;
                    }
                }
            }


            // MainPage receives the game together with the combined id total.
            var mainPage = new MainPage(SelectedGameOption, selectedGameSettingIds);

            await Navigation.PushModalAsync(mainPage);
        }

        /// <summary>
        /// Rebuilds every part of the screen rather than patching it, so after each call all
        /// setting checkboxes start unticked.
        /// </summary>
        private void UpdateUI()
        {
            var currentOption = GameMenuOptions.GetCurrentOption(SelectedGameOption);
            var nextOption = GameMenuOptions.GetNextOption(SelectedGameOption);

            GameTitle.Text = currentOption.TitleText;
            StartGame.Text = "Start";

            GameTitleFrame.BackgroundColor = currentOption.BackgroundColour;
            GameDescription.Text = currentOption.Description;

            // The button is labelled and coloured with the game it would switch to, not the
            // current one; on Agricola it shows the next option's short name and colour.
            SwitchGame.Text = $"Switch to {nextOption.GetShortName()} >";
            SwitchGame.BackgroundColor = nextOption.BackgroundColour;

            // Clearing first stops rows from an earlier game piling up under the new game's rows.
            SettingsList.Children.Clear();

            if (currentOption.Settings.Any())
            {
                foreach (var setting in currentOption.Settings)
                {
                    var checkBox = new CheckBox
                    {
                        VerticalOptions = LayoutOptions.Center,
                    };

                    // This id is the key that StartGame_OnClicked uses to map a checkbox back to
                    // its setting.
                    checkBox.SetNumericId(setting.Id);

                    var label = new Label
                    {
                        Text = setting.Label,
                        VerticalOptions = LayoutOptions.Center,
                        TextColor = Color.White
                    };

                    var stackLayout = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children = { checkBox, label }
                    };

                    SettingsList.Children.Add(stackLayout);
                }

                // Shown only when there is at least one setting row.
                SettingsFrame.IsVisible = true;
            }
            else
            {
                // Hidden for games that have no settings, so an empty frame never appears.
                SettingsFrame.IsVisible = false;
            }
        }

        private void ShowAgricolaInstructions()
        {
            // Each paragraph ends in a newline and is followed by a span that holds only a
            // newline, which leaves one blank line between paragraphs; the heading about blocked
            // actions is set bold.
            var messages = new List<Span>
            {
                new Span
                {
                    Text = "Setup is as per the 2p game - but the bot only needs a pool of 4 workers (no home board, cards, or other pieces)."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "Decide who will go first, and put the first-player marker in front of you or with the bot's workers accordingly (and take the appropriate amount of food)."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "The app selects a new action card to reveal at the beginning of each round. Carry out the replenishment of accumulation spaces as per usual."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "Take each round in turns, starting with whoever has the first-player marker."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "On the bot's turn, you should select \"Next bot action\" in the app. The action the bot wants to take is then displayed. The player places the bot's worker on the indicated space. Any resources there are discarded back to the supply."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "Play then alternates as usual until the round is complete. Carry out the harvest phase for yourself at the end of each stage as appropriate. Then select \"Start New Round\" in the app to begin the next round, starting with the reveal of a new action and accumulation refill. You continue in this fashion until the end of Round 14, whereupon the game is over."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "Try to beat your own score, or be happy to beat a target score (say, 50 points)."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "What happens when a bot's selected action is blocked?"
                           + Environment.NewLine,
                    FontAttributes = FontAttributes.Bold,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "Whenever a bot action is revealed, a \"Deny action\" button is displayed beneath it. If the action indicated is blocked by one of your workers, you should select this button. On confirmation, the bot will withdraw its selected action and choose another. It's possible that this action is also blocked, in which case just keep on denying the action until a valid option is selected."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
                new Span
                {
                    Text = "You should also deny the bot the \"Meeting Place\" action if it already possesses the first-player marker. (It's unlikely a human player would take this action in this case either)."
                           + Environment.NewLine,
                },
                new Span { Text = Environment.NewLine },
            };

            // The plain text is emptied before the spans are attached.
            GameInstructions.Text = "";
            // A new FormattedString replaces any earlier one, so calling this method again does
            // not duplicate the paragraphs.
            GameInstructions.FormattedText = new FormattedString();
            foreach (var message in messages)
            {
                // Spans are added in list order, which is the order the paragraphs are displayed
                // in.
                GameInstructions.FormattedText.Spans.Add(message);
            }
        }

        private void ShowCavernaInstructions()
        {
            
        }
    }
}
