/*
 * Reads and writes a reflected field on the value of the parent expression. Static fields ignore
 * that value. Type follows the field's current contents.
 */
using System;
using System.Reflection;

namespace IxmeRa.Stdlib
{
  public class FieldExpression : MemberExpression
  {
    public FieldExpression(Expression expressionParent, FieldInfo member) : base(expressionParent, member)
    {
    }

    protected override object ReadValue()
    {
      // An instance field on a null parent reads as null instead of throwing.
      if (Parent.Value == null && !((FieldInfo)Member).IsStatic)
        return null;
      return ((FieldInfo)Member).GetValue(Parent.Value);
    }

    protected internal override void StoreValue(object newValue)
    {
      // An instance field on a null parent is not written. A static field writes with a null target.
      if (Parent._value != null || ((FieldInfo)Member).IsStatic)
      {
        newValue = newValue.ConvertToType(((FieldInfo)Member).FieldType);
        object parentValue = Parent._value;
        ((FieldInfo)Member).SetValue(parentValue, newValue);
        // For a value-type parent, SetValue changed only the boxed copy in parentValue, so that
        // box is written back into the parent's own member.
        if (Parent is MemberExpression && Parent.Type.IsValueType)
          Parent.StoreValue(parentValue);
      }
    }

    public override bool IsBinding(Type type)
    {
      return ((FieldInfo)Member).FieldType.IsAssignableFrom(type) || base.IsBinding(type);
    }

    public override Type Type
    {
      // This is the runtime type of the current value, or the declared field type when the value
      // is null.
      get { return (Value == null) ? ((FieldInfo)Member).FieldType : Value.GetType(); }
    }
  }
}
