/*
 * Stage 3 round action, which Caverna also counts toward the bot's wishes for children.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Games.Caverna.Actions
{
    [Stage(3)]
    [DisplayName("Family life")]
    public class FamilyLife : AgricolaSoloBot.Core.Actions.Action
    {
        
    }
}
