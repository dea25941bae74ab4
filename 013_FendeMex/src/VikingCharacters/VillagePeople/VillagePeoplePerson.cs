/*
 * Names the village characters; the trailing comma after BartenderLady is allowed and adds no
 * member.
 */
namespace FendeMex.VikingCharacters.VillagePeople
{
    enum VillagePeoplePerson
    {
        PierGuy_Y,
        BoatYardGuy_M,
        WeaponsAndRecruitmentGuy_C,
        OptionsLady,
        HalOfLootPerson_A,
        DefaaultPlayerViking,
        TutorialGuy,
        BartenderLady,
    }
}
