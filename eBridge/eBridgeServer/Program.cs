namespace eBridgeServer
{
    /// <summary>
    /// Starts the eBridge server: the argument is the communication type of EbridgeProgram.Run
    /// (0 WebSocket, 1 plain TCP, 2 WebSocket on Linux). The listeners keep the process alive.
    /// The panels of a protocol (behind the licence) are SBPanels, which make WinForms objects:
    /// under Mono they need an X display (xvfb-run), though no window opens.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            eBridge.EbridgeProgram.Run(args.Length > 0 ? int.Parse(args[0]) : 0);
        }
    }
}
