/*
 * Stage 0 Wood source that appears twice in Agricola's early-round favourites.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Forest")]
[ProvidesResources("Wood")]
public class Forest : Action;
