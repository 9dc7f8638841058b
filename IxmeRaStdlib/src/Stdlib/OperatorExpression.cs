/*
 * The base for operator expressions. It holds the operator as code-generation parameter 1.
 */
namespace IxmeRa.Stdlib
{
  public abstract class OperatorExpression : Expression
  {
    [CodeGenerator.Parameter(index: 1)]
    public readonly Operators Operator;

    protected OperatorExpression(Operators @operator, Expression parent) : base(parent)
    {
      Operator = @operator;
    }
  }
}
