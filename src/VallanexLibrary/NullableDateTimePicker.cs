/*
 * Keeps the no-date state in isNull while base.Value holds the last real date. The display is
 * blanked through a custom format of one space.
 */
using System;
using System.Windows.Forms;

namespace VallanexLibrary
{
    /// <summary>
    /// A DateTimePicker that can hold "no date". Value 1900-01-01 means no date: it is shown
    /// blank and read back as 1900-01-01. Choosing a date in the calendar, or the Delete key,
    /// switches between the two.
    /// </summary>
    public class NullableDateTimePicker : DateTimePicker
    {
        private static readonly DateTime NullDate = new DateTime(1900, 1, 1);
        private bool isNull;
        private bool settingValue;

        public new DateTime Value
        {
            get { return isNull ? NullDate : base.Value; }
            set
            {
                // This is compared before isNull changes, so ValueChanged fires once and only when
                // the value read back differs; any time on 1900-01-01 counts as no date.
                bool changed = value != Value;
                // settingValue makes the override below ignore the event that setting base.Value
                // raises.
                settingValue = true;
                isNull = value.Date == NullDate;
                if (!isNull)
                {
                    base.Value = value;
                }
                settingValue = false;
                ShowValue();
                if (changed)
                {
                    // Calls the base method directly, so the override does not clear isNull.
                    base.OnValueChanged(EventArgs.Empty);
                }
            }
        }

        private void ShowValue()
        {
            CustomFormat = " ";
            Format = isNull ? DateTimePickerFormat.Custom : DateTimePickerFormat.Long;
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (settingValue)
            {
                return;
            }
            isNull = false;
            ShowValue();
            base.OnValueChanged(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            // Closing the calendar while blank shows the retained base.Value as the chosen date
            // and reports it as a change.
            if (isNull)
            {
                isNull = false;
                ShowValue();
                base.OnValueChanged(eventargs);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                Value = NullDate;
            }
        }
    }
}
