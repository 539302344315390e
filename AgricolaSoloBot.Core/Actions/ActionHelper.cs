/*
 * Builds the playable copies of an Action subclass: one instance for SingleInstance types and two
 * for all others.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Actions;

public static class ActionHelper
{
    public static List<Action> Instantiate(Type type)
    {
        // Only direct subclasses pass this check; a class that derives from another action
        // subclass throws ArgumentException.
        if (type.BaseType != typeof(Action)) {
            throw new ArgumentException("Only Action types can be instantiated through this method");
        }
        var isSingleInstance = type.GetCustomAttribute<SingleInstanceAttribute>() != null;
        
        var results = new List<Action> { (Action)Activator.CreateInstance(type)! };
        
        // For example, DayLaborer yields one instance and Forest yields two.
        if (!isSingleInstance) {
            results.Add((Action)Activator.CreateInstance(type)!);
        }
        
        return results;
    }
}
