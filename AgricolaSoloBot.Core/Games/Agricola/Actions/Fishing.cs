/*
 * Stage 0 action without resource tags, listed among Agricola's early-round cooldowns.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Fishing")]
public class Fishing : Action;
