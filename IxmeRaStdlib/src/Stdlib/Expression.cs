/*
 * Parses small text expressions such as "a.b == 3 and !c" into a tree of Expression nodes. The
 * nodes read and write values through reflection, named values or a Resolve event, and can raise
 * Changed when an underlying value changes. Parse tokenises with one regex and then runs a
 * shunting-yard pass. Its operands stay raw text until an operator needs them, and ParseOperand
 * then turns them into literals, enum values, members or types. Member and operator nodes are
 * deduplicated through FindShared, so equal nodes share one cached value and one subscription.
 * Value caches a read only while change events are on, and SetValueNotifyChange stores a value,
 * resets shared member nodes and raises Changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.Stdlib
{
  [DebuggerDisplay( "{MemberSpecifier} = {Value}" )]
  public abstract class Expression : ICode, IEquatable< Expression >
  {
    [Parameter( 0 )]
    public Expression Parent;
    /// <summary>
    /// Last value read or stored; it is meaningful only while _readValue is true.
    /// </summary>
    internal protected object _value;
    /// <summary>
    /// True once _value holds a read or stored value; cleared so that the next Value access calls
    /// ReadValue again.
    /// </summary>
    internal protected bool _readValue;
    /// <summary>
    /// True while at least one Changed handler is attached and the subclass has hooked its source;
    /// together with _readValue it lets Value skip ReadValue.
    /// </summary>
    protected bool _enabledChangedEvents;
    /// <summary>
    /// Set while Changed handlers run, so a handler that changes this value again does not raise
    /// Changed recursively.
    /// </summary>
    private bool _notifyingChange;
    /// <summary>
    /// Number literal. The leading minus is allowed only at the start or after an operator or "(",
    /// so "a &lt; -1" yields the token "-1", while in "a-1" the minus becomes its own operator
    /// token.
    /// </summary>
    private const string _regexConstValue = @"(((?<=[-+*/(<>=!|&]\s*)|(?<=^))-)?\d+(\.\d+)?";
    /// <summary>
    /// Identifier with an optional dotted path and an optional trailing "[]", which asks for a list
    /// of a type.
    /// </summary>
    private const string _regexMember = @"[a-zA-Z_][a-zA-Z0-9_\.]*(\[\]){0,1}";
    /// <summary>
    /// One- or two-character symbol operator, or is, as, and, or as whole words, so a name like
    /// "island" stays a member.
    /// </summary>
    private const string _regexOperator = @"[+\-*/!|&<>=][+*/!|&<>=]?|(\bis\b)|(\bas\b)|(\band\b)|(\bor\b)";
    private const string _regexParenthesis = @"[()]";
    /// <summary>
    /// Built on first use from the four patterns; earlier alternatives win, so a number is tried
    /// before an operator and an operator word before a member name.
    /// </summary>
    private static Regex _tokeniser;

    /// <summary>
    /// Member and operator nodes created under this expression, kept unique by FindShared and
    /// walked by InvalidateNesteEvaluatorValues.
    /// </summary>
    private List< Expression > _sharedExpressions;
    /// <summary>
    /// Names checked first for every path segment in LookupMember; filled by AddNamedValue.
    /// </summary>
    protected Dictionary< string, Expression > _namedValues;
    public static readonly Expression Null = new ValueExpression( ( Type )null );

    /// <summary>
    /// Reads the current value from the underlying source without using the cache; Value and
    /// RereadValue call it.
    /// </summary>
    protected abstract object ReadValue();

    protected internal abstract void StoreValue( object value );

    public abstract Type Type { get; }

    #region Expression evaluation

    /// <summary>
    /// Each value packs precedence into bits 0x0F00 and operand count into bits 0x00F0, with the
    /// low nibble telling operators of one group apart. Equals 0x0820 has precedence 0x0800 and two
    /// operands, and Not 0x0E10 has precedence 0x0E00 and one operand. And and Or share 0x0200, so
    /// Parse groups them left to right.
    /// </summary>
    public enum Operators
    {
      None            = 0x0000,

      /// <summary>
      /// Has operand count 0, so the unary loop in Parse never applies it; it only marks where a
      /// group started.
      /// </summary>
      OpenBracket     = 0x0F00,

      Not             = 0x0E10,

      Equals          = 0x0820,
      NotEquals       = 0x0821,
      Less            = 0x0822,
      LessOrEqual     = 0x0823,
      Greater         = 0x0824,
      GreaterOrEqual  = 0x0825,
      Is              = 0x0826,
      As              = 0x0827,

      Or              = 0x0220,
      And             = 0x0221,

      PrecedenceMask  = 0x0F00,
      ArgumentCount   = 0x00F0,

      /// <summary>
      /// Arithmetic sum of two values; binds tighter than the comparisons. IsNotNull is true when
      /// its one operand has a value; Identity reads its one operand unchanged.
      /// </summary>
      Add             = 0x0A20,
      IsNotNull       = 0x0E11,
      Identity        = 0x0E12,

      /// <summary>
      /// Second names the generated UI and ribbon builders use for the operators above.
      /// ValueIn/ValueNotIn test membership of a single value, so they are Equals/NotEquals.
      /// </summary>
      Equal = Equals, Equality = Equals, Eq = Equals, eq = Equals, EqualTo = Equals, OpEq = Equals,
      OpEqual = Equals, OpEquals = Equals, Compare = Equals, CompareEquals = Equals, ValueEquals = Equals,
      STRING_EQUALS = Equals, ValueIn = Equals,
      NotEqual = NotEquals, Ne = NotEquals, Inequality = NotEquals, NotEqualTo = NotEquals, OpNotEq = NotEquals,
      OpNotEqual = NotEquals, CompareNotEquals = NotEquals, IsNotEqual = NotEquals, ReferenceNotEquals = NotEquals,
      IsNot = NotEquals, ValueNotIn = NotEquals,
      LessThan = Less, LessThanOrEqual = LessOrEqual, GreaterThan = Greater, gt = Greater,
      GreaterThanOrEqual = GreaterOrEqual,
      IsA = Is, TypeIs = Is, IsType = Is, TypeAs = As,
      LogicalAnd = And, BooleanAnd = And, AndAlso = And, AND = And, LAnd = And, OpAnd = And, BitAnd = And,
      LogicalOr = Or, BooleanOr = Or, OpOr = Or, OR = Or, LOr = Or, LogOr = Or,
      NOT = Not, not = Not, Negation = Not, BooleanNot = Not, LogicalNot = Not, LogicalNeg = Not,
      ReferenceEquals = Equals, OnlyIfAny = Or, OrIfNull = Or, PropertyPost = Not,
      ToString = Identity, Enabled = Identity, RefEq = Identity,
    }

    /// <summary>
    /// An operand on the parse stack: either the raw token in Value, still unresolved, or the
    /// resolved Expression once an operator or the end of parsing has needed it.
    /// </summary>
    [DebuggerDisplay( "{Value}" )]
    public struct ParsedValue
    {
      public string Value;
      public Expression Expression;
    }

    /// <summary>
    /// Builds the dotted text shown by MemberSpecifier and the debugger display.
    /// </summary>
    protected abstract string GetMemberSpecifierInternal();

    protected Expression( Expression expressionParent )
    {
      Parent = expressionParent;
    }

    /// <summary>
    /// Two nodes are equal when they hang under the same Parent object and have the same runtime
    /// type; overrides add their own fields, and FindShared relies on this to reuse nodes.
    /// </summary>
    public virtual bool Equals( Expression other )
    {
      return Parent == other.Parent && other.GetType() == GetType();
    }

    /// <summary>
    /// Lookup failures are allowed here, so an empty string, an unresolved name or a result that is
    /// not a MethodExpression all give null.
    /// </summary>
    public MethodExpression ParseMethodOrNull( string method )
    {
      if ( string.IsNullOrEmpty( method ) ) return null;

      return Parse( method, true ) as MethodExpression;
    }

    public Expression ParseOrNull( string property )
    {
      if ( string.IsNullOrEmpty( property ) ) return null;
      return Parse( property, true );
    }

    public Expression Validate( string expression )
    {
      return Validate( expression, false );
    }

    /// <summary>
    /// Empty input validates to this; Parse runs with lookup failures allowed only when
    /// warnIfUnresolved is set, and then an unresolved result is traced and returned as null.
    /// </summary>
    public Expression Validate( string expression, bool warnIfUnresolved )
    {
      if ( string.IsNullOrEmpty( expression ) ) return this;

      Expression e = Parse( expression, warnIfUnresolved );
      if ( e == null )
      {
        if ( warnIfUnresolved )
        {
          Trace.WriteLine( String.Format( "Warning: Expression {0} cannot be resolved in {1}", expression, Type ) );
          return e;
        }
        else
          Verify.Fail( string.Format( "Expression {0} cannot be resolved", expression ) );
      }

      return e;

    }

    /// <summary>
    /// Requires method to resolve to a MethodExpression whose parameter types match arguments one
    /// for one and in order; a method taking (int, string) fails against (string, int).
    /// </summary>
    public void ValidateMethod( string method, Type[] arguments )
    {
      if ( string.IsNullOrEmpty( method ) ) return;

      var me = Parse( method );
      Verify.Assert( me != null, string.Format( "Method {0} cannot be resolved", method ) );
      Verify.Assert( me is MethodExpression, string.Format( "{0} does not resolve to a method", method ) );
      Verify.Assert(
          ( ( MethodExpression )me ).Method.GetParameters().Length == arguments.Length,
          string.Format( "{0} doesn't accept arguments ({1})", method, arguments ) );
      Verify.Assert(
          CollectionHelpers.ContainsSameInSameOrder(
              CollectionHelpers.Select< ParameterInfo, Type >( ( ( MethodExpression )me ).Method.GetParameters(), p => p.ParameterType ),
              arguments ),
          string.Format( "{0} doesn't accept arguments ({1})", method, arguments )
          );
    }

    /// <summary>
    /// The getter calls ReadValue again unless a value has been read and change events are on,
    /// since only then would a change not go unnoticed; each uncached read goes through
    /// SetValueNotifyChange and can raise Changed.
    /// </summary>
    public object Value
    {
      get
      {
        if ( !_readValue || !_enabledChangedEvents ) // if we are caching the read value, we know that it can't change unless we are watching for events!
          RereadValue();
        return _value;
      }
      // Writes through StoreValue first, then records the value and notifies, both only when it
      // differs from what Value currently returns.
      set
      {
        if ( value != Value )
        {
          StoreValue( value );
          SetValueNotifyChange( value, true /* ignoreIfValueHasntChanged */ );
        }
      }
    }

    /// <summary>
    /// Reflection handles used to call the generic helpers with a Type known only at run time.
    /// </summary>
    private static readonly MethodInfo _castMethod = typeof( Expression ).GetMethod( "Cast" );
    private static readonly MethodInfo _isMethod = typeof( Expression ).GetMethod( "Is" );
    private static readonly MethodInfo _changeEnumeratorMethod = typeof( CollectionHelpers ).GetMethod( "ChangeIteratorType" );
    /// <summary>
    /// Calls Cast with t as its type argument; t must be a reference type because Cast constrains T
    /// to class, and the result is null when o does not fit t.
    /// </summary>
    public static object As( object o, Type t )
    {
      // Now use reflection to dynamically call Cast taking into account what the expected type is. 
      MethodInfo mi = _castMethod.MakeGenericMethod( new[] { t } );
      return mi.Invoke( null, new[] { o } );
    }

    /// <summary>
    /// For a T that Enumerators.IsEnumerableType accepts, the first generic argument is the element
    /// type. Every non-null item of o must be of that type or the result is null, and the sequence
    /// is then rewrapped by CollectionHelpers.ChangeIteratorType. Any other T is a plain as-cast.
    /// </summary>
    public static T Cast<T>( object o ) where T : class
    {
      if ( Enumerators.IsEnumerableType( typeof( T ) ) )
      {
        Type elementType = typeof( T ).GetGenericArguments()[ 0 ];
        MethodInfo isElementType = _isMethod.MakeGenericMethod( new[] { elementType } );
        foreach ( object item in ( IEnumerable )o )
          if ( item != null && !( bool )isElementType.Invoke( null, new[] { item } ) )
            return null;

        return ( T )_changeEnumeratorMethod.MakeGenericMethod( new[] { elementType } ).Invoke( null, new[] { o } );
      }

      return o as T;
    }

    public static bool Is<T>( object o ) where T : class
    {
      return o is T;
    }

    /// <summary>
    /// Records the value as read without raising Changed or resetting shared nodes.
    /// </summary>
    public void SetValueNoNotifyChange( object value )
    {
      _value = value;
      _readValue = true;
    }

    /// <summary>
    /// When either value is null, a change counts if nothing was read yet, if
    /// ignoreIfValueHasntChanged is false, or if the references differ; when both are non-null,
    /// Equals decides unless that flag is false. Old 5 and new 5, boxed separately, do not notify;
    /// neither does null replacing a read null.
    /// </summary>
    public void SetValueNotifyChange( object value, bool ignoreIfValueHasntChanged = true )
    {
      if ( ( !_readValue || !ignoreIfValueHasntChanged || value != _value ) && ( value == null || _value == null )
          || value != null && _value != null && ( !ignoreIfValueHasntChanged || !value.Equals( _value ) ) )
      {
        _readValue = true;
        _value = value;

        // Shared member nodes cache values derived from the old one, so they must reread.
        InvalidateNesteEvaluatorValues();

        NotifyChanged();
      }
    }

    /// <summary>
    /// Only MemberExpression entries are reset, recursing into their own shared lists; each reset
    /// node calls ReadValue on its next Value access.
    /// </summary>
    protected void InvalidateNesteEvaluatorValues()
    {
      if ( _sharedExpressions == null )
        return;
      // each shared member variable also needs to invalidate its shared members
      foreach ( Expression expr in _sharedExpressions )
        if ( expr is MemberExpression )
        {
          expr._readValue = false;
          expr.InvalidateNesteEvaluatorValues();
        }
    }

    /// <summary>
    /// Forces a ReadValue, storing and notifying if the value changed, and returns the fresh value.
    /// </summary>
    public object RereadValue()
    {
      SetValueNotifyChange( ReadValue(), true); 
      return _value;
    }

    /// <summary>
    /// True when some ancestor answers true; a node with no Parent gives false.
    /// </summary>
    public virtual bool IsBinding( Type type )
    {
      return Parent != null && Parent.IsBinding( type );
    }

    /// <summary>
    /// The first handler switches on the subclass's notification source and drops the cache so the
    /// next Value read is fresh; removing the last handler switches it off again. The base
    /// EnableChangeNotifications throws NotSupportedException, so only overriding types accept
    /// subscribers.
    /// </summary>
    public virtual event EventHandler Changed
    {
      add
      {
        _changed += value;
        if ( !_enabledChangedEvents )
        {
          EnableChangeNotifications();
          _enabledChangedEvents = true;
          _readValue = false;
        }
      }
      remove
      {
        _changed -= value;
        if ( _changed == null )
        {
          _enabledChangedEvents = false;
          DisableChangeNotifications();
        }
      }
    }

    public event EventHandler _changed;

    protected virtual void EnableChangeNotifications()
    {
      throw new NotSupportedException();  
    }

    public virtual bool SupportChangeNotification
    {
      get
      {
        return false;
      }
    }

    protected virtual void DisableChangeNotifications()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// The flag is reset in finally, so a handler that throws does not leave notifications blocked.
    /// </summary>
    protected void NotifyChanged()
    {
      if ( _changed != null && !_notifyingChange )
      {
        try
        {
          _notifyingChange = true;
          _changed( this, EventArgs.Empty );
        }
        finally
        {
          _notifyingChange = false;
        }
      }
    }

    /// <summary>
    /// Yields the matching pieces of str in order; whitespace and any character no pattern matches
    /// are skipped, and null yields nothing. "!(x.y &gt;= -2)" gives "!", "(", "x.y", "&gt;=",
    /// "-2", ")".
    /// </summary>
    internal static IEnumerable< string > Tokenise( string str )
    {
      if ( str != null )
      {
        if ( _tokeniser == null )
          _tokeniser = new Regex( _regexConstValue + "|" + _regexOperator + "|" + _regexMember + "|" + _regexParenthesis, RegexOptions.Compiled );

        for ( Match m = _tokeniser.Match( str ); m.Success; m = m.NextMatch() )
          yield return m.Value;
      }
    }

    /// <summary>
    /// Parses and evaluates the <param name="str"/>, relative to <c>this</c>.
    /// </summary>
    public Expression Parse( string str, System.Type enumContext = null )
    {
      return Parse( str, false, this, enumContext );
    }

    /// <summary>
    /// Parses and evaluates the <param name="str"/>, relative to <c>this</c> but lookup members of <param name="originalScope"/>.
    /// </summary>
    public Expression Parse( string str, Expression originalScope )
    {
      return Parse( str, false, originalScope, null );
    }

    public Expression Parse( string str, bool allowMemberLookupFail )
    {
      return Parse( str, allowMemberLookupFail, this );
    }

    /// <summary>
    /// Shunting-yard pass: operands are pushed as text, and stacked operators are applied when one
    /// of lower or equal precedence arrives. For "a == 1 and !b", the "and" applies a == 1, the Not
    /// binds to b as soon as b arrives, and the end applies and. Empty input, or input with no
    /// operands, returns this.
    /// </summary>
    public Expression Parse( string str, bool allowMemberLookupFail, Expression originalScope, System.Type enumContext = null )
    {
      try
      {
        if ( string.IsNullOrEmpty( str ) )
          return this;

        Stack< ParsedValue > values = new Stack< ParsedValue >();
        Stack< Operators > ops = new Stack< Operators >();

        // Alternates between operand and operator positions; a token of the wrong kind for the
        // current position is reported as unknown or taken as an operand.
        bool expectingOperator = false;

        foreach ( string token in Tokenise( str ) )
        {
          if ( expectingOperator )
          {
            Operators op = Operators.None;
            switch ( token )
            {
            // Closes a group by applying operators back to the matching OpenBracket and discarding
            // it; op stays None, so an operator is still expected next.
            case ")":
              while ( ops.Count > 0 && ops.Peek() != Operators.OpenBracket )
                ProcessOperator( ops.Pop(), values, allowMemberLookupFail, originalScope );

              if ( ops.Count == 0 )
                Verify.Fail( string.Format( "Unbalanced parentheses in expression {0}", str ) );
              
              ops.Pop(); // pop the OpenBracket
              break;
            case "==":
              op = Operators.Equals;
              break;
            case "<":
              op = Operators.Less;
              break;
            case ">":
              op = Operators.Greater;
              break;
            case "<=":
              op = Operators.LessOrEqual;
              break;
            case ">=":
              op = Operators.GreaterOrEqual;
              break;
            case "is":
              op = Operators.Is;
              break;
            case "as":
              op = Operators.As;
              break;
            case "and":
              op = Operators.And;
              break;
            case "or":
              op = Operators.Or;
              break;
            case "!=":
              op = Operators.NotEquals;
              break;
            case "&&":
              op = Operators.And;
              break;
            case "||":
              op = Operators.Or;
              break;
            // Symbols the tokeniser matches but this switch does not list, such as "+" or "*", end
            // here.
            default:
              Verify.Fail( string.Format( "Unknown token {0} in expression {1}", token, str ) );
              break;
            }
                
            if ( op != Operators.None )
            {
              // Equal precedence also pops, so "a or b and c" becomes (a or b) and c.
              while ( ops.Count > 0 && ops.Peek() != Operators.OpenBracket && Precedence( ops.Peek() ) >= Precedence( op ) )
                ProcessOperator( ops.Pop(), values, allowMemberLookupFail, originalScope );
              ops.Push( op );
              expectingOperator = false;
            }
          }
          else
          {
            switch ( token )
            {
            // continue skips the unary loop below, since no operand has arrived yet.
            case "(":
              ops.Push( Operators.OpenBracket );
              continue;
            case "!":
              ops.Push( Operators.Not );
              continue;
            default:
              // The operand stays as text until an operator consumes it or parsing ends, so a
              // right-hand side can be resolved in the context of the left-hand side's type.
              values.Push( new ParsedValue() { Value = token } );
              expectingOperator = true;
              break;
            }

            // Pending Not operators bind to this single operand at once, so "!a == b" means (!a)
            // == b.
            while ( ops.Count> 0 && ArgumentCount( ops.Peek() ) == 1 )
              ProcessOperator( ops.Pop(), values, allowMemberLookupFail, originalScope );
          }
        }

        // Remaining operators are applied from the top; an OpenBracket left over means a "(" was
        // never closed.
        while ( ops.Count > 0 )
        {
          Operators op = ops.Pop();
          Verify.Assert( op != Operators.OpenBracket, string.Format( "Unbalanced parentheses in expression {0}", str ) );
          ProcessOperator( op, values, allowMemberLookupFail, originalScope );
        }

        Verify.Assert( values.Count == 0 || values.Count == 1 );
        // Only the sole remaining operand gets enumContext, so a bare enum name can be parsed
        // against a known enum type.
        return values.Count == 1 ? EvaluateOperand( values.Pop(), enumContext, allowMemberLookupFail, originalScope ).Expression : this;
      }
      catch ( Exception e )
      { 
        // Any failure is rethrown with the source text, keeping the original exception as
        // InnerException.
        throw new Exception( string.Format( "Error parsing expression {0}", str ), e );
      }
    }

    /// <summary>
    /// Tries, in order: the words null, this, true and false in any case; an invariant-culture int,
    /// then a double, so "2" is an int and "2.5" a double; a value name of enumContext; a member
    /// found through the parents; a type name, where a trailing "[]" asks for the enumerable of
    /// that type. Unresolved names fail, or give null when allowMemberLookupFail is set.
    /// </summary>
    internal Expression ParseOperand( string member, Type enumContext, bool allowMemberLookupFail, Expression originalScope )
    {
      // An array-of-enum context lets element names resolve, so a bare name can be compared with a
      // member whose type is an enum array.
      if ( enumContext != null && enumContext.IsArray && enumContext.GetElementType().IsEnum )
        enumContext = enumContext.GetElementType();
      if ( string.Compare( member, "null", true ) == 0 ) return new ValueExpression( ( Type )null );
      if ( string.Compare( member, "this", true ) == 0 ) return this;
      if ( string.Compare( member, "true", true ) == 0 ) return new ValueExpression( true as object, null );
      if ( string.Compare( member, "false", true ) == 0 ) return new ValueExpression( false as object, null );

      int i;
      if ( int.TryParse( member, System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo, out i ) )
        return new ValueExpression( i as object, null );

      double d;
      if ( double.TryParse( member, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out d ) )
        return new ValueExpression( d as object, null );

      if ( enumContext != null && enumContext.IsEnum )
      {
        object enumValue = Reflection.GetEnumValue( enumContext, member );
        if ( enumValue != null )
          return new ValueExpression( enumValue, null );
      }

      Expression me = LookupMemberInParents( member, originalScope );
      if ( me != null )
        return me;

      bool listMember = member.EndsWith( @"[]" );
      Type dotNetType = TypeLookup.Find( listMember ? member.Substring( 0, member.Length - 2 ) : member );

      if ( dotNetType != null )
        return new ValueExpression( listMember ? Enumerators._typeEnumerable.MakeGenericType( new[] { dotNetType } ) :
                                                   dotNetType );

      if ( !allowMemberLookupFail )
        Verify.Fail( string.Format( "Unknown operand {0}", member ) );

      return null;
    }

    /// <summary>
    /// Instance lookup is tried on this node and then each ancestor without type scope, so a member
    /// anywhere up the chain wins over a type name; only when all fail is a type-scoped lookup from
    /// this node attempted.
    /// </summary>
    private Expression LookupMemberInParents( string member, Expression originalScope )
    {
      for ( Expression parent = this; parent != null; parent = parent.Parent )
      {
        Expression resolve = parent.LookupMember( member, false, originalScope );
        if ( resolve != null )
          return resolve;
      }
      return LookupMember( member, true, originalScope );
    }

    /// <summary>
    /// Resolves a still-textual operand once; an already resolved operand passes through unchanged.
    /// </summary>
    private ParsedValue EvaluateOperand( ParsedValue pv, Type enumContext, bool allowMemberLookupFail, Expression originalScope )
    {
      if ( pv.Expression == null )
        pv.Expression = ParseOperand( pv.Value, enumContext, allowMemberLookupFail, originalScope );

      return pv;
    }

    /// <summary>
    /// Pops the operands, resolves them and pushes a shared unary or binary node built under this
    /// node.
    /// </summary>
    internal void ProcessOperator( Operators opPopped, Stack< ParsedValue > values, bool allowMemberLookupFail, Expression originalScope )
    {
      int args = ArgumentCount( opPopped );
      switch ( args )
      {
      case 1:
        {
          ParsedValue pv = EvaluateOperand( values.Pop(), null, allowMemberLookupFail, originalScope );
          if ( pv.Expression == null )
            pv.Expression = ParseOperand( pv.Value, null, allowMemberLookupFail, originalScope );
          values.Push( new ParsedValue() { Expression = FindShared( new UnaryOperatorExpression( this, opPopped, pv.Expression ) ) } );
        }
        break;
      case 2:
        {
          ParsedValue rhs = values.Pop();
          ParsedValue lhs = values.Pop();
          lhs = EvaluateOperand( lhs, null, allowMemberLookupFail, originalScope );
          if ( lhs.Expression == null )
            Verify.Fail( string.Format( "Unable to parse binary expression LHS {0} {1} {2}", lhs.Value, opPopped, rhs.Value ) );
          // The left side is resolved first so its Type can serve as enum context; in "Mode ==
          // Fast", Fast is looked up as a value of Mode's type before any member lookup.
          rhs = EvaluateOperand( rhs, lhs.Expression.Type, allowMemberLookupFail, originalScope );
          if ( rhs.Expression == null )
            Verify.Fail( string.Format( "Unable to parse binary expression RHS {0} {1} {2}", lhs.Value, opPopped, rhs.Value ) );

          values.Push( new ParsedValue() { Expression = FindShared( new BinaryOperatorExpression( this, opPopped, lhs.Expression, rhs.Expression ) ) });
        }
        break;
      }
    }

    /// <summary>
    /// Returns an existing equal node from _sharedExpressions, or registers and returns oe, so each
    /// distinct member path or operation has one node, one cached value and one subscription.
    /// </summary>
    private Expression FindShared( Expression oe )
    {
      if ( _sharedExpressions == null )
        _sharedExpressions = new List< Expression >();

      Expression shared = _sharedExpressions.Find( expression => expression.Equals( oe ) );
      if ( shared == null )
      {
        _sharedExpressions.Add( oe );
        return oe;
      }
      return shared;
    }

    /// <summary>
    /// Keeps only bits 0x0F00; Less 0x0822 gives 0x0800.
    /// </summary>
    private static int Precedence( Operators op )
    {
      return (int)op & (int)Operators.PrecedenceMask;
    }

    /// <summary>
    /// Shifts bits 0x00F0 down; Not 0x0E10 gives 1 and OpenBracket gives 0.
    /// </summary>
    private static int ArgumentCount( Operators op )
    {
      return ( (int)op & (int)Operators.ArgumentCount ) >> 4;
    }

    public bool EvaluateBool( string strVisible )
    {
      return EvaluateBool( strVisible, false );
    }

    public bool EvaluateBool( string strVisible, bool fDefault )
    {
      return EvaluateBool( strVisible, fDefault, this);
    }

    /// <summary>
    /// Literal true or false, in any case, skip parsing; anything else is parsed with lookup
    /// failures not allowed and read through ValueIsTrue, and an empty string gives fDefault.
    /// </summary>
    public bool EvaluateBool( string strVisible, bool fDefault, Expression originalScope )
    {
      if ( !string.IsNullOrEmpty( strVisible ) )
      {
        if ( string.Compare( strVisible, "true", true ) == 0 )
          return true;
        else if ( string.Compare( strVisible, "false", true ) == 0 )
          return false;
        else
        {
          Expression visibleExpression = Parse( strVisible, originalScope );
          if ( visibleExpression != null )
            return visibleExpression.ValueIsTrue();
        }
      }
      return fDefault;
    }

    public int EvaluateInt( string str, int fDefault )
    {
      return EvaluateInt( str, fDefault, this );
    }

    /// <summary>
    /// bool gives 1 or 0, int gives itself, any other non-null value gives 1 and null gives 0;
    /// empty input gives fDefault.
    /// </summary>
    public int EvaluateInt( string str, int fDefault, Expression originalScope )
    {
      if ( !string.IsNullOrEmpty( str ) )
      {
        Expression e = Parse( str, originalScope );
        if ( e != null )
        {
          if ( e.Value is bool )
            return ( ( bool )e.Value ) ? 1 : 0;
          else if ( e.Value is int )
            return ( int )e.Value;
          else return ( e.Value != null ) ? 1 : 0;
        }
      }
      return fDefault;
    }

    public bool ValueIsTrue()
    {
      if ( Value is bool )
        return ( bool )Value;
      else
      {
        // if it's any other object .. as opposed to null then it "exists", so yes it's true
        return Value != null;
      }
    }

    internal Expression LookupMember( string member, bool canBeTypeScope )
    {
      return LookupMember( member, canBeTypeScope, null );
    }

    /// <summary>
    /// Walks the dot-separated path one segment at a time, keeping the current node in expr and its
    /// Type in type. Each segment is tried against the named values, the Resolve event, reflection
    /// on the current type, DynamicMemberAttribute names and finally a type name while type scope
    /// is allowed. Null is returned as soon as a segment cannot be resolved.
    /// </summary>
    private Expression LookupMember( string member, bool canBeTypeScope, Expression originalScope )
    {
      string[] memberList = member.Split( '.' );
      Expression expr = this;
      // Set once a segment has resolved to a type, so the next segment is searched among static
      // members only.
      bool sharedSpace = false;
      Type type = expr.Type;
      for ( int index = 0, max = memberList.Length; expr != null && index < max; index++ )
      {
        string folder = memberList[ index ];
        Expression ex;

        // The named values of this node are consulted for every segment, not those of the current
        // expr.
        if ( _namedValues != null && _namedValues.TryGetValue( folder, out ex) )
        {
          expr = ex;
          type = expr.Type;
        }
        else
        {
          Expression op = OnResolve( folder );
          if ( op != null )
          {
            expr = op;
            type = expr.Type;
          }
          else
          {
            MemberInfo[] mis = null;
            // Methods match only for the last segment, and both public and non-public members
            // count.
            if ( type != null )
              mis = type.GetMember( folder, index == memberList.Length - 1 ? MemberTypes.Field | MemberTypes.Method | MemberTypes.Property : MemberTypes.Field | MemberTypes.Property,
                                        BindingFlags.Public | BindingFlags.NonPublic | ( sharedSpace ? BindingFlags.Static : BindingFlags.Static | BindingFlags.Instance ) );
            if ( type == null || mis.Length == 0 )
            {
              bool dynamicMember = false;
              if ( type != null && !sharedSpace )
              {
                // Only outside type scope does a DynamicMemberAttribute with this name on the
                // current type yield a DynamicMemberExpression of the declared type.
                foreach ( DynamicMemberAttribute dma in Reflection.GetAttributes< DynamicMemberAttribute >( type ) )
                  if ( dma.Name == folder )
                  {
                    canBeTypeScope = false;

                    expr = FindShared( new DynamicMemberExpression( this, dma.Name, dma.Type ) );
                    type = dma.Type;
                    dynamicMember = true;
                    break;
                  }
              }
              if ( !dynamicMember )
              {
                // While no real member has been found, the segment may name a type: the first
                // segment is tried with the current type and then on its own, later ones only with
                // the previous type. In "A.B.C" with A and B found by TypeLookup, C is searched
                // among static members of B.
                if ( canBeTypeScope )
                {
                  if ( index == 0 )
                    type = TypeLookup.Find( type, folder ) ?? TypeLookup.Find( folder );
                  else
                    type = TypeLookup.Find( type, folder );

                  if ( type == null )
                    return null;

                  sharedSpace = true;
                  expr = new ValueExpression( type );
                }
                else
                  return null;
              }
            }
            else
            {
              // A real member ends type scope, so later segments are members of its type; mis[0]
              // is the first match GetMember returns.
              canBeTypeScope = false;
              sharedSpace = false;
              expr = expr.CreateMemberEvaluator( mis[ 0 ], originalScope );
              type = expr.Type;
            }
          }
        }
      }
      return expr;
    }

    /// <summary>
    /// Wraps a field, property or method in the matching node under this node and returns the
    /// shared instance; only the method node keeps originalScope.
    /// </summary>
    private Expression CreateMemberEvaluator( MemberInfo mi, Expression originalScope )
    {
      if ( mi == null )
        return null;

      Expression me;
      if ( mi is FieldInfo )
        me = new FieldExpression( this, ( FieldInfo )mi );
      else if ( mi is PropertyInfo )
        me = new PropertyExpression( this, ( PropertyInfo )mi );
      else
        me = new MethodExpression( this, ( MethodInfo )mi, originalScope );
      return FindShared( me );
    }

    /// <summary>
    /// Dictionary.Add throws when name is already present; ClearNamedValues drops all names at
    /// once.
    /// </summary>
    public void AddNamedValue( string name, Expression e )
    {
      if ( _namedValues == null )
        _namedValues = new Dictionary<string, Expression>();
      _namedValues.Add( name, e );
    }

    public void ClearNamedValues()
    {
      _namedValues = null;
    }

    public delegate Expression ResolveHandler( string name );
    public event ResolveHandler Resolve;

    /// <summary>
    /// Asks this node's Resolve handlers, then each ancestor's in turn, and the first non-null
    /// answer wins; with several handlers on one node, the result of the last one invoked is used.
    /// </summary>
    protected Expression OnResolve( string name )
    {
      Expression result = null;
      if ( Resolve != null )
        result = Resolve( name );
      if ( result == null && Parent != null )
        result = Parent.OnResolve( name );
      return result;
    }

    public string Substitute( string str )
    {
      return Substitute( str, null );
    }

    /// <summary>
    /// Replaces each {name} or {name:format} in str with the value found from this node through
    /// string.Format. When changed is given, it is attached to the nearest node in the resolved
    /// chain that supports change notification.
    /// </summary>
    public string Substitute( string str, EventHandler changed )
    {
      if ( !string.IsNullOrEmpty( str ) )
      {
        int lastFound = 0;
        while ( true )
        {
          // An opening brace with no closing brace after it ends the scan and stays as text.
          int open = str.IndexOf( '{', lastFound ),
              close = open >= 0 ? str.IndexOf( '}', open ) : open;
          if ( open < 0 || close < 0 )
            break;

          string linkText = str.Substring( open + 1, close - ( open + 1 ) );
          int colon = linkText.IndexOf( ':' );
          // postfix keeps the colon, so "Count:N0" gives prefix "Count", postfix ":N0" and fmt
          // "{0:N0}".
          string prefix = colon >= 0 ? linkText.Substring( 0, colon ) : linkText,
                  postfix = colon >= 0 ? linkText.Substring( colon ) : "";
          string fmt = "{0" + postfix + "}";
          Expression lhs = LookupMemberInParents( prefix, this );
          if ( changed != null )
            for ( Expression e = lhs; e != null; e = e.Parent )
              if ( e.SupportChangeNotification )
              {
                e.Changed += changed;
                break;
              }
          Verify.Assert( lhs != null, string.Format( "'{0}' in substitution string {1} cannot be resolved", prefix, str ) );
          string value = string.Format( colon >= 0 ? fmt : "{0}", lhs.Value );
          str = str.Substring( 0, open ) + value + str.Substring( close + 1 );
          // Scanning resumes after the inserted text, so braces inside a substituted value are not
          // expanded again.
          lastFound = open + value.Length;
        }
      }
      return str;
    }

    #endregion
    #region Code generation

    /// <summary>
    /// Serialises this node under a scope name unique to it, then restores the previous scope for
    /// the code that follows.
    /// </summary>
    public void GenerateCode( CodeGenerator.CodeGenerator cg )
    {
      string backupScope = cg.Context.Scope;
      cg.Context.Scope = cg.Context.MakeUniqueName( this, "expr" );
      cg.SerialiseObject( this, false );
      cg.Context.Scope = backupScope;
    }

    public void GenerateAfterCode( CodeGenerator.CodeGenerator cg )
    {
    }

    #endregion

    public string MemberSpecifier
    {
      get
      {
        return GetMemberSpecifierInternal();
      }
    }
  }

  /// <summary>
  /// Base for nodes that read one reflected member of their Parent's value; they support change
  /// notification only when the parent does and reread whenever the parent raises Changed.
  /// </summary>
  public abstract class MemberExpression: Expression
  {
    [Parameter(1)]
    public MemberInfo Member;

    #region Expression evaluation

    protected MemberExpression( Expression expressionParent, MemberInfo member )
      : base( expressionParent )
    {
      Member = member;
    }

    /// <summary>
    /// Joins the parent's path and the member name: a parent "Doc" and member Title give
    /// "Doc.Title".
    /// </summary>
    protected override string GetMemberSpecifierInternal()
    {
      string parent = Parent != null ? Parent.MemberSpecifier : "";
      // A member the lookup did not find (null) reads as null, as in PropertyExpression, and
      // adds no name.
      return parent + ( !string.IsNullOrEmpty( parent ) && Member != null ? "." : "" ) + ( Member != null ? Member.Name : "" );
    }

    /// <summary>
    /// The cast holds because base.Equals has already required the same runtime type.
    /// </summary>
    public override bool Equals( Expression other )
    {
      return base.Equals( other ) && Member == ( ( MemberExpression )other ).Member;
    }

    public override bool SupportChangeNotification
    {
      get
      {
        return ParentSupportsChangeNotification;
      }
    }

    /// <summary>
    /// Subscribing to the parent's Changed enables the parent's own source in turn, so a path a.b.c
    /// hooks every link up to the root.
    /// </summary>
    protected override void EnableChangeNotifications()
    {
      Verify.Assert(SupportChangeNotification);
      Parent.Changed += ParentChanged;
    }

    protected override void DisableChangeNotifications()
    {
      Verify.Assert(SupportChangeNotification);
      Parent.Changed -= ParentChanged;
    }

    /// <summary>
    /// Rereads this member from the parent's new value and passes the change on only if the value
    /// differs.
    /// </summary>
    private void ParentChanged( object sender, EventArgs e )
    {
      SetValueNotifyChange( ReadValue(), true);
    }

    private bool ParentSupportsChangeNotification
    {
      get
      {
        return Parent != null && Parent.SupportChangeNotification;
      }
    }

    #endregion
  }

  /// <summary>
  /// Node for a name declared by DynamicMemberAttribute rather than by a reflected member; its
  /// value comes from the nearest ValueExpression ancestor, and StoreValue throws.
  /// </summary>
  public class DynamicMemberExpression: Expression
  {
    [Parameter(1)]
    public string Name;
    [Parameter(2)]
    public Type type;

    public DynamicMemberExpression( Expression expressionParent, string name, Type _type )
      : base( expressionParent )
    {
      Name = name;
      type = _type;
    }

    #region Expression evaluation

    protected internal override void StoreValue( object value )
    {
      throw new NotSupportedException();
    }

    public override Type Type
    {
      get
      {
        return type;
      }
    }

    /// <summary>
    /// Calls the provider's GetDyanmicMemberValue delegate with the provider's value and this node,
    /// then converts with As to the declared type; without a delegate the value is null.
    /// </summary>
    protected override object ReadValue()
    {
      ValueExpression dynamicValueProvider = GetDynamicValueProvider;
      return ( dynamicValueProvider.GetDyanmicMemberValue != null ) ? As( dynamicValueProvider.GetDyanmicMemberValue( dynamicValueProvider.Value, this ), type )
                                                                    : null;
    }

    protected override string GetMemberSpecifierInternal()
    {
      string parent = Parent != null ? Parent.MemberSpecifier : "";
      return parent + ( !string.IsNullOrEmpty( parent ) ? "." : "" ) + Name;
    }

    /// <summary>
    /// Adds name and declared type to the base check; the cast holds because the runtime types
    /// already match.
    /// </summary>
    public override bool Equals( Expression other )
    {
      return base.Equals( other ) && Name == ( ( DynamicMemberExpression )other ).Name && Type == ( ( DynamicMemberExpression )other ).Type;
    }

    /// <summary>
    /// Always true, since notifications come from the value provider rather than from Parent.
    /// </summary>
    public override bool SupportChangeNotification
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Hooks the nearest ValueExpression ancestor rather than Parent, since that is where the value
    /// comes from.
    /// </summary>
    protected override void EnableChangeNotifications()
    {
      Verify.Assert(SupportChangeNotification);
      GetDynamicValueProvider.Changed += DynamicMemberValueChanged;
    }

    protected override void DisableChangeNotifications()
    {
      Verify.Assert(SupportChangeNotification);
      GetDynamicValueProvider.Changed -= DynamicMemberValueChanged;
    }

    /// <summary>
    /// Walks up from Parent to the first ValueExpression, giving null if there is none.
    /// </summary>
    private ValueExpression GetDynamicValueProvider
    {
      get
      {
        Expression parent = Parent;
        while ( parent != null && !( parent is ValueExpression ) )
          parent = parent.Parent;
        return parent as ValueExpression;
      }
    }

    /// <summary>
    /// Rereads through the provider when its value changes and notifies only on a real difference.
    /// </summary>
    private void DynamicMemberValueChanged( object sender, EventArgs e )
    {
      SetValueNotifyChange( ReadValue(), true);
    }

    private bool ParentSupportsChangeNotification
    {
      get
      {
        return Parent != null && Parent.SupportChangeNotification;
      }
    }

    #endregion
  }
}
