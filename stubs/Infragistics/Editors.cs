// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinEditors: text, combo, check and option editors), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class EditorButton
    {
        public EditorButton()
        {
            Visible = true;
        }

        public EditorButton(string key)
            : this()
        {
            Key = key;
        }

        public string Key { get; set; }
        public bool Visible { get; set; }
        public Appearance Appearance { get; set; }
        public Appearance PressedAppearance { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    public partial class EditorButtonsCollection : IEnumerable
    {
        private readonly List<EditorButton> buttons = new List<EditorButton>();

        public int Count { get { return buttons.Count; } }

        public EditorButton this[int index] { get { return buttons[index]; } }

        public EditorButton this[string key]
        {
            get { return KeyedItems.Get(buttons, button => button.Key, key, StringComparison.Ordinal); }
        }

        public int Add(EditorButton button)
        {
            buttons.Add(button);
            return buttons.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return buttons.GetEnumerator();
        }
    }

    public partial class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public partial class UltraTextEditor : TextBox, ISupportInitialize
    {
        private AppearanceBase appearance;

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, delegate { AppearanceHelper.Apply(this, appearance); }); }
        }

        /// <summary>
        /// NullText and NullTextAppearance are only stored in this stub, and nothing draws them;
        /// Infragistics shows the null text while the editor is empty.
        /// </summary>
        public string NullText { get; set; }
        public Appearance NullTextAppearance { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A drop-down list of ValueListItems.</summary>
    public partial class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private AppearanceBase appearance;
        private readonly ValueList valueList = new ValueList();
        private readonly EditorButtonsCollection buttonsRight = new EditorButtonsCollection();

        public event EventHandler AfterCloseUp;
        public event EditorButtonEventHandler EditorButtonClick;

        public UltraComboEditor()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            valueList.ValueListItems.Changed += delegate { SyncItems(); };
        }

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, delegate { AppearanceHelper.Apply(this, appearance); }); }
        }

        public ValueList ValueList { get { return valueList; } }
        public new ValueListItemsCollection Items { get { return valueList.ValueListItems; } }
        public new ValueListItem SelectedItem { get { return base.SelectedItem as ValueListItem; } set { base.SelectedItem = value; } }
        /// <summary>Empty text also clears the selected item (Mono's combo box keeps it).</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    SelectedIndex = -1;
                base.Text = value;
            }
        }
        /// <summary>
        /// Buttons added here are never drawn or clicked in this stub, so EditorButtonClick is
        /// raised only through OnEditorButtonClick; Infragistics draws them at the editor's right
        /// edge and raises the event when one is clicked.
        /// </summary>
        public EditorButtonsCollection ButtonsRight { get { return buttonsRight; } }
        public bool AlwaysInEditMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        /// <summary>
        /// As in UltraTextEditor, the null text is only stored here and never shown, unlike
        /// Infragistics.
        /// </summary>
        public string NullText { get; set; }
        public Appearance NullTextAppearance { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }

        /// <summary>
        /// Opens the list and leaves the typed text as it is: Mono's combo box, as it drops down, selects the first item
        /// that starts with the text and writes it into the box; that selection is undone with no text change seen.
        /// </summary>
        public new void DropDown()
        {
            string typed = Text;
            keepingText = true;
            DroppedDown = true;
            if (Text != typed)
            {
                SelectedIndex = -1;
                base.Text = typed;
            }
            keepingText = false;
        }

        private bool keepingText;

        protected override void OnTextChanged(EventArgs e)
        {
            if (!keepingText)
            {
                base.OnTextChanged(e);
            }
        }

        public void CloseUp()
        {
            DroppedDown = false;
        }

        private void SyncItems()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (ValueListItem item in valueList.ValueListItems)
            {
                base.Items.Add(item);
            }
            EndUpdate();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (AfterCloseUp != null)
            {
                AfterCloseUp(this, EventArgs.Empty);
            }
        }

        internal void OnEditorButtonClick(EditorButton button)
        {
            if (EditorButtonClick != null)
            {
                EditorButtonClick(this, new EditorButtonEventArgs(button));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class UltraCheckEditor : CheckBox
    {
        private AppearanceBase appearance;

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, delegate { AppearanceHelper.Apply(this, appearance); }); }
        }

        public bool UseAppStyling { get; set; }
    }

    /// <summary>A column of radio buttons, one per item.</summary>
    public partial class UltraOptionSet : Control
    {
        private readonly ValueList valueList = new ValueList();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int checkedIndex = -1;

        public event EventHandler ValueChanged;

        public UltraOptionSet()
        {
            valueList.ValueListItems.Changed += delegate { SyncItems(); };
        }

        public ValueListItemsCollection Items { get { return valueList.ValueListItems; } }

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value == checkedIndex)
                {
                    return;
                }
                checkedIndex = value;
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                }
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        private void SyncItems()
        {
            foreach (RadioButton button in buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            buttons.Clear();
            int y = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.Text = Items[i].ToString();
                button.AutoSize = true;
                button.Location = new Point(0, y);
                button.Checked = i == checkedIndex;
                int index = i;
                button.CheckedChanged += delegate
                {
                    if (button.Checked)
                    {
                        CheckedIndex = index;
                    }
                };
                y += button.PreferredSize.Height + 2;
                buttons.Add(button);
                Controls.Add(button);
            }
            if (checkedIndex >= Items.Count)
            {
                checkedIndex = -1;
            }
        }
    }
}
