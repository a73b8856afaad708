/*
 * Removes duplicates by a key chosen from each element: the key selector is handed to
 * CommonEqualityComparer, and LINQ Distinct keeps the first element of each group that comparer
 * treats as equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRADARA.Common.Class
{
    public static class DistinctExtensions
    {
        /// <summary>
        /// public static IEnumerable<T> Distinct<T, V>(this IEnumerable<T> source, Func<T, V> keySelector)
        /// 需要支持DistictBy方法
        /// 这里通过封CommonEqualityComparer类来解决
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<T> Distinct<T, V>(this IEnumerable<T> source, Func<T, V> keySelector)
        {
            return source.Distinct(new CommonEqualityComparer<T, V>(keySelector));
        }
    }
}
