/*
 * Builds a settings tab from named public static fields of one settings type and copies values
 * between those fields and the tab's editors. GetSettingsPages makes the page and, through
 * AddRows, one row per leaf value, keeping for each row the chain of fields from the static field
 * down to the leaf. RestoreUISettings reads each chain into its editor; SaveValues parses every
 * editor first, then writes each leaf back through SetValue, which carries the change up through
 * the enclosing structs. The other methods use the page and rows, so GetSettingsPages must run
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The settings page that SettingsBase.GetSettingsUI creates by reflection: one tab keyed by the settings name,
    /// with one row per value the settings class holds in its static fields (a check box for yes/no, a text box for
    /// the rest). SaveValues writes the rows back into those fields; the settings class then saves its file.
    /// </summary>
    public class SettingsPageUI : ISettingsUI, IDisposable
    {
        private readonly string m_key;
        private readonly Type m_settingsType;
        private readonly string[] m_fieldNames;
        /// <summary>
        /// Captions to leave out, matched against the full dotted caption; hiding a struct's
        /// caption also drops every row below it, since the check comes before the expansion.
        /// </summary>
        protected string[] m_hiddenFields = new string[0];
        private UltraTabPageControl m_page;
        /// <summary>
        /// Each row pairs the field chain from the static field to the edited leaf with its editor,
        /// in page order; SaveValues relies on that order to match parsed values to rows.
        /// </summary>
        private readonly List<KeyValuePair<FieldInfo[], Control>> m_rows = new List<KeyValuePair<FieldInfo[], Control>>();

        protected SettingsPageUI(string key, Type settingsType, params string[] fieldNames)
        {
            m_key = key;
            m_settingsType = settingsType;
            m_fieldNames = fieldNames;
        }

        public ArrayList GetSettingsPages()
        {
            m_page = new UltraTabPageControl();
            m_page.AutoScroll = true;
            UltraTab tab = new UltraTab();
            tab.Key = tab.Text = m_key;
            tab.TabPage = m_page;
            m_rows.Clear();
            foreach (string name in m_fieldNames)
            {
                // Each name must be a public static field of the settings type, as GetField gives
                // null otherwise.
                FieldInfo field = m_settingsType.GetField(name, BindingFlags.Public | BindingFlags.Static);
                AddRows(new FieldInfo[] { field }, field.FieldType, name);
            }
            RestoreUISettings();
            return new ArrayList { m_page };
        }

        private void AddRows(FieldInfo[] path, Type type, string caption)
        {
            if (Array.IndexOf(m_hiddenFields, caption) >= 0)
                return;
            // Structs other than primitives and enums get no row of their own; each public
            // instance field becomes a child row, so decimalPoint inside units inside
            // m_CADSettings gets the caption m_CADSettings.units.decimalPoint and the chain
            // m_CADSettings, units, decimalPoint.
            if (type.IsValueType && !type.IsPrimitive && !type.IsEnum)
            {
                foreach (FieldInfo child in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    FieldInfo[] childPath = new FieldInfo[path.Length + 1];
                    path.CopyTo(childPath, 0);
                    childPath[path.Length] = child;
                    AddRows(childPath, child.FieldType, caption + "." + child.Name);
                }
                return;
            }
            // Rows are 24 pixels apart starting at 8, so the third row sits at 56, with its label
            // 3 pixels lower.
            int top = 8 + m_rows.Count * 24;
            Control editor;
            if (type == typeof(bool))
                editor = new CheckBox();
            else if (type.IsEnum)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Items.AddRange(Enum.GetNames(type));
                editor = combo;
            }
            else
                editor = new TextBox();
            editor.Name = caption;
            editor.SetBounds(230, top, 160, 20);
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(8, top + 3, 220, 18);
            m_page.Controls.Add(label);
            m_page.Controls.Add(editor);
            m_rows.Add(new KeyValuePair<FieldInfo[], Control>(path, editor));
        }

        /// <summary>
        /// Writes the rows back only when every row reads as its field's type; otherwise a message names the first row
        /// that does not, nothing is written and the result is false.
        /// </summary>
        public bool SaveValues()
        {
            List<object> values = new List<object>();
            foreach (KeyValuePair<FieldInfo[], Control> row in m_rows)
            {
                Type type = row.Key[row.Key.Length - 1].FieldType;
                object value;
                try
                {
                    // Only bool leaves get a check box. An array leaf is read as comma-separated
                    // shorts, so "1, 2,3" gives {1, 2, 3}, empty text gives null, and "1,,2" fails
                    // with FormatException on the empty item.
                    if (row.Value is CheckBox)
                        value = (row.Value as CheckBox).Checked;
                    else if (type.IsEnum)
                        value = Enum.Parse(type, row.Value.Text);
                    else if (type.IsArray)
                        value = row.Value.Text.Length == 0 ? null : Array.ConvertAll(row.Value.Text.Split(','), s => (short)Convert.ChangeType(s.Trim(), typeof(short)));
                    else
                        value = Convert.ChangeType(row.Value.Text, type);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    DRARINIX.DRARINIXControls.GeneralUI.ActivateWarningMsgWnd(m_page.FindForm(), "Settings", m_key + " settings",
                        "\"" + row.Value.Text + "\" is not a valid value for " + row.Value.Name + ".");
                    return false;
                }
                values.Add(value);
            }
            // Writing starts only after every row has parsed, so one bad row leaves all fields
            // unchanged.
            for (int i = 0; i < m_rows.Count; i++)
            {
                // GetValue of a struct field gives a boxed copy; SetValue changes that box in
                // place and the box is stored back, since changing the copy alone would not reach
                // the static field.
                object root = m_rows[i].Key[0].GetValue(null);
                m_rows[i].Key[0].SetValue(null, SetValue(root, m_rows[i].Key, 1, values[i]));
            }
            return true;
        }

        /// <summary>
        /// For the chain m_CADSettings, units, decimalPoint, index 2 sets decimalPoint on the boxed
        /// units, index 1 sets that box into the boxed m_CADSettings, and the caller stores the
        /// result; a one-field chain returns the new value directly.
        /// </summary>
        private static object SetValue(object owner, FieldInfo[] path, int index, object value)
        {
            if (index == path.Length)
                return value;
            path[index].SetValue(owner, SetValue(path[index].GetValue(owner), path, index + 1, value));
            return owner;
        }

        public void RestoreUISettings()
        {
            foreach (KeyValuePair<FieldInfo[], Control> row in m_rows)
            {
                object value = row.Key[0].GetValue(null);
                for (int i = 1; i < row.Key.Length; i++)
                    value = row.Key[i].GetValue(value);
                // A null array is not an Array, so it falls to Convert.ToString and shows as empty
                // text, which SaveValues turns back into null.
                if (row.Value is CheckBox)
                    (row.Value as CheckBox).Checked = (bool)value;
                else if (value is Array)
                    row.Value.Text = string.Join(",", Array.ConvertAll((short[])value, s => s.ToString()));
                else
                    row.Value.Text = Convert.ToString(value);
            }
        }

        public void Dispose()
        {
            if (m_page != null && !m_page.IsDisposed)
                m_page.Dispose();
        }
    }

    public class LoadSettingsUI : SettingsPageUI
    {
        public LoadSettingsUI(string applicationName, ApplicationCategory appCategory)
            : base("Load", typeof(LoadSettings), "m_LoadSettings", "UseSoftwaredriver", "Defaultview")
        {
        }
    }

    public class CADSettingsUI : SettingsPageUI
    {
        public CADSettingsUI(string applicationName, ApplicationCategory appCategory)
            : base("CAD", typeof(CADSettings), "m_CADSettings")
        {
        }
    }

    public class BatchSettingsUI : SettingsPageUI
    {
        public BatchSettingsUI(string applicationName, ApplicationCategory appCategory)
            : base("Batch", typeof(BatchSettings), "m_BatchSettings")
        {
        }
    }

    public class GraphicsSettingsUI : SettingsPageUI
    {
        public GraphicsSettingsUI(string applicationName, ApplicationCategory appCategory)
            : base("Graphics", typeof(GraphicsSettings), "displayQuality", "openGLRendering")
        {
        }
    }

    /// <summary>The remembered password (lastpwd) is not shown.</summary>
    public class LicenseSettingsUI : SettingsPageUI
    {
        public LicenseSettingsUI(string applicationName, ApplicationCategory appCategory)
            : base("License", typeof(LicenseSettings), "m_LicSettings")
        {
            // The hidden name is the full caption of the nested field, as AddRows builds it.
            m_hiddenFields = new string[] { "m_LicSettings.lastpwd" };
        }
    }
}
