/*
 * Action card with no logic of its own that joins the round pool when stage 3 begins.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(3)]
    [DisplayName("Ore delivery")]
    public class OreDelivery : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
