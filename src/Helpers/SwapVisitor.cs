/*
 * Replaces every occurrence of one expression instance with another while rewriting a tree; the
 * inserted node's children are not revisited.
 */
using System.Linq;
using System.Linq.Expressions;

namespace VeldaBex.Common.Utilities.Helpers;

public class SwapVisitor : ExpressionVisitor
{
    private readonly Expression from, to;
    public SwapVisitor(Expression from, Expression to)
    {
        this.from = from;
        this.to = to;
    }
    public override Expression Visit(Expression node)
    {
        return node == from ? to : base.Visit(node);
    }
}
