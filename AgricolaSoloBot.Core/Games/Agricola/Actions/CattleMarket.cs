/*
 * Stage 4 action with no resource tags, so both resource lookups return empty lists.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(4)]
[DisplayName("Cattle Market")]
public class CattleMarket : Action;
