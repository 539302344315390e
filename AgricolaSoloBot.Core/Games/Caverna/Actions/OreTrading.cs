/*
 * Action card with no logic of its own that joins the round pool when stage 4 begins.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(4)]
    [DisplayName("Ore trading")]
    public class OreTrading : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
