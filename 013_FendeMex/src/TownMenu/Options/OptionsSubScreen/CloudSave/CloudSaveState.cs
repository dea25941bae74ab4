/*
 * Cloud save screen states.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave
{
    enum CloudSaveState
    {
      /// <summary>
      /// CompareLoadSetUp (6) comes before CompareLoad (7).
      /// </summary>
      SelectSaveOrLoad, ConfirmSave, WaitingForSave, SaveComplete, ConfirmLoad,WaitingForLoad, CompareLoadSetUp,CompareLoad, ConfirmLoad_WithComparison, LoadFromCloudFinalScreen, ErrorScreen,
      /// <summary>
      /// GC_Cloudsave (12) comes before GC_CloudsaveSetUp (13), and None is 14.
      /// </summary>
      NotSignedIn,GC_Cloudsave, GC_CloudsaveSetUp, None
    }
}
