/*
 * Stage 2 Stone source, two stages before EasternQuarry also offers Stone.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(2)]
[DisplayName("Western Quarry")]
[ProvidesResources("Stone")]
public class WesternQuarry : Action;
