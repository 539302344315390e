/*
 * Builds the GameInfo subclass for the chosen game, passing the settings value on. An option
 * outside the three cases leaves the result null, and GameState would keep that null as its
 * GameInfo.
 */
using AgricolaSoloBot.Core.Games.Agricola;
using AgricolaSoloBot.Core.Games.AllCreaturesBigAndSmall;
using AgricolaSoloBot.Core.Games.Caverna;

namespace AgricolaSoloBot.Core.Games
{
    public class GameInfoFactory
    {
        public GameInfo CreateGameInfo(GameOption gameOption, int settingsValue)
        {
            GameInfo gameInfo = null;

            switch (gameOption)
            {
                case GameOption.Agricola:
                    gameInfo = new Agricola.Agricola(settingsValue);
                    break;
                case GameOption.AgricolaAllCreaturesBigAndSmall:
                    gameInfo = new AgricolaAcbas(settingsValue);
                    break;
                case GameOption.Caverna:
                    gameInfo = new Caverna.Caverna(settingsValue);
                    break;
            }

            return gameInfo;
        }
    }
}
