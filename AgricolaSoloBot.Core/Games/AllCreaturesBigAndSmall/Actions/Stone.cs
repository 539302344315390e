/*
 * Stage 0 Stone source, one of AgricolaAcbas's early-round favourites.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Stone")]
[ProvidesResources("Stone")]
public class Stone : Action;
