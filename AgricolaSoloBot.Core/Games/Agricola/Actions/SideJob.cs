/*
 * Stage 0 action that needs Wood and is tagged with the SideJob settings flag, value 1.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Side Job")]
[IncludeWithSetting((int)AgricolaSettings.SideJob)]
[RequiresResources("Wood")]
public class SideJob : Action;
