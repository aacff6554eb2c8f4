using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class ObjectUtils
{
    public static T Instantiate<T>(T a_original, Transform a_parent, bool a_worldPositionStays) where T : Component
    {
        return Object.Instantiate<T>(a_original, a_parent, a_worldPositionStays);
    }

    /// <summary>
    /// A pooled instance goes back to its pool; anything else is destroyed with its object.
    /// </summary>
    public static void Destroy<T>(T a_object) where T : Component
    {
        if (!PoolManager.Instance.Release(a_object))
            Object.Destroy(a_object.gameObject);
    }

    /// <summary>
    /// The components of type T on every descendant of a_root, inactive ones included.
    /// </summary>
    public static List<T> GetChildrenRecursive<T>(Transform a_root) where T : Component
    {
        return a_root.GetComponentsInChildren<T>(true).Where(c => c.transform != a_root).ToList();
    }

    /// <summary>
    /// Contains by reference, not by Equals.
    /// </summary>
    public static bool ContainsRef<T>(this IEnumerable<T> a_items, T a_item) where T : class
    {
        return a_items.Any(i => ReferenceEquals(i, a_item));
    }
}
