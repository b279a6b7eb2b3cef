// Stand-in for Odin Inspector's Sirenix.OdinInspector.ValueDropdownList<T>: the entries of a
// drop-down.
using System.Collections.Generic;

namespace Sirenix.OdinInspector
{
    public class ValueDropdownList<T> : List<ValueDropdownItem<T>>
    {
    }
}
