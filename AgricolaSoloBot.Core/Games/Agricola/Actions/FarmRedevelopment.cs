/*
 * Stage 6 action, the only one here that needs three resources: Reed, Clay and Stone.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(6)]
[DisplayName("Farm Redevelopment")]
[RequiresResources("Reed", "Clay", "Stone")]
public class FarmRedevelopment : Action;
