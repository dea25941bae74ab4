/*
 * Five texture sheet choices, numbered 0 to 4 in the order listed.
 */
namespace FendeMex.BeachBattle.EnvironmentData
{
    enum TEXTUREToDrawWith
    {
        Tex_VikingIslands,
        Tex_VikingIslands2,
        Tex_VikingIslands3,
        Tex_LandBattle,
        EV_Tex_EventSheet
    }
}
