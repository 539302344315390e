/*
 * Holds one game session: its GameInfo, the round counter, the shuffled pool of round actions for
 * the current stage, and the Bot. NewGame creates the Bot and starts round 1; each NextRound then
 * skips listed rounds and finishes the game after the final round. Otherwise it rebuilds the pool
 * when a stage begins, picks the round's action (a fixed one or the head of the pool) and hands it
 * to Bot.StartNewRound. The Bot's remaining workers feed back into GameStatus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using AgricolaSoloBot.Core.Games;

namespace AgricolaSoloBot.Core
{
    public class GameState
    {
        public GameInfo GameInfo { get; set; }

        private GameStatus _gameStatus;

        /// <summary>
        /// Reads RoundOver once the bot of a game in progress has no worker left this round.
        /// </summary>
        public GameStatus GameStatus
        {
            // The && short-circuits, so Bot is read only once the status is InProgress, which
            // NewGame sets after creating the Bot.
            get => _gameStatus == GameStatus.InProgress && Bot.WorkersAvailable == 0 ? GameStatus.RoundOver : _gameStatus;
            private set => _gameStatus = value;
        }

        public int Round { get; private set; }

        /// <summary>
        /// Types of the current stage not yet used as round actions, in shuffled order.
        /// </summary>
        private List<Type> _actionPool { get; set; }
        private List<Type> _actionsAdded { get; set; }

        public Bot Bot { get; private set; }

        public GameState(GameOption selectedGameOption, int settingsValue)
        {
            var factory = new GameInfoFactory();
            GameInfo = factory.CreateGameInfo(selectedGameOption, settingsValue);
            GameStatus = GameStatus.WaitingToStart;
        }

        public void NewGame()
        {
            // The Bot must exist before NextRound runs, because NextRound hands it the round's
            // action.
            Bot = new Bot(this, GameInfo.StartingWorkers);
            GameStatus = GameStatus.InProgress;
            Round = 0;

            _actionPool = GameInfo.GetActionsForStage(1);
            _actionPool.Shuffle();
            _actionsAdded = new List<Type>();
            NextRound();
        }

        public void NextRound()
        {
            Round++;

            // In Caverna, moving on from round 8 skips round 9 and lands on round 10.
            while (GameInfo.SkippedRounds.Contains(Round))
            {
                Round++;
            }

            // Past the final round the game finishes without starting a bot round, and Round keeps
            // the overshot value, which is 13 in Caverna.
            if (Round > GameInfo.FinalRound)
            {
                GameStatus = GameStatus.Finished;
                return;
            }

            if (GameInfo.IsRoundFirstOfNewStage(Round))
            {
                var stage = GameInfo.GetStageForRound(Round);
                _actionPool = GameInfo.GetActionsForStage(stage);
                _actionPool.Shuffle();
            }

            Type nextAction;
            var specificActionForRoundNumber = GameInfo.GetSpecificActionForRound(Round);
            // A fixed action takes precedence over the pool. Caverna's round 4 opens stage 2 and
            // forces WishForChildren, and Remove then takes it out of the new stage 2 pool so it
            // is not drawn again.
            if (specificActionForRoundNumber != null)
            {
                nextAction = specificActionForRoundNumber;
            }
            else
            {
                nextAction = _actionPool.FirstOrDefault();
            }

            // An empty pool gives null, and the bot then starts its round with no new action.
            if (nextAction != null)
            {
                _actionsAdded.Add(nextAction);
                _actionPool.Remove(nextAction);
            }

            Bot.StartNewRound(nextAction, Round);
        }

        public string GetNameOfLastAddedAction()
        {
            // The null-conditional covers a call before NewGame. The result is the DisplayName if
            // present, otherwise the type name, or an empty string when no action has been added.
            var t = _actionsAdded?.LastOrDefault();
            if (t != null)
            {
                var attribute = t.GetCustomAttribute(typeof(DisplayNameAttribute));
                if (attribute is DisplayNameAttribute displayAtt)
                {
                    return displayAtt.DisplayName;
                }

                return t.Name;
            }

            return "";
        }
    }
}
