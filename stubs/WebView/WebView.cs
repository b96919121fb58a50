// Stand-in for the WebView control of Microsoft.Toolkit.Forms.UI.Controls as calbeRel uses it: a plain
// control that keeps the Source address; there is no browser behind it.
using System;
using System.Windows.Forms;

namespace Microsoft.Toolkit.Forms.UI.Controls
{
    public class WebView : Control
    {
        public Uri Source { get; set; }
    }
}
