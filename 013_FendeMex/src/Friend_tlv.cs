/*
 * Friend_tlv is a friend entry that reuses SocialDataBase for its social IDs and display name, and
 * each of its methods forwards to a base-class add, load or save routine.
 */
using Spring.Comms;

namespace FendeMex
{
    class Friend_tlv : SocialDataBase
    {
        public Friend_tlv() : base()
        {

        }
        public bool SetUpNewFriend(SocialType socialtype, string SocialUID, string DisplayName)
        {
            bool Added;
            // Returns whatever AddNewOrExistingID reports for the single ID.
            Added = AddNewOrExistingID(DisplayName, socialtype, SocialUID);
            return Added;

        }

        public void LoadFriend_tlv(SEngine.Reader reader)
        {
            // Load and save both pass false as the second argument, so the two formats stay
            // matched.
            LoadSocialDataBase(reader, false);
        }
        public void SaveFriend_tlv(SEngine.Writer writer)
        {
            SaveSocialDatabase(writer, false);
        }
        //**********Used for Version 35 data migration
        public void LoadFriend_V35(SEngine.Reader reader)
        {
            this.LoadV35(reader);
        }
        public void SaveFriend_V35(SEngine.Writer writer)
        {
            SaveV35(writer);
        }
        //**********END OF Used for Version 35 data migration
    }
}
