// Stand-in for the Windows API Code Pack's GlassForm. The Code Pack is not served by NuGet, and its
// glass calls need Windows' dwmapi.dll. There is no desktop compositor here, so composition is always
// off and every dialog takes its Aqua fallback; nothing is ever excluded from glass.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class GlassForm : Form
    {
        public static bool AeroGlassCompositionEnabled
        {
            get { return false; }
        }

#pragma warning disable 67 // Composition never changes here, so the event is never raised.
        public event EventHandler<AeroGlassCompositionChangedEventArgs> AeroGlassCompositionChanged;
#pragma warning restore 67

        public void ExcludeControlFromAeroGlass(Control control)
        {
        }
    }

    public class AeroGlassCompositionChangedEventArgs : EventArgs
    {
        public bool GlassAvailable { get; set; }
    }
}
