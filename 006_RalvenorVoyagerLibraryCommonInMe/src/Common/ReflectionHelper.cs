using System;
using System.Linq.Expressions;

namespace Ralvenor.VoyagerLibrary.Common
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// The name of the property in the expression: () => issue.Summary gives "Summary".
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return body is MemberExpression member
                ? member.Member.Name
                : throw new ArgumentException("The expression does not name a property.", nameof(expression));
        }

        /// <summary>
        /// The value of the named public property; null when the object has no such property.
        /// </summary>
        public static object GetPropertyValue(object obj, string propertyName) =>
            obj?.GetType().GetProperty(propertyName)?.GetValue(obj, null);
    }
}
