using System;
using System.Linq.Expressions;

namespace WELRITEC.QualificationAutoReference.Common
{
    /// <summary>
    /// 合并两个条件表达式（LinqHelper 依次以 and / or 连接筛选条件）
    /// </summary>
    public static class LinqBuilder
    {
        public static Expression<Func<T, bool>> And<T>(Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            ParameterExpression parameter = left.Parameters[0];
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, Expression.Invoke(right, parameter)), parameter);
        }

        public static Expression<Func<T, bool>> Or<T>(Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            ParameterExpression parameter = left.Parameters[0];
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(left.Body, Expression.Invoke(right, parameter)), parameter);
        }
    }
}
