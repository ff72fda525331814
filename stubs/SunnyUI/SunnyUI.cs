/*
 * Stand-in for the SunnyUI control library, which no registry here serves: only what the
 * settings dialog uses, each control being the plain Windows Forms control it stands for.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>The OK dialog base: its btnOK closes the dialog with DialogResult.OK.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK;

        public UIEditForm()
        {
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 36 };
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
