/*
 * Stage 0 action without resource tags, listed in AgricolaAcbas's early-round discards.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Expand")]
public class Expand : Action;
