// Stand-in for the Shockwave Flash control (AxShockwaveFlashObjects interop) as calbeRel uses it: a plain
// control that keeps the movie name; it runs no Flash, so Play, Stop and SetVariable do nothing.
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        public string Movie { get; set; }
        public void Play() { }
        public void Stop() { }
        public void SetVariable(string name, string value) { }
    }
}
