using System.Collections.Generic;
using System.Linq;
using System;

namespace NASM_Develop_IDE
{
    static class DictionaryHelper
    {
        /// <summary>
        /// Copies keys and values first, so x may change d. The two arrays keep matching order.
        /// </summary>
        public static void Foreach<T, T2>(Dictionary<T, T2> d, Action<T, T2> x)
        {
            T[] ks = d.Keys.ToArray();
            T2[] vs = d.Values.ToArray();

            for (int i = 0; i < ks.Length; i++)
                x(ks[i], vs[i]);
        }
    }
}
