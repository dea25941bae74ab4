/*
 * Maps each VillagePeoplePerson value to the fixed Rectangle used to build that town character;
 * RecruitGuy, for example, uses the one for WeaponsAndRecruitmentGuy_C.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.VikingCharacters.VillagePeople
{
    class VillagePeopleData
    {
        /// <summary>
        /// A shared, writable static alpha that RecruitGuy passes for its text frame, so changing
        /// it affects every later SetAlpha call that reads it.
        /// </summary>
        internal static float TextBoxAlpha = 1.0f;

        internal static Rectangle GetVillagePeopleRectum(VillagePeoplePerson villageperson)
        {
            // This fallback is returned for any person the switch does not assign. That includes
            // HalOfLootPerson_A, whose case breaks without setting a value.
            Rectangle Retum = new Rectangle(0,0,1000, 1000);

            switch (villageperson)
            {

                case VillagePeoplePerson.PierGuy_Y:
                    // PierGuy_Y is the only case that depends on a flag: when IsSongkran is set it
                    // gets a different rectangle.
                    if (GameFlags.IsSongkran)
                    {
                        Retum = new Rectangle(886, 344, 16, 25);
                    }
                    else
                    {
                        Retum = new Rectangle(664, 990, 13, 17);
                    }
                    break;

                case VillagePeoplePerson.BoatYardGuy_M:
                    Retum = new Rectangle(568, 1010, 13, 14);
                    break;

                case VillagePeoplePerson.WeaponsAndRecruitmentGuy_C:
                    Retum = new Rectangle(604, 995, 11, 12);
                    break;

                case VillagePeoplePerson.OptionsLady:
                    Retum = new Rectangle(473, 1007, 18, 17);
                    break;

                case VillagePeoplePerson.HalOfLootPerson_A:
                    break;

                // DefaaultPlayerViking and TutorialGuy return the same rectangle.
                case VillagePeoplePerson.DefaaultPlayerViking:
                    Retum = new Rectangle(638, 1008, 18, 16);
                    break;

                case VillagePeoplePerson.TutorialGuy:
                    Retum = new Rectangle(638, 1008, 18, 16);
                    break;

                case VillagePeoplePerson.BartenderLady:
                    Retum = new Rectangle(524, 991, 15, 15);
                    break;


            }//switch (villageperson)

            return Retum;
        }//internal static Rectangle GetVillagePeopleRectum(VillagePeoplePerson villageperson)
    }//class VillagePeopleData
}//namespace FendeMex.VikingCharacters.VillagePeople
