/*
 * Starting-deck action (stage 0) that Caverna holds in cool-down during round 1.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(0)]
    [DisplayName("Slash-and-burn")]
    public class SlashAndBurn : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
