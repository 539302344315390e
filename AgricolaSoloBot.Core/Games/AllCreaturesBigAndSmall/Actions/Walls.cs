/*
 * Stage 0 action that requires only Stone and provides no resources.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Walls")]
[RequiresResources("Stone")]
public class Walls : Action;
