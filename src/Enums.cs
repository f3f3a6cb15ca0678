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

    // Values of GVars.ActiveTown. Neutral is the town whose roster holds 15 creatures
    // (TownStartingId[9], 126 to 140), which PageTowns lays out with the extra slot 33.
    enum TownId
    {
        Neutral = 10
    }

    // Values of GVars.GameLanguage.
    enum LanguageId
    {
        English = 0,
        Russian = 1,
        Polish = 2
    }
}
