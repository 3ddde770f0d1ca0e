using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElvaLinPublicClass
{
    /// <summary>
    /// 打乱数组的顺序。
    /// </summary>
    internal class ArrItem<T>
    {
        private static readonly Random random = new Random();
        private readonly T[] items;

        public ArrItem(T[] items)
        {
            this.items = items;
        }

        /// <summary>
        /// 返回打乱顺序后的新数组，每一项都保留。
        /// </summary>
        public T[] GetDisruptedItems()
        {
            // OrderBy draws one random key per item, so every item is kept and the source array is
            // left untouched.
            return items.OrderBy(item => random.Next()).ToArray();
        }
    }

    internal static class IEnumerableExtend
    {
        /// <summary>
        /// 按键去重，键相同的项只保留第一项。
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> keys = new HashSet<TKey>();
            // ToList runs the filter once, and HashSet.Add returns false on a repeated key, so
            // later items with that key are dropped.
            return source.Where(item => keys.Add(keySelector(item))).ToList();
        }
    }

    /// <summary>
    /// 求助过的单词及其已重复的次数。
    /// </summary>
    internal struct HelpWord
    {
        public string ChineseWord;
        public int Count;
    }

    internal class WebBrowserClass
    {
        public static HtmlElement GetElement_Id(object browser, object id)
        {
            return ((WebBrowser)browser).Document.GetElementById((string)id);
        }
    }
}
