using System;

namespace calbeRel
{
    /// <summary>
    /// Analysis board of the spike analysis panel: the eTrace analysis templates and results
    /// applied to one spike file buffer (PSTH) per protocol.
    /// </summary>
    public class PSTHAnalysis : Analysis.eTraceAnalysis
    {
        public global::Experiment.PSTHControl.SpikeFileBuffer[] FileBuffer = new global::Experiment.PSTHControl.SpikeFileBuffer[10];
        /// <summary>0: PSTH, 1: ISI histogram.</summary>
        public int GraphMode = 0;
        public int ISIFrom = 0;
        public int ISITo = 0;

        /// <summary>Runs the analysis template on the PSTH of protocol 0.</summary>
        public void TemplateLoad(int Mode, string ModeName)
        {
            TemplateLoad(FileBuffer[0].PSTH, Mode, ModeName);
        }
    }
}
