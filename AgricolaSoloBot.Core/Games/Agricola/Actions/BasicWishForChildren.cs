/*
 * Stage 2 wish action that needs Wood and Reed; Agricola.GetWishesForChildren lists it.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(2)]
[DisplayName("Basic Wish for Children")]
[RequiresResources("Wood", "Reed")]
public class BasicWishForChildren : Action;
