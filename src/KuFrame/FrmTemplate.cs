// KuFrame library (the maker's, not to be had here): written again from this program's callers.
using System.Windows.Forms;

namespace KuFrame
{
    /// <summary>
    /// 窗体模板: a form that shows texts (Display), loads its controls from data (LoadData) and
    /// stores them back (SaveData).
    /// </summary>
    public class FrmTemplate : Form
    {
        public virtual void Display() { }

        public virtual void LoadData() { }

        public virtual void SaveData() { }

        /// <summary>
        /// Selects the item with text s, or the first item when there is none.
        /// </summary>
        protected void SetComboText(ComboBox cbo, string s)
        {
            int index = cbo.Items.IndexOf(s);
            cbo.SelectedIndex = index >= 0 ? index : (cbo.Items.Count > 0 ? 0 : -1);
        }
    }
}
