/*
 * Sorting helpers that choose ascending or descending by a flag, or sort by a member named at
 * runtime through a compiled selector expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace BRADARA.Common.Class
{
    public static class EnumerableExtensions
    {
        public static IOrderedEnumerable<TSource> OrderBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, bool desc)
        {
            return desc ? source.OrderByDescending<TSource, TKey>(keySelector) : source.OrderBy<TSource, TKey>(keySelector);
        }

        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> enumerable, string propertyName)
        {
            return OrderBy(enumerable, propertyName, false);
        }

        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> enumerable, string propertyName, bool desc)
        {
            // The selector is compiled on every call, and an unknown member name throws
            // ArgumentException here, before any sorting. The sort itself runs lazily when the
            // result is enumerated.
            var selectorExpression = CreateSelectorExpression<T>(propertyName).Compile();

            if(desc)
                return enumerable.OrderByDescending(selectorExpression);
            else
                return enumerable.OrderBy(selectorExpression);
        }

        public static Expression<Func<TSource, object>> CreateSelectorExpression<TSource>(string propertyName)
        {
            //创建一个linq的参数
            var parameterExpression = Expression.Parameter(typeof(TSource));
            //使用此参数构造一个表达式
            return Expression.Lambda<Func<TSource, object>>(Expression.Convert(Expression.PropertyOrField(parameterExpression, propertyName), typeof(object)), parameterExpression);
        }
    }


}
