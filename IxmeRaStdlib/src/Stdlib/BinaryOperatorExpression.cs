/*
 * Evaluates one operator over two child expressions and keeps the result in step with them.
 * ReadValue computes the result from the operands' current values, GetMemberSpecifierInternal
 * renders the same operation as source text, and Type reports the result type. With notifications
 * on, a change in either operand re-runs ReadValue. The result itself cannot be written.
 */
using System;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib
{
  public class BinaryOperatorExpression : OperatorExpression
  {
    /// <summary>
    /// Code-generation parameter indices 2 and 3 place the operands after the operator, which the
    /// base class declares as index 1.
    /// </summary>
    [CodeGenerator.Parameter(index: 2)]
    internal readonly Expression _lhs;

    [CodeGenerator.Parameter(index: 3)]
    internal readonly Expression _rhs;

    public BinaryOperatorExpression(Expression parent, Operators @operator, Expression lhs, Expression rhs) : base(@operator, parent)
    {
      _lhs = lhs;
      _rhs = rhs;
    }

    public override bool Equals(Expression other)
    {
      // Two binary expressions match only when the operator and both operands are equal, with the
      // operands compared through their own Equals.
      return base.Equals(other) && ((BinaryOperatorExpression)other).Operator == Operator && ((BinaryOperatorExpression)other)._lhs.Equals(_lhs) && ((BinaryOperatorExpression)other)._rhs.Equals(_rhs);
    }

    public override bool IsBinding(Type type)
    {
      return _lhs.IsBinding(type) || _rhs.IsBinding(type);
    }

    protected override object ReadValue()
    {
      switch (Operator)
      {
        case Operators.Equals:
          // Reference equality covers two nulls. Otherwise Equals is used, so two separately boxed
          // 3s compare equal. A null against a non-null gives false.
          return _lhs.Value == _rhs.Value || (_lhs.Value != null && _rhs.Value != null && _lhs.Value.Equals(_rhs.Value));

        case Operators.NotEquals:
          return _lhs.Value != _rhs.Value && (_lhs.Value == null || _rhs.Value == null || !_lhs.Value.Equals(_rhs.Value));

        case Operators.Less:
          // Both values must be IComparable, or the result is false. For 3 and 5, CompareTo
          // returns below zero, so the result is true.
          return ((_lhs.Value is IComparable) && (_rhs.Value is IComparable) && (((IComparable)_lhs.Value).CompareTo(_rhs.Value) < 0));

        case Operators.Greater:
          return ((_lhs.Value is IComparable) && (_rhs.Value is IComparable) && (((IComparable)_lhs.Value).CompareTo(_rhs.Value) > 0));

        case Operators.LessOrEqual:
          // This is written as "not greater", so equal values such as 4 and 4 give true.
          return ((_lhs.Value is IComparable) && (_rhs.Value is IComparable) && !(((IComparable)_lhs.Value).CompareTo(_rhs.Value) > 0));

        case Operators.GreaterOrEqual:
          return ((_lhs.Value is IComparable) && (_rhs.Value is IComparable) && !(((IComparable)_lhs.Value).CompareTo(_rhs.Value) < 0));

        case Operators.Is:
          // The right operand supplies only its Type. A null left value or a missing type gives
          // false.
          return _lhs.Value != null && _rhs.Type != null && _rhs.Type.IsAssignableFrom(_lhs.Value.GetType());

        case Operators.As:
          return _lhs.Value != null && _rhs.Type != null ? Expression.As(_lhs.Value, _rhs.Type) : null;

        case Operators.Or:
          // A value that is not a bool counts as false. The right value is read only when the left
          // is not true.
          return ((_lhs.Value is bool) && ((bool)_lhs.Value)) || ((_rhs.Value is bool) && ((bool)_rhs.Value));

        case Operators.And:
          // The right value is read only when the left is true.
          return ((_lhs.Value is bool) && ((bool)_lhs.Value)) && ((_rhs.Value is bool) && ((bool)_rhs.Value));

        case Operators.Add:
          // Numbers add in double and the sum takes the left value's type, so it can equal a
          // field of that type. A null operand gives null.
          return _lhs.Value == null || _rhs.Value == null ? null : Convert.ChangeType(Convert.ToDouble(_lhs.Value) + Convert.ToDouble(_rhs.Value), _lhs.Value.GetType());

        default:
          throw new NotImplementedException();
      }
    }

    protected override string GetMemberSpecifierInternal()
    {
      switch (Operator)
      {
        case Operators.Equals:
          // Renders each operation fully parenthesised from the operands' specifiers, such as ((a)
          // == (b)).
          return string.Format("(({0}) == ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.NotEquals:
          return string.Format("!(({0}) == ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.Less:
          return string.Format("(({0}) < ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.Greater:
          return string.Format("(({0}) > ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.LessOrEqual:
          return string.Format("(({0}) <= ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.GreaterOrEqual:
          return string.Format("(({0}) >= ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.Is:
          // Is and As render the right side as a type name rather than as an operand specifier.
          return string.Format("(({0}) is {1})", _lhs.MemberSpecifier, CodeGenerator.CodeGenerator.TypeName(_rhs.Type));

        case Operators.As:
          return string.Format("(({0}) as {1})", _lhs.MemberSpecifier, CodeGenerator.CodeGenerator.TypeName(_rhs.Type));

        case Operators.Or:
          return string.Format("(({0}) || ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.And:
          return string.Format("(({0}) && ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        case Operators.Add:
          return string.Format("(({0}) + ({1}))", _lhs.MemberSpecifier, _rhs.MemberSpecifier);

        default:
          throw new NotImplementedException();
      }
    }

    protected internal override void StoreValue(object newValue)
    {
      throw new NotSupportedException();
    }

    public override Type Type
    {
      // All operators except As and Add produce bool. As takes the right operand's type, Add the left's.
      get { return (Operator == Operators.Add) ? _lhs.Type : (Operator != Operators.As) ? typeof(bool) : _rhs.Type; }
    }

    protected override void EnableChangeNotifications()
    {
      // Both operands report to one handler, so a change on either side recomputes the whole
      // result.
      _lhs.Changed += Values_Changed;
      _rhs.Changed += Values_Changed;
    }

    public override bool SupportChangeNotification
    {
      // Notifications are offered only when both operands provide them.
      get { return _lhs.SupportChangeNotification && _rhs.SupportChangeNotification; }
    }

    private void Values_Changed(object sender, EventArgs e)
    {
      // Recomputes the result from the current operand values and sends it on as the new value.
      SetValueNotifyChange(ReadValue(), true);
    }

    protected override void DisableChangeNotifications()
    {
      // Detaches the same handler from both operands that EnableChangeNotifications attached.
      _lhs.Changed -= Values_Changed;
      _rhs.Changed -= Values_Changed;
    }
  }
}
