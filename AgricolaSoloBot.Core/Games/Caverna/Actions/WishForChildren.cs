/*
 * Stage 2 action that Caverna forces in as round 4's action and counts as a wish for children.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(2)]
    [DisplayName("Wish for children")]
    public class WishForChildren : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
