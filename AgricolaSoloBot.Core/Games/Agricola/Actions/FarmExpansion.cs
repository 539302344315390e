/*
 * Stage 0 action that needs Wood and Reed; it is listed in Agricola.GetEarlyRoundDiscards.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Farm Expansion")]
[RequiresResources("Wood", "Reed")]
public class FarmExpansion : Action;
