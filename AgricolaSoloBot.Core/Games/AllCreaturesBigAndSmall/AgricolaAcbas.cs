/*
 * Sets the variant's rules for GameInfo: eight rounds, a fixed crew of three workers, no stages,
 * and no wishes or perpetual favourites. It also gives short lists of early-round discards,
 * cooldowns and favourites.
 */
using System;
using System.Collections.Generic;
using AgricolaSoloBot.Core.Actions;
using AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall;

public class AgricolaAcbas : GameInfo
{
    public override string Name => "Agricola All Creatures Big and Small";
    public override int FinalRound => 8;
    public override int StartingWorkers => 3;
    public override int MaxWorkers => 3;
    protected override string ActionsNamespace => "AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall";
    public override int[] SkippedRounds => [];
    /// <summary>
    /// The map is empty, and all of this game's action classes are tagged Stage(0).
    /// </summary>
    protected override Dictionary<int, int[]> Stages => new Dictionary<int, int[]>();

    /// <summary>
    /// Keeps only the raw settings int; no flags enum is cast here.
    /// </summary>
    public AgricolaAcbas(int settingsValue) {
        SettingsValue = settingsValue;
    }

    public override List<Type> GetEarlyRoundDiscards()
    {
        return [typeof(SpecialBuilding), typeof(Stables), typeof(Expand)];
    }

    public override List<Type> GetEarlyRoundCooldowns()
    {
        return [typeof(BuildingMaterials)];
    }

    public override List<Type> GetEarlyRoundFavourites()
    {
        return [typeof(Wood), typeof(Stone)];
    }

    public override List<Type> GetPerpetualFavourites()
    {
        return new List<Type>();
    }

    public override List<Type> GetWishesForChildren()
    {
        return new List<Type>();
    }

    /// <summary>
    /// Always false; StartingWorkers already equals MaxWorkers at 3.
    /// </summary>
    public override bool CanAddNewWorker(int round) => false;

    public override Type GetSpecificActionForRound(int round) => null;
}
