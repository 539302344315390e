/*
 * Stage 0 action that carries only its display label and no resource attributes.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Feeding Trough")]
public class FeedingTrough : Action;
