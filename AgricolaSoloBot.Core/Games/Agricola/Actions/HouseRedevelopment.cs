/*
 * Stage 2 action that needs Reed and Wood, returned in that declared order.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(2)]
[DisplayName("House Redevelopment")]
[RequiresResources("Reed", "Wood")]
public class HouseRedevelopment : Action;
