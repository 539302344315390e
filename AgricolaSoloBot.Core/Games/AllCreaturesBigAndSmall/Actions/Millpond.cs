/*
 * Stage 0 action that provides Reed and lists nothing as required.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Millpond")]
[ProvidesResources("Reed")]
public class Millpond : Action;
