/*
 * Stage 0 action, listed twice among Agricola's early favourites and once among its perpetual
 * favourites.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Lessons")]
public class Lessons : Action;
