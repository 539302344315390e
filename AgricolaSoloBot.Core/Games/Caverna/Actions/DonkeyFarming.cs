/*
 * Action card with no logic of its own that joins the round pool when stage 2 begins.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(2)]
    [DisplayName("Donkey farming")]
    public class DonkeyFarming : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
