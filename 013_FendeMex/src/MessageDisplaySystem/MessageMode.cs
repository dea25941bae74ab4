/*
 * Message display modes; VersionNumberError is 0 and the default, and None is 5.
 */
namespace FendeMex.MessageDisplaySystem
{
    enum MessageMode
    {
        VersionNumberError, GeneralAnnouncement,GhostError, GiftPack, AcountConflict, None
    }
}
