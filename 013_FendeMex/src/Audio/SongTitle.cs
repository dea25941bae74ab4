/*
 * Names the songs the audio code can select; None is 0, so an unset SongTitle reads as None.
 */
namespace FendeMex.Audio
{
    public enum SongTitle
    {
        None,
       

        IntroTrack,
        Menu,
        RandomBattleMusic,
        RandomGameTrack01,
        RandomGameTrack02,
        RandomGameTrack03,
        RandomMenu,
        BeachBattle,
       
     
        Vallhalla,
        IntroStory,

        Chest,
        Boss,

        Forge,

        Event,

        Ascend,
        Spooky,

        GameOver,

        GameOverWin
        
    }
}
