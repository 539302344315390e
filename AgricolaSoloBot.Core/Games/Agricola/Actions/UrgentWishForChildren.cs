/*
 * Stage 5 wish action without resource tags, second in Agricola.GetWishesForChildren.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(5)]
[DisplayName("Urgent Wish for Children")]
public class UrgentWishForChildren : Action;
