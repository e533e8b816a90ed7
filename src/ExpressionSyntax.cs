using EvvaLin.Extensions;

namespace EvvaLin.Repositories.REST
{
    /// <summary>
    /// Writes a condition as the query string's "condition" value.
    /// </summary>
    public static class ExpressionSyntax
    {
        public static string CreateExpressionString(Expression expression)
        {
            return expression.Text;
        }
    }
}
