// Stands in for Unity's UnityEngine.Assertions: checks that throw AssertionException.
using System;

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message) : base(message) { }
    }

    public static class Assert
    {
        public static void IsTrue(bool condition, string message = null)
        {
            // Always throws here, whereas Unity compiles these calls away in builds without
            // UNITY_ASSERTIONS.
            if (!condition) throw new AssertionException(message ?? "Assertion failed: value was false");
        }
    }
}
