// Stand-in for Basic4ppc's helper library Other.Other (outside code, written from its callers in src/).
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using Dbasic;

namespace Other
{
    public class Other
    {
        readonly b4p prog;

        public Other(b4p prog) { this.prog = prog; }

        public string IsNumber(string s)
        {
            double number;
            return double.TryParse(s, NumberStyles.Float, b4p.cul, out number) ? "true" : "false";
        }

        public void Shell(string program, string args)
        {
            Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false });
        }

        public Bitmap GetBitmapFromString(object item)
        {
            return new Bitmap(Path.Combine(prog.b4pdir, item.ToString()));
        }

        public IComparer GetComparar(int kind)
        {
            return new CCompareNumbers();
        }

        public string FixRuntimeControlName(string name, string module)
        {
            return "_" + module + "_" + name;
        }
    }
}
