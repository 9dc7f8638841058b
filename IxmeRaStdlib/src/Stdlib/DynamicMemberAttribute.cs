/*
 * An attribute, allowed more than once per class, that pairs a member name with a type.
 */
using System;

namespace IxmeRa.Stdlib
{
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public class DynamicMemberAttribute : Attribute
  {
    public readonly string Name;
    public readonly Type Type;

    public DynamicMemberAttribute(string name, Type type)
    {
      Name = name;
      Type = type;
    }
  }
}
