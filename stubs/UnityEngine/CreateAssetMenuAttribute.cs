// Stand-in for Unity's UnityEngine.CreateAssetMenuAttribute: the editor's menu entry of an asset.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}
