/*
 * Holds a keyed set of values as event arguments in a dictionary that derived classes can reach.
 * Values are written through AddArgument or the key indexer, and read by key or by position, where
 * position follows the dictionary's key enumeration order.
 */
namespace CYRITRA.Common
{
    using Interfaces;
    using System;
    using System.Collections.Generic;

    public class CustomEventArguments<TKey, TValue> : EventArgs, ICustomEventArguments<TKey, TValue>
    {
        public TValue this[TKey key]
        {
            get
            {
                return GetArgument(key);
            }
            set
            {
                AddArgument(key, value);
            }
        }

        public TValue this[int index]
        {
            get
            {
                // The range check comes first, so a bad index throws here instead of reaching the
                // default fallback in GetValueAtIndex.
                if (index > -1 && index < _argumentsList.Count)
                {
                    return GetValueAtIndex(index);
                }
                else
                {
                    throw new InvalidOperationException("CustomEventArgs.Get_Item. Index " + index.ToString() + " is out of range.");
                }
            }
        }

        protected IDictionary<TKey, TValue> _argumentsList = new Dictionary<TKey, TValue>();

        /// <summary>
        /// Writing to an existing key replaces its value: adding "a" as 1 and then as 2 leaves one
        /// entry holding 2.
        /// </summary>
        public void AddArgument(TKey key, TValue value)
        {
            // Add if not already there
            if (!_argumentsList.ContainsKey(key))
            {
                _argumentsList.Add(key, value);
            }
            else
            {
                _argumentsList[key] = value;
            }
        }

        public TValue GetArgument(TKey key)
        {
            // With the default Dictionary, a missing key throws KeyNotFoundException here.
            if (_argumentsList[key] != null)
            {
                return _argumentsList[key];
            }
            else
            {
                return default(TValue);
            }
        }

        protected TValue GetValueAtIndex(int index)
        {
            // Does a linear walk, so index 2 returns the value of the third key enumerated.
            int counter = 0;

            foreach (var key in _argumentsList.Keys)
            {
                if (counter == index)
                {
                    return _argumentsList[key];
                }

                counter++;
            }

            return default(TValue);
        }
    }
}
