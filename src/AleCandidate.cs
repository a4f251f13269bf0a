namespace VarAC
{
    /// <summary>
    /// One frequency that the ALE connect window (Form59) may try: how the station was heard there
    /// (average SNR, beacons, minutes since last heard), why it was chosen (basis), and why it
    /// must be skipped (reason; "" when it may be called).
    /// </summary>
    public class AleCandidate
    {
        public long frequency;
        /// <summary>
        /// The average SNR in dB; -100 or less when no SNR is known.
        /// </summary>
        public double avg_snr = -100;
        public int beacons;
        public double minutes_since_heard;
        /// <summary>
        /// What made this frequency a candidate, shown when it can be called.
        /// </summary>
        public string basis = "";
        /// <summary>
        /// Why this frequency is not called ("" when it is).
        /// </summary>
        public string reason = "";
    }
}
