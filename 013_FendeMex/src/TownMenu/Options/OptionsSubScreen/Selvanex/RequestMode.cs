namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    /// <summary>
    /// Default is 0 and is the default value.
    /// </summary>
    enum RequestMode
    {
        Default
    }
}
