/*
 * Empty marker attribute with no data; without AttributeUsage it may be applied to any target.
 */
using System;

namespace IxmeRa.Stdlib {
    public class DisableTypeLookupAttribute : Attribute { }
}
