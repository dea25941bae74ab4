/*
 * Message record of five string properties that packets carry singly or in lists.
 */
namespace Spring.Comms
{
    /// <summary>
    /// Message payload.
    /// </summary>
    public class PixPackage
    {
        public string SID { set; get; }
        public string PT { set; get; }
        public string PPID { set; get; }
        public string PLO { get; set; }
        public string PLOH { get; set; }
    }
}
