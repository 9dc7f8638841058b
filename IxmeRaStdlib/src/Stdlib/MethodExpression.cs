/*
 * Exposes the result of calling a reflected method as an expression value. The method is called
 * with no argument, or with one argument taken from an enclosing scope expression. Instance
 * methods are called on the parent's value, and static methods without a target. The value is
 * read-only and offers no change notifications.
 */
using System;
using System.Reflection;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib
{
  public class MethodExpression : MemberExpression
  {
    public static readonly object[] EmptyArgumentList = new object[] {};
    [CodeGenerator.Include] public Expression Argument;
    
    private bool _hasNoArguments;

    public MethodExpression(Expression expressionParent, MethodInfo member) : base(expressionParent, member)
    {
    }

    /// <summary>
    /// For a one-parameter method, this walks from originalScope up the Parent chain. The first
    /// scope whose Type fits the parameter becomes Argument. If none fits, Argument stays null and
    /// the value cannot be read.
    /// </summary>
    public MethodExpression(Expression expressionParent, MethodInfo member, Expression originalScope) : base(expressionParent, member)
    {
      ParameterInfo[] parameters = member.GetParameters();
      if (parameters.Length == 1)
      {
        //Find the right argument, possibly looking upwards in the nested scope tree until the type match
        for (Expression argScope = originalScope; argScope != null; argScope = argScope.Parent)
          if (parameters[0].ParameterType.IsAssignableFrom(argScope.Type))
          {
            Argument = argScope;
            break;
          }
      }
      // The first constructor leaves this false and Argument null, so ReadValue throws and Type is
      // null there.
      _hasNoArguments = parameters.Length == 0;
    }

    public MethodInfo Method
    {
      get { return (MethodInfo)Member; }
    }

    public int ParameterCount
    {
      get { return Method.GetParameters().Count(); }
    }

    /// <summary>
    /// True if the method is a pure function that can be directly invoked without any argument or with 
    /// one argument using the contextual data
    /// </summary>
    public bool CanBeInvokedWithoutArguments
    {
      get { return (ParameterCount == 0) || (ParameterCount == 1 && Argument != null); }
    }

    public override bool Equals(Expression other)
    {
      // Arguments must be the same expression instance, not merely equal ones.
      return base.Equals(other) && (Argument == ((MethodExpression)other).Argument);
    }

    public object Invoke(params object[] p)
    {
      Verify.Assert(Member is MethodInfo);
      try
      {
        var m = (MethodInfo)Member;
        if (m.IsStatic)
          return m.Invoke(null, p);
        else
        {
          Verify.Assert(Parent != null);
          // An instance call needs a non-null parent value to call on.
          Verify.Assert(Parent.Value != null, string.Format("Parent.Value==null: {0}", Parent.MemberSpecifier));
          return m.Invoke(Parent.Value, p);
        }
      }
      catch (TargetInvocationException ex)
      {
        // The wrapped exception from reflection is unwrapped, and the inner exception is tagged
        // with the method's specifier before it is rethrown.
        throw Exceptions.AddCallerStackAndPreserveStackTrace(
          Exceptions.AddContext(ex.InnerException, "Method", GetMemberSpecifierInternal()));
      }
    }

    protected override object ReadValue()
    {
      if (CanReturnMethodResultAsValue)
        return Invoke(_hasNoArguments ? new object[0] : new object[] {Argument.Value});
      else
        throw new NotSupportedException();
    }

    protected internal override void StoreValue(object newValue)
    {
      throw new NotSupportedException();
    }

    public override bool SupportChangeNotification
    {
      get { return false; }
    }

    private bool CanReturnMethodResultAsValue
    {
      get { return Argument != null || _hasNoArguments; }
    }

    public override Type Type
    {
      // This is null when the method cannot be invoked as a value.
      get { return CanReturnMethodResultAsValue ? Method.ReturnType : null; }
    }
  }
}
