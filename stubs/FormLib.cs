// Stand-in for the Basic4ppc add-on FormLib (outside code, written from its callers in src/).
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

namespace FormLib
{
    public class FormLib
    {
        public FormLib(Form form, b4p prog) { }

        public void SetFontStyle(object control, bool bold, bool italic, bool underline, bool strikeout)
        {
            Control target = (Control)control;
            FontStyle style = (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0)
                | (underline ? FontStyle.Underline : 0) | (strikeout ? FontStyle.Strikeout : 0);
            target.Font = new Font(target.Font, style);
        }
    }
}
