/*
 * Stage 0 action that has a display label and no resource tags.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Cows and Pigs")]
public class CowsAndPigs : Action;
