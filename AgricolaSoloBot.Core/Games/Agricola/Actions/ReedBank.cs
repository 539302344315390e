/*
 * Stage 0 Reed source and one of Agricola's perpetual favourites.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Reed Bank")]
[ProvidesResources("Reed")]
public class ReedBank : Action;
