/*
 * Stage 3 action that has a display label only and no resource tags.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(3)]
[DisplayName("Vegetable Seeds")]
public class VegetableSeeds : Action;
