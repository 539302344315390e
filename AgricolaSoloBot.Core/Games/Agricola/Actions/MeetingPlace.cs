/*
 * Stage 0 action named in both of Agricola's favourite lists, early and perpetual.
 */
using System.ComponentModel;
using AgricolaSoloBot.Core.Attributes;
using Action = AgricolaSoloBot.Core.Actions.Action;

namespace AgricolaSoloBot.Core.Games.Agricola.Actions;

[Stage(0)]
[DisplayName("Meeting Place")]
public class MeetingPlace : Action;
