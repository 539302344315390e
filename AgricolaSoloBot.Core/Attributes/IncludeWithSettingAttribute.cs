/*
 * Holds an int settings flag on an action class; Copse and SideJob pass AgricolaSettings values
 * cast to int.
 */
using System;

namespace AgricolaSoloBot.Core.Attributes;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public class IncludeWithSettingAttribute : Attribute
{
    public int SettingValue { get; set; }

    public IncludeWithSettingAttribute(int settingValue)
    {
        SettingValue = settingValue;
    }
}
