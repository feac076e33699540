/*
 * Declares an attribute that takes a Type argument but stores nothing, because the constructor
 * body is empty, so applying it only tags the marked method.
 */
using System;
/// <summary>
/// MonoPInvokeCallback marks a native-to-managed callback. For Unity's IL2CPP backend, this attribute is required
/// for all callbacks as Mono's JIT typically handles those cases transparently whereas IL2CPP relies on the attribute
/// to correctly marshal managed functions out to the native world.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
