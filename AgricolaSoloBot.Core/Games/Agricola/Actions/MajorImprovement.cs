/*
 * Stage 1 action without resource tags; it is listed in Agricola.GetEarlyRoundDiscards.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(1)]
[DisplayName("Major Improvement")]
public class MajorImprovement : Action;
