/*
 * Stage 0 starting-deck action that also carries the SingleInstance attribute.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(0)]
    [DisplayName("Supplies")]
    [SingleInstance]
    public class Supplies : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
