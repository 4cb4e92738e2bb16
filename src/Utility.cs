namespace AtDataModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides a set of static methods.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Returns a unique caption for the string.
        /// </summary>
        /// <typeparam name="T">Generic type of appropriate objects.</typeparam>
        /// <param name="collection">Collection of objects.</param>
        /// <param name="propertySelector">Object string property selector function.</param>
        /// <param name="caption">String the object's property which caption.</param>
        /// <returns>Unique lines for this property.</returns>
        public static string GetUniqueCaption<T>(IEnumerable<T> collection, Func<T, string> propertySelector, string caption)
        {
            var result = caption;

            var count = 1;
            var enumerator = collection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                var captionValue = propertySelector(current);
                if (captionValue == result)
                {
                    result = caption + " (" + count + ")";
                    count++;

                    enumerator.Dispose();
                    enumerator = collection.GetEnumerator();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns every item of the tree, at any depth, each item before its children.
        /// </summary>
        /// <typeparam name="T">Type of the tree items.</typeparam>
        /// <param name="items">Items of the top level.</param>
        /// <param name="childrenSelector">Function returning the children of an item.</param>
        /// <returns>All items of the tree.</returns>
        public static IEnumerable<T> LinearizeTree<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> childrenSelector)
        {
            foreach (var item in items)
            {
                yield return item;
                foreach (var child in childrenSelector(item).LinearizeTree(childrenSelector))
                    yield return child;
            }
        }
    }
}
