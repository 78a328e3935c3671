// Stand-in for Basic4ppc's runtime classes in namespace Dbasic (streams and the numeric comparer); outside code, written from its callers in src/.
using System.Collections;
using System.IO;
using System.Text;

namespace Dbasic
{
    public interface IStream
    {
        void Close();
    }

    public class CStreamReader : StreamReader, IStream
    {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding) { }
    }

    public class CStreamWriter : StreamWriter, IStream
    {
        public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) { }
    }

    // Compares two items as numbers read with b4p.cul.
    public class CCompareNumbers : IComparer
    {
        public int Compare(object x, object y)
        {
            return double.Parse(x.ToString(), b4p.cul).CompareTo(double.Parse(y.ToString(), b4p.cul));
        }
    }
}

// Basic4ppc's plug-in namespace: src imports it and uses nothing from it.
namespace Dbasic.DbasicPlugins { }
