/*
 * Base for every game action. Subclasses add only attributes, and these methods read them by
 * reflection on the runtime type to get a display label and the resource names an action provides
 * or requires.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using AgricolaSoloBot.Core.Attributes;

namespace AgricolaSoloBot.Core.Actions;

public abstract class Action
{
    /// <summary>
    /// Returns the DisplayName text, such as "Clay Pit" for ClayPit, or else the bare type name.
    /// </summary>
    public override string ToString()
    {
        var displayNameAttribute = GetType().GetCustomAttribute<DisplayNameAttribute>();
        if (displayNameAttribute != null) {
            return displayNameAttribute.DisplayName;
        }
        return GetType().Name;
    }
    
    public bool IsSelfDestruct { get; set; } = false;

    /// <summary>
    /// Returns the attribute's list, or a new empty list when the class has no ProvidesResources
    /// attribute.
    /// </summary>
    public List<string> GetResourcesProvided()
    {
        var attribute = GetType().GetCustomAttribute<ProvidesResourcesAttribute>();
        if (attribute != null) {
            return attribute.Resources;
        }

        return new List<string>();
    }
    
    public List<string> GetResourcesRequired()
    {
        var attribute = GetType().GetCustomAttribute<RequiresResourcesAttribute>();
        if (attribute != null) {
            return attribute.Resources;
        }

        return new List<string>();
    }
}
