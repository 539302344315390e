/*
 * Stage 0 action that provides Clay; it is also one of Agricola's perpetual favourites.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Clay Pit")]
[ProvidesResources("Clay")]
public class ClayPit : Action;
