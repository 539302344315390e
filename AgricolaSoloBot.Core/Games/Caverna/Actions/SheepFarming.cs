/*
 * Action card with no logic of its own that joins the round pool when stage 1 begins.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(1)]
    [DisplayName("Sheep farming")]
    public class SheepFarming : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
