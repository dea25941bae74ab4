namespace Spring.Comms.TCP
{
    /// <summary>
    /// States of the frame reassembly in TCPMainLoop.
    /// </summary>
    public enum PacketBufferState
    {
        NO_HEADER,      // haven't received the header yet.
        WAITING_HEADER, // header is incomplete.
        BODY,           // received header, and parsed.
        DONE            // done.
    }
}
