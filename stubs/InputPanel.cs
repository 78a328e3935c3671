// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Pocket PC's on-screen keyboard (a device): it only keeps Enabled.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
