/*
 * Stage 0 action without resource tags; it is listed in Agricola.GetEarlyRoundCooldowns.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Farmland")]
public class Farmland : Action;
