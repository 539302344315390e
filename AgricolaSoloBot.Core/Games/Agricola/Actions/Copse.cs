/*
 * Stage 0 Wood source tagged with the ExtraActionTile flag, value 2, for inclusion based on
 * settings.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Copse (extra action board)")]
[IncludeWithSetting((int)AgricolaSettings.ExtraActionTile)]
[ProvidesResources("Wood")]
public class Copse : Action;
