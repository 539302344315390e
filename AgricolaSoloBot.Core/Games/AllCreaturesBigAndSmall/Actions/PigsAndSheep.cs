/*
 * Stage 0 action that has only a display label, so both resource lookups return empty lists.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Pigs and Sheep")]
public class PigsAndSheep : Action;
