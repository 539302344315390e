/*
 * Stage 0 action that needs Stone and Reed and provides nothing.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Stalls")]
[RequiresResources("Stone", "Reed")]
public class Stalls : Action;
