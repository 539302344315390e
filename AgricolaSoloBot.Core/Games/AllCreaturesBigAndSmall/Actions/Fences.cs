/*
 * Stage 0 action that needs Wood and lists no resource it provides.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Fences")]
[RequiresResources("Wood")]
public class Fences : Action;
