namespace Spring.Comms
{
    /// <summary>
    /// Message payload. SID, PT and PPID can be set but not read from outside the class.
    /// </summary>
    public class PixPackage
    {
        public string SID { set; private get; }
        public string PT { set; private get; }
        public string PPID { set; private get; }
        public string PLO { get; set; }
        public string PLOH { get; set; }
    }
}
