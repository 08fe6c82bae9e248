// Stand-in for Android.Runtime: the attribute and the hook that the app's generated Resource class names.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>Resource ids are the constants themselves here: nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
