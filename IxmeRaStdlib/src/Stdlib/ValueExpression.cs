/*
 * Holds a fixed value, a declared type, or both, rather than looking up a member. Reading returns
 * the stored value, and storing is ignored. Change-notification hooks do nothing, so change
 * notifications come only from replacing the dynamic-member delegate.
 */
using System;

namespace IxmeRa.Stdlib
{
  public class ValueExpression : Expression
  {
    public string Name;

    private readonly Type _type;
    private GetDyanmicMemberValueDelegate _getDyanmicMemberValue;

    public ValueExpression(object value, GetDyanmicMemberValueDelegate gmv = null) : this(null, value, gmv)
    {
    }

    public ValueExpression(Expression parent, object value, GetDyanmicMemberValueDelegate gmv = null) : base(parent)
    {
      _value = value;
      GetDyanmicMemberValue = gmv;
    }

    public ValueExpression(Expression parent, object value) : base(parent)
    {
      _value = value;
    }

    public ValueExpression(Expression parent, Type type) : base(parent)
    {
      _type = type;
    }

    public ValueExpression(Expression parent, object value, Type declaredType) : base(parent)
    {
      _value = value;
      _type = declaredType;
    }

    public ValueExpression(Type type) : base(null)
    {
      _type = type;
    }

    public GetDyanmicMemberValueDelegate GetDyanmicMemberValue
    {
      get { return _getDyanmicMemberValue; }
      set
      {
        // Only a real replacement invalidates nested values and notifies. The constructor that
        // takes gmv goes through this setter, so a non-null delegate notifies during construction.
        if (_getDyanmicMemberValue != value)
        {
          _getDyanmicMemberValue = value;
          InvalidateNesteEvaluatorValues();
          NotifyChanged();
        }
      }
    }

    public override bool IsBinding(Type type)
    {
      return _type != null && _type.IsAssignableFrom(type) || base.IsBinding(type);
    }

    public override bool Equals(Expression other)
    {
      // Equal when the declared types are the same reference and the values are identical or
      // Equals-equal.
      return base.Equals(other) && (_type == ((ValueExpression)other)._type) && (_value == ((ValueExpression)other)._value || (_value != null && _value.Equals(((ValueExpression)other)._value)));
    }

    public override bool SupportChangeNotification
    {
      get { return true; }
    }

    protected override object ReadValue()
    {
      return _value;
    }

    protected internal override void StoreValue(object newValue)
    {
    }

    public override Type Type
    {
      // A declared type wins. Without one, a non-null value gives its runtime type, such as string
      // for "abc". With no value and no type, the result is null.
      get { return _value == null || _type != null ? _type : _value.GetType(); }
    }

    protected override string GetMemberSpecifierInternal()
    {
      // A non-null value renders as a literal. Otherwise the Name is used, or "null" when there is
      // none.
      return _value != null ? CodeGenerator.CodeGenerator.SimpleValue(_value) : Name ?? "null";
    }

    [CodeGenerator.Parameter(index: 1)]
    protected object ValueOrMember
    {
      // For code generation, Name is preferred. Without a Name, the value is used, or the type
      // when there is no value.
      get { return new CodeGenerator.Literal(Name ?? CodeGenerator.CodeGenerator.SimpleValue(_value ?? _type)); }
    }

    protected override void EnableChangeNotifications()
    {
    }

    protected override void DisableChangeNotifications()
    {
    }
  }
}
