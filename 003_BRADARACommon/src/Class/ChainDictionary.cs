/*
 * Lets a Dictionary be filled in one chained expression, since Add returns the wrapper, and
 * Dictionary exposes the underlying instance.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace BRADARA.Common.Class
{
    public class ChainDictionary<TKey, TValue>
    {
        private Dictionary<TKey, TValue> _dictionary;

        public Dictionary<TKey, TValue> Dictionary
        {
            get { return _dictionary; }
        }

        public ChainDictionary()
        {
            _dictionary = new Dictionary<TKey, TValue>();
        }

        public ChainDictionary<TKey, TValue> Add(TKey key, TValue value)
        {
            // A null or duplicate key throws here instead of overwriting, which breaks the chain.
            _dictionary.Add(key, value);
            return this;
        }
    }
}
