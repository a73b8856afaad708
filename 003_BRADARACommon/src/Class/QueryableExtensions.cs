/*
 * Compares items by a chosen key and sorts an IQueryable either by a typed key expression or by a
 * property named in text. Text sorting goes through the nested QueryableHelper<T>. It builds a
 * lambda that reads the property once per name and element type, caches it, and passes it to
 * Queryable.OrderBy or OrderByDescending with dynamic dispatch, so the key type is bound at run
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.Class
{
    /// <summary>
    /// Two items are equal when their selected keys are equal under the default comparer of V, so
    /// passing this to Distinct keeps one item per key.
    /// </summary>
    public class CommonEqualityComparer<T, V> : IEqualityComparer<T>
    {
        private Func<T, V> keySelector;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommonEqualityComparer(Func<T, V> keySelector) { this.keySelector = keySelector; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(T x, T y)
        {
            return EqualityComparer<V>.Default.Equals(keySelector(x), keySelector(y));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHashCode(T obj)
        {
            // Hashing the same key that Equals compares keeps the rule that items with equal keys
            // always get equal hash codes.
            return EqualityComparer<V>.Default.GetHashCode(keySelector(obj));
        }
    }

    public static class QueryableExtensions
    {
        /// <summary>
        /// 属性排序(表达式方式)
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IOrderedQueryable<TSource> OrderBy<TSource, TKey>(this IQueryable<TSource> source, Expression<Func<TSource, TKey>> keySelector, bool desc)
        {
            // TKey is known at compile time here, so the call binds directly and returns
            // IOrderedQueryable, which callers can chain with ThenBy.
            return desc ? System.Linq.Queryable.OrderByDescending(source, keySelector) : System.Linq.Queryable.OrderBy(source, keySelector);
        }

        /// <summary>
        /// 正序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryable"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> queryable, string propertyName)
        {
            return QueryableHelper<T>.OrderBy(queryable, propertyName, false);
        }

        /// <summary>
        /// 支持属性排序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryable"></param>
        /// <param name="propertyName"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> queryable, string propertyName, bool desc)
        {
            return QueryableHelper<T>.OrderBy(queryable, propertyName, desc);
        }

        private static class QueryableHelper<T>
        {
            /// <summary>
            /// As a static field of a generic class there is one dictionary per T, so the key is
            /// only the property name, and the same name on two element types never collides.
            /// </summary>
            private static System.Collections.Concurrent.ConcurrentDictionary<string, LambdaExpression> cache;                           //表达式目录树缓存，提高动态运行速度

            /// <summary>
            /// 属性动态排序
            /// 使用表达式目录树缓存
            /// </summary>
            /// <param name="queryable"></param>
            /// <param name="propertyName"></param>
            /// <param name="desc"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IQueryable<T> OrderBy(IQueryable<T> queryable, string propertyName, bool desc)
            {
                // The cached lambda is untyped; holding it as dynamic lets the runtime pick
                // OrderBy<T, TKey> from the property type, e.g. a decimal property binds
                // OrderBy<T, decimal>.
                dynamic keySelector = GetLambdaExpression(propertyName);
                if (desc)
                {
                    return Queryable.OrderByDescending(queryable, keySelector);
                }
                else
                {
                    return Queryable.OrderBy(queryable, keySelector);
                }
            }

            /// <summary>
            /// 获取表达式目录树
            /// 已经使用表达式目录树缓存
            /// </summary>
            /// <param name="propertyName"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static LambdaExpression GetLambdaExpression(string propertyName)
            {
                // On a miss the new tree is stored under the name, so later sorts by that name
                // reuse it; an unknown name throws in Expression.Property before anything is
                // cached.
                if (cache.ContainsKey(propertyName)) return cache[propertyName];
                var parameter = System.Linq.Expressions.Expression.Parameter(typeof(T));
                var propertyExp = System.Linq.Expressions.Expression.Property(parameter, propertyName);
                var lambda = System.Linq.Expressions.Expression.Lambda(propertyExp, parameter);
                cache[propertyName] = lambda;
                return lambda;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static QueryableHelper()
            {
                cache = new System.Collections.Concurrent.ConcurrentDictionary<string, LambdaExpression>();
            }
        }
    }
}
