/*
 * Stage 0 action with no logic of its own, dealt into the bot's starting deck.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(0)]
    [DisplayName("Excavation")]
    public class Excavation : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
