/*
 * The games that can be selected, numbered 0 to 2 by default in declaration order.
 */
namespace AgricolaSoloBot.Core.Games;

public enum GameOption
{
    Agricola,
    Caverna,
    AgricolaAllCreaturesBigAndSmall
}
