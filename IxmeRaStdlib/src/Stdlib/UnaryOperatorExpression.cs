/*
 * Evaluates a single operand expression through one of three unary operators, prints it as
 * C#-style source text and rejects writes. Change tracking subscribes to the operand's Changed
 * event, so each operand change re-reads and republishes this node's value.
 * SupportChangeNotification mirrors the operand's. Enable and Disable must be paired so the
 * handler is removed.
 */
using System;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib
{
  /// <summary>
  /// Unary operator node. Only Not, IsNotNull and Identity are implemented, and any other operator throws on read or print.
  /// </summary>
  public class UnaryOperatorExpression : OperatorExpression
  {
    [CodeGenerator.Parameter(index: 2)]
    internal readonly Expression _rhs;

    public UnaryOperatorExpression(Expression parent, Operators @operator, Expression rhs) : base(@operator, parent)
    {
      _rhs = rhs;
    }

    public override bool Equals(Expression other)
    {
      // Two nodes match only when they have the same operator and their operands are Equal in
      // turn, so the comparison recurses down the operand tree.
      return base.Equals(other) && ((UnaryOperatorExpression)other).Operator == Operator && ((UnaryOperatorExpression)other)._rhs.Equals(_rhs);
    }

    public override bool IsBinding(Type type)
    {
      return _rhs.IsBinding(type);
    }

    protected override object ReadValue()
    {
      if (Operator == Operators.Not)
      {
        // Not requires the operand's reported Type to be exactly bool. For example, an operand
        // whose Type is object fails the assertion even when its value is a boxed bool.
        Verify.Assert(_rhs.Type == typeof(bool));
        // A null operand propagates as null rather than true or false, even though Type always
        // reports bool.
        return (_rhs.Value != null) ? !(bool)_rhs.Value : (object)null;
      }
      else if (Operator == Operators.IsNotNull)
        return _rhs.Value != null;
      else if (Operator == Operators.Identity)
        return _rhs.Value;
      else
        throw new NotImplementedException();
    }

    protected override string GetMemberSpecifierInternal()
    {
      // For an operand that prints as x, these cases print as "!(x)", "((x) != null)" and "(x)".
      if (Operator == Operators.Not)
        return string.Format("!({0})", _rhs.MemberSpecifier);
      else if (Operator == Operators.IsNotNull)
        return string.Format("(({0}) != null)", _rhs.MemberSpecifier);
      else if (Operator == Operators.Identity)
        return string.Format("({0})", _rhs.MemberSpecifier);
      else
        throw new NotImplementedException();
    }

    protected internal override void StoreValue(object newValue)
    {
      throw new NotSupportedException();
    }

    public override Type Type
    {
      // Identity passes the operand's type through. Every other operator reports bool, including
      // the unimplemented ones, which throw only on read or print.
      get { return Operator == Operators.Identity ? _rhs.Type : typeof(bool); }
    }

    protected override void EnableChangeNotifications()
    {
      _rhs.Changed += Values_Changed;
    }

    public override bool SupportChangeNotification
    {
      get { return _rhs.SupportChangeNotification; }
    }

    private void Values_Changed(object sender, EventArgs e)
    {
      // Changes in the operand re-evaluate and forward the notification.
      SetValueNotifyChange(ReadValue(), true);
    }

    protected override void DisableChangeNotifications()
    {
      _rhs.Changed -= Values_Changed;
    }
  }
}
