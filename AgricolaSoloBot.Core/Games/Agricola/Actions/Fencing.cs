/*
 * Stage 1 action that needs Wood; it is also one of Agricola's early-round cooldowns.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(1)]
[DisplayName("Fencing")]
[RequiresResources("Wood")]
public class Fencing : Action;
