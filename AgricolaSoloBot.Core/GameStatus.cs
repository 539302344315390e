/*
 * Four game lifecycle states, numbered 0 to 3 in declared order.
 */
namespace AgricolaSoloBot.Core;

public enum GameStatus
{
    WaitingToStart,
    InProgress,
    RoundOver,
    Finished
}
