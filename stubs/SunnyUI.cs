/*
 * Stand-in for the Sunny.UI control library, which no registry here serves: each control is a
 * plain Windows Forms control, and BaseConfig<T>.Current hands out one T, made on first use.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }
}
