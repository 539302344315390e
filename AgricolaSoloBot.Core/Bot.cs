/*
 * Manages the bot's action cards in three piles (draw deck, discard and cool-down) and cycles them
 * from round to round. StartNewRound first adds the round's new action to the deck. It then
 * returns cooled-down cards to the deck, moves the last round's discards into cool-down, applies
 * round-1 restrictions and favourites, shuffles, and resets the worker count. SelectAction takes
 * the first deck card whose required resources have all been gathered, discards every card of that
 * type and spends a worker; DenyAction reverses that and sends the type to cool-down instead. A
 * selection is only committed to history, gathered resources and the wish count by ActionCleanUp,
 * at the next SelectAction or StartNewRound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgricolaSoloBot.Core.Actions;
using AgricolaSoloBot.Core.Games;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core
{
    public class Bot
    {
        /// <summary>
        /// Holds the card returned by the last SelectAction until DenyAction drops it or the next
        /// ActionCleanUp commits it.
        /// </summary>
        public Action CurrentActionSelection { get; private set; }

        /// <summary>
        /// Workers left this round; GameState reads zero as RoundOver.
        /// </summary>
        public int WorkersAvailable { get; private set; }

        /// <summary>
        /// Copied into WorkersAvailable each round, and grows by one in rounds where
        /// CanAddNewWorker is true.
        /// </summary>
        public int TotalWorkersAvailable { get; private set; }

        private readonly GameState _gameState;
        private readonly List<Action> _botDeck;

        /// <summary>
        /// Cards of types chosen this round; at the next round start they move to cool-down, and
        /// they return to the deck one round after that.
        /// </summary>
        private readonly List<Action> _discard;
        private readonly List<Action> _coolDown;

        /// <summary>
        /// Every committed selection in order; IncreaseLikelihood skips any type that appears here.
        /// </summary>
        private readonly List<Action> _history;
        /// <summary>
        /// Distinct resource names provided by committed selections, checked against each card's
        /// required resources.
        /// </summary>
        private readonly List<string> _resourcesGathered;
        private int _wishesForChildren;

        public Bot(GameState gameState, int startingWorkers)
        {
            _gameState = gameState;
            TotalWorkersAvailable = startingWorkers;

            // The deck starts as the stage 0 standard actions; GameState calls StartNewRound for
            // round 1 straight after constructing the bot.
            _botDeck = _gameState.GameInfo.GetStandardActions();
            _discard = new List<Action>();
            _coolDown = new List<Action>();
            _history = new List<Action>();
            _resourcesGathered = new List<string>();
        }

        public void StartNewRound(Type action, int round)
        {
            // Commits a selection left pending from the last round, so it still counts toward
            // history, resources and wishes.
            ActionCleanUp();

            if (action != null)
            {
                var actions = ActionHelper.Instantiate(action);
                _botDeck.AddRange(actions);
            }

            // Cool-down returns to the deck before the discards move into cool-down, so a card
            // chosen in round r comes back only from round r+2.
            _botDeck.AddRange(_coolDown);
            _coolDown.Clear();

            // Runs before the discard pile moves on, so self-destruct copies of used types are
            // removed rather than cooled down.
            CleanUpDiscard();

            _coolDown.AddRange(_discard);
            _discard.Clear();

            // These run after the piles move. In Caverna, Housework therefore sits in discard
            // through round 1 and in cool-down through round 2, while the cooled-down types are
            // back for round 2.
            if (round == 1)
            {
                ApplyEarlyRoundRestrictions();
            }

            Balancing();
            // Shuffled after every addition, so new and returned cards land at random positions.
            _botDeck.Shuffle();

            // In Caverna this holds for rounds 6 and 10, taking the bot from 2 workers to 3 and
            // then 4.
            if (_gameState.GameInfo.CanAddNewWorker(round))
            {
                TotalWorkersAvailable++;
            }

            WorkersAvailable = TotalWorkersAvailable;
        }

        public void ApplyEarlyRoundRestrictions()
        {
            var toDiscard = _gameState.GameInfo.GetEarlyRoundDiscards();
            foreach (var type in toDiscard)
            {
                DiscardCards(type);
            }

            var toCoolDown = _gameState.GameInfo.GetEarlyRoundCooldowns();
            foreach (var type in toCoolDown)
            {
                CooldownCards(type);
            }

            var toFavour = _gameState.GameInfo.GetEarlyRoundFavourites();
            foreach (var type in toFavour)
            {
                IncreaseLikelihood(type);
            }
        }

        private void DiscardCards(Type type)
        {
            // AddRange enumerates this lazy query at once, so the matches are copied before
            // RemoveAll takes them out of the deck.
            var discard = _botDeck.Where(x => x.GetType() == type);
            _discard.AddRange(discard);
            _botDeck.RemoveAll(x => x.GetType() == type);
        }

        private void CooldownCards(Type type)
        {
            var coolDown = _botDeck.Where(x => x.GetType() == type);
            _coolDown.AddRange(coolDown);
            _botDeck.RemoveAll(x => x.GetType() == type);
        }

        public Action SelectAction()
        {
            ActionCleanUp();

            // With no workers left, a call only commits the pending selection.
            if (WorkersAvailable == 0)
            {
                return null;
            }

            WorkersAvailable--;
            // The worker is spent first; if no card qualifies, setting the count to zero ends the
            // bot's round.
            CurrentActionSelection = GetFirstActionWhereRequirementsMet();
            if (CurrentActionSelection == null)
            {
                WorkersAvailable = 0;
                return null;
            }

            // Every card of the chosen type leaves the deck, so a type is chosen at most once per
            // round even when it has several copies.
            DiscardCards(CurrentActionSelection.GetType());

            return CurrentActionSelection;
        }

        public void DenyAction()
        {
            if (CurrentActionSelection == null)
            {
                return;
            }

            // The type's cards go to cool-down instead of staying in discard, so a denied type
            // returns at the next round start rather than one round later.
            WorkersAvailable++;
            var toRelease = _discard.Where(x => x.GetType() == CurrentActionSelection.GetType()).ToList();
            _coolDown.AddRange(toRelease);
            _discard.RemoveAll(x => x.GetType() == CurrentActionSelection.GetType());
            // Clearing the selection keeps ActionCleanUp from recording the denied card.
            CurrentActionSelection = null;
        }

        private void ActionCleanUp()
        {
            if (CurrentActionSelection == null)
            {
                return;
            }

            _history.Add(CurrentActionSelection);

            // Only names not yet gathered are added, which keeps the list distinct.
            var toAdd = CurrentActionSelection.GetResourcesProvided().Where(x => !_resourcesGathered.Contains(x));
            _resourcesGathered.AddRange(toAdd);

            var wishesForChildren = _gameState.GameInfo.GetWishesForChildren();
            if (wishesForChildren.Contains(CurrentActionSelection.GetType()))
            {
                _wishesForChildren++;
                // Starting from StartingWorkers, each wish action used adds one. With 2 starting
                // workers and MaxWorkers 5, the third use gives 2 + 3 = 5, and every wish type is
                // then removed from all piles for good.
                if (_gameState.GameInfo.StartingWorkers + _wishesForChildren >= _gameState.GameInfo.MaxWorkers)
                {
                    foreach (var wishType in wishesForChildren)
                    {
                        RemoveAllCardsOfType(wishType);
                    }
                }
            }

            // Clearing the selection makes a repeat call do nothing, so one selection is never
            // counted twice.
            CurrentActionSelection = null;
        }

        private void RemoveAllCardsOfType(Type t)
        {
            _discard.RemoveAll(x => x.GetType() == t);
            _coolDown.RemoveAll(x => x.GetType() == t);
            _botDeck.RemoveAll(x => x.GetType() == t);
        }

        private void Balancing()
        {
            var alwaysFavour = _gameState.GameInfo.GetPerpetualFavourites();
            foreach (var type in alwaysFavour)
            {
                IncreaseLikelihood(type);
            }
        }

        /// <summary>
        /// Adds a self-destruct copy only while the type has never been committed. Balancing calls
        /// this every round, so an unchosen perpetual favourite gains one more copy each round.
        /// </summary>
        private void IncreaseLikelihood(Type type)
        {
            if (!_history.Any(x => x.GetType() == type))
            {
                AddSelfDestructAction(type);
            }
        }

        private void AddSelfDestructAction(Type t)
        {
            // Makes a single fresh instance through the parameterless constructor, not through
            // ActionHelper.Instantiate.
            var instance = Activator.CreateInstance(t) as Action;
            instance.IsSelfDestruct = true;
            _botDeck.Add(instance);
        }

        /// <summary>
        /// Removes self-destruct copies of every type discarded this round from all three piles,
        /// wherever those copies sit, while ordinary cards of those types keep cycling.
        /// </summary>
        private void CleanUpDiscard()
        {
            var destroyList = new List<Type>();

            foreach (var action in _discard)
            {
                destroyList.Add(action.GetType());
            }

            _discard.RemoveAll(x => x.IsSelfDestruct && destroyList.Contains(x.GetType()));
            _coolDown.RemoveAll(x => x.IsSelfDestruct && destroyList.Contains(x.GetType()));
            _botDeck.RemoveAll(x => x.IsSelfDestruct && destroyList.Contains(x.GetType()));
        }

        private Action GetFirstActionWhereRequirementsMet()
        {
            return _botDeck
                .FirstOrDefault(action =>
                {
                    var required = action.GetResourcesRequired();
                    // The deck is in shuffle order, so this picks at random among cards whose
                    // required resources have all been gathered. Cards that need nothing always
                    // qualify, and null means no card does.
                    return !required.Any() || required.All(_resourcesGathered.Contains);
                });
        }
    }
}
