// Stand-in for the third-party MetroFramework UI library, which NuGet does not serve here.
// Each control is its WinForms counterpart with the members the program sets; the style-only
// ones are plain properties.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroRadioButton : RadioButton
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
        public string PromptText { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        public bool UseSelectable { get; set; }
        /// <summary>
        /// Nothing shows this text in the stub, unlike MetroFramework's text box, which draws it as
        /// a hint while the box is empty.
        /// </summary>
        public string PromptText { get; set; }
    }

    public class MetroLabel : Label
    {
        public MetroLabelSize FontSize { get; set; }
        public MetroLabelWeight FontWeight { get; set; }
        public bool UseCustomForeColor { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroTabControl : TabControl
    {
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
        public bool UseCustomBackColor { get; set; }
        public bool UseStyleColors { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
    }

    public class MetroUserControl : UserControl
    {
    }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public bool Resizable { get; set; }
        public bool DisplayHeader { get; set; }
        public bool Movable { get; set; }
    }
}

namespace MetroFramework.Drawing.Html
{
    /// <summary>
    /// This is a plain Label here, so any markup in Text shows as written, unlike MetroFramework's
    /// HtmlLabel, which renders it as HTML.
    /// </summary>
    public class HtmlLabel : Label
    {
        public bool AutoScroll { get; set; }
        public System.Drawing.Size AutoScrollMinSize { get; set; }
    }
}

namespace MetroFramework
{
    public enum MetroLabelSize { Small, Medium, Tall }
    public enum MetroLabelWeight { Light, Regular, Bold }
}
