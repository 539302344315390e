/*
 * Bit flags for optional actions; the values combine, so 3 sets both flags.
 */
using System;

namespace AgricolaSoloBot.Core.Games.Agricola;

[Flags]
public enum AgricolaSettings
{
    None = 0,
    SideJob = 1 << 0,
    ExtraActionTile = 1 << 1,
}
