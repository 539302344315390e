/*
 * Stage 0 action that needs Wood and Stone; it is SingleInstance, so Instantiate makes one copy.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Special Building")]
[RequiresResources("Wood", "Stone")]
[SingleInstance]
public class SpecialBuilding : Action;
