/*
 * Marker that ActionHelper.Instantiate checks so it creates one instance instead of two.
 */
using System;

namespace AgricolaSoloBot.Core.Attributes;

public class SingleInstanceAttribute : Attribute
{
    
}
