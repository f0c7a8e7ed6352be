using System;
namespace AOT
{
    /// <summary>
    /// A custom implementation of Mono's MonoPInvokeCallbackAttribute 
    /// This is useful for communicating between C++ and C#
    /// </summary>
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        /// <summary>
        /// This created an attribute for the given type
        /// </summary>
        /// <param name="type">The type of callback </param>
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
