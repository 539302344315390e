/*
 * Tests the game rules on GameState and its Bot directly, without any screen. NewGame builds a
 * state and deals the first round. Play picks until SelectAction returns null, advances with
 * NextRound and records each round's number, workers and revealed action. Drawable picks and
 * denies until nothing is left, listing what can be drawn now and ending the bot's round as it
 * does. Draws are random, so most tests check what holds for any draw, and one checks draw
 * frequency over many games.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgricolaSoloBot.Core;
using AgricolaSoloBot.Core.Games;
using Xunit;
using AgricolaActions = AgricolaSoloBot.Core.Games.Agricola.Actions;
using AcbasActions = AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;
using CavernaActions = AgricolaSoloBot.Core.Games.Caverna.Actions;

namespace AgricolaSoloBot.Tests;

/// <summary>
/// The rules behind the game screen, through GameState as MainPage drives it.
/// </summary>
public class GameStateTests
{
    /// <summary>
    /// The settings value works as flags: 1 adds Side Job, 2 adds Copse and 3 adds both.
    /// </summary>
    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, true, false)]
    [InlineData(2, false, true)]
    [InlineData(3, true, true)]
    public void SettingsValue_IncludesTheTickedActionsOnly(int settingsValue, bool sideJob, bool copse)
    {
        var types = new GameState(GameOption.Agricola, settingsValue).GameInfo.GetAllActionTypes();

        Assert.Equal(sideJob, types.Contains(typeof(AgricolaActions.SideJob)));
        Assert.Equal(copse, types.Contains(typeof(AgricolaActions.Copse)));
        // Forest is in the deck whatever the settings.
        Assert.Contains(typeof(AgricolaActions.Forest), types);
    }

    [Fact]
    public void Agricola_PlaysFourteenRounds_RevealingAnActionEachRound_AndAddsWorkersInRoundsNineAndTwelve()
    {
        var rounds = Play(GameOption.Agricola);

        Assert.Equal(Enumerable.Range(1, 14), rounds.Select(x => x.Round));
        // Two workers through round 8, a third from round 9 and a fourth from round 12.
        Assert.Equal([2, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4], rounds.Select(x => x.Workers));
        // One action is revealed in each of the 14 rounds, all of them different.
        Assert.Equal(14, rounds.Select(x => x.Revealed).Where(x => x != "").Distinct().Count());
    }

    [Fact]
    public void Caverna_SkipsRoundNine_RevealsWishForChildrenInRoundFour_AndAddsWorkersInRoundsSixAndTen()
    {
        var rounds = Play(GameOption.Caverna);

        // Round 9 is skipped. Workers rise to three at round 6, the fifth entry, and to four at
        // round 10.
        Assert.Equal([1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12], rounds.Select(x => x.Round));
        Assert.Equal([2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4], rounds.Select(x => x.Workers));
        // The fourth entry is round 4.
        Assert.Equal("Wish for children", rounds[3].Revealed);
    }

    [Fact]
    public void AllCreaturesBigAndSmall_PlaysEightRoundsWithThreeWorkers_RevealingNothing()
    {
        var rounds = Play(GameOption.AgricolaAllCreaturesBigAndSmall);

        Assert.Equal(Enumerable.Range(1, 8), rounds.Select(x => x.Round));
        Assert.All(rounds, x => Assert.Equal(3, x.Workers));
        // An empty name means that round revealed nothing.
        Assert.All(rounds, x => Assert.Equal("", x.Revealed));
    }

    [Fact]
    public void EachWorkerPicksOnce_ThenTheRoundIsOver_AndADeniedPickGivesTheWorkerBack()
    {
        var state = NewGame(GameOption.Caverna);

        // Caverna starts with two workers, so two picks end the round.
        var first = state.Bot.SelectAction();
        Assert.Equal(GameStatus.InProgress, state.GameStatus);
        var second = state.Bot.SelectAction();
        Assert.NotEqual(first.GetType(), second.GetType());
        Assert.Equal(GameStatus.RoundOver, state.GameStatus);

        // Denying the last pick gives its worker back and reopens the round.
        state.Bot.DenyAction();
        Assert.Equal(1, state.Bot.WorkersAvailable);
        Assert.Equal(GameStatus.InProgress, state.GameStatus);
        var third = state.Bot.SelectAction();
        // A denied type is not drawn again in the same round.
        Assert.DoesNotContain(third.GetType(), new[] { first.GetType(), second.GetType() });
        Assert.Equal(GameStatus.RoundOver, state.GameStatus);
    }

    [Fact]
    public void NoActionsAvailable_EndsTheBotsRound()
    {
        var state = NewGame(GameOption.Caverna);

        Drawable(state.Bot);

        // Running out of actions ends the round and sets available workers to zero, even with
        // workers unused.
        Assert.Equal(0, state.Bot.WorkersAvailable);
        Assert.Equal(GameStatus.RoundOver, state.GameStatus);
    }

    [Fact]
    public void AUsedType_IsMissingThisRoundAndTheNext_AndBackTheRoundAfter()
    {
        var state = NewGame(GameOption.Caverna);
        var used = state.Bot.SelectAction().GetType();

        // A type the bot has used is out for the rest of this round and all of the next.
        Assert.DoesNotContain(used, Drawable(state.Bot));
        state.NextRound();
        Assert.DoesNotContain(used, Drawable(state.Bot));
        state.NextRound();
        Assert.Contains(used, Drawable(state.Bot));
    }

    [Fact]
    public void RoundOne_DiscardsForTwoRounds_AndCoolsDownForOne()
    {
        // ACBaS's first round holds Expand back for two rounds and BuildingMaterials for one.
        var state = NewGame(GameOption.AgricolaAllCreaturesBigAndSmall);

        var roundOne = Drawable(state.Bot);
        Assert.DoesNotContain(typeof(AcbasActions.Expand), roundOne);
        Assert.DoesNotContain(typeof(AcbasActions.BuildingMaterials), roundOne);
        state.NextRound();
        var roundTwo = Drawable(state.Bot);
        Assert.DoesNotContain(typeof(AcbasActions.Expand), roundTwo);
        Assert.Contains(typeof(AcbasActions.BuildingMaterials), roundTwo);
        state.NextRound();
        Assert.Contains(typeof(AcbasActions.Expand), Drawable(state.Bot));
    }

    [Fact]
    public void RoundOneFavourites_AreDrawnMoreOften()
    {
        // Without favouring, Wood or Stone would be 4 of the 14 cards that can be drawn first; their
        // extra copies make them 6 of 16.
        var state = new GameState(GameOption.AgricolaAllCreaturesBigAndSmall, 0);
        var favourites = 0;
        for (var i = 0; i < 2000; i++)
        {
            // Reusing one state, each NewGame deals a fresh first round.
            state.NewGame();
            var first = state.Bot.SelectAction();
            favourites += first is AcbasActions.Wood or AcbasActions.Stone ? 1 : 0;
        }

        // The expected count is 2000 × 6/16 = 750. The standard deviation is √(2000 × 0.375 ×
        // 0.625) ≈ 21.7, so ±90 is about four deviations; 4/14 would give about 571, well below
        // the range.
        Assert.InRange(favourites, 660, 840);
    }

    [Fact]
    public void ACardIsNeverPicked_BeforeTheResourcesItNeedsAreGathered()
    {
        // With settings 3, both optional Agricola tiles are in the deck.
        foreach (var game in new[] { GameOption.Agricola, GameOption.AgricolaAllCreaturesBigAndSmall })
        {
            var state = NewGame(game, 3);
            var gathered = new List<string>();
            while (state.GameStatus != GameStatus.Finished)
            {
                for (var action = state.Bot.SelectAction(); action != null; action = state.Bot.SelectAction())
                {
                    // Every pick is checked, including the ones denied below.
                    Assert.All(action.GetResourcesRequired(), x => Assert.Contains(x, gathered));
                    // Wood is never gathered, so any card that needs Wood must never be picked all
                    // game.
                    if (action.GetResourcesProvided().Contains("Wood"))
                    {
                        // Denied picks gather nothing.
                        state.Bot.DenyAction();
                        continue;
                    }

                    gathered.AddRange(action.GetResourcesProvided());
                }

                state.NextRound();
            }
        }
    }

    [Fact]
    public void WishesForChildren_AreGoneOnceTheBotCanHaveNoMoreWorkers()
    {
        var state = NewGame(GameOption.Caverna);
        // The wish-for-children action types, which the loop below counts.
        var wishes = state.GameInfo.GetWishesForChildren();
        var picked = 0;
        while (state.GameStatus != GameStatus.Finished)
        {
            // Denies everything else, so the bot takes every wish it can.
            for (var action = state.Bot.SelectAction(); action != null; action = state.Bot.SelectAction())
            {
                if (wishes.Contains(action.GetType()))
                {
                    // Every wish is taken, so a fourth pick would mean the bot wishes for a worker
                    // it cannot have.
                    Assert.True(picked < 3, "a wish for children was picked after the third");
                    picked++;
                }
                else
                {
                    state.Bot.DenyAction();
                }
            }

            state.NextRound();
        }

        Assert.Equal(3, picked);
    }

    [Fact]
    public void SingleInstanceCards_AreDealtOnce_OthersTwice()
    {
        // The dealt deck, built without starting a game.
        var deck = new GameState(GameOption.Caverna, 0).GameInfo.GetStandardActions();

        Assert.Single(deck, x => x is CavernaActions.Supplies);
        Assert.Equal(2, deck.Count(x => x is CavernaActions.Logging));
    }

    private static GameState NewGame(GameOption game, int settingsValue = 0)
    {
        var state = new GameState(game, settingsValue);
        state.NewGame();
        return state;
    }

    /// <summary>
    /// The types the bot can draw now, found by picking and denying until nothing is left; this
    /// ends the bot's round.
    /// </summary>
    private static List<Type> Drawable(Bot bot)
    {
        var types = new List<Type>();
        for (var action = bot.SelectAction(); action != null; action = bot.SelectAction())
        {
            types.Add(action.GetType());
            bot.DenyAction();
        }

        return types;
    }

    /// <summary>
    /// Plays a whole game, each worker taking what the bot picks; one entry a round.
    /// </summary>
    private static List<(int Round, int Workers, string Revealed)> Play(GameOption game)
    {
        var state = NewGame(game);
        var rounds = new List<(int Round, int Workers, string Revealed)>();
        while (state.GameStatus != GameStatus.Finished)
        {
            // No game has 20 rounds, so reaching 20 means NextRound never finishes.
            Assert.True(rounds.Count < 20, "the game does not finish");
            Assert.Equal(GameStatus.InProgress, state.GameStatus);
            // Recorded before any pick, so the workers are the round's full count and the name is
            // what this round revealed.
            rounds.Add((state.Round, state.Bot.WorkersAvailable, state.GetNameOfLastAddedAction()));
            // Each pick uses a worker, and null means the round is used up.
            while (state.Bot.SelectAction() != null)
            {
            }

            Assert.Equal(GameStatus.RoundOver, state.GameStatus);
            state.NextRound();
        }

        return rounds;
    }
}
