/*
 * Sets the base-game rules for GameInfo: fourteen rounds over six stages, two to five workers, and
 * settings flags taken from an int. It also gives fixed lists of action types used as early-round
 * discards, cooldowns and favourites, perpetual favourites and wishes for children.
 */
using System;
using System.Collections.Generic;
using AgricolaSoloBot.Core.Games.Agricola.Actions;

namespace AgricolaSoloBot.Core.Games.Agricola;

public class Agricola : GameInfo
{
    public override string Name => "Agricola";
    public override int FinalRound => 14;
    public override int StartingWorkers => 2;
    public override int MaxWorkers => 5;
    protected override string ActionsNamespace => "AgricolaSoloBot.Core.Games.Agricola";
    public override int[] SkippedRounds => [];
    
    private AgricolaSettings _settings;

    /// <summary>
    /// Stores the raw int in SettingsValue and keeps a flags copy; for example, 3 means both
    /// SideJob and ExtraActionTile are set.
    /// </summary>
    public Agricola(int settingsValue) {
        SettingsValue = settingsValue;
        _settings = (AgricolaSettings)settingsValue;
    }

    /// <summary>
    /// Each access builds a new dictionary. Rounds 1 to 14 each appear in exactly one stage; for
    /// example, round 9 falls in stage 3.
    /// </summary>
    protected override Dictionary<int, int[]> Stages => new Dictionary<int, int[]>
    {
        { 1, [1, 2, 3, 4] },
        { 2, [5, 6, 7] },
        { 3, [8, 9] },
        { 4, [10, 11] },
        { 5, [12, 13] },
        { 6, [14] }
    };

    public override List<Type> GetEarlyRoundDiscards()
    {
        return [typeof(FarmExpansion), typeof(MajorImprovement)];
    }

    public override List<Type> GetEarlyRoundCooldowns()
    {
        return [typeof(Fencing), typeof(Farmland), typeof(Fishing)];
    }

    public override List<Type> GetEarlyRoundFavourites()
    {
        // Duplicates are kept: Forest and Lessons appear twice each and MeetingPlace once, five
        // entries in total.
        return [typeof(Actions.Forest), typeof(Actions.Forest), typeof(Lessons), typeof(Lessons), typeof(MeetingPlace)];
    }

    public override List<Type> GetPerpetualFavourites()
    {
        return new List<Type> { typeof(Actions.Forest), typeof(ReedBank), typeof(ClayPit), typeof(Lessons), typeof(MeetingPlace) };
    }

    public override List<Type> GetWishesForChildren()
    {
        return new List<Type> { typeof(BasicWishForChildren), typeof(UrgentWishForChildren) };
    }

    /// <summary>
    /// True only for rounds 9 and 12, which fall in stages 3 and 5.
    /// </summary>
    public override bool CanAddNewWorker(int round) => round is 9 or 12;

    public override Type GetSpecificActionForRound(int round) => null;
}
