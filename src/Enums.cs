namespace h3assist
{
    // Indices into GLists.MainImageList, as LoadMainImages adds them.
    enum MiId
    {
        Popup_0 = 40,
        Popup_1 = 41,
        Popup_2 = 42,
        Popup_3 = 43,
        Popup_4 = 44,
        Pedestal_Upgraded_L = 57,
        Pedestal_Upgraded_Neutral_L = 58
    }

    // Values of GVars.ActiveTown.
    enum TownId
    {
        Neutral = 12
    }

    // Values of GVars.GameLanguage.
    enum LanguageId
    {
        English = 0,
        Russian = 1,
        Polish = 2
    }
}
