// Stand-in for Odin Inspector's Sirenix.OdinInspector.ValueDropdownItem<T>: one entry of a
// drop-down, its label and its value.
namespace Sirenix.OdinInspector
{
    public struct ValueDropdownItem<T>
    {
        public string Text;
        public T Value;

        public ValueDropdownItem(string text, T value)
        {
            Text = text;
            Value = value;
        }
    }
}
