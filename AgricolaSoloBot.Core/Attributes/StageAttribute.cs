/*
 * Tags an action class with a stage number; the action classes here use 0 to 6.
 */
using System;

namespace AgricolaSoloBot.Core.Attributes;

public class StageAttribute : Attribute
{
    public int StageNumber { get; private set; }
    
    public StageAttribute(int stageNumber)
    {
        StageNumber = stageNumber;
    }
}
