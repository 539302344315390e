/*
 * Stage 0 action marked SingleInstance, so ActionHelper.Instantiate creates only one copy.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Day Laborer")]
[SingleInstance]
public class DayLaborer : Action;
