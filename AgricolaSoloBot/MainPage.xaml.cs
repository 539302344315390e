/*
 * Runs one solo game screen. The constructor builds a GameState from the chosen option and
 * setting, starts a new game and shows the first round. Each tap of the bot button asks the bot
 * for one action and adds it as a card. Once no workers remain, that button hides and the
 * next-round button appears. Denying removes the newest card, tells the bot to deny and draws a
 * replacement. Next round advances only when the status is RoundOver, and the page pops once the
 * status is Finished or the player confirms quitting.
 */
using AgricolaSoloBot.Core;
using AgricolaSoloBot.Core.Actions;
using AgricolaSoloBot.Core.Games;
using AgricolaSoloBot.Core.MenuOptions;
using System;
using System.Linq;
using Xamarin.Forms;

namespace AgricolaSoloBot
{
    public partial class MainPage : ContentPage
    {
        private readonly GameState _gameState;

        public MainPage(GameOption selectedGameOption, int settingsValue)
        {
            InitializeComponent();

            _gameState = new GameState(selectedGameOption, settingsValue);

            GameTitle.Text = $"{_gameState.GameInfo.Name} Solo Bot";
            // Single throws unless exactly one menu entry matches selectedGameOption, so every
            // playable option needs one entry.
            var menuOption = new GameMenuOptions()
                .MenuOptions
                .Single(x => x.GameOption == selectedGameOption);
            GameTitleFrame.BackgroundColor = menuOption.BackgroundColour;

            // NewGame runs before UpdateRoundLabels so the labels read the started game's round
            // and last added action.
            _gameState.NewGame();
            NextRoundButton.Text = "Next round";
            CurrentRoundFrame.IsVisible = true;
            NewActionFrame.IsVisible = true;
            QuitButton.IsVisible = true;

            UpdateRoundLabels();
        }

        private async void Handle_NextRound_Clicked(object sender, EventArgs e)
        {
            // Any other status skips NextRound, so the click either pops a finished game or just
            // redraws the labels.
            if (_gameState.GameStatus == GameStatus.RoundOver)
            {
                _gameState.NextRound();
            }

            if (_gameState.GameStatus == GameStatus.Finished)
            {
                await Navigation.PopModalAsync();
            }
            else
            {
                UpdateRoundLabels();
            }
        }

        /// <summary>
        /// Clears the previous round's bot cards and shows only the bot action button, so the next
        /// round cannot be advanced until bot actions are drawn again.
        /// </summary>
        private void UpdateRoundLabels()
        {
            CurrentRound.Text = $"Round {_gameState.Round} of {_gameState.GameInfo.FinalRound}";
            ReplaceNewActionLabel(_gameState.GetNameOfLastAddedAction());
            BotActions.Children.Clear();
            BotActionButton.IsVisible = true;
            NextRoundButton.IsVisible = false;
            DenyActionButton.IsVisible = false;
        }

        private void Handle_BotActionButton_Clicked(object sender, EventArgs e)
        {
            SelectNextBotAction();
        }

        /// <summary>
        /// Each card is a Frame holding the icon label, then the text, and it is appended last to
        /// BotActions; denying relies on the newest card being at the end.
        /// </summary>
        private void AddBotActionLabel(string text)
        {
            var rootFrame = new Frame();
            var stackLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

            var botActionLabel = new Label { Text = text, TextColor = Color.Black };
            var botActionIconLabel = new Label
            {
                TextColor = Color.Black,
                FontFamily = FASolidTemplate.FontFamily,
                Text = "\uf007",
                VerticalTextAlignment = TextAlignment.Center
            };

            stackLayout.Children.Add(botActionIconLabel);
            stackLayout.Children.Add(botActionLabel);
            rootFrame.Content = stackLayout;
            BotActions.Children.Add(rootFrame);
        }

        private void ReplaceNewActionLabel(string text)
        {
            // A null or empty action name hides the frame instead of showing a blank card.
            if (string.IsNullOrEmpty(text))
            {
                NewActionFrame.IsVisible = false;
                return;
            }

            NewActionLabel.Text = text;
            NewActionFrame.IsVisible = true;
        }

        private void SelectNextBotAction()
        {
            // A null selection still adds a card, but the deny button stays hidden because there
            // is nothing to deny.
            var selectedAction = _gameState.Bot.SelectAction();
            if (selectedAction == null)
            {
                AddBotActionLabel("No actions available");
                DenyActionButton.IsVisible = false;
            }
            else
            {
                AddBotActionLabel(selectedAction.ToString());
                DenyActionButton.IsVisible = true;
            }


            // Checked after every draw, including a null one, so reaching zero workers always ends
            // the drawing phase.
            if (_gameState.Bot.WorkersAvailable == 0)
            {
                BotActionButton.IsVisible = false;
                NextRoundButton.IsVisible = true;
                // On the final round the same button reads "Finish Game"; clicking it pops the
                // page once NextRound reports Finished.
                if (_gameState.Round == _gameState.GameInfo.FinalRound)
                {
                    NextRoundButton.Text = "Finish Game";
                }
            }
        }

        private async void Handle_DenyActionButton_Clicked(object sender, EventArgs e)
        {
            var message = $"Are you sure you wish to deny the Bot the {_gameState.Bot.CurrentActionSelection} action?";
            var userAnswer = await DisplayAlert("Deny?", message, "Deny action", "Cancel");
            if (userAnswer)
            {
                // Runs only after confirmation and drops the newest card, which belongs to the
                // denied action, before the bot draws again.
                BotActions.Children.RemoveAt(BotActions.Children.Count - 1);
                _gameState.Bot.DenyAction();
                SelectNextBotAction();
            }
        }

        private async void QuitButton_Tapped(object sender, EventArgs e)
        {
            var message = "Are you sure you wish to end this game?";
            var userAnswer = await DisplayAlert("Quit?", message, "Yes, quit", "Cancel");
            if (userAnswer)
            {
                // Quitting pops the page without changing the game state.
                await Navigation.PopModalAsync();
            }
        }
    }
}
