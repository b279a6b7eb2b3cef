using JetBrains.Annotations;
using UnityEngine;
using Dorlavio.Common.DataBinding;
using Dorlavio.Common.DataBinding.DynamicValues;

namespace Dorlavio.Common.UI
{
    /// <summary>
    /// Widget that toggles the aditionally given objects.
    /// </summary>
    public class TabWidget : MonoBehaviour, IValueListener<int>
    {
        /// <summary>
        /// List of all tabs that should open and close.
        /// </summary>
        public System.Collections.Generic.List<GameObject> Tabs;

        /// <summary>
        /// Int values of the current tab. (0 being the first, 1 second ... )
        /// </summary>
        public IntDynamic CurrentTab;

        private void OnEnable()
        {
            // Passing true runs OnChange at once, so the shown tab matches the value on every
            // enable.
            CurrentTab.AddListener(this, true);
        }

        private void OnDisable()
        {
            // Unbinds so a disabled widget no longer toggles tabs when the shared value changes.
            CurrentTab.RemoveListener(this);
        }

        [UsedImplicitly]
        public void Forward()
        {
            // Wraps past the last tab, e.g. with 3 tabs 2 becomes 0. Tabs must not be empty, as
            // modulo by zero throws.
            CurrentTab.Value = (CurrentTab.Value + 1) % Tabs.Count;
        }

        [UsedImplicitly]
        public void SetTab(int value)
        {
            // Not range-checked; an index outside Tabs leaves every tab inactive.
            CurrentTab.Value = value;
        }

        [UsedImplicitly]
        public void Back()
        {
            // Adds Count before subtracting so the operand never goes negative: with 3 tabs, 0
            // becomes (0 + 3 - 1) % 3 = 2.
            CurrentTab.Value = (CurrentTab.Value + Tabs.Count -1) % Tabs.Count;
        }

        public void OnChange(IValue<int> value)
        {
            for (var i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i] == null) continue;
                // Null entries are skipped but still count for the indices.
                Tabs[i].SetActiveIfDifferent(i == CurrentTab.Value);
            }
        }
    }
}
