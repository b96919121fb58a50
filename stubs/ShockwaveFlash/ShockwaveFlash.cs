// Stand-in for the Shockwave Flash control (AxShockwaveFlashObjects interop) as calbeRel uses it: a plain
// player that keeps the movie name, play state and the variables set; it runs no Flash.
using System.Collections.Generic;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        readonly Dictionary<string, string> variables = new Dictionary<string, string>();
        bool playing;
        public string Movie { get; set; }
        public void Play() => playing = true;
        public void Stop() => playing = false;
        public void SetVariable(string name, string value) => variables[name] = value;
    }
}
