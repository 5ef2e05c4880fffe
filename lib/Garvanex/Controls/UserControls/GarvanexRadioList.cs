/*
 * Turns Items into radio buttons in a scrolling top-down panel and keeps one value, SelectedValue,
 * in step with the buttons both ways. Any change to Items rebuilds every button, after which the
 * stored value is shown again. Setting SelectedValue checks the matching button and raises
 * SelectedValueChanged, and a user's click goes through the same setter. The _updating flag keeps
 * checks made by code from being read back as clicks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A list of radio buttons, each with a description under it; SelectedValue is the Key of the checked one
    /// (SelectedValueChanged tells a change).
    /// </summary>
    public class GarvanexRadioList : UserControl
    {
        private readonly FlowLayoutPanel _panel;
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private object _selectedValue;
        /// <summary>
        /// True only while ShowSelection sets the buttons' Checked state.
        /// </summary>
        private bool _updating;

        public GarvanexRadioList()
        {
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(_panel);
            Items = new ObservableCollection<RadioListItem>();
            // Every Clear or Add triggers a full rebuild, so SetData with three entries rebuilds
            // four times.
            Items.CollectionChanged += (s, e) => Rebuild();
        }

        public event EventHandler SelectedValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ObservableCollection<RadioListItem> Items { get; private set; }

        [Browsable(false)]
        public object SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                // An equal value does nothing and raises no event.
                if (Equals(_selectedValue, value)) return;
                _selectedValue = value;
                // The buttons are synced before the event, so handlers find the checked button
                // already matching.
                ShowSelection();
                var handler = SelectedValueChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        /// <summary>Replaces the choices with these entries (Key, Text, Description).</summary>
        public void SetData(IEnumerable<ILookupEntryWithDescription> entries)
        {
            Items.Clear();
            foreach (var entry in entries)
                Items.Add(new RadioListItem { Key = entry.Key, Text = entry.Text, Description = entry.Description });
        }

        private void Rebuild()
        {
            _panel.SuspendLayout();
            // The controls are copied to a list first, because disposing a control removes it from
            // the collection being walked.
            foreach (Control control in _panel.Controls.Cast<Control>().ToList()) control.Dispose();
            _buttons.Clear();
            foreach (var item in Items)
            {
                var button = new RadioButton { Text = item.Text, AutoSize = true, Tag = item };
                button.CheckedChanged += Button_CheckedChanged;
                _buttons.Add(button);
                _panel.Controls.Add(button);
                // A description becomes a grey label under its button. The left margin of 20
                // indents it beneath the button's text, and the bottom margin of 6 separates the
                // choices.
                if (!string.IsNullOrEmpty(item.Description))
                {
                    _panel.Controls.Add(new Label
                    {
                        Text = item.Description,
                        AutoSize = true,
                        ForeColor = SystemColors.GrayText,
                        Margin = new Padding(20, 0, 3, 6)
                    });
                }
            }
            _panel.ResumeLayout(true);
            // New buttons start unchecked. This call checks the one whose key matches the kept
            // value, or none if no key matches.
            ShowSelection();
        }

        private void ShowSelection()
        {
            // Setting Checked raises CheckedChanged; while this flag is set, the handler ignores
            // those events, and finally clears the flag even if a setter throws.
            _updating = true;
            try
            {
                foreach (var button in _buttons)
                    button.Checked = KeyEquals(((RadioListItem)button.Tag).Key, _selectedValue);
            }
            finally
            {
                _updating = false;
            }
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            // Code-driven changes are ignored, and so is a button being unchecked when another is
            // picked. Only the newly checked button writes its key.
            if (_updating || !button.Checked) return;
            SelectedValue = ((RadioListItem)button.Tag).Key;
        }

        /// <summary>Keys compare by value, so an enum key matches its number and the other way round.</summary>
        private static bool KeyEquals(object key, object value)
        {
            // Equals fails between an enum and a number, so both values are converted to Int64. An
            // enum key of value 2 then matches 2L, and a string "2" matches too. A value that
            // cannot be converted, such as "abc", throws and counts as no match.
            if (Equals(key, value)) return true;
            if (key == null || value == null) return false;
            try
            {
                return Convert.ToInt64(key) == Convert.ToInt64(value);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
