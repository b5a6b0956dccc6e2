/*
 * Holds string constants naming event kinds, read through the class without creating an instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventType
{
    public const string TEST = "test";
}
