/*
 * Sorts an IQueryable by a property named in text. It builds a one-parameter lambda that reads
 * that property and passes it to Queryable.OrderBy or OrderByDescending through dynamic dispatch,
 * so the key type is bound at run time. The one-argument overload forwards with desc set to false.
 * These are plain static methods: the extension calls of the same name are QueryableExtensions'.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.Class
{
    public static class QueryableExtensionsBAK
    {
        /// <summary>
        /// 正序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryable"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IQueryable<T> OrderBy<T>(IQueryable<T> queryable, string propertyName)
        {
            return OrderBy(queryable, propertyName, false);
        }

        /// <summary>
        /// 动态扩展接口,
        /// 支持排序,如果字段是int32,按照正常int32排序
        /// 如果借助于缓存查询,请自行在客户端按照string方式转成整形
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryable"></param>
        /// <param name="propertyName"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IQueryable<T> OrderBy<T>(IQueryable<T> queryable, string propertyName, bool desc)
        {
            // Expression.Property throws ArgumentException when T has no property of that name, so
            // an unknown name fails here before any query runs.
            var parameter = System.Linq.Expressions.Expression.Parameter(typeof(T));
            var propertyExp = System.Linq.Expressions.Expression.Property(parameter, propertyName);
            var lambda = System.Linq.Expressions.Expression.Lambda(propertyExp, parameter);

            dynamic obj;

            if (desc)
            {
                // Casting the lambda to dynamic lets the runtime take the generic key type from
                // the property, e.g. an int property binds OrderByDescending<T, int>.
                obj = System.Linq.Queryable.OrderByDescending(queryable, lambda as dynamic);
            }
            else
            {
                obj = System.Linq.Queryable.OrderBy(queryable, lambda as dynamic);
            }

            return obj;
        }

    }
}
