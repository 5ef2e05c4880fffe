using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Names of members taken from lambda expressions, so that renaming a property keeps the
    /// strings that name it in step.
    /// </summary>
    public static class ReflectionHelpers
    {
        /// <summary>
        /// The name of the last member of <c>x =&gt; x.A.B</c> (here "B").
        /// </summary>
        public static string GetPropertyName(LambdaExpression expression)
        {
            var members = GetMembers(expression);
            return members.Count == 0 ? null : members[members.Count - 1];
        }

        public static string GetPropertyName<T, TValue>(Expression<Func<T, TValue>> expression)
        {
            return GetPropertyName((LambdaExpression)expression);
        }

        /// <summary>The name of a property of <typeparamref name="T"/> (x => x.Name).</summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
        {
            return GetPropertyName((LambdaExpression)expression);
        }

        public static string GetPropertyName<TValue>(Expression<Func<TValue>> expression)
        {
            return GetPropertyName((LambdaExpression)expression);
        }

        /// <summary>
        /// The dotted member path of <c>x =&gt; x.A.B</c> from its parameter (here "A.B"); for
        /// <c>() =&gt; owner.A</c> only the members after the first captured object.
        /// </summary>
        public static string GetPropertyPath(LambdaExpression expression)
        {
            return string.Join(".", GetMembers(expression).ToArray());
        }

        private static List<string> GetMembers(LambdaExpression expression)
        {
            if (expression == null) throw new ArgumentNullException("expression");
            var names = new List<string>();
            var body = expression.Body;
            while (body is UnaryExpression && (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked))
                body = ((UnaryExpression)body).Operand;

            var member = body as MemberExpression;
            while (member != null)
            {
                names.Insert(0, member.Member.Name);
                var inner = member.Expression;
                while (inner is UnaryExpression && inner.NodeType == ExpressionType.Convert)
                    inner = ((UnaryExpression)inner).Operand;
                if (inner == null || inner is ParameterExpression || inner is ConstantExpression) break;
                // A captured closure field (() => _field) ends the path at the field.
                var innerMember = inner as MemberExpression;
                if (innerMember != null && innerMember.Expression is ConstantExpression
                    && innerMember.Member.DeclaringType != null
                    && innerMember.Member.DeclaringType.Name.StartsWith("<", StringComparison.Ordinal))
                    break;
                member = innerMember;
            }

            if (names.Count == 0)
                throw new ArgumentException("The expression does not name a member: " + expression, "expression");
            return names;
        }

        /// <summary>
        /// The folder the assembly was loaded from.
        /// </summary>
        public static string GetDirectoryName(Assembly assembly)
        {
            return Path.GetDirectoryName(assembly.Location);
        }
    }
}
