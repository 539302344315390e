/*
 * Stage 4 Stone source; WesternQuarry provides the same resource at stage 2.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(4)]
[DisplayName("Eastern Quarry")]
[ProvidesResources("Stone")]
public class EasternQuarry : Action;
