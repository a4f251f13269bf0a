// Stand-in for the OmniRig COM server's type library (a Windows-only rig-control server). It holds
// only the types and members the settings window compiles against. There is no COM activation here:
// a stand-in engine reports InterfaceVersion 0, so the code's own "OmniRig is not installed" branch
// is taken. The RigParamX values are placeholders, not OmniRig's own flag values.
namespace OmniRig
{
    /// <summary>
    /// Rig parameters used by the settings window (mode, PTT state, VFO choice).
    /// </summary>
    public enum RigParamX
    {
        PM_UNKNOWN = 0,
        PM_SSB_U = 1,
        PM_DIG_U = 2,
        PM_FM = 3,
        PM_TX = 4,
        PM_RX = 5,
        PM_VFOA = 6,
        PM_VFOB = 7
    }

    /// <summary>
    /// One rig of the OmniRig engine: mode, PTT, VFO and frequencies A and B.
    /// </summary>
    public class RigX
    {
        public RigParamX Mode { get; set; }
        public RigParamX Tx { get; set; }
        public RigParamX Vfo { get; set; }
        public int FreqA { get; set; }
        public int FreqB { get; set; }

        /// <summary>
        /// Sets both VFOs to the frequency (simplex).
        /// </summary>
        public void SetSimplexMode(int freq)
        {
            FreqA = freq;
            FreqB = freq;
        }
    }

    /// <summary>
    /// The OmniRig engine. This stand-in is "not installed": InterfaceVersion is 0.
    /// </summary>
    public class OmniRigX
    {
        public int InterfaceVersion { get; } = 0;
        public RigX Rig1 { get; } = new RigX();
        public RigX Rig2 { get; } = new RigX();
    }
}
