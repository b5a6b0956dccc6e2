/*
 * Keeps spare objects in per-type lists keyed by the generic type argument: setObject files a
 * non-null object under typeof(T), and getObject returns the oldest stored one or, when none is
 * stored, a new instance from the parameterless constructor.
 */
using System;
using System.Collections.Generic;

public static class GameObjectPool {

    private static Dictionary<System.Type, object> poolDic = new Dictionary<Type, object>();
 
    //获取对象池中的对象
    public static T getObject<T>()
    {
        if (poolDic.ContainsKey(typeof(T)))
        {
            List<T> list = poolDic[typeof(T)] as List<T>;
            if (list.Count > 0)
            {
                // Taking index 0 returns objects in the order they were stored.
                T obj = list[0];
                list.RemoveAt(0);
                return obj;
            }
        }
        return Activator.CreateInstance<T>();
    }

    //设置对象池
    public static void setObject<T>(T obj)
    {
        if (obj != null)
        {
            // The key is the static type argument, so an object stored as a base type is only
            // handed to callers asking for that base type.
            if (poolDic.ContainsKey(typeof(T)))
            {
                (poolDic[typeof(T)] as List<T>).Add(obj);
            }
            else
            {
                List<T> list = new List<T>();
                list.Add(obj);
                poolDic.Add(typeof(T), list);
            }
        }
    }
}
