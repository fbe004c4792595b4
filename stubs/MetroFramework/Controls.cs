// Stand-in for MetroFramework (not served by any package registry): the Metro controls the Settings dialog uses, as the
// plain Windows Forms controls with the Metro style settings kept as properties.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        /// <summary>
        /// FontSize and FontWeight are only kept in this stub; in MetroFramework they choose the
        /// font the button is drawn with.
        /// </summary>
        public MetroButtonSize FontSize { get; set; }
        public MetroButtonWeight FontWeight { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroLabel : Label
    {
        public MetroLabelSize FontSize { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool WrapToLine { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        /// <summary>The button that can stand inside the box; it is hidden in every box of the dialog.</summary>
        public sealed class MetroTextButton : MetroButton
        {
            public MetroColorStyle Style { get; set; }
            public MetroThemeStyle Theme { get; set; }
        }

        public MetroTextButton CustomButton { get; } = new MetroTextButton();
        public MetroTextBoxSize FontSize { get; set; }
        public string PromptText { get; set; }
        public bool ShowClearButton { get; set; }
        public bool UseSelectable { get; set; }
        /// <summary>
        /// WaterMark and PromptText are only kept in this stub; MetroFramework shows them as hint
        /// text in an empty box.
        /// </summary>
        public string WaterMark { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool UseSelectable { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public MetroCheckBoxSize FontSize { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroRadioButton : RadioButton
    {
        public MetroCheckBoxSize FontSize { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTabControl : TabControl
    {
        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }
}
