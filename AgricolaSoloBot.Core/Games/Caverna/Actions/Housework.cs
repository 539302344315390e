/*
 * Starting-deck action that Caverna discards in round 1, keeping it out of play through round 2.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(0)]
    [DisplayName("Housework")]
    public class Housework : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
