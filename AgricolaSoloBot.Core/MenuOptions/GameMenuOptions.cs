/*
 * Static menu data: one MenuOption per game, holding display text, colour, help file and optional
 * toggle settings. It also provides lookups that find the option for a game and cycle to the next
 * one in list order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AgricolaSoloBot.Core.Games;

namespace AgricolaSoloBot.Core.MenuOptions
{
    public class MenuOption
    {
        public GameOption GameOption { get; set; }

        public string TitleText { get; set; }

        public string SubTitleText { get; set; }

        public string ShortName { get; set; }

        public string GetShortName()
        {
            // Falls back to the full title; for example, the Caverna entry has no ShortName, so it
            // gives "Caverna Solo Bot".
            return string.IsNullOrWhiteSpace(ShortName) ? TitleText : ShortName;
        }

        public Color BackgroundColour { get; set; }

        public string Description { get; set; }

        public string HelpFile { get; set; }

        public List<Setting> Settings { get; set; } = new List<Setting>();

        /// <summary>
        /// One toggle offered on a game's menu, identified by Id.
        /// </summary>
        public class Setting
        {
            public int Id { get; set; }

            public string Label { get; set; }

            public string Description { get; set; }
        }
    }

    public class GameMenuOptions
    {
        public MenuOption GetCurrentOption(GameOption selectedGameOption)
        {
            // Single throws when no entry, or more than one, matches the option.
            return MenuOptions.Single(x => x.GameOption == selectedGameOption);
        }

        public MenuOption GetNextOption(GameOption selectedGameOption)
        {
            // From the last entry, Caverna, this wraps to Agricola. An option not in the list
            // gives index -1, which also returns the first entry.
            var index = MenuOptions.FindIndex(x => x.GameOption == selectedGameOption);
            if (index != MenuOptions.Count - 1)
            {
                return MenuOptions[index + 1];
            }

            return MenuOptions[0];
        }

        /// <summary>
        /// List order sets the order in which GetNextOption cycles through the games.
        /// </summary>
        public List<MenuOption> MenuOptions { get; }
            = new List<MenuOption>
            {
                new MenuOption
                {
                    // Only Agricola lists settings here; the other two games offer none.
                    GameOption = GameOption.Agricola,
                    TitleText = "Agricola Solo Bot",
                    BackgroundColour = Color.Chocolate,
                    Description = "Simulates a single opponent in a two-player game of Agricola.",
                    HelpFile = "AgricolaHelp.html",
                    Settings = new List<MenuOption.Setting>
                    {
                        new MenuOption.Setting { Id = 1, Label = "Add Side Job action tile", Description = "Allows for inclusion of the Side Job action space." },
                        new MenuOption.Setting { Id = 2, Label = "Add extra 2-player action tile", Description = "Allows for inclusion of the extra action tile with Copse, Resource Market, Modest Wish for Children and Animal Market. The bot will only ever select the Copse action, but blocks all spaces as per the rules."},
                    }
                },
                new MenuOption
                {
                    GameOption = GameOption.AgricolaAllCreaturesBigAndSmall,
                    TitleText = "Agricola All Creatures Big and Small Solo Bot",
                    BackgroundColour = Color.DarkGoldenrod,
                    Description = "Simulates a single opponent in a two-player game of Agricola All Creatures Big and Small.",
                    ShortName = "Agricola ACBaS",
                    HelpFile = "AllCreaturesBigAndSmallHelp.html",
                },
                new MenuOption
                {
                    GameOption = GameOption.Caverna,
                    TitleText = "Caverna Solo Bot",
                    BackgroundColour = Color.DarkSlateGray,
                    Description = "Simulates a single opponent in a two-player game of Caverna.",
                    HelpFile = "CavernaHelp.html",
                },
            };
    }
}
