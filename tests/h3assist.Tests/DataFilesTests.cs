/*
 * Checks that the data files, the GVars.cs source and the image folders shipped in the repository
 * stay consistent with the fixed indices and counts the app relies on. Each test opens files
 * relative to Root, found by walking up to the solution folder. Counts hard-coded in the app are
 * read out of GVars.cs with a regex, so data and constants are checked against each other rather
 * than against literals. Attr, Elem, Num and Bool fail with a message naming the missing or
 * malformed value, and return it so a check can continue. Each [Fact] covers one data file or
 * asset group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace h3assist.Tests
{
    /// <summary>
    /// Checks the bundled files under Data/data and Resources/images against what the loaders in
    /// src/MainWindow.xaml.cs and the pages read: elements, attributes, numbers that parse in any
    /// culture, and counts that reach the fixed indices of the code.
    /// </summary>
    public class DataFilesTests
    {
        /// <summary>
        /// Computed once when the class is first used. If FindRoot throws, every test fails with a
        /// TypeInitializationException.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// These arrays run in parallel. TownStart[t] is the index of the first creature of
        /// Towns[t] in creatures.xml, and each start is the previous start plus the previous count:
        /// 126 + 15 = 141 and 141 + 16 = 157. The Neutral block of 18 ends at index 174.
        /// </summary>
        static readonly string[] Towns = { "Castle", "Rampart", "Tower", "Inferno", "Necropolis", "Dungeon", "Stronghold", "Fortress", "Conflux", "Cove", "Factory", "Neutral" };
        static readonly int[] TownStart = { 0, 14, 28, 42, 56, 70, 84, 98, 112, 126, 141, 157 };
        static readonly int[] CreaturesInTown = { 14, 14, 14, 14, 14, 14, 14, 14, 14, 15, 16, 18 };
        // PageHeroes.heroSpeeds: a hero's mp must be one of them, and SpeedArrows holds one cell each.
        static readonly string[] HeroSpeeds = { "1500", "1560", "1578", "1630", "1641", "1700", "1711", "1760", "1848" };

        /// <summary>
        /// Walks up from the test binary folder until a folder holds h3assist.sln. If no ancestor
        /// has it, Parent becomes null at the filesystem root and the loop throws.
        /// </summary>
        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "h3assist.sln"))) { dir = dir.Parent; }
            return dir.FullName;
        }

        static XDocument Doc(string name) => XDocument.Load(Path.Combine(Root, "Data", "data", name));

        /// <summary>
        /// Takes the first "int Name = digits;" in GVars.cs. When no declaration matches, the group
        /// value is empty and int.Parse throws FormatException.
        /// </summary>
        static int GVarsCount(string name) =>
            int.Parse(Regex.Match(File.ReadAllText(Path.Combine(Root, "src", "GVars.cs")), @"int " + name + @" = (\d+);").Groups[1].Value);

        /// <summary>
        /// Fails with the element and attribute names instead of a null dereference. Elem returns
        /// the child's whole text content.
        /// </summary>
        static string Attr(XElement e, string name)
        {
            var a = e.Attribute(name);
            Assert.True(a != null, $"{e.Name} lacks attribute {name}");
            return a.Value;
        }

        static string Elem(XElement e, string name)
        {
            var c = e.Element(name);
            Assert.True(c != null, $"{e.Name} lacks element {name}");
            return c.Value;
        }

        // Digits only, so int.Parse and double.Parse read the same number under every culture.
        static int Num(string v)
        {
            Assert.Matches(@"^-?\d+$", v);
            return int.Parse(v);
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case.
        /// </summary>
        static bool Bool(string v)
        {
            Assert.True(bool.TryParse(v, out bool b), $"'{v}' is not a bool");
            return b;
        }

        /// <summary>
        /// Collects item elements at any depth under every element named list. The list name is
        /// what separates HEROESLIST/HERO from the HERO entries nested inside classes.
        /// </summary>
        static List<XElement> All(XDocument d, string list, string item) => d.Descendants(list).Descendants(item).ToList();

        [Fact]
        public void Creatures_HaveEveryFieldAndTownBlocks()
        {
            var cr = All(Doc("creatures.xml"), "CREATURES", "CREATURE");
            // GetSpecImage in PageHeroes reads CrData[175] and CrData[176].
            Assert.True(cr.Count >= 177);
            // Each creature's TYPE must index one of the CRTYPE labels.
            int crTypes = Doc("labels_eng.xml").Descendants("CRTYPE").Count();
            foreach (var c in cr)
            {
                foreach (var f in new[] { "FILENAME", "TOWN", "GROWTH", "GROWTHB", "COSTRES", "SIZE", "IFRANGED" }) { Elem(c, f); }
                foreach (var f in new[] { "ATTACK", "DEFENSE", "MINDAMAGE", "MAXDAMAGE", "HEALTH", "SPEED", "AIVALUE", "COST", "AVG_QTY", "PANDORA_REWARD" }) { Num(Elem(c, f)); }
                Assert.InRange(Num(Elem(c, "COSTRES_IMAGE")), 0, 4);
                Assert.InRange(Num(Elem(c, "MOVEMENT")), 0, 1);
                Assert.InRange(Num(Elem(c, "TYPE")), 0, crTypes - 1);
                // Compared as strings, so "04" or " 4" fails even though it would parse.
                Assert.Contains(Elem(c, "SPECIAL_COUNT"), new[] { "0", "1", "2", "3", "4" });
                Assert.True(Elem(c, "AIVALUE") != "0");
            }
            // Every row in each town block must name that town. For example, rows 126 to 140 must
            // all say Cove.
            for (int t = 0; t < Towns.Length; t++)
            {
                for (int i = TownStart[t]; i < TownStart[t] + CreaturesInTown[t]; i++) { Assert.Equal(Towns[t], Elem(cr[i], "TOWN")); }
            }
        }

        [Fact]
        public void Labels_EnglishAndRussianMatchAndReachTheIndices()
        {
            var en = Doc("labels_eng.xml");
            var ru = Doc("labels_rus.xml");
            string[] lists = { "UI/LABEL", "HCLASSES/HCLASS", "HEROES/HERO", "HSKILLS/SKILL", "ALLSKILLS/SKILL", "HSPECIALTIES/SPEC", "SCROLLS/SCROLL",
                "PANDORAS/PANDORA", "QUESTS/QUEST", "DWELLINGS/DWELLING", "OBJECTS/OBJECT", "ARTIFACTS/ARTIFACT", "CRTYPES/CRTYPE",
                "CREATURES/CREATURE", "SPELLS/SPELL", "SPELLTYPES/TYPE", "SIM/STRING" };
            // Each list path is split on '/' into a list name and an item name. English and
            // Russian must have the same item count for all 17 lists, or lookups by index would go
            // out of step.
            foreach (var l in lists)
            {
                var p = l.Split('/');
                Assert.True(All(en, p[0], p[1]).Count == All(ru, p[0], p[1]).Count, l);
            }
            var g = Doc("guardians.xml");
            var h = Doc("heroesdata.xml");
            foreach (var d in new[] { en, ru })
            {
                Attr(d.Descendants("UI").First(), "lang");
                var ui = All(d, "UI", "LABEL").Select(e => Attr(e, "text")).ToList();
                Assert.True(ui.Count >= 171);
                Assert.True(All(d, "SIM", "STRING").Select(e => Attr(e, "text")).Count() >= 7);
                // The third tuple value holds space-separated attribute names, so "name descr"
                // requires both attributes.
                foreach (var (list, item, attrs) in new[] { ("HCLASSES", "HCLASS", "name"), ("HEROES", "HERO", "name"), ("HSKILLS", "SKILL", "name"),
                    ("ALLSKILLS", "SKILL", "name descr"), ("HSPECIALTIES", "SPEC", "name descr"), ("SCROLLS", "SCROLL", "name"), ("PANDORAS", "PANDORA", "name"),
                    ("QUESTS", "QUEST", "name"), ("DWELLINGS", "DWELLING", "name"), ("OBJECTS", "OBJECT", "name"), ("ARTIFACTS", "ARTIFACT", "name") })
                {
                    foreach (var e in All(d, list, item)) { foreach (var a in attrs.Split(' ')) { Attr(e, a); } }
                }
                Assert.True(All(d, "PANDORAS", "PANDORA").Count >= 18 && All(d, "QUESTS", "QUEST").Count >= 8 && All(d, "SCROLLS", "SCROLL").Count >= 6);
                // These counts must match the guardian and hero data, because names are looked up
                // by the same index as the values.
                Assert.Equal(All(g, "OBJECTS", "OBJECT").Count, All(d, "OBJECTS", "OBJECT").Count);
                Assert.Equal(All(g, "DWELLINGS", "DWELLING").Count, All(d, "DWELLINGS", "DWELLING").Count);
                Assert.Equal(All(g, "ARTIFACTS", "ARTIFACT").Count, All(d, "ARTIFACTS", "ARTIFACT").Count);
                Assert.Equal(All(h, "HCLASSES", "HCLASS").Count, All(d, "HCLASSES", "HCLASS").Count);
                Assert.Equal(All(h, "HEROESLIST", "HERO").Count, All(d, "HEROES", "HERO").Count);
                // Every class has 28 skills; SkillIcons, SkillName_Long and SkillDescr reach index 81.
                Assert.True(All(d, "HSKILLS", "SKILL").Count >= 28 && All(d, "ALLSKILLS", "SKILL").Count >= 82);
                // GetSpecImage handles specialties 0 to 119.
                Assert.True(All(d, "HSPECIALTIES", "SPEC").Count >= 120);
                Assert.Equal(All(Doc("creatures.xml"), "CREATURES", "CREATURE").Count, All(d, "CREATURES", "CREATURE").Count);
                foreach (var c in All(d, "CREATURES", "CREATURE"))
                {
                    Attr(c, "name"); Attr(c, "shortname"); Attr(c, "plural"); Elem(c, "DWELLING");
                    for (int i = 1; i <= 4; i++) { Elem(c, "SPECIAL" + i); Elem(c, "SPECIAL" + i + "_DESC"); }
                }
                // The spell count must equal the SpellsCount constant in GVars.cs.
                Assert.Equal(GVarsCount("SpellsCount"), All(d, "SPELLS", "SPELL").Count);
                foreach (var s in All(d, "SPELLS", "SPELL"))
                {
                    Attr(s, "name"); Attr(s, "shortname");
                    foreach (var tier in new[] { "NORMAL", "BASIC", "ADVANCED", "EXPERT" })
                    {
                        Assert.NotNull(s.Element(tier));
                        Attr(s.Element(tier), "text"); Attr(s.Element(tier), "special");
                    }
                }
                // Types 0 to 10; the popup splits longtext on '*' and formats with text, multiplier, bonus.
                var types = All(d, "SPELLTYPES", "TYPE");
                Assert.True(types.Count >= 11);
                foreach (var t in types)
                {
                    Attr(t, "text"); Attr(t, "poptext");
                    Assert.Contains("*", Attr(t, "longtext"));
                    // string.Format throws FormatException for malformed braces or for any
                    // placeholder above {2}, which fails the test. A format may use only the three
                    // arguments the popup passes.
                    string.Format(Attr(t, "format"), "x", 1, 2);
                }
            }
            // The Russian file is in Russian: every label with letters has Cyrillic ones.
            foreach (var text in All(ru, "UI", "LABEL").Select(e => e.Attribute("text").Value).Where(t => Regex.IsMatch(t, @"\p{L}")))
            {
                // Labels without any letter, such as numbers or symbols, are skipped by the Where
                // above.
                Assert.Matches(@"\p{IsCyrillic}", text);
            }
        }

        [Fact]
        public void Guardians_AndCommon_HoldTheListsAndCounts()
        {
            var g = Doc("guardians.xml");
            // Each tuple gives the list, the item and the minimum count required.
            foreach (var (list, item, min) in new[] { ("PANDORAS", "PANDORA", 18), ("QUESTS", "QUEST", 8), ("SCROLLS", "SCROLL", 6) })
            {
                var l = All(g, list, item);
                Assert.True(l.Count >= min, list);
                foreach (var e in l) { Attr(e, "Name"); Num(Attr(e, "Value")); }
            }
            var neutrals = All(g, "NEUTRALS", "NEUTRAL");
            // There must be at least one neutral entry per creature in the 18-long Neutral block.
            Assert.True(neutrals.Count >= CreaturesInTown[11]);
            foreach (var e in neutrals) { Num(Attr(e, "Pandora")); Num(Attr(e, "Quest")); }
            var objects = All(g, "OBJECTS", "OBJECT");
            foreach (var e in objects) { Attr(e, "Name"); Num(Attr(e, "Value")); Num(Attr(e, "Type")); }
            var dwellings = All(g, "DWELLINGS", "DWELLING");
            foreach (var e in dwellings) { Attr(e, "Name"); Num(Attr(e, "Growth")); Num(Attr(e, "Ai")); }
            var artifacts = All(g, "ARTIFACTS", "ARTIFACT");
            foreach (var e in artifacts) { Attr(e, "Name"); Num(Attr(e, "Value")); }
            // MakeDwellingValuesList reaches DwellingsList[94], and index 31 is tripled as the Dragon Cave.
            Assert.Equal(95, dwellings.Count);
            Assert.Equal(GVarsCount("DwellingsCount"), dwellings.Count);
            Assert.Equal("Dragon Cave", Attr(dwellings[31], "Name"));
            // The goodies list is the objects followed by the dwellings, so its length is their
            // sum.
            Assert.Equal(GVarsCount("GoodiesCount"), objects.Count + dwellings.Count);
            Assert.Equal(GVarsCount("ArtifactsCount"), artifacts.Count);
            // CalcDwellingValues in PageGuards reads FullGoodiesList[157], [172] and [202] as dwellings 16, 31 and 61.
            Assert.Equal(172, objects.Count + 31);
            var common = Doc("common.xml").Descendants("GOODIE").Select(e => Num(e.Value)).ToList();
            Assert.True(common.Count >= 21);
            // Common goodie ids must index the combined list of objects, then dwellings, then
            // artifacts.
            Assert.All(common, c => Assert.InRange(c, 0, objects.Count + dwellings.Count + artifacts.Count - 1));
        }

        [Fact]
        public void Spells_DataAndProfilesPerSchool()
        {
            int spells = GVarsCount("SpellsCount");
            var data = Doc("spelldata.xml").Descendants("SPELL").ToList();
            Assert.Equal(spells, data.Count);
            int types = Doc("labels_eng.xml").Descendants("SPELLTYPES").Descendants("TYPE").Count();
            foreach (var s in data)
            {
                // Spell type must index a SPELLTYPES label, so it stays between 0 and the type
                // count minus 1.
                Assert.InRange(Num(Attr(s, "type")), 0, types - 1);
                Attr(s, "school"); Num(Attr(s, "level")); Bool(Attr(s, "special"));
                foreach (var tier in new[] { "NORMAL", "BASIC", "ADVANCED", "EXPERT" })
                {
                    Assert.NotNull(s.Element(tier));
                    foreach (var a in new[] { "cost", "multiplier", "bonus" }) { Num(Attr(s.Element(tier), a)); }
                }
            }
            // Ids 65 and 66 take the tenth-of-multiplier formula of type 9.
            Assert.Equal("9", Attr(data[65], "type"));
            Assert.Equal("9", Attr(data[66], "type"));
            // The other type 9 rows take the plain multiplier, so advanced must not exceed expert.
            Assert.All(data.Where((s, i) => Attr(s, "type") == "9" && i != 65 && i != 66),
                s => Assert.True(Num(Attr(s.Element("ADVANCED"), "multiplier")) <= Num(Attr(s.Element("EXPERT"), "multiplier"))));
            var profiles = Doc("mprofiles.xml");
            foreach (var school in new[] { "AIR", "EARTH", "FIRE", "WATER" })
            {
                // An empty value is an empty slot and is skipped. Every other value must be a
                // spell id.
                var slots = profiles.Descendants(school).Descendants("SPELL").Select(e => Attr(e, "value")).ToList();
                Assert.True(slots.Count >= 35, school);
                Assert.All(slots.Where(v => v != ""), v => Assert.InRange(Num(v), 0, spells - 1));
            }
        }

        [Fact]
        public void Heroes_ClassesSkillsAndHeroes()
        {
            var h = Doc("heroesdata.xml");
            var en = Doc("labels_eng.xml");
            int creatures = Doc("creatures.xml").Descendants("CREATURE").Count();
            int allSkills = All(en, "ALLSKILLS", "SKILL").Count;
            int specs = All(en, "HSPECIALTIES", "SPEC").Count;
            var classes = All(h, "HCLASSES", "HCLASS");
            var heroes = All(h, "HEROESLIST", "HERO");
            // PageHeroes selects classes 0 to 21; LoadHeroBf loads HeroClassesCount images for them.
            Assert.Equal(22, classes.Count);
            Assert.Equal(GVarsCount("HeroClassesCount"), classes.Count);
            foreach (var c in classes)
            {
                foreach (var a in new[] { "air", "earth", "fire", "water", "attack9", "attack10", "defense9", "defense10", "power9", "power10", "knowledge9", "knowledge10", "sacrifice" }) { Num(Attr(c, a)); }
                foreach (var a in new[] { "gmagic", "gwisdom", "attack", "defense", "power", "knowledge" }) { Attr(c, a); }
                // A class lists 8 or 9 hero ids, and each must index HEROESLIST.
                var ids = c.Descendants("HEROES").Descendants("HERO").Select(e => Num(e.Value)).ToList();
                Assert.InRange(ids.Count, 8, 9);
                Assert.All(ids, i => Assert.InRange(i, 0, heroes.Count - 1));
                var skills = c.Descendants("SKILLS").Descendants("SKILL").ToList();
                Assert.Equal(28, skills.Count);
                foreach (var s in skills) { Num(Attr(s, "chance")); Num(Attr(s, "water")); }
                // Hundredths of a percent: LoadHeroClasses divides by 100 and FillSkillList shows 0 to 2 decimals; each map type's 28 make 100%.
                Assert.All(new[] { "chance", "water" }, a => Assert.Equal(10000, skills.Sum(s => Num(Attr(s, a)))));
            }
            var gen = All(h, "GEN_SKILLS", "SKILL");
            Assert.True(gen.Count >= 28 && All(en, "HSKILLS", "SKILL").Count >= 28);
            // The filename attribute here is a number that must index ALLSKILLS.
            foreach (var s in gen) { Assert.InRange(Num(Attr(s, "filename")), 0, allSkills - 1); Bool(Attr(s, "good")); }
            foreach (var e in heroes)
            {
                Attr(e, "filename"); Attr(e, "range1"); Attr(e, "range2"); Attr(e, "range3");
                Assert.InRange(Num(Attr(e, "specialty")), 0, specs - 1);
                Assert.InRange(Num(Attr(e, "skill1")), 0, allSkills - 1);
                // skill2 may be -1, and so may spell below. Both lower bounds are set one below
                // the first valid index.
                Assert.InRange(Num(Attr(e, "skill2")), -1, allSkills - 1);
                foreach (var t in new[] { "troop1", "troop2", "troop3" }) { Assert.InRange(Num(Attr(e, t)), 0, creatures - 1); }
                Assert.InRange(Num(Attr(e, "spell")), -1, GVarsCount("SpellsCount") - 1);
                // Compared as text, so "1500" matches while "01500" does not.
                Assert.Contains(Attr(e, "mp"), HeroSpeeds);
            }
            // Sort 2 in Russian lists the skills in GVars.RusSkillSort: ids in the alphabetical order of the Russian short names.
            var ru = All(Doc("labels_rus.xml"), "HSKILLS", "SKILL").Select(e => Attr(e, "name")).ToList();
            // Reads the brace-enclosed list after RusSkillSort in GVars.cs and splits it on
            // commas. int.Parse accepts the spaces around each id.
            var sort = Regex.Match(File.ReadAllText(Path.Combine(Root, "src", "GVars.cs")), @"RusSkillSort = \{([^}]*)\}").Groups[1].Value.Split(',').Select(int.Parse);
            // The expected order is the skill ids sorted by Russian name with a case-sensitive
            // ru-RU comparer. OrderBy is stable, so equal names keep id order.
            Assert.Equal(Enumerable.Range(0, ru.Count).OrderBy(i => ru[i], StringComparer.Create(System.Globalization.CultureInfo.GetCultureInfo("ru-RU"), false)), sort);
        }

        [Fact]
        public void DamageExceptions_SectionsDescriptionsAndIds()
        {
            var d = Doc("dmg_exceptions.xml");
            int creatures = Doc("creatures.xml").Descendants("CREATURE").Count();
            // Each of these sections must be a direct child of the root and carry a description.
            foreach (var s in new[] { "HATE", "DEFENSE-", "ATTACK-", "RANGED_NOMELEEPENALTY", "RANGED_NOOBSTACLEPENALTY", "RANGED_NORANGEPENALTY", "NO_RETALIATION", "MAGIC_IMMUNE", "MIND_IMMUNE", "REVENGE" })
            {
                Assert.NotNull(d.Root.Element(s));
                Attr(d.Root.Element(s), "description");
            }
            var effect = new[] { "HATE", "DEFENSE-", "ATTACK-", "RANGED_NOMELEEPENALTY", "RANGED_NOOBSTACLEPENALTY", "RANGED_NORANGEPENALTY", "MAGIC_IMMUNE", "MIND_IMMUNE" };
            // The extra sections may be absent. Then Descendants yields nothing and no check runs,
            // but every listed creature id must be valid.
            foreach (var s in effect.Concat(new[] { "TWICE", "NO_RETALIATION", "REVENGE", "BLESS_IMMUNE", "CURSE_IMMUNE", "NOMORALE" }))
            {
                foreach (var c in d.Descendants(s).Descendants("CREATURE"))
                {
                    Assert.InRange(Num(Attr(c, "id")), 0, creatures - 1);
                    // Only sections in the effect list need a numeric effect value.
                    if (effect.Contains(s)) { Num(Attr(c, "effect")); }
                    // The GetRanged_ getters return a listed effect as is, as the share of damage lost: no penalty is 0.
                    if (s.StartsWith("RANGED_")) { Assert.Equal("0", Attr(c, "effect")); }
                    if (s == "HATE") { Assert.InRange(Num(Attr(c, "hates")), 0, creatures - 1); }
                }
            }
        }

        [Fact]
        public void SettingsAndStats_HoldEveryAttributeTheParsersRead()
        {
            var s = Doc("settings.xml");
            // Takes the first matching child. If none exists, First throws
            // InvalidOperationException and the test fails.
            XElement At(string parent, string child) => s.Descendants(parent).Descendants(child).First();
            // The {i:00} format builds block01 to block09 and button01 to button08.
            for (int i = 1; i <= 9; i++) { Bool(Attr(At("CALC1", "MOVEMENT"), $"block{i:00}")); }
            for (int i = 1; i <= 8; i++) { Num(Attr(At("GUARDIAN", "FIXED"), $"button{i:00}")); }
            Bool(Attr(At("GUARDIAN", "FORMAT"), "K")); Bool(Attr(At("GUARDIAN", "FORMAT"), "collapse"));
            // CalcNativeZones keeps the native count at 1 or more; CalcTotalZones only lowers the total to it.
            Assert.InRange(Num(Attr(At("GUARDIAN", "DEFAULT"), "native")), 1, Num(Attr(At("GUARDIAN", "DEFAULT"), "total")));
            // MakeDwellingValuesList divides by the total.
            Assert.NotEqual(0, Num(Attr(At("GUARDIAN", "DEFAULT"), "total")));
            // Guardian strength must lie between 0 and 2.
            Assert.InRange(Num(Attr(At("GUARDIAN", "DEFAULT"), "strength")), 0, 2);
            foreach (var a in new[] { "aibar", "option1", "option2", "option3", "option4" }) { Bool(Attr(At("DAMAGE", "DEFAULT"), a)); }
            Assert.InRange(Num(Attr(At("APP", "LANGUAGE"), "game")), 0, 1);
            Bool(Attr(At("APP", "POSITION"), "remember")); Num(Attr(At("APP", "POSITION"), "x")); Num(Attr(At("APP", "POSITION"), "y"));
            Bool(Attr(At("HEROES", "SKILLS"), "water")); Num(Attr(At("HEROES", "SKILLS"), "sort")); Bool(Attr(At("HEROES", "SKILLS"), "good")); Num(Attr(At("HEROES", "SKILLS"), "precision"));
            var sim = Doc("stats.xml").Descendants("DAMAGE").Descendants("SIM").First();
            foreach (var a in new[] { "morales", "doublemorales", "triplemorales", "quadmorales", "quintmorales" }) { Num(Attr(sim, a)); }
        }

        [Fact]
        public void Images_EveryPathTheLoadersBuildExists()
        {
            var paths = new List<string>();
            // Fixed paths: the GetImage literals of MainWindow, and MainImageList 57 and 58 appended for the towns page.
            paths.AddRange(Regex.Matches(File.ReadAllText(Path.Combine(Root, "src", "MainWindow.xaml.cs")), "GetImage\\(\"(images/[^\"]+)\"\\)").Select(m => m.Groups[1].Value));
            paths.Add("images/window/main/pedestal_upgraded_l.png");
            paths.Add("images/window/main/pedestal_upgraded_neutral_l.png");
            // File names are zero-padded to the width the loaders use, for example goodies/007.png
            // and spells/spells/05.png.
            for (int i = 0; i < GVarsCount("GoodiesCount"); i++) { paths.Add($"images/goodies/{i:000}.png"); }
            for (int i = 0; i < GVarsCount("ArtifactsCount"); i++) { paths.Add($"images/artifacts/{i:000}.png"); }
            for (int i = 0; i < GVarsCount("TownsCount"); i++) { paths.Add($"images/window/main/guards/towns/{i:00}.png"); paths.Add($"images/window/main/guards/guardbgs/{i:00}.png"); }
            for (int i = 0; i < GVarsCount("SpellsCount"); i++) { paths.Add($"images/spells/spells/{i:00}.png"); }
            for (int i = 0; i < GVarsCount("SpellLevelsCount"); i++) { paths.Add($"images/spells/skill/{i:00}.png"); }
            for (int i = 0; i < Doc("labels_eng.xml").Descendants("ALLSKILLS").Descendants("SKILL").Count(); i++) { paths.Add($"images/skills/{i:00}.png"); }
            for (int i = 0; i < GVarsCount("HeroClassesCount"); i++) { paths.Add($"images/heroes_bf/{i:000}.png"); }
            for (int i = 0; i < 7; i++) { paths.Add($"images/window/main/damage/icons/morale/{i}.png"); paths.Add($"images/window/main/damage/icons/luck/{i}.png"); }
            // The creature folder is the town in lower case, for example images/creatures/castle/
            // followed by FILENAME and .png.
            paths.AddRange(Doc("creatures.xml").Descendants("CREATURE").Select(c => "images/creatures/" + c.Element("TOWN").Value.ToLower() + "/" + c.Element("FILENAME").Value + ".png"));
            paths.AddRange(Doc("heroesdata.xml").Descendants("HEROESLIST").Descendants("HERO").Select(e => "images/heroes/" + e.Attribute("filename").Value + ".png"));
            // All paths resolve under Root/Resources, and the message names the first missing
            // file.
            Assert.All(paths, p => Assert.True(File.Exists(Path.Combine(Root, "Resources", p)), p));
            // Crops: ten 10x11 digits side by side, and one 32x18 arrow cell per hero speed stacked.
            Assert.Equal((100, 11), PngSize("images/window/main/damage/bmpnums.png"));
            // Nine speeds give a 32 × 162 strip.
            Assert.Equal((32, 18 * HeroSpeeds.Length), PngSize("images/atlas/arrows.png"));
        }

        /// <summary>
        /// In a PNG file, the IHDR width and height are big-endian 32-bit values at byte offsets 16
        /// and 20, after the 8-byte signature and the chunk length and type. The bytes 00 00 00 64
        /// read as 100. A file shorter than 24 bytes throws IndexOutOfRangeException.
        /// </summary>
        static (int, int) PngSize(string path)
        {
            var b = File.ReadAllBytes(Path.Combine(Root, "Resources", path));
            return ((b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19], (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23]);
        }
    }
}
