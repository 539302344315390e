/*
 * Stage 1 action that has only a display label and no resource tags.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(1)]
[DisplayName("Grain Utilization")]
public class GrainUtilization : Action;
