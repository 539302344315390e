/*
 * Drives the app's screens in the test process. Each test builds a fresh App after
 * PhonePlatform.Init registers the platform services, finds controls by name on the topmost page
 * and fires their click or tap handlers directly, as a finger would. Alerts arrive through
 * MessagingCenter's alert signal: each title is recorded in _alerts and answered at once with
 * _answer, which a test sets before pressing. Dispose drops that subscription so one test's
 * handler cannot answer another test's alerts. Texts flattens label text in logical-child order,
 * so assertions compare what the screen shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AgricolaSoloBot.Core;
using Phone;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using AgricolaActions = AgricolaSoloBot.Core.Games.Agricola.Actions;

namespace AgricolaSoloBot.Tests;

/// <summary>
/// The screens, through the app's own App with the phone's platform stand-in, tapped as the phone
/// taps them; alerts are answered with Answer.
/// </summary>
public class AppTests : IDisposable
{
    private readonly App _app;
    /// <summary>
    /// Titles of every alert raised during the test, in the order they appeared; tests compare the
    /// whole list to count the confirmations asked.
    /// </summary>
    private readonly List<string> _alerts = new();
    /// <summary>
    /// Starts false, so every alert is declined until a test sets it to true.
    /// </summary>
    private bool _answer;

    public AppTests()
    {
        PhonePlatform.Init();
        _app = new App();
        // Answering inside the handler completes the page's awaited alert straight away, so no
        // user is needed to dismiss it.
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, alert) =>
        {
            _alerts.Add(alert.Title);
            alert.SetResult(_answer);
        });
    }

    /// <summary>
    /// MessagingCenter is static, so without this a finished test's handler would keep recording
    /// and answering alerts raised by later tests.
    /// </summary>
    public void Dispose() => MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);

    private Page Top
    {
        get
        {
            // A page pushed modally (help, the game) is on top; with no modals, the main page is
            // what is shown.
            var page = _app.MainPage.Navigation.ModalStack.LastOrDefault() ?? _app.MainPage;
            // Marks the page as shown on a platform, as the phone loop does, so its alerts are
            // sent as signals at once rather than held back.
            page.IsPlatformEnabled = true;
            return page;
        }
    }

    [Fact]
    public void Start_ShowsAgricolaSelectionWithItsSettings()
    {
        var page = Assert.IsType<GameSelectionPage>(Top);

        Assert.Equal("Agricola Solo Bot", page.FindByName<Label>("GameTitle").Text);
        // The settings list's label texts, in the order they appear.
        Assert.Equal(["Add Side Job action tile", "Add extra 2-player action tile"], Texts(page.FindByName<StackLayout>("SettingsList")));
        Assert.Equal("Switch to Agricola ACBaS >", page.FindByName<Button>("SwitchGame").Text);
    }

    [Fact]
    public void Switch_StepsThroughTheGamesInMenuOrder()
    {
        var page = Top;
        // Each tuple is the title after one click, whether the settings frame is visible and the
        // button's next label; three clicks go ACBaS, Caverna and back to Agricola, and only
        // Agricola shows settings.
        var expected = new[]
        {
            ("Agricola All Creatures Big and Small Solo Bot", false, "Switch to Caverna Solo Bot >"),
            ("Caverna Solo Bot", false, "Switch to Agricola Solo Bot >"),
            ("Agricola Solo Bot", true, "Switch to Agricola ACBaS >"),
        };

        foreach (var (title, settingsShown, next) in expected)
        {
            page.FindByName<Button>("SwitchGame").SendClicked();
            Assert.Equal(title, page.FindByName<Label>("GameTitle").Text);
            Assert.Equal(settingsShown, page.FindByName<Frame>("SettingsFrame").IsVisible);
            Assert.Equal(next, page.FindByName<Button>("SwitchGame").Text);
        }
    }

    [Fact]
    public void HelpLink_ShowsTheSelectedGamesHelp_AndBackReturns()
    {
        // Switches to ACBaS first, so the help page's heading shows which game's help was opened.
        Top.FindByName<Button>("SwitchGame").SendClicked();
        var instructions = Top.FindByName<Label>("GameInstructions");
        // The link is the one span that carries a tap recognizer.
        var link = instructions.FormattedText.Spans.Single(x => x.GestureRecognizers.Any());

        ((TapGestureRecognizer)link.GestureRecognizers[0]).SendTapped(instructions);

        var help = Assert.IsType<Help>(Top);
        Assert.Equal("Agricola All Creatures Big and Small Solo Bot", Texts(help).First());
        ((StackLayout)help.Content).Children.OfType<Button>().Single().SendClicked();
        Assert.IsType<GameSelectionPage>(Top);
    }

    [Fact]
    public async Task MissingHelpFile_ShowsTheErrorMessage()
    {
        // Created on its own, without navigating to it; a missing file makes the package read
        // throw FileNotFoundException.
        var help = new Help();

        await help.LoadHelpFile("MissingHelp.html");

        Assert.Equal(["An error occurred opening help file."], Texts(help));
    }

    [Fact]
    public void StartGame_OpensRoundOneWithTheTickedSettings()
    {
        // Each row's first child is its checkbox; ticking the last row gives the settings value 2,
        // which adds Copse and leaves out Side Job.
        var rows = Top.FindByName<StackLayout>("SettingsList").Children.Cast<StackLayout>();
        ((CheckBox)rows.Last().Children[0]).IsChecked = true;

        Top.FindByName<Button>("StartGame").SendClicked();

        var page = Assert.IsType<MainPage>(Top);
        Assert.Equal("Round 1 of 14", page.FindByName<Label>("CurrentRound").Text);
        Assert.NotEmpty(page.FindByName<Label>("NewActionLabel").Text);
        // The game state is private, so it is read by reflection to check which tiles the settings
        // put in the deck.
        var gameState = (GameState)typeof(MainPage).GetField("_gameState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        Assert.DoesNotContain(typeof(AgricolaActions.SideJob), gameState.GameInfo.GetAllActionTypes());
        Assert.Contains(typeof(AgricolaActions.Copse), gameState.GameInfo.GetAllActionTypes());
    }

    [Fact]
    public void NextBotAction_PlacesOneWorkerAPress_ThenOffersTheNextRound()
    {
        var page = StartGame();

        // Agricola starts with two workers, so two presses use up the round.
        Press(page, "BotActionButton");
        Assert.Single(BotActions(page));
        Assert.True(page.FindByName<Button>("DenyActionButton").IsVisible);
        Press(page, "BotActionButton");

        Assert.Equal(2, BotActions(page).Count);
        Assert.False(page.FindByName<Button>("BotActionButton").IsVisible);
        Assert.True(page.FindByName<Button>("NextRoundButton").IsVisible);
        Assert.Equal("Next round", page.FindByName<Button>("NextRoundButton").Text);
    }

    [Fact]
    public void DenyAction_AsksFirst_ThenReplacesThePick()
    {
        var page = StartGame();
        Press(page, "BotActionButton");
        var denied = BotActions(page).Single();

        // A declined confirmation must leave the pick as it was.
        _answer = false;
        Press(page, "DenyActionButton");
        Assert.Equal([denied], BotActions(page));

        _answer = true;
        Press(page, "DenyActionButton");
        Assert.Equal(["Deny?", "Deny?"], _alerts);
        Assert.NotEqual(denied, BotActions(page).Single());
        // Accepting gives the worker back, so the bot can pick again.
        Assert.True(page.FindByName<Button>("BotActionButton").IsVisible);
    }

    [Fact]
    public void NextRound_PlaysCavernaThroughToFinishGame()
    {
        // Two switches move from Agricola through ACBaS to Caverna.
        Top.FindByName<Button>("SwitchGame").SendClicked();
        Top.FindByName<Button>("SwitchGame").SendClicked();
        var page = StartGame();
        var rounds = new List<string>();
        // Finishing the game leaves the game page, which ends the loop.
        while (Top == page)
        {
            // Caverna has 11 rounds, so a 12th means Next round never finishes the game.
            Assert.True(rounds.Count < 12, "Next round does not finish the game");
            rounds.Add(page.FindByName<Label>("CurrentRound").Text);
            if (rounds.Count == 4)
            {
                Assert.Equal("Wish for children", page.FindByName<Label>("NewActionLabel").Text);
            }

            while (page.FindByName<Button>("BotActionButton").IsVisible)
            {
                Press(page, "BotActionButton");
            }

            // Only the 11th round, the last, offers Finish Game.
            Assert.Equal(rounds.Count == 11 ? "Finish Game" : "Next round", page.FindByName<Button>("NextRoundButton").Text);
            Press(page, "NextRoundButton");
        }

        // Caverna has no round 9.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12 }.Select(x => $"Round {x} of 12"), rounds);
        Assert.IsType<GameSelectionPage>(Top);
    }

    [Fact]
    public void Quit_AsksFirst_ThenReturnsToSelection()
    {
        var page = StartGame();
        // Quit is a tapped frame, not a button; with _answer false the first tap is declined and
        // the game stays on top.
        var quit = page.FindByName<Frame>("QuitButton");

        ((TapGestureRecognizer)quit.GestureRecognizers.Single()).SendTapped(quit);
        Assert.Same(page, Top);

        _answer = true;
        ((TapGestureRecognizer)quit.GestureRecognizers.Single()).SendTapped(quit);
        Assert.Equal(["Quit?", "Quit?"], _alerts);
        Assert.IsType<GameSelectionPage>(Top);
    }

    private Page StartGame()
    {
        Top.FindByName<Button>("StartGame").SendClicked();
        return Assert.IsType<MainPage>(Top);
    }

    private static void Press(Page page, string button) => page.FindByName<Button>(button).SendClicked();

    /// <summary>
    /// Keeps only texts that do not begin with that glyph, so the count covers the bot's picks.
    /// </summary>
    private static List<string> BotActions(Page page) => Texts(page.FindByName<StackLayout>("BotActions")).Where(x => !x.StartsWith("\uf007")).ToList();

    /// <summary>
    /// The labels' texts below an element, spans joined, in the order they are shown.
    /// </summary>
    private static IEnumerable<string> Texts(Element element)
    {
        // A label's own text, spans joined, comes before its children's texts.
        var own = element is Label label ? [label.FormattedText?.ToString() ?? label.Text] : Array.Empty<string>();
        return own.Concat(((IElementController)element).LogicalChildren.SelectMany(Texts));
    }
}
