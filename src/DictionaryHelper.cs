using System.Collections.Generic;
using System.Linq;
using System;

namespace NASM_Develop_IDE
{
    static class DictionaryHelper
    {
        /// <summary>
        /// Copies keys and values first, so the action may change the dictionary. The two arrays
        /// keep matching order.
        /// </summary>
        public static void Foreach<T, T2>(Dictionary<T, T2> dictionary, Action<T, T2> action)
        {
            T[] keys = dictionary.Keys.ToArray();
            T2[] values = dictionary.Values.ToArray();

            for (int i = 0; i < keys.Length; i++)
                action(keys[i], values[i]);
        }
    }
}
