using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace h3assist
{
    /// <summary>
    /// Process-wide state shared by the main window and the pages. The counts must agree with the
    /// bundled data files and images, and the town tables with the creature order in creatures.xml.
    /// </summary>
    static class GVars
    {
        // 1 to 12: ten towns, then the factory (11) and the neutral roster (12).
        public static int ActiveTown = 1;
        // 0 English, 1 Russian.
        public static int GameLanguage = 0;
        // Set while code fills input fields, so their change handlers do not recalculate.
        public static bool HideTriggers = false;
        public static bool RememberPos = false;
        public static int PositionX = 20;
        public static int PositionY = 20;
        // Percent, clamped to 50..200 by SetWindowScale.
        public static int WindowScale = 100;

        // Objects followed by dwellings: the part of FullGoodiesList before the artifacts.
        public static int GoodiesCount = 236;
        public static int DwellingsCount = 95;
        public static int ArtifactsCount = 20;
        public static int TownsCount = 12;
        public static int SpellsCount = 70;
        // Four magic levels for each of the four schools.
        public static int SpellLevelsCount = 16;
        public static int HeroClassesCount = 22;

        public static SolidColorBrush Gray70 = new SolidColorBrush(Color.FromRgb(179, 179, 179));

        // First creature id of each town (town id 0 to 11); a town's creatures are contiguous.
        public static int[] TownStartingId = { 0, 14, 28, 42, 56, 70, 84, 98, 112, 126, 141, 157 };
        // First dwelling id of each town: seven each, eight for towns 8 and 10, two blocks of
        // eight for town 11.
        public static int[] TownStartingId_Dwellings = { 0, 7, 14, 21, 28, 35, 42, 49, 56, 64, 71, 79 };

        // Chance in percent of each spell (second index) in the mage guild of each town (first).
        public static int[,] Probs = new int[11, SpellsCount];

        // Skill ids in the order of the Russian skill names.
        public static int[] RusSkillSort = { 0, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 1, 19, 20, 21, 22, 23, 24, 25, 26, 27, 2, 3, 4, 5, 6, 7, 8 };

        public static class Calc
        {
            public static bool[] mVisible = { true, true, true, true, true, true, true, true, true };
            public static int[] mInput = new int[18];
            // Movement points per step, straight and diagonal, for each block: offroad normal,
            // rough, sand or snow, swamp; roads dirt, gravel, cobblestone; flying.
            public static int[] mCost = { 100, 141, 125, 176, 150, 212, 175, 247, 75, 106, 65, 91, 50, 70, 100, 141, 100, 141 };
            public static int mHero = 0;
            public static int[] dInput = new int[3];
            public static int Creature_Id = -1;
            // Experience that reaches level i + 1.
            public static int[] xData = { 0, 1000, 2000, 3200, 4600, 6200, 8000, 10000, 12200, 14700, 17500, 20600, 24320, 28784, 34140, 40567, 48279, 57533, 68637, 81961, 97949, 117134, 140156 };
            public static int xInput = 0;
            public static int xCurrentLevel = 1;
            public static int mk_Owned = 1;
            public static int mk_UpperSelection = 0;
            // Rates at one market, named in Mk_Calc_results 0 Vampire, 1 Vampire (undead),
            // 2 Swordsman, 3 Nightmare, 4 Requiem, 5 Beholder, 6 Maggot, 7 Cyclops King: gold for
            // one common (0) or rare (1) resource, common sold for gold (2, unread: mode 3 reads
            // mk_RateSource25), common for one common (3) or rare (4), gold for one rare sold
            // (5, "50% rule"), rare for one common (6) or rare (7).
            public static int[] mk_Rates = { 2500, 5000, 25, 10, 20, 50, 5, 10 };
            // Gold for one common resource sold, by markets owned (1 to 9): "25% rule".
            public static double[] mk_RateSource25 = { 25, 37, 50, 62, 75, 87, 100, 112, 125 };
        }

        public static class Guardian
        {
            public static int Mode = 0;
            public static bool K = true;
            public static bool Collapse = false;
            public static int[] FixedValue = new int[8];
            public static int Zone_NativeTownId = 0;
            public static double Zone_NativeTowns = 1;
            public static double Zone_TotalTowns = 1;
            // 0 weak, 1 average, 2 strong.
            public static int GuardStrength = 1;
            public static int FilterTown = 0;
            public static int[] CreaturesInTown = { 14, 14, 14, 14, 14, 14, 14, 14, 14, 15, 16, 18 };
            public static int Creature_Id = -1;
            public static int Creature_RangeSelection = 3;
            public static int Creature_RangeMin = 20;
            public static int Creature_RangeMax = 49;
            public static int Creature_RangeMin_1w = 0;
            public static int Creature_RangeMax_1w = 0;
            public static int[] Stack_QtyMin = { 1, 5, 10, 20, 50, 100, 250, 500, 1000 };
            public static int[] Stack_QtyMax = { 4, 9, 19, 49, 99, 249, 499, 999, 9999 };
            public static string[] Eligibility_Range = { "", "", "" };
            // -2 marks an empty slot, as RemoveGoodie leaves it; -1 is a custom value's id.
            public static int[] GoodieSlotId = { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2 };
            public static int[] GoodieSlotValue = { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2 };
            public static int GoodieSum = 0;
            public static int Goodie_SenderSlot = 0;
            public static int Sender_Slot = 0;
            public static int Neutral_dw_toggle = 1;
            public static int TotalTreasureValue = 0;
            public static int TotalWeeks = 1;
            public static int Lower_GuardianRangeValue = 0;
            public static int Upper_GuardianRangeValue = 0;
            // Guard value by GuardStrength: (total - Index1) * Index2 + (total - Index3) * Index4,
            // each part counted from 0.
            public static int[] Index1 = { 2500, 1500, 1000 };
            public static double[] Index2 = { 0.5, 0.75, 1.0 };
            public static int[] Index3 = { 7500, 7500, 7500 };
            public static double[] Index4 = { 0.5, 1.0, 1.5 };
        }

        public static class Damage
        {
            public static bool AiBar = false;
            public static bool RandomMoraleLuck = false;
            public static bool MoraleStreak = false;
            public static bool HalfDamage = false;
            public static bool BiggerLogFont = false;
            public static bool Options_Btn = false;

            public static long Morales = 0;
            public static long DoubleMorales = 0;
            public static int TripleMorales = 0;
            public static int QuadMorales = 0;
            public static int QuintMorales = 0;

            public static string HateIncrease_Text = "";
            public static string ReducedDefense_Text = "";
            public static string ReducedAttack_Text = "";
            public static string NoMeleePenalty_Text = "";
            public static string NoObstaclePenalty_Text = "";
            public static string NoRangePenalty_Text = "";
            public static string NoRetaliation_Text = "";
            public static string MagicImmune_Text = "";
            public static string MindImmune_Text = "";
            public static string Revenge_Text = "";

            public static bool Center_ShowRanged = false;
            public static bool Center_ShowMagic = false;
            public static bool Center_SimMode = false;
            public static bool Center_RangedRetal = false;
            public static bool Center_RangePenalty = false;
            public static bool Center_ObsPenalty = false;

            // Luck and morale levels 0 to 6, 3 being neutral.
            public static int LeftLuck = 3;
            public static int RightLuck = 3;
            public static int LeftMorale = 3;
            public static int RightMorale = 3;
            // Per-mille chance of each luck or morale level.
            public static int[] LuckChance = { 125, 83, 42, 0, 42, 83, 125 };
            // Rolls above this count as high rolls: 90 to 100, the top colour band of the sim log.
            public static int HighRoll_Th = 89;

            public static int Left_Count = 0;
            public static int Right_Count = 0;
            // The last accepted counts of slots 7 and 8, kept equal to Surrender.dsInput[7] and [8].
            public static int Stored_Left_Count = 1;
            public static int Stored_Right_Count = 1;
            public static int Left_LevelInput = 1;
            public static int Right_LevelInput = 1;
            public static int Left_AttackInput = 0;
            public static int Right_AttackInput = 0;
            public static int Left_DefenseInput = 0;
            public static int Right_DefenseInput = 0;

            public static int Left_OffLevel = 0;
            public static int Right_OffLevel = 0;
            public static int Left_ArmLevel = 0;
            public static int Right_ArmLevel = 0;
            public static int Left_ArhLevel = 0;
            public static int Right_ArhLevel = 0;
            public static bool Left_OffSpec = false;
            public static bool Right_OffSpec = false;
            public static bool Left_ArmSpec = false;
            public static bool Right_ArmSpec = false;
            public static bool Left_ArhSpec = false;
            public static bool Right_ArhSpec = false;
            public static bool Left_Arch1 = false;
            public static bool Right_Arch1 = false;
            public static bool Left_Arch2 = false;
            public static bool Right_Arch2 = false;
            public static bool Left_Arch3 = false;
            public static bool Right_Arch3 = false;
            public static bool Left_Native = false;
            public static bool Right_Native = false;

            // Magic school levels 0 to 3.
            public static int Left_Air = 0;
            public static int Right_Air = 0;
            public static int Left_Earth = 0;
            public static int Right_Earth = 0;
            public static int Left_Fire = 0;
            public static int Right_Fire = 0;
            public static int Left_Water = 0;
            public static int Right_Water = 0;

            public static bool Left_Bless = false;
            public static bool Right_Bless = false;
            public static bool Left_Curse = false;
            public static bool Right_Curse = false;
            public static bool Left_Bloodlust = false;
            public static bool Right_Bloodlust = false;
            public static bool Left_Weakness = false;
            public static bool Right_Weakness = false;
            public static bool Left_Shield = false;
            public static bool Right_Shield = false;
            public static bool Left_AirShield = false;
            public static bool Right_AirShield = false;
            public static bool Left_Stoneskin = false;
            public static bool Right_Stoneskin = false;
            public static bool Left_Prayer = false;
            public static bool Right_Prayer = false;
            public static bool Left_Precision = false;
            public static bool Right_Precision = false;
            public static bool Left_Frenzy = false;
            public static bool Right_Frenzy = false;
            public static bool Left_Blind = false;
            public static bool Right_Blind = false;
            public static double Right_BlindModifier = 1;
            public static int Left_DisRay = 0;
            public static int Right_DisRay = 0;

            public static bool Left_IsRanged = false;
            public static bool Right_IsRanged = false;
            public static bool Left_MoraleImmune = false;
            public static bool Right_MoraleImmune = false;

            public static int Left_TotalAttack = 0;
            public static int Right_TotalAttack = 0;
            public static int Left_TotalDefense = 0;
            public static int Right_TotalDefense = 0;
            public static int Left_TotalMinDamage = 0;
            public static int Right_TotalMinDamage = 0;
            public static int Left_TotalMaxDamage = 0;
            public static int Right_TotalMaxDamage = 0;
            public static int Left_TotalHealth = 0;
            public static int Right_TotalHealth = 0;
            public static int Left_TotalSpeed = 0;
            public static int Right_TotalSpeed = 0;

            public static double AverageAttacker_Damage = 0;
            public static double AverageAttackerSim_Damage = 0;
            public static double AverageAttackerSim_Kills = 0;

            public static int Left_SimHp = 0;
            public static int Right_SimHp = 0;
            public static int Left_SimHpRemainder = 0;
            public static int Right_SimHpRemainder = 0;
            public static int Left_SimDamage = 0;
            public static int Right_SimDamage = 0;
            public static int Left_SimKills = 0;
            public static int Right_SimKills = 0;
            public static int Left_KilledTotal = 0;
            public static int Right_KilledTotal = 0;
            public static int Left_SimWins = 0;
            public static int Right_SimWins = 0;
            public static int Left_SimHighRolls = 0;
            public static int Right_SimHighRolls = 0;
            public static int Left_GoodLuck = 0;
            public static int Right_GoodLuck = 0;
            public static int Left_BadLuck = 0;
            public static int Right_BadLuck = 0;
            public static int Left_GoodMorale = 0;
            public static int Right_GoodMorale = 0;
            public static int Left_BadMorale = 0;
            public static int Right_BadMorale = 0;

            public static int BattleCounter = 0;
            public static int RoundCounter = 0;
            public static bool BattleEnded = false;

            // The row being written to GLists.BattleLog.
            public static int log_Side = 0;
            public static int log_BattleId = 0;
            public static int log_RoundId = 0;
            public static int log_AttackerId = 0;
            public static int log_AttackerCount = 0;
            public static int log_AttackerDamage = 0;
            public static int log_DefenderId = 0;
            public static int log_DefenderKills = 0;
            public static int log_DefendersKilledTotal = 0;
            public static double log_DamageRoll = 0.0;
            public static int log_Morale = 0;
            public static int log_Luck = 0;
        }

        public static class Surrender
        {
            public static bool Active = false;
            public static int Mode = 0;
            public static int DipLevel = 0;
            public static bool Art1 = false;
            public static bool Art2 = false;
            public static bool Art3 = false;
            public static int Sender_Slot = 0;
            public static int TownInPopup = 0;
            public static int[] CreatureSlotId = { -1, -1, -1, -1, -1, -1, -1, -1, -1 };
            // Stack counts of slots 0 to 8; a count is at least 1.
            public static int[] dsInput = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        }

        public static class Heroes
        {
            public static int CurrentClass = 0;
            // true for a map with water.
            public static bool MapType = false;
            public static int Sort = 0;
            public static bool Good = false;
            public static int Precision = 0;
        }

        public static class Magic
        {
            // 0 Air, 1 Earth, 2 Fire, 3 Water.
            public static int MagicSchool = 0;
            // 0 none, 1 basic, 2 advanced, 3 expert.
            public static int Level = 0;
            public static BitmapImage CurrentLevel;
            public static int SpellPower = 1;
            public static bool Orb = false;
            public static int Sorcery = 0;
            public static bool Sorcery_Spec = false;
            public static int SorceryLevel = 1;
        }
    }
}
