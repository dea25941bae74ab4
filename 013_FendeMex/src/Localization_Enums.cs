namespace FendeMex.Localization_Enums
{
    /// <summary>
    /// Text ids of the custom adverts' lines, numbered on from the highest id the code reads by number (2761).
    /// </summary>
    enum TEXT_IDENTIFIERS
    {
        ADVERT_ADVERT_DIEDUNGEON_TEXT_0 = 2762,
        ADVERT_ADVERT_DIEDUNGEON_TEXT_1,
        ADVERT_ADVERT_DIEDUNGEON_TEXT_2,
        ADVERT_ADVERT_DIEDUNGEON_TEXT_3,
        ADVERT_ADVERT_DIEDUNGEON_TEXT_4,
        ADVERT_ADVERT_DIEDUNGEON_TITLE,
        ADVERT_TURTLE_TEXT_0,
        ADVERT_TURTLE_TEXT_1,
        ADVERT_TURTLE_TEXT_2,
        ADVERT_TURTLE_TEXT_3,
        ADVERT_TURTLE_TEXT_4,
        ADVERT_TURTLE_TEXT_5,
        ADVERT_TURTLE_TITLE
    }
}
