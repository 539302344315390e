/*
 * Stage 0 single-instance action that needs Wood and Stone; it is also an early-round discard.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Stables")]
[RequiresResources("Wood", "Stone")]
[SingleInstance]
public class Stables : Action;
