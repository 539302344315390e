/*
 * Lists the resource names an action class needs, which Action.GetResourcesRequired reads; at most
 * one per class, and it is not inherited.
 */
using System;
using System.Collections.Generic;

namespace AgricolaSoloBot.Core.Attributes;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public class RequiresResourcesAttribute : Attribute
{
    public List<string> Resources { get; }
    
    public RequiresResourcesAttribute(params string[] resources)
    {
        Resources = new List<string>(resources);
    }
}
