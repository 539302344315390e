/*
 * Base class for a game's rules. It finds concrete action classes by reflection, filters them
 * against the settings bits, and groups them by their Stage attribute. Stage 0 types become the
 * bot's starting deck, and each later stage's types feed GameState's round pool. Subclasses supply
 * the round count, worker limits, stage layout, skipped rounds and the lists the Bot uses for
 * restrictions, favourites and wishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AgricolaSoloBot.Core.Actions;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games
{
    public abstract class GameInfo
    {
        /// <summary>
        /// Bit flags; an action marked IncludeWithSetting is kept only when every bit of its value
        /// is set here.
        /// </summary>
        protected int SettingsValue;

        public abstract string Name { get; }
        public abstract int FinalRound { get; }
        public abstract int MaxWorkers { get; }
        public abstract int StartingWorkers { get; }

        protected abstract string ActionsNamespace { get; }

        protected List<Type> ActionTypes
        {
            get
            {
                // The scan and filter run on the first read only; later reads return the cached
                // list.
                if (_actionTypes != null)
                {
                    return _actionTypes;
                }

                // The namespace check is a substring match, so sub-namespaces such as
                // Caverna.Actions match. A class must derive from Action directly; a subclass of
                // another action is not found.
                var allActions = Assembly.GetAssembly(typeof(Action)).GetTypes()
                    .Where(x => x.Namespace != null 
                                && x.Namespace.Contains(ActionsNamespace) 
                                && x.IsClass 
                                && !x.IsAbstract 
                                && x.BaseType == typeof(Action))
                    .ToList();

                var included = new List<Type>();
                var excluded = new List<Type>();

                foreach (var action in allActions)
                {
                    var setting = action.GetCustomAttribute<IncludeWithSettingAttribute>();
                    // With settings 3, an action marked 2 is kept because 2 & 3 is 2. With
                    // settings 1 it is dropped because 2 & 1 is 0. With settings 0, every marked
                    // action is dropped.
                    var include = setting == null || (setting.SettingValue & SettingsValue) == setting.SettingValue && SettingsValue != 0;
                    if (include)
                    {
                        included.Add(action);
                    }
                    else
                    {
                        excluded.Add(action);
                    }
                }

                // Writes both lists to the console on the first read.
                LogTypes("Included Actions", included);
                LogTypes("Excluded Actions", excluded);

                _actionTypes = included;
                return _actionTypes;
            }
        }
        
        public abstract List<Type> GetEarlyRoundDiscards();
        public abstract List<Type> GetEarlyRoundCooldowns();
        public abstract List<Type> GetEarlyRoundFavourites();
        public abstract List<Type> GetPerpetualFavourites();
        public abstract List<Type> GetWishesForChildren();
        public abstract bool CanAddNewWorker(int round);
        private List<Type> _actionTypes;

        private void LogTypes(string title, List<Type> types)
        {
            Console.WriteLine(title);
            foreach (var t in types)
            {
                Console.WriteLine(t.Name);
            }
            Console.WriteLine();
        }

        protected abstract Dictionary<int, int[]> Stages { get; }

        public abstract int[] SkippedRounds { get; }

        public bool IsRoundFirstOfNewStage(int round)
        {
            // True for the first round listed in any stage; for Caverna that is 1, 4, 7 or 10.
            return Stages.Any(x => x.Value[0] == round);
        }
        
        public int GetStageForRound(int round)
        {
            // First throws InvalidOperationException when the round belongs to no stage.
            return Stages.First(x => x.Value.Contains(round)).Key;
        }

        public List<Type> GetActionsForStage(int stage)
        {
            List<Type> actionTypes = new List<Type>();
            foreach (var actionType in this.ActionTypes)
            {
                var stageAtt = actionType.GetCustomAttribute<StageAttribute>();
                // An action without a Stage attribute counts as stage 0.
                if ((stageAtt?.StageNumber ?? 0) == stage)
                {
                    actionTypes.Add(actionType);
                }
            }

            return actionTypes;
        }

        public List<Action> GetStandardActions()
        {
            var standardActions = GetActionsForStage(0);
            var ret = new List<Action>();
            foreach (var actionType in standardActions)
            {
                // Each call creates new instances, so every Bot gets its own cards.
                ret.AddRange(ActionHelper.Instantiate(actionType));
            }

            return ret;
        }

        public abstract Type GetSpecificActionForRound(int round);

        public List<Type> GetAllActionTypes()
        {
            return ActionTypes;
        }
    }
}
