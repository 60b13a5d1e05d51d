/*
 * Empty marker attribute whose constructor takes a Type and discards it.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
