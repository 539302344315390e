/*
 * Lists the resource names an action class yields, copied from the params array into a list; with
 * no arguments the list is empty.
 */
using System;
using System.Collections.Generic;

namespace AgricolaSoloBot.Core.Attributes;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public class ProvidesResourcesAttribute : Attribute
{
    public List<string> Resources { get; }

    public ProvidesResourcesAttribute(params string[] resources)
    {
        Resources = new List<string>(resources);
    }
}
