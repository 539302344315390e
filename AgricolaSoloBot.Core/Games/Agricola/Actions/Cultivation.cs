/*
 * Stage 5 action that carries a display label and no resource tags.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(5)]
[DisplayName("Cultivation")]
public class Cultivation : Action;
