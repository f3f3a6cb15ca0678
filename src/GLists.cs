/*
 * Holds the program's shared state and data shapes as static members, so any code in the process
 * can read and write the same XML documents, localized string lists and loaded data lists without
 * passing them around. Sources keeps parsed XML documents, and Lang, Lang_En and Lang_Ru hold
 * parallel sets of localized string and record lists. GLists and ExLists keep working collections
 * of records, images and ids. The small classes that follow are plain property bags with no logic,
 * used as the element types of those lists. DpiDecorator is the one type with behavior: it scales
 * its content by the inverse of the display's DPI scale.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls;
using System.IO.Compression;
using System.ComponentModel;
using System.Windows.Interop;
using System.Xml.Linq;
using System.Resources;

namespace h3assist
{
	/// <summary>
	/// Static holder for parsed XML documents; each auto-property starts as null, so a document
	/// must be assigned before any code reads from it.
	/// </summary>
	public class Sources
	{
		//Sources
		public static XDocument CrData{ get; set; }
		public static XDocument SaveFile { get; set; }
		public static XDocument StatsFile { get; set; }
		public static XDocument MagicProfilesFile { get; set; }
		public static XDocument SpellsDataFile { get; set; }
		public static XDocument DamageExceptionsFile { get; set; }
		public static XDocument GuardiansFile { get; set; }
		public static XDocument HeroesFile { get; set; }
		public static XDocument Common { get; set; }
		public static XDocument EnStrings { get; set; }
		public static XDocument RuStrings { get; set; }
	}

	/// <summary>
	/// Lang, Lang_En and Lang_Ru declare the same members with the same types, so a list can be
	/// copied or reassigned from one class to the matching field of another without conversion.
	/// </summary>
	public class Lang
	{
        /// <summary>
        /// Unlike the list fields below, this auto-property has no initializer and is null until
        /// set.
        /// </summary>
        public static string Language { get; set; }
        /// <summary>
        /// Every list field is created empty at type initialization, so reading Count before
        /// anything is loaded gives zero rather than throwing; the fields are not readonly, so code
        /// may also replace a whole list.
        /// </summary>
        public static List<string> Ui = new List<string>();
		public static List<string> HClass = new List<string>();
		public static List<string> HeroName = new List<string>();
		public static List<string> SkillName_Short = new List<string>();
		public static List<string> SkillName_Long = new List<string>();
		public static List<string> SkillDescr = new List<string>();
		public static List<string> SpecName = new List<string>();
		public static List<string> SpecDescr = new List<string>();
		public static List<string> Scroll = new List<string>();
		public static List<string> Pandora = new List<string>();
		public static List<string> Quest = new List<string>();
		public static List<string> Dwelling = new List<string>();
		public static List<string> Object = new List<string>();
        public static List<string> Artifact = new List<string>();
		public static List<string> CrType = new List<string>();
		/// <summary>
		/// The last four fields hold structured records or log text rather than plain label
		/// strings; SpellStrings and SpellTypes are declared further down in this file.
		/// </summary>
		public static List<SpellStrings> SpellStrings = new List<SpellStrings>();
		public static List<SpellTypes> SpellTypes = new List<SpellTypes>();
		public static List<Creature> Creature = new List<Creature>();
		public static List<string> LogStrings = new List<string>();
	}

	public class Lang_En
	{
		/// <summary>
		/// Same as in Lang, this is null until assigned, while every list starts empty.
		/// </summary>
		public static string Language { get; set; }
		public static List<string> Ui = new List<string>();
		public static List<string> HClass = new List<string>();
		public static List<string> HeroName = new List<string>();
		public static List<string> SkillName_Short = new List<string>();
		public static List<string> SkillName_Long = new List<string>();
		public static List<string> SkillDescr = new List<string>();
		public static List<string> SpecName = new List<string>();
		public static List<string> SpecDescr = new List<string>();
		public static List<string> Scroll = new List<string>();
		public static List<string> Pandora = new List<string>();
		public static List<string> Quest = new List<string>();
		public static List<string> Dwelling = new List<string>();
		public static List<string> Object = new List<string>();
		public static List<string> Artifact = new List<string>();
		public static List<string> CrType = new List<string>();
		public static List<SpellStrings> SpellStrings = new List<SpellStrings>();
		public static List<SpellTypes> SpellTypes = new List<SpellTypes>();
		public static List<Creature> Creature = new List<Creature>();
		public static List<string> LogStrings = new List<string>();
	}

	public class Lang_Ru
	{
        /// <summary>
        /// Same as in Lang, this is null until assigned, while every list starts empty.
        /// </summary>
        public static string Language { get; set; }
        public static List<string> Ui = new List<string>();
		public static List<string> HClass = new List<string>();
		public static List<string> HeroName = new List<string>();
		public static List<string> SkillName_Short = new List<string>();
		public static List<string> SkillName_Long = new List<string>();
		public static List<string> SkillDescr = new List<string>();
		public static List<string> SpecName = new List<string>();
		public static List<string> SpecDescr = new List<string>();
		public static List<string> Scroll = new List<string>();
		public static List<string> Pandora = new List<string>();
		public static List<string> Quest = new List<string>();
		public static List<string> Dwelling = new List<string>();
		public static List<string> Object = new List<string>();
		public static List<string> Artifact = new List<string>();
		public static List<string> CrType = new List<string>();
		public static List<SpellStrings> SpellStrings = new List<SpellStrings>();
		public static List<SpellTypes> SpellTypes = new List<SpellTypes>();
		public static List<Creature> Creature = new List<Creature>();
		public static List<string> LogStrings = new List<string>();
	}

	/// <summary>
	/// Static class, so it cannot be instantiated; its public lists are process-wide and shared by
	/// every caller, and none of them is synchronized for use from several threads.
	/// </summary>
	static class GLists
	{
		/// <summary>
		/// Record lists are typed with classes declared later in this file, such as CreaturesData,
		/// SpellData, Hero and Goodie.
		/// </summary>
		public static List<CreaturesData> CrData = new List<CreaturesData>();
		public static List<BitmapImage> ResourceImages = new List<BitmapImage>();
		public static List<BitmapImage> MoraleIcons = new List<BitmapImage>();
		public static List<BitmapImage> LuckIcons = new List<BitmapImage>();
		public static List<BitmapImage> SpeedArrows = new List<BitmapImage>();

		public static List<SpellData> SpellData = new List<SpellData>();
		/// <summary>
		/// Four per-school profile lists plus a _Current list of the same element type.
		/// </summary>
		public static List<SpellProfiles> SpellProfileList_Earth = new List<SpellProfiles>();
		public static List<SpellProfiles> SpellProfileList_Fire = new List<SpellProfiles>();
		public static List<SpellProfiles> SpellProfileList_Air = new List<SpellProfiles>();
		public static List<SpellProfiles> SpellProfileList_Water = new List<SpellProfiles>();
		public static List<SpellProfiles> SpellProfileList_Current = new List<SpellProfiles>();
		public static List<BitmapImage> GSpellImageList = new List<BitmapImage>();
		public static List<BitmapImage> GTownImageList = new List<BitmapImage>();
		public static List<BitmapImage> GTownHeaderImageList = new List<BitmapImage>();
		public static List<HeroClass> GHeroClassesList = new List<HeroClass>();
		public static List<Hero> GHeroesList = new List<Hero>();
		public static List<BitmapImage> GHeroBfImageList = new List<BitmapImage>();
		public static List<GeneralSkill> GeneralSkillsList = new List<GeneralSkill>();
		public static List<BitmapImage> SkillIcons = new List<BitmapImage>();
		/// <summary>
		/// Unlike the other image lists, these hold CroppedBitmap, meaning each entry is a
		/// rectangle cut from a source bitmap rather than a whole image.
		/// </summary>
		public static List<CroppedBitmap> BmpNums = new List<CroppedBitmap>();
		public static List<BitmapImage> GoodieImageList = new List<BitmapImage>();
		public static List<BitmapImage> SpellLevelImageList = new List<BitmapImage>();
        public static List<BitmapImage> MainImageList = new List<BitmapImage>();
        public static List<Values> PandoraValuesList = new List<Values>();
		public static List<Values> QuestValuesList = new List<Values>();
		public static List<Values> ScrollValuesList = new List<Values>();
		public static List<NeutralFixed> NeutralFixedValuesList = new List<NeutralFixed>();
		/// <summary>
		/// The first three working lists share GuardsWorkingValues; WGList uses
		/// GuardsWorkingValues_Guard, which drops the treasure, reward and active fields and adds
		/// guardian range bounds.
		/// </summary>
		public static List<GuardsWorkingValues> WPanList = new List<GuardsWorkingValues>();
		public static List<GuardsWorkingValues> WScList = new List<GuardsWorkingValues>();
		public static List<GuardsWorkingValues> WQList = new List<GuardsWorkingValues>();
		public static List<GuardsWorkingValues_Guard> WGList = new List<GuardsWorkingValues_Guard>();
		public static List<Goodie> GoodiesList = new List<Goodie>();
        public static List<Goodie> ArtifactsList = new List<Goodie>();
        public static List<Goodie> DwellingsList = new List<Goodie>();
        public static List<Dwelling> DwellingDataList = new List<Dwelling>();
        public static List<Goodie> FullGoodiesList = new List<Goodie>();
		public static List<SearchResults> SearchResultList = new List<SearchResults>();
		/// <summary>
		/// Holds bare ints rather than Goodie records.
		/// </summary>
		public static List<int> CommonGoodiesList = new List<int>();
		public static List<LogValues> BattleLog = new List<LogValues>();
		/// <summary>
		/// Left and right lists of doubles kept side by side.
		/// </summary>
		public static List<double> Sim_LeftRolls = new List<double>();
		public static List<double> Sim_RightRolls = new List<double>();
	}

	/// <summary>
	/// Each list is either a BasicIdList of ids alone or a BasicIdEffectList that pairs an id with
	/// a double Effect; HateList alone uses Hate, which adds a second id.
	/// </summary>
	static class ExLists
	{
		public static List<Hate> HateList = new List<Hate>();
		public static List<BasicIdList> StrikesTwiceList = new List<BasicIdList>();
		public static List<BasicIdEffectList> ReducesAttackList = new List<BasicIdEffectList>();
		public static List<BasicIdEffectList> ReducesDefenseList = new List<BasicIdEffectList>();
		public static List<BasicIdEffectList> Ranged_NoMeleePenaltyList = new List<BasicIdEffectList>();
		public static List<BasicIdEffectList> Ranged_NoObstaclePenaltyList = new List<BasicIdEffectList>();
		public static List<BasicIdEffectList> Ranged_NoRangePenaltyList = new List<BasicIdEffectList>();
		public static List<BasicIdList> NoRetaliationList = new List<BasicIdList>();
		public static List<BasicIdEffectList> MagicImmuneList = new List<BasicIdEffectList>();
		public static List<BasicIdEffectList> MindImmuneList = new List<BasicIdEffectList>();
		public static List<BasicIdList> AttackTwiceList = new List<BasicIdList>();
		public static List<BasicIdList> RevengeList = new List<BasicIdList>();
		public static List<BasicIdList> BlessImmuneList = new List<BasicIdList>();
		public static List<BasicIdList> CurseImmuneList = new List<BasicIdList>();
		public static List<BasicIdList> NoMoraleList = new List<BasicIdList>();
	}

	/// <summary>
	/// Record type of GLists.BattleLog, mixing ids, counts and damage as ints with a double
	/// DamageRoll and a bool Dead.
	/// </summary>
	class LogValues
	{
		public int Side { get; set; }
		public int BattleId { get; set; }
		public int RoundId { get; set; }
		public int AttackerId { get; set; }
		public int AttackerCount { get; set; }
		public int AttackerDamage { get; set; }
		public int DefenderId { get; set; }
		public int DefenderKills { get; set; }
		public int DefendersKilledTotal { get; set; }
		public double DamageRoll { get; set; }
		public int Morale { get; set; }
		public int Luck { get; set; }
		public bool Dead { get; set; }
	}

	class Languages
	{
		public string Eng { get; set; }
		public string Rus { get; set; }
		public string Pol { get; set; }
	}

	/// <summary>
	/// Element type of WPanList, WScList and WQList.
	/// </summary>
	class GuardsWorkingValues
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public int TreasureValue { get; set; }
		public int TotalValue { get; set; }
		public int RewardQty { get; set; }
		public int Quantity { get; set; }
		public int Quantity_Current { get; set; }
		/// <summary>
		/// Numeric Bell_Lower and Bell_Upper bounds sit next to a QuantityRange string, so a range
		/// exists both as two ints and as text.
		/// </summary>
		public int Bell_Lower { get; set; }
		public int Bell_Upper { get; set; }
		public string QuantityRange { get; set; }
		/// <summary>
		/// CreatureEligible is an int, not a bool, while Active is a bool.
		/// </summary>
		public int CreatureEligible { get; set; }
		public bool Active { get; set; }
	}

	/// <summary>
	/// Element type of WGList.
	/// </summary>
	class GuardsWorkingValues_Guard
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public int TotalValue { get; set; }
		public int Quantity { get; set; }
		public int Bell_Lower { get; set; }
		public int Bell_Upper { get; set; }
		public string QuantityRange { get; set; }
		public int CreatureEligible { get; set; }
		/// <summary>
		/// Lower and upper guardian range values, both ints.
		/// </summary>
		public int Lower_GuardianRangeValue { get; set; }
		public int Upper_GuardianRangeValue { get; set; }
	}

	/// <summary>
	/// Element type of GLists.SearchResultList: an id paired with an int value.
	/// </summary>
	class SearchResults
	{
		public int ResultId { get; set; }
		public int ResultValue { get; set; }
	}

	/// <summary>
	/// Element type of GLists.DwellingDataList.
	/// </summary>
	class Dwelling
	{
		public string Name { get; set; }
		public int Growth { get; set; }
		public int AiValue { get; set; }
	}
	/// <summary>
	/// Element type shared by GoodiesList, ArtifactsList, DwellingsList and FullGoodiesList; Type
	/// is a plain int with no enum.
	/// </summary>
	class Goodie
	{
		public string Name { get; set; }
		public int Value { get; set; }
		public int Type { get; set; }
	}

	/// <summary>
	/// Element type of the Pandora, quest and scroll value lists: a name with an int value.
	/// </summary>
	class Values
	{
		public string Name { get; set; }
		public int Value { get; set; }
	}

	/// <summary>
	/// Element type of NeutralFixedValuesList, with one int for Pandora and one for Quest.
	/// </summary>
	class NeutralFixed
	{
		public int Pandora { get; set; }
		public int Quest { get; set; }
	}


	/// <summary>
	/// Element type of ExLists.HateList: Id and HatesId are two ids, and Effect is a double.
	/// </summary>
	class Hate
	{
		public int Id { get; set; }
		public int HatesId { get; set; }
		public double Effect { get; set; }
	}

	/// <summary>
	/// Element type of the ExLists lists that carry only an id.
	/// </summary>
	class BasicIdList
	{
		public int Id { get; set; }
	}

	/// <summary>
	/// Element type of the ExLists lists that pair an id with a double Effect.
	/// </summary>
	class BasicIdEffectList
	{
		public int Id { get; set; }
		public double Effect { get; set; }
	}

	/// <summary>
	/// Element type of GLists.SpellData; costs, multipliers and bonuses are repeated for the
	/// Normal, Basic, Advanced and Expert levels as separate int properties rather than as an
	/// array.
	/// </summary>
	public class SpellData
	{
		public int Type { get; set; }
		public string School { get; set; }
		public int Level { get; set; }
		public bool Special { get; set; }
		public string Extra { get; set; }
		public int Normal_Cost { get; set; }
		public int Normal_Multiplier { get; set; }
		public int Normal_Bonus { get; set; }
		public int Basic_Cost { get; set; }
		public int Basic_Multiplier { get; set; }
		public int Basic_Bonus { get; set; }
		public int Advanced_Cost { get; set; }
		public int Advanced_Multiplier { get; set; }
		public int Advanced_Bonus { get; set; }
		public int Expert_Cost { get; set; }
		public int Expert_Multiplier { get; set; }
		public int Expert_Bonus { get; set; }
	}
	/// <summary>
	/// Element type of the SpellStrings lists, with one Text and one Special string for each of the
	/// same four levels used by SpellData.
	/// </summary>
	public class SpellStrings
	{
		public string Name { get; set; }
		public string ShortName { get; set; }
		public string Normal_Text { get; set; }
		public string Normal_Special { get; set; }
		public string Basic_Text { get; set; }
		public string Basic_Special { get; set; }
		public string Advanced_Text { get; set; }
		public string Advanced_Special { get; set; }
		public string Expert_Text { get; set; }
		public string Expert_Special { get; set; }
	}
	/// <summary>
	/// Element type of the SpellTypes lists, holding four text fields.
	/// </summary>
	public class SpellTypes
	{
		public string Text { get; set; }
		public string LongText { get; set; }
		public string PopText { get; set; }
		public string StringFormat { get; set; }
	}
	/// <summary>
	/// Element type of the SpellProfileList_* lists; it wraps a single string Value.
	/// </summary>
	class SpellProfiles
	{
		public string Value { get; set; }
	}

	/// <summary>
	/// Element type of GLists.CrData; most numeric-looking fields such as Attack, Health and Speed
	/// are stored as strings, while Costres_image, Movement and Type are ints.
	/// </summary>
	public class CreaturesData
	{
		public BitmapImage Image { get; set; }
		public string Town { get; set; }
		public string Filename { get; set; }
		public string Attack { get; set; }
		public string Defense { get; set; }
		public string Mindamage { get; set; }
		public string Maxdamage { get; set; }
		public string Damage { get; set; }
		public string Health { get; set; }
		public string Speed { get; set; }
		public string Growth { get; set; }
		public string Growthb { get; set; }
		public string Aivalue { get; set; }
		public string Cost { get; set; }
		public string Costres { get; set; }
		public int Costres_image { get; set; }
		public string Size { get; set; }
		public int Movement { get; set; }
		public string Ifranged { get; set; }
		public string Special_count { get; set; }
		public int Type { get; set; }
		public string Avg_Qty { get; set; }
		public string Pandora_Reward { get; set; }
	}

	/// <summary>
	/// Element type of the Creature lists, with four numbered Special text slots and their
	/// descriptions rather than a collection.
	/// </summary>
	public class Creature
	{
		public string Name { get; set; }
		public string ShortName { get; set; }
		public string Plural { get; set; }
		public string Dwelling { get; set; }
		public string Special1 { get; set; }
		public string Special1_desc { get; set; }
		public string Special2 { get; set; }
		public string Special2_desc { get; set; }
		public string Special3 { get; set; }
		public string Special3_desc { get; set; }
		public string Special4 { get; set; }
		public string Special4_desc { get; set; }
	}

	/// <summary>
	/// Element type of GLists.GHeroClassesList.
	/// </summary>
	class HeroClass
	{
		public string Name { get; set; }
		/// <summary>
		/// Heroes and Skills are public fields, not properties, so WPF data binding cannot bind to
		/// them directly; both start as empty lists.
		/// </summary>
		public List<int> Heroes = new List<int>();
		public List<Skill> Skills = new List<Skill>();
		public BitmapImage HeroBf { get; set; }
		/// <summary>
		/// Four per-school chance values as doubles.
		/// </summary>
		public double AirChance { get; set; }
		public double EarthChance { get; set; }
		public double FireChance { get; set; }
		public double WaterChance { get; set; }
		public string GuarantMagic { get; set; }
		public string GuarantWisdom { get; set; }
		/// <summary>
		/// Each primary stat is kept as a string next to two double values suffixed 9 and 10.
		/// </summary>
		public string Attack { get; set; }
		public double Attack9 { get; set; }
		public double Attack10 { get; set; }
		public string Defense { get; set; }
		public double Defense9 { get; set; }
		public double Defense10 { get; set; }
		public string Power { get; set; }
		public double Power9 { get; set; }
		public double Power10 { get; set; }
		public string Knowledge { get; set; }
		public double Knowledge9 { get; set; }
		public double Knowledge10 { get; set; }
		public int Sacrifice { get; set; }
	}

	/// <summary>
	/// Element type of GLists.GeneralSkillsList; FileName is an int here, not a string.
	/// </summary>
	class GeneralSkill
	{
		public int FileName { get; set; }
		public bool Good { get; set; }
	}

	/// <summary>
	/// BasicSkill and Skill share Id, Name, FileName, Chance and Good; Skill adds a WaterChance
	/// double.
	/// </summary>
	class BasicSkill
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public int FileName { get; set; }
		public double Chance { get; set; }
		public bool Good { get; set; }
	}

	/// <summary>
	/// Element type of HeroClass.Skills.
	/// </summary>
	class Skill
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public int FileName { get; set; }
		public double Chance { get; set; }
		public double WaterChance { get; set; }
		public bool Good { get; set; }
	}

	class AllSkills
	{
		public string Name { get; set; }
		public string Descr { get; set; }
		public BitmapImage Icon { get; set; }
	}

	/// <summary>
	/// Element type of GLists.GHeroesList; Skill1, Skill2, Troop1 to Troop3 and Spell are int ids,
	/// while each troop's Range and MP are strings.
	/// </summary>
	class Hero
	{
		public string Name { get; set; }
		public string FileName { get; set; }
		public BitmapImage Portrait { get; set; }
		public int Spec { get; set; }
		public int Skill1 { get; set; }
		public int Skill2 { get; set; }
		public int Troop1 { get; set; }
		public string Range1 { get; set; }
		public int Troop2 { get; set; }
		public string Range2 { get; set; }
		public int Troop3 { get; set; }
		public string Range3 { get; set; }
		public int Spell { get; set; }
		public string MP { get; set; }
	}

	/// <summary>
	/// A name with int Type, Increase and Levels and a string Amount.
	/// </summary>
	class Spec
	{
		public string Name { get; set; }
		public int Type { get; set; }
		public int Increase { get; set; }
		public int Levels { get; set; }
		public string Amount { get; set; }
	}

	class LabelText
	{
		public string Name { get; set; }
		public string Description { get; set; }
	}


	/// <summary>
	/// Decorator that undoes system DPI scaling for its child by applying the inverse of the device
	/// transform as a LayoutTransform.
	/// </summary>
	public class DpiDecorator : Decorator
	{
		/// <summary>
		/// Expression-bodied constructor that only subscribes to Loaded; the scale is computed when
		/// the element has joined a visual tree with a presentation source, not at construction.
		/// </summary>
		public DpiDecorator() => Loaded += (s, e) =>
		{
			// TransformToDevice maps device-independent units to device pixels; M11 and M22 are
			// the horizontal and vertical scale factors, such as 1.5 at 150% scaling.
			var m = PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice;
			// Inverting the factors cancels the scaling: at 1.5, the scale is 1/1.5 ≈ 0.667, so a
			// 300-unit child takes 200 device-independent units, which the display renders as 300
			// physical pixels.
			var dpiTransform = new ScaleTransform(1 / m.M11, 1 / m.M22);
			// Freezing makes the transform immutable and spares WPF from tracking it for changes;
			// CanFreeze is checked first because Freeze throws when the object cannot be frozen.
			if (dpiTransform.CanFreeze) dpiTransform.Freeze();
			// LayoutTransform, unlike RenderTransform, is applied before layout, so the parent
			// measures and arranges the child at its scaled size.
			LayoutTransform = dpiTransform;
		};
	}
}
