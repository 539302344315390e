/*
 * Supplies Caverna's rules to GameInfo: 12 rounds with round 9 skipped, four three-round stages,
 * and 2 starting workers out of at most 5. It also gives the round-1 restrictions, the wish types,
 * the worker-growth rounds and the fixed round actions that Bot and GameState read.
 */
using System;
using System.Collections.Generic;

namespace AgricolaSoloBot.Core.Games.Caverna
{
    /// <summary>
    /// Keeps its settings value in the base SettingsValue, which settings-based inclusion reads.
    /// </summary>
    public class Caverna : GameInfo
    {
        public Caverna(int settingsValue)
        {
            SettingsValue = settingsValue;
        }
        public override string Name => "Caverna";
        public override int FinalRound => 12;
        public override int StartingWorkers => 2;
        public override int MaxWorkers => 5;
        
        protected override string ActionsNamespace => "AgricolaSoloBot.Core.Games.Caverna";

        /// <summary>
        /// With 12 rounds and round 9 skipped, 11 rounds are played; round 9 still belongs to stage
        /// 3, so only two of that stage's rounds are played.
        /// </summary>
        public override int[] SkippedRounds => new[] { 9 };

        /// <summary>
        /// A new dictionary is built on every read. The first round in each array marks a stage
        /// start, here rounds 1, 4, 7 and 10.
        /// </summary>
        protected override Dictionary<int, int[]> Stages => new Dictionary<int, int[]>
        {
            {1, new[]{1,2,3}},
            {2, new[]{4,5,6}},
            {3, new[]{7,8,9}},
            {4, new[] {10, 11, 12}},
        };
        
        public override List<Type> GetEarlyRoundDiscards()
        {
            return new List<Type>
            {
                typeof(Actions.Housework)
            };
        }

        public override List<Type> GetEarlyRoundCooldowns()
        {
            return new List<Type>
            {
                typeof(Actions.Clearing),
                typeof(Actions.WoodGathering),
                typeof(Actions.SlashAndBurn),
            };
        }
        
        /// <summary>
        /// Both favourite lists are empty, so Caverna never adds self-destruct copies.
        /// </summary>
        public override List<Type> GetEarlyRoundFavourites()
        {
            return new List<Type>();
        }

        public override List<Type> GetPerpetualFavourites()
        {
            return new List<Type>();
        }

        public override List<Type> GetWishesForChildren()
        {
            return new List<Type>
            {
                typeof(Actions.WishForChildren),
                typeof(Actions.FamilyLife),
            };
        }
        
        public override bool CanAddNewWorker(int round)
        {
            return round == 6 || round == 10;
        }

        public override Type GetSpecificActionForRound(int round)
        {
            switch (round)
            {
                case 4:
                    // Round 4 is also stage 2's first round, so this replaces the draw from the
                    // freshly built pool.
                    return typeof(Actions.WishForChildren);
                default:
                    return null;
            }
        }
    }
}
