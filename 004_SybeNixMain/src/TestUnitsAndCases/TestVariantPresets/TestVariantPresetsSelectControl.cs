/*
 * Lists a no-preset entry at index 0 and then the current project's test variant presets in a
 * combo box that cannot be typed in. The list is filled lazily by checkFill the first time
 * SelectedPreset is read or written. The control's own SelectedIndexChanged event is raised again
 * for each change of the combo box.
 */
using System;
using System.ComponentModel;
using System.Linq;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;

namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
    /// <summary>
    /// Chooses one of the project's test variant presets, or none (the first entry).
    /// </summary>
    public partial class TestVariantPresetsSelectControl : ExtendedUserControlBase
    {
        /// <summary>
        /// This is set once the list has been filled, so the presets are loaded only one time for
        /// the life of the control.
        /// </summary>
        private bool _filled;

        public TestVariantPresetsSelectControl()
        {
            InitializeComponent();
        }

        public event EventHandler SelectedIndexChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestVariantPreset SelectedPreset
        {
            get
            {
                // In the designer no project is open, so the list is not filled at all.
                if (DesignMode)
                {
                    return null;
                }

                checkFill();
                return comboBox.SelectedItem as TestVariantPreset;
            }
            set
            {
                if (DesignMode)
                {
                    return;
                }

                checkFill();
                // Presets are matched by ID rather than by reference, so a different instance of
                // the same preset still finds its entry in the list.
                var preset = value == null
                    ? null
                    : comboBox.Properties.Items.OfType<TestVariantPreset>().FirstOrDefault(item => item.ID == value.ID);
                // A null value or an ID not in the list selects the no-preset entry at index 0.
                comboBox.SelectedIndex = preset == null ? 0 : comboBox.Properties.Items.IndexOf(preset);
            }
        }

        /// <summary>
        /// Fills the list once, on first use: the no-preset entry, then the presets.
        /// </summary>
        private void checkFill()
        {
            if (_filled)
            {
                return;
            }

            // The flag is set before filling. Setting SelectedIndex below can raise
            // SelectedIndexChanged, and if a handler then reads SelectedPreset, this method
            // returns at once instead of filling the list again.
            _filled = true;
            comboBox.Properties.Items.Clear();
            // The first item is a plain string, so the `as TestVariantPreset` cast in the getter
            // returns null for it.
            comboBox.Properties.Items.Add(Resources.SR_TestVariantPresetsSelectControl_checkFill_NoPresetSelected);
            foreach (var preset in MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariantPresets())
            {
                comboBox.Properties.Items.Add(preset);
            }

            comboBox.SelectedIndex = 0;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
