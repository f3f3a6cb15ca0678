namespace h3assist
{
    // Luck and morale button frames: indices into GLists.MainImageList (LoadMainImages).
    enum ImageMainEnum
    {
        Bad = 45,
        Neutral = 46,
        Good = 47
    }

    // Skill numbers of GetSkillModifier, called with the attacker's side: Attack and Archery
    // read the attacker's hero, Armorer the defender's.
    enum H3_Heroskills
    {
        Attack = 0,
        Archery = 2,
        Armorer = 4
    }

    // Side argument of GetSpellBonus: 2 reads the right hero's school levels, 1 the left's; the
    // simulator subtracts the attacker's side to read the defender's.
    enum H3_SpellTypeLevel
    {
        FixHealth = 2
    }

    // Spell numbers of GetSpellBonus.
    enum H3_Abilities
    {
        Shield = 10,
        AirShield = 11
    }

    // Attacker ids whose damage goes by the defender's MIND_IMMUNE (Sprite) or MAGIC_IMMUNE
    // (FairyDragon) entry.
    enum H3_sims_Creatures
    {
        Sprite = 122,
        FairyDragon = 123
    }

    // Side numbers of HandleBmpCount.
    enum H3_Sides
    {
        Left = 0,
        Right = 1
    }
}
