/*
 * Stage 0 Wood source, listed first among AgricolaAcbas's early-round favourites.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall.Actions;

[Stage(0)]
[DisplayName("Wood")]
[ProvidesResources("Wood")]
public class Wood : Action;
