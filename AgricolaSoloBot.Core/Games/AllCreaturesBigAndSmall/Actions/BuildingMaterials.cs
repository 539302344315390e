/*
 * Stage 0 action that provides three resources, Wood, Stone and Reed, in that order.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Building Materials")]
[ProvidesResources("Wood", "Stone", "Reed")]
public class BuildingMaterials : Action;
