/*
 * Builds the main window of a WPF desktop helper and loads everything it needs at startup. It
 * parses XML embedded in the Data resource assembly, plus settings.xml and stats.xml from disk,
 * and loads bitmaps from the Resources assembly. The results go into the shared static holders
 * GLists, ExLists, Lang_En, Lang_Ru, Lang, Sources and GVars. The constructor's call order matters
 * because later loaders index lists that earlier ones fill, such as English names before heroes,
 * hero battlefield images before classes, and guardian data before working and dwelling lists.
 * After startup, side, spell and option buttons set shared state such as GVars.ActiveTown,
 * GVars.Magic.MagicSchool or GVars.GameLanguage and steer _mainFrame to a page. On closing,
 * current settings and counters are written back into the loaded XML documents and saved to disk.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Xml;
using System.Xml.Linq;

namespace h3assist
{
    public partial class MainWindow : Window
    {
        public static int mHero;
        public static int CreatureCount = 163;         // Maximum creature possible for Heroes 3
        /// <summary>
        /// Returns the user's settings document. It reads settings.xml from disk first and falls
        /// back to the default copy embedded in the Data assembly when that file is missing or is
        /// not well-formed XML.
        /// </summary>
        private XDocument Load_SaveFile()
        {
            // This empty document is never returned: a successful load replaces it, and either
            // failure returns early with the embedded default.
            XDocument doc = new XDocument();
            try
            { 
                // The path is relative, so it resolves against the process's current working
                // directory, the same place Window_Closing later saves to.
                doc = XDocument.Load("settings.xml");
            }
            catch (System.IO.FileNotFoundException)
            {
                // Only a missing file is handled here. Other I/O exceptions, such as denied
                // access, are not caught and propagate out of the constructor.
                return XDocument.Parse(ReadUriFile("Data", @"data/settings.xml"));
            }
            catch (System.Xml.XmlException)
            {
                // A file that exists but isn't well-formed XML is replaced in memory by the
                // embedded default. The next Window_Closing then overwrites the bad file with that
                // default plus the current state.
                return XDocument.Parse(ReadUriFile("Data", @"data/settings.xml"));
            }
            return doc;
        }
        /// <summary>
        /// Copies each settings attribute from Sources.SaveFile into GVars. Sources.SaveFile must
        /// already hold a document, so LoadDatabases has to run first. A bad value resets the whole
        /// document to the embedded default and parses again.
        /// </summary>
        public void Parse_SaveFile()
        {
            try
            {
                // First() throws InvalidOperationException when the element is absent, and a
                // missing attribute gives a NullReferenceException on .Value. Neither is caught
                // below, so only malformed or out-of-range values trigger the reset, not missing
                // structure.
                var subdoc = Sources.SaveFile.Descendants("CALC1").Descendants("MOVEMENT").First();
                // bool.Parse accepts "True" or "true" in any case, which matches what
                // Window_Closing writes. Text such as "yes" throws FormatException and sends
                // control to the reset branch.
                GVars.Calc.mVisible[0] = bool.Parse(subdoc.Attribute("block01").Value);
                GVars.Calc.mVisible[1] = bool.Parse(subdoc.Attribute("block02").Value);
                GVars.Calc.mVisible[2] = bool.Parse(subdoc.Attribute("block03").Value);
                GVars.Calc.mVisible[3] = bool.Parse(subdoc.Attribute("block04").Value);
                GVars.Calc.mVisible[4] = bool.Parse(subdoc.Attribute("block05").Value);
                GVars.Calc.mVisible[5] = bool.Parse(subdoc.Attribute("block06").Value);
                GVars.Calc.mVisible[6] = bool.Parse(subdoc.Attribute("block07").Value);
                GVars.Calc.mVisible[7] = bool.Parse(subdoc.Attribute("block08").Value);
                GVars.Calc.mVisible[8] = bool.Parse(subdoc.Attribute("block09").Value);

                // Eight fixed guardian values go into FixedValue[0..7]. Window_Closing never
                // writes the FIXED element back, so whatever the file holds here carries over
                // unchanged from run to run.
                subdoc = Sources.SaveFile.Descendants("GUARDIAN").Descendants("FIXED").First();
                GVars.Guardian.FixedValue[0] = int.Parse(subdoc.Attribute("button01").Value);
                GVars.Guardian.FixedValue[1] = int.Parse(subdoc.Attribute("button02").Value);
                GVars.Guardian.FixedValue[2] = int.Parse(subdoc.Attribute("button03").Value);
                GVars.Guardian.FixedValue[3] = int.Parse(subdoc.Attribute("button04").Value);
                GVars.Guardian.FixedValue[4] = int.Parse(subdoc.Attribute("button05").Value);
                GVars.Guardian.FixedValue[5] = int.Parse(subdoc.Attribute("button06").Value);
                GVars.Guardian.FixedValue[6] = int.Parse(subdoc.Attribute("button07").Value);
                GVars.Guardian.FixedValue[7] = int.Parse(subdoc.Attribute("button08").Value);

                // Two display flags for the guardian page. Both are saved again by Window_Closing.
                subdoc = Sources.SaveFile.Descendants("GUARDIAN").Descendants("FORMAT").First();
                GVars.Guardian.K = bool.Parse(subdoc.Attribute("K").Value);
                GVars.Guardian.Collapse = bool.Parse(subdoc.Attribute("collapse").Value);

                // These zone values feed MakeDwellingValuesList later in the constructor. A total
                // of 0 parses fine here, but it makes that method's integer division throw
                // DivideByZeroException.
                subdoc = Sources.SaveFile.Descendants("GUARDIAN").Descendants("DEFAULT").First();
                GVars.Guardian.Zone_NativeTowns = int.Parse(subdoc.Attribute("native").Value);
                GVars.Guardian.Zone_TotalTowns = int.Parse(subdoc.Attribute("total").Value);
                GVars.Guardian.GuardStrength = int.Parse(subdoc.Attribute("strength").Value);

                // The five damage options are stored under generic names option1 to option4 in the
                // file. The mapping to GVars fields is fixed only by the order of these
                // assignments and the matching writes in Window_Closing.
                subdoc = Sources.SaveFile.Descendants("DAMAGE").Descendants("DEFAULT").First();
                GVars.Damage.AiBar = bool.Parse(subdoc.Attribute("aibar").Value);
                GVars.Damage.RandomMoraleLuck = bool.Parse(subdoc.Attribute("option1").Value);
                GVars.Damage.MoraleStreak = bool.Parse(subdoc.Attribute("option2").Value);
                GVars.Damage.HalfDamage = bool.Parse(subdoc.Attribute("option3").Value);
                GVars.Damage.BiggerLogFont = bool.Parse(subdoc.Attribute("option4").Value);

                // Any integer parses here, but the language code elsewhere in this class only
                // handles 0 and 1.
                subdoc = Sources.SaveFile.Descendants("APP").Descendants("LANGUAGE").First();
                GVars.GameLanguage = int.Parse(subdoc.Attribute("game").Value);

                // remember, x and y are read together. Window_Closing rewrites x and y but not
                // remember, so the flag's value on disk is whatever was loaded.
                subdoc = Sources.SaveFile.Descendants("APP").Descendants("POSITION").First();
                GVars.RememberPos = bool.Parse(subdoc.Attribute("remember").Value);
                GVars.PositionX = int.Parse(subdoc.Attribute("x").Value);
                GVars.PositionY = int.Parse(subdoc.Attribute("y").Value);

                // Hero page preferences. All four are written back on close.
                subdoc = Sources.SaveFile.Descendants("HEROES").Descendants("SKILLS").First();
                GVars.Heroes.MapType = bool.Parse(subdoc.Attribute("water").Value);
                GVars.Heroes.Sort = int.Parse(subdoc.Attribute("sort").Value);
                GVars.Heroes.Good = bool.Parse(subdoc.Attribute("good").Value);
                GVars.Heroes.Precision = int.Parse(subdoc.Attribute("precision").Value);
            }
            catch(FormatException)
            {
                // Failsafe
                Sources.SaveFile = XDocument.Parse(ReadUriFile("Data", @"data/settings.xml"));
                // Retries against the embedded default. Values assigned before the bad attribute
                // are overwritten by this second pass. Because Sources.SaveFile now holds the
                // default document, the next Window_Closing saves defaults plus current state over
                // the user's file. Example: block03="maybe" fails after two blocks are set, and
                // then every setting reverts.
                Parse_SaveFile();
            }
            catch (OverflowException)
            {
                // Failsafe
                Sources.SaveFile = XDocument.Parse(ReadUriFile("Data", @"data/settings.xml"));
                // A number beyond the target type's range, e.g. "3000000000" for an int, raises
                // OverflowException and takes the same reset path as a format error.
                Parse_SaveFile();
            }
        }
        /// <summary>
        /// Same load-with-fallback pattern as Load_SaveFile, applied to the counters file stats.xml
        /// and its embedded default.
        /// </summary>
        private XDocument Load_StatsFile()
        {
            XDocument doc = new XDocument();
            try
            {
                // Relative path, resolved against the working directory, where Window_Closing
                // saves stats.xml.
                doc = XDocument.Load("stats.xml");
            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing stats file falls back to the embedded default.
                return XDocument.Parse(ReadUriFile("Data", @"data/stats.xml"));
            }
            catch (System.Xml.XmlException)
            {
                // Malformed XML falls back to the same embedded default.
                return XDocument.Parse(ReadUriFile("Data", @"data/stats.xml"));
            }
            return doc;
        }
        /// <summary>
        /// Reads the five counters from the SIM element into GVars.Damage. It resets the stats
        /// document to the embedded default and retries on a format or range error.
        /// </summary>
        public void Parse_StatsFile()
        {
            try
            {
                var subdoc = Sources.StatsFile.Descendants("DAMAGE").Descendants("SIM").First();
                // morales and doublemorales are parsed as long, the other three as int. For
                // example, a triplemorales of "2147483648" overflows, and every counter, including
                // the long ones, reverts to the embedded defaults.
                GVars.Damage.Morales = long.Parse(subdoc.Attribute("morales").Value);
                GVars.Damage.DoubleMorales = long.Parse(subdoc.Attribute("doublemorales").Value);
                GVars.Damage.TripleMorales = int.Parse(subdoc.Attribute("triplemorales").Value);
                GVars.Damage.QuadMorales = int.Parse(subdoc.Attribute("quadmorales").Value);
                GVars.Damage.QuintMorales = int.Parse(subdoc.Attribute("quintmorales").Value);
            }
            catch (FormatException)
            {
                // Failsafe
                Sources.StatsFile = XDocument.Parse(ReadUriFile("Data", @"data/stats.xml"));
                // Retry against the embedded default; any counters already set by the failed pass
                // are replaced.
                Parse_StatsFile();
            }
            catch (OverflowException)
            {
                // Failsafe
                Sources.StatsFile = XDocument.Parse(ReadUriFile("Data", @"data/stats.xml"));
                // Overflow takes the same path as a format error.
                Parse_StatsFile();
            }
        }
        /// <summary>
        /// Turns each CREATURE element of the creature database into a CreaturesData entry. It then
        /// derives each entry's image and damage text and appends the five resource icons to
        /// GLists.ResourceImages.
        /// </summary>
        private void Load_Creatures_Data()
        {
            // Entries follow document order, so code that indexes CrData relies on that order.
            // Most fields stay as strings; only COSTRES_IMAGE, MOVEMENT and TYPE are parsed to
            // int. Any missing child element throws NullReferenceException and stops the
            // constructor.
            GLists.CrData = Sources.CrData.Descendants("CREATURE").Select(xml => new CreaturesData()
            {
                Filename = xml.Element("FILENAME").Value,
                Town = xml.Element("TOWN").Value,
                Attack = xml.Element("ATTACK").Value,
                Defense = xml.Element("DEFENSE").Value,
                Mindamage = xml.Element("MINDAMAGE").Value,
                Maxdamage = xml.Element("MAXDAMAGE").Value,
                Health = xml.Element("HEALTH").Value,
                Speed = xml.Element("SPEED").Value,
                Growth = xml.Element("GROWTH").Value,
                Growthb = xml.Element("GROWTHB").Value,
                Aivalue = xml.Element("AIVALUE").Value,
                Cost = xml.Element("COST").Value,
                Costres = xml.Element("COSTRES").Value,
                Costres_image = int.Parse(xml.Element("COSTRES_IMAGE").Value),
                Size = xml.Element("SIZE").Value,
                Movement = int.Parse(xml.Element("MOVEMENT").Value),
                Ifranged = xml.Element("IFRANGED").Value,
                Special_count = xml.Element("SPECIAL_COUNT").Value,
                Type = int.Parse(xml.Element("TYPE").Value),
                Avg_Qty = xml.Element("AVG_QTY").Value,
                Pandora_Reward = xml.Element("PANDORA_REWARD").Value
            }).ToList();

            // Second pass over the built list, filling fields that depend on more than one parsed
            // value.
            for (int i = 0; i < GLists.CrData.Count; i++)
            {
                // The folder is the lowercased Town text. For example, Town "Castle" with Filename
                // "x01" gives images/creatures/castle/x01.png.
                GLists.CrData[i].Image = GetImage("images/creatures/" + GLists.CrData[i].Town.ToLower() + "/" + GLists.CrData[i].Filename + ".png");
                // The comparison is on raw strings: "2" and "3" give "2 - 3", and "5" and "5"
                // collapse to "5". "05" and "5" count as different and give "05 - 5".
                GLists.CrData[i].Damage = GLists.CrData[i].Mindamage + " - " + GLists.CrData[i].Maxdamage;
                if (GLists.CrData[i].Mindamage == GLists.CrData[i].Maxdamage)
                {
                    GLists.CrData[i].Damage = GLists.CrData[i].Maxdamage;
                }
            }
            // Appended, not replaced, so each call adds five more entries. The order fixes index 0
            // to none.png and indexes 1 to 4 to the four resource images that follow.
            GLists.ResourceImages.Add(GetImage("images/window/main/resources/none.png"));
            GLists.ResourceImages.Add(GetImage("images/window/main/resources/mercury.png"));
            GLists.ResourceImages.Add(GetImage("images/window/main/resources/sulfur.png"));
            GLists.ResourceImages.Add(GetImage("images/window/main/resources/crystal.png"));
            GLists.ResourceImages.Add(GetImage("images/window/main/resources/gem.png"));
        }
        /// <summary>
        /// Builds the guardian-related lookup lists from guardians.xml: value tables, neutral
        /// values, objects, dwellings, artifacts and scrolls. It also reads the common goodie
        /// numbers from common.xml. Later list builders index these lists by position.
        /// </summary>
        private void LoadGuardiansData()
        {
            XDocument _Guardians = Sources.GuardiansFile;
            // MakeWorking_PanList reads entries 0 to 17 of this list, and Change_GameLang renames
            // 18 rows. The PANDORAS section therefore needs at least 18 PANDORA elements.
            GLists.PandoraValuesList = _Guardians.Descendants("PANDORAS").Descendants("PANDORA").Select(xml => new Values()
            {
                Name = xml.Attribute("Name").Value,
                Value = int.Parse(xml.Attribute("Value").Value)
            }).ToList();
            // MakeWorking_QList reads entries 0 to 7, so at least eight QUEST elements are needed.
            GLists.QuestValuesList = _Guardians.Descendants("QUESTS").Descendants("QUEST").Select(xml => new Values()
            {
                Name = xml.Attribute("Name").Value,
                Value = int.Parse(xml.Attribute("Value").Value)
            }).ToList();
            // Each NEUTRAL supplies a Pandora value and a Quest value as a pair. There is no name
            // attribute.
            GLists.NeutralFixedValuesList = _Guardians.Descendants("NEUTRALS").Descendants("NEUTRAL").Select(xml => new NeutralFixed()
            {
                Pandora = int.Parse(xml.Attribute("Pandora").Value),
                Quest = int.Parse(xml.Attribute("Quest").Value)
            }).ToList();
            // Objects carry a Type attribute, unlike artifacts. These Goodie entries form the
            // first block of FullGoodiesList.
            GLists.GoodiesList = _Guardians.Descendants("OBJECTS").Descendants("OBJECT").Select(xml => new Goodie()
            {
                Name = xml.Attribute("Name").Value,
                Value = int.Parse(xml.Attribute("Value").Value),
                Type = int.Parse(xml.Attribute("Type").Value)
            }).ToList();
            // The attribute named Ai is stored as AiValue. MakeDwellingValuesList multiplies it by
            // Growth to derive each dwelling's value.
            GLists.DwellingDataList = _Guardians.Descendants("DWELLINGS").Descendants("DWELLING").Select(xml => new Dwelling()
            {
                Name = xml.Attribute("Name").Value,
                Growth = int.Parse(xml.Attribute("Growth").Value),
                AiValue = int.Parse(xml.Attribute("Ai").Value)
            }).ToList();
            // Artifacts reuse the Goodie type but read no Type attribute, so Type keeps whatever
            // default Goodie gives it.
            GLists.ArtifactsList = _Guardians.Descendants("ARTIFACTS").Descendants("ARTIFACT").Select(xml => new Goodie()
            {
                Name = xml.Attribute("Name").Value,
                Value = int.Parse(xml.Attribute("Value").Value)
            }).ToList();
            // MakeWorking_ScList reads entries 0 to 5, so at least six SCROLL elements are needed.
            GLists.ScrollValuesList = _Guardians.Descendants("SCROLLS").Descendants("SCROLL").Select(xml => new Values()
            {
                Name = xml.Attribute("Name").Value,
                Value = int.Parse(xml.Attribute("Value").Value)
            }).ToList();
            // Takes the text content of every GOODIE element anywhere in common.xml. int.Parse
            // accepts surrounding whitespace but throws on empty or non-numeric text.
            GLists.CommonGoodiesList = Sources.Common.Descendants("GOODIE").Select(xml => int.Parse(xml.Value)).ToList();
        }
        /// <summary>
        /// Fills the ExLists creature exception lists from dmg_exceptions.xml, one list per
        /// section. For most sections it also copies the section's description attribute into a
        /// GVars.Damage text field.
        /// </summary>
        private void LoadDamageExceptions()
        {
            var doc = Sources.DamageExceptionsFile;
            // Each list takes the CREATURE elements found anywhere under its section element. A
            // section element that is absent yields an empty list rather than an error.
            ExLists.StrikesTwiceList = doc.Descendants("TWICE").Descendants("CREATURE").Select(xml => new BasicIdList()
            {
                Id = int.Parse(xml.Attribute("id").Value)
            }).ToList();
            // A Hate row pairs a creature id with the id it hates and a double effect.
            // double.Parse uses the current culture's number format.
            ExLists.HateList = doc.Descendants("HATE").Descendants("CREATURE").Select(xml => new Hate()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                HatesId = int.Parse(xml.Attribute("hates").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            // Description lookups go through doc.Root.Element, so each section must be a direct
            // child of the root, even though the list queries above find it at any depth. A
            // section or description attribute that is missing throws NullReferenceException.
            GVars.Damage.HateIncrease_Text = doc.Root.Element("HATE").Attribute("description").Value;
            // "DEFENSE-" is a valid XML element name. Like every element name, it must match the
            // file exactly, including the trailing hyphen.
            ExLists.ReducesDefenseList = doc.Descendants("DEFENSE-").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.ReducedDefense_Text = doc.Root.Element("DEFENSE-").Attribute("description").Value;
            // Same id/effect shape as the defense list, read from the ATTACK- section.
            ExLists.ReducesAttackList = doc.Descendants("ATTACK-").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.ReducedAttack_Text = doc.Root.Element("ATTACK-").Attribute("description").Value;
            // The three ranged sections share the BasicIdEffectList shape and each has its own
            // description text.
            ExLists.Ranged_NoMeleePenaltyList = doc.Descendants("RANGED_NOMELEEPENALTY").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.NoMeleePenalty_Text = doc.Root.Element("RANGED_NOMELEEPENALTY").Attribute("description").Value;
            ExLists.Ranged_NoObstaclePenaltyList = doc.Descendants("RANGED_NOOBSTACLEPENALTY").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.NoObstaclePenalty_Text = doc.Root.Element("RANGED_NOOBSTACLEPENALTY").Attribute("description").Value;
            ExLists.Ranged_NoRangePenaltyList = doc.Descendants("RANGED_NORANGEPENALTY").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.NoRangePenalty_Text = doc.Root.Element("RANGED_NORANGEPENALTY").Attribute("description").Value;
            // Id-only list. Its description is still read from the section element.
            ExLists.NoRetaliationList = doc.Descendants("NO_RETALIATION").Descendants("CREATURE").Select(xml => new BasicIdList()
            {
                Id = int.Parse(xml.Attribute("id").Value)
            }).ToList();
            GVars.Damage.NoRetaliation_Text = doc.Root.Element("NO_RETALIATION").Attribute("description").Value;
            // Both immunity lists carry an effect value as well as an id.
            ExLists.MagicImmuneList = doc.Descendants("MAGIC_IMMUNE").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.MagicImmune_Text = doc.Root.Element("MAGIC_IMMUNE").Attribute("description").Value;
            ExLists.MindImmuneList = doc.Descendants("MIND_IMMUNE").Descendants("CREATURE").Select(xml => new BasicIdEffectList()
            {
                Id = int.Parse(xml.Attribute("id").Value),
                Effect = double.Parse(xml.Attribute("effect").Value)
            }).ToList();
            GVars.Damage.MindImmune_Text = doc.Root.Element("MIND_IMMUNE").Attribute("description").Value;
            // Id-only list with a description, like NO_RETALIATION.
            ExLists.RevengeList = doc.Descendants("REVENGE").Descendants("CREATURE").Select(xml => new BasicIdList()
            {
                Id = int.Parse(xml.Attribute("id").Value)
            }).ToList();
            GVars.Damage.Revenge_Text = doc.Root.Element("REVENGE").Attribute("description").Value;
            ExLists.BlessImmuneList = doc.Descendants("BLESS_IMMUNE").Descendants("CREATURE").Select(xml => new BasicIdList()
            {
                Id = int.Parse(xml.Attribute("id").Value)
            }).ToList();
            // No typical text for this one
            ExLists.CurseImmuneList = doc.Descendants("CURSE_IMMUNE").Descendants("CREATURE").Select(xml => new BasicIdList()
            {
                Id = int.Parse(xml.Attribute("id").Value)
            }).ToList();
            // No typical text for this one
            ExLists.NoMoraleList = doc.Descendants("NOMORALE").Descendants("CREATURE").Select(xml => new BasicIdList()
            {
                Id = int.Parse(xml.Attribute("id").Value)
            }).ToList();
            // No typical text for this one
        }
        /// <summary>
        /// Collects the value attribute of every SPELL under EARTH in mprofiles.xml, kept as
        /// strings in document order. The water, fire and air loaders below do the same for their
        /// own sections.
        /// </summary>
        private void LoadMagicProfile_Earth()
        {
            GLists.SpellProfileList_Earth = Sources.MagicProfilesFile.Descendants("EARTH").Descendants("SPELL").Select(xml => new SpellProfiles()
            {
                Value = xml.Attribute("value").Value
            }).ToList();
        }
        /// <summary>
        /// Same query as the earth loader, against the WATER section.
        /// </summary>
        private void LoadMagicProfile_Water()
        {
            GLists.SpellProfileList_Water = Sources.MagicProfilesFile.Descendants("WATER").Descendants("SPELL").Select(xml => new SpellProfiles()
            {
                Value = xml.Attribute("value").Value
            }).ToList();
        }
        /// <summary>
        /// Same query as the earth loader, against the FIRE section.
        /// </summary>
        private void LoadMagicProfile_Fire()
        {
            GLists.SpellProfileList_Fire = Sources.MagicProfilesFile.Descendants("FIRE").Descendants("SPELL").Select(xml => new SpellProfiles()
            {
                Value = xml.Attribute("value").Value
            }).ToList();
        }
        /// <summary>
        /// Same query as the earth loader, against the AIR section.
        /// </summary>
        private void LoadMagicProfile_Air()
        {
            GLists.SpellProfileList_Air = Sources.MagicProfilesFile.Descendants("AIR").Descendants("SPELL").Select(xml => new SpellProfiles()
            {
                Value = xml.Attribute("value").Value
            }).ToList();
        }
        /// <summary>
        /// Parses spelldata.xml into GLists.SpellData, one entry per SPELL element anywhere in the
        /// file.
        /// </summary>
        private void LoadSpellData()
        {
            // Each SPELL needs type, school, level and special attributes plus NORMAL, BASIC,
            // ADVANCED and EXPERT children, each carrying integer cost, multiplier and bonus. A
            // missing child throws NullReferenceException before the list is assigned.
            GLists.SpellData = Sources.SpellsDataFile.Descendants("SPELL").Select(xml => new SpellData()
            {
                Type = int.Parse(xml.Attribute("type").Value),
                School = xml.Attribute("school").Value,
                Level = int.Parse(xml.Attribute("level").Value),
                Special = bool.Parse(xml.Attribute("special").Value),
                Normal_Cost        = int.Parse(xml.Element("NORMAL").Attribute("cost").Value),
                Normal_Multiplier  = int.Parse(xml.Element("NORMAL").Attribute("multiplier").Value),
                Normal_Bonus       = int.Parse(xml.Element("NORMAL").Attribute("bonus").Value),
                Basic_Cost         = int.Parse(xml.Element("BASIC").Attribute("cost").Value),
                Basic_Multiplier   = int.Parse(xml.Element("BASIC").Attribute("multiplier").Value),
                Basic_Bonus        = int.Parse(xml.Element("BASIC").Attribute("bonus").Value),
                Advanced_Cost      = int.Parse(xml.Element("ADVANCED").Attribute("cost").Value),
                Advanced_Multiplier= int.Parse(xml.Element("ADVANCED").Attribute("multiplier").Value),
                Advanced_Bonus     = int.Parse(xml.Element("ADVANCED").Attribute("bonus").Value),
                Expert_Cost        = int.Parse(xml.Element("EXPERT").Attribute("cost").Value),
                Expert_Multiplier  = int.Parse(xml.Element("EXPERT").Attribute("multiplier").Value),
                Expert_Bonus       = int.Parse(xml.Element("EXPERT").Attribute("bonus").Value),
            }).ToList();
        }
        /// <summary>
        /// Appends the shared UI images to GLists.MainImageList. Other code looks them up by
        /// position, so inserting or removing an entry shifts every later index noted beside these
        /// calls.
        /// </summary>
        private void LoadMainImages()
        {                                                                                 // Index
            // The first four backgrounds are air, earth, fire and water, the same order as the
            // MagicSchool numbers 0 to 3 that ChangeSpells assigns.
            GLists.MainImageList.Add(GetImage("images/window/main/bg_air.png"));          //  0
            GLists.MainImageList.Add(GetImage("images/window/main/bg_earth.png"));        //  1
            GLists.MainImageList.Add(GetImage("images/window/main/bg_fire.png"));         //  2 
            GLists.MainImageList.Add(GetImage("images/window/main/bg_water.png"));        //  3

            GLists.MainImageList.Add(GetImage("images/window/popup/pop1.png"));           //  4
            GLists.MainImageList.Add(GetImage("images/window/popup/pop2.png"));           //  5
            GLists.MainImageList.Add(GetImage("images/window/popup/pop3.png"));           //  6
            GLists.MainImageList.Add(GetImage("images/window/popup/pop4.png"));           //  7
            
            GLists.MainImageList.Add(GetImage("images/window/buttons/button_checkbox_passive.png"));//  8
            GLists.MainImageList.Add(GetImage("images/window/buttons/button_checkbox_active.png")); //  9
            GLists.MainImageList.Add(GetImage("images/window/main/damage/ds_add_new.png"));         // 10
            GLists.MainImageList.Add(GetImage("images/window/main/calc/mtoggle_active.png"));       // 11
            GLists.MainImageList.Add(GetImage("images/window/main/calc/mtoggle_passive.png"));      // 12
            GLists.MainImageList.Add(GetImage("images/goodies/custom.png"));  // 13
            GLists.MainImageList.Add(GetImage("images/window/main/intro/red_sm.png")); // 14
            GLists.MainImageList.Add(GetImage("images/window/main/intro/green_sm.png"));// 15
            // Index 16 is shown for GameLanguage 0 and index 17 for GameLanguage 1 by
            // SetVisMainChoices, Handle_Options_Game and Get_Selected_Lang.
            GLists.MainImageList.Add(GetImage("images/window/main/icons/language/flag_en.png"));// 16
            GLists.MainImageList.Add(GetImage("images/window/main/icons/language/flag_ru.png"));// 17
            GLists.MainImageList.Add(GetImage("images/window/main/icons/language/flag_pl.png"));// 18
            // Entries 19 to 21 load the same file as entry 16, which keeps the later indexes in
            // place.
            GLists.MainImageList.Add(GetImage("images/window/main/icons/language/flag_en.png"));// 19
            GLists.MainImageList.Add(GetImage("images/window/main/icons/language/flag_en.png"));// 20
            GLists.MainImageList.Add(GetImage("images/window/main/icons/language/flag_en.png"));// 21
            GLists.MainImageList.Add(GetImage("images/window/main/card.png"));                  // 22
            GLists.MainImageList.Add(GetImage("images/window/main/card_pirate.png"));           // 23
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/h_arts_none.png"));    // 24
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/h_arts_active.png"));  // 25
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/h_cr_none.png"));      // 26
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/h_cr_active.png"));    // 27
            GLists.MainImageList.Add(GetImage("images/spec/spec-dragons.png"));                 // 28
            GLists.MainImageList.Add(GetImage("images/spec/spec-gold.png"));                    // 29
            GLists.MainImageList.Add(GetImage("images/spec/spec-crystal.png"));                 // 30
            GLists.MainImageList.Add(GetImage("images/spec/spec-gems.png"));                    // 31
            GLists.MainImageList.Add(GetImage("images/spec/spec-mercury.png"));                 // 32
            GLists.MainImageList.Add(GetImage("images/spec/spec-sulfur.png"));                  // 33
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/star0.png"));          // 34
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/star1.png"));          // 35
            GLists.MainImageList.Add(GetImage("images/window/main/resources/none.png"));        // 36
            GLists.MainImageList.Add(GetImage("images/window/popup/pop0.png"));                 // 37
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/star2.png"));          // 38
            GLists.MainImageList.Add(GetImage("images/window/main/heroes/star3.png"));          // 39
            GLists.MainImageList.Add(GetImage("images/window/popup/cr_popup_0.png"));          // 40
            GLists.MainImageList.Add(GetImage("images/window/popup/cr_popup_1.png"));          // 41
            GLists.MainImageList.Add(GetImage("images/window/popup/cr_popup_2.png"));          // 42
            GLists.MainImageList.Add(GetImage("images/window/popup/cr_popup_3.png"));          // 43
            GLists.MainImageList.Add(GetImage("images/window/popup/cr_popup_4.png"));          // 44
            GLists.MainImageList.Add(GetImage("images/window/main/damage/btns/luckmorale_red.png")); //45
            GLists.MainImageList.Add(GetImage("images/window/main/damage/btns/luckmorale_orange.png")); //46
            GLists.MainImageList.Add(GetImage("images/window/main/damage/btns/luckmorale_green.png")); //47
            GLists.MainImageList.Add(GetImage("images/window/main/damage/btns/options_dn.png")); //48
            GLists.MainImageList.Add(GetImage("images/window/main/damage/btns/options_up.png")); //49
            GLists.MainImageList.Add(GetImage("images/window/main/damage/icons/army.png")); //50
            GLists.MainImageList.Add(GetImage("images/window/main/damage/icons/gold.png")); //51
            // The whole number sheet is stored here as a single image. LoadBmpNums loads the same
            // file again separately and cuts it into slices.
            GLists.MainImageList.Add(GetImage("images/window/main/damage/bmpnums.png")); //52
            GLists.MainImageList.Add(GetImage("images/window/main/damage/icons/posmorale.png")); //53
            GLists.MainImageList.Add(GetImage("images/window/main/damage/icons/negmorale.png")); //54
            GLists.MainImageList.Add(GetImage("images/window/main/icons/ranks/rito.png")); //55
            GLists.MainImageList.Add(GetImage("images/window/main/icons/ranks/018.png")); //56
            GLists.MainImageList.Add(GetImage("images/window/main/pedestal_upgraded_l.png")); //57
            GLists.MainImageList.Add(GetImage("images/window/main/pedestal_upgraded_neutral_l.png")); //58
        }
        /// <summary>
        /// Cuts the number sheet into ten 10 by 11 pixel slices and appends them to GLists.BmpNums
        /// in left-to-right order.
        /// </summary>
        private void LoadBmpNums()
        {
            BitmapImage MyBitmap = GetImage("images/window/main/damage/bmpnums.png");
            for (int i = 0; i < 10; i++)
           { 
                // Slice i starts at x = i * 10. For example, i = 3 covers x 30 to 39, and the last
                // slice ends at x 99, so the sheet must be at least 100 pixels wide and 11 tall.
                CroppedBitmap croppedImage = new CroppedBitmap(MyBitmap, new Int32Rect(i * 10, 0, 10, 11));
                GLists.BmpNums.Add(croppedImage);
            }
        }
        /// <summary>
        /// Loads seven morale icons and seven luck icons from files 0.png to 6.png, appending one
        /// of each per step so both lists share the same index.
        /// </summary>
        private void LoadLuckMoraleIcons()
        {
            string SourceFile = "images/window/main/damage/icons/morale/";
            string SourceFile2 = "images/window/main/damage/icons/luck/";
            for (int i = 0; i < 7; i++)
            {
                GLists.MoraleIcons.Add(GetImage(SourceFile + i.ToString() + ".png"));
                GLists.LuckIcons.Add(GetImage(SourceFile2 + i.ToString() + ".png"));
            }
        }
        /// <summary>
        /// Fills GoodieImageList with object images and then artifact images. An artifact numbered
        /// k ends up at position GVars.GoodiesCount + k.
        /// </summary>
        private void LoadGoodieImages()
        {
            string filename;
            for (int i = 0; i < GVars.GoodiesCount; i++)
            {
                // File names are padded to three digits: 7 becomes 007, 42 becomes 042, and 123
                // stays 123.
                if (i < 10)
                {
                    filename = "images/goodies/00" + i + ".png";
                }
                else if (i < 100)
                {
                    filename = "images/goodies/0" + i + ".png";
                }
                else
                {
                    filename = "images/goodies/" + i + ".png";
                }
                GLists.GoodieImageList.Add(GetImage(filename));
            }
            // Numbering restarts at 0 here, but in the artifacts folder, and these images are
            // appended after all object images.
            for (int i = 0; i < GVars.ArtifactsCount; i++)
            {
                if (i < 10)
                {
                    filename = "images/artifacts/00" + i + ".png";
                }
                else if (i < 100)
                {
                    filename = "images/artifacts/0" + i + ".png";
                }
                else
                {
                    filename = "images/artifacts/" + i + ".png";
                }
                GLists.GoodieImageList.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Loads GVars.TownsCount town images into GTownImageList, with names padded to two digits.
        /// </summary>
        private void LoadTownImages()
        {
            string filename;
            for (int i = 0; i < GVars.TownsCount; i++)
            {
                // 5 becomes 05 and 12 stays 12. Numbers of 100 or more would simply get three
                // digits.
                if (i < 10)
                {
                    filename = "images/window/main/guards/towns/0" + i + ".png";
                }
                else
                {
                    filename = "images/window/main/guards/towns/" + i + ".png";
                }
                GLists.GTownImageList.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Same naming scheme as LoadTownImages, taken from the guardbgs folder and stored in
        /// GTownHeaderImageList.
        /// </summary>
        private void LoadTownHeaderImages()
        {
            string filename;
            for (int i = 0; i < GVars.TownsCount; i++)
            {
                if (i < 10)
                {
                    filename = "images/window/main/guards/guardbgs/0" + i + ".png";
                }
                else
                {
                    filename = "images/window/main/guards/guardbgs/" + i + ".png";
                }
                GLists.GTownHeaderImageList.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Loads GVars.SpellsCount spell images named with two-digit padding, e.g. 08.png or
        /// 45.png.
        /// </summary>
        private void LoadSpellImages()
        {
            string filename;
            for (int i = 0; i < GVars.SpellsCount; i++)
            {
                if (i < 10)
                {
                    filename = "images/spells/spells/0" + i + ".png";
                }
                else
                {
                    filename = "images/spells/spells/" + i + ".png";
                }
                GLists.GSpellImageList.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Loads GVars.SpellLevelsCount images from the skill folder under spells, with the same
        /// two-digit naming.
        /// </summary>
        private void LoadSpellLevelImages()
        {
            string filename;
            for (int i = 0; i < GVars.SpellLevelsCount; i++)
            {
                if (i < 10)
                {
                    filename = "images/spells/skill/0" + i + ".png";
                }
                else
                {
                    filename = "images/spells/skill/" + i + ".png";
                }
                GLists.SpellLevelImageList.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Builds GHeroClassesList from the HCLASS elements of heroesdata.xml. It then attaches
        /// each class's English name, battlefield image, hero numbers and per-class skill chances.
        /// It needs Load_EnglishNames and LoadHeroBf to have run already.
        /// </summary>
        private void LoadHeroClasses()
        {
            // Percentages in the file become fractions: air="35" gives AirChance 0.35. The plain
            // string fields are kept as written.
            GLists.GHeroClassesList = Sources.HeroesFile.Descendants("HCLASSES").Descendants("HCLASS").Select(xml => new HeroClass()
            {
                AirChance = double.Parse(xml.Attribute("air").Value)  / 100.0,
                EarthChance = double.Parse(xml.Attribute("earth").Value) / 100.0,
                FireChance = double.Parse(xml.Attribute("fire").Value) / 100.0,
                WaterChance = double.Parse(xml.Attribute("water").Value) / 100.0,
                GuarantMagic = xml.Attribute("gmagic").Value,
                GuarantWisdom = xml.Attribute("gwisdom").Value,
                Attack = xml.Attribute("attack").Value,
                Attack9 = double.Parse(xml.Attribute("attack9").Value) / 100.0,
                Attack10 = double.Parse(xml.Attribute("attack10").Value) / 100.0,
                Defense = xml.Attribute("defense").Value,
                Defense9 = double.Parse(xml.Attribute("defense9").Value) / 100.0,
                Defense10 = double.Parse(xml.Attribute("defense10").Value) / 100.0,
                Power = xml.Attribute("power").Value,
                Power9 = double.Parse(xml.Attribute("power9").Value) / 100.0,
                Power10 = double.Parse(xml.Attribute("power10").Value) / 100.0,
                Knowledge = xml.Attribute("knowledge").Value,
                Knowledge9 = double.Parse(xml.Attribute("knowledge9").Value) / 100.0,
                Knowledge10 = double.Parse(xml.Attribute("knowledge10").Value) / 100.0,
                Sacrifice = int.Parse(xml.Attribute("sacrifice").Value),
            }).ToList();

            // Names and images are matched purely by position, so Lang_En.HClass and
            // GHeroBfImageList need at least as many entries as there are HCLASS elements.
            // Otherwise ArgumentOutOfRangeException is thrown.
            for (int i = 0; i < GLists.GHeroClassesList.Count; i++)
            {
                // Names are always taken from the English lists. Change_GameLang does not touch
                // GHeroClassesList, so these names stay English after a language switch.
                GLists.GHeroClassesList[i].Name = Lang_En.HClass[i];
                // GHeroBfImageList is filled by LoadHeroBf, which the constructor calls before
                // this method.
                GLists.GHeroClassesList[i].HeroBf = GLists.GHeroBfImageList[i];
            }

            IEnumerable<int> _HeroesInClass;
            for(int i =0; i < GLists.GHeroClassesList.Count; i++)
            {
                // Skip(i).First() finds the i-th HCLASS again on every pass, which lines it up
                // with entry i of GHeroClassesList because both follow document order. Each HERO's
                // text is parsed as an int.
                _HeroesInClass = Sources.HeroesFile.Descendants("HCLASSES").Descendants("HCLASS").Skip(i).First().
                    Descendants("HEROES").Descendants("HERO").Select(xml => int.Parse(xml.Value));
                // ToList runs the deferred query now, so each class keeps its own list.
                GLists.GHeroClassesList[i].Heroes = _HeroesInClass.ToList();
            }

            // General Skills
            GLists.GeneralSkillsList = Sources.HeroesFile.Descendants("GEN_SKILLS").Descendants("SKILL").Select(xml => new GeneralSkill()
            {
                FileName = int.Parse(xml.Attribute("filename").Value),
                Good = bool.Parse(xml.Attribute("good").Value)
            }).ToList();

            // Start creating skill profile based on class
            List<Skill> xSList = new List<Skill>();
            // Per class, the SKILL rows are joined by position with the short skill names and
            // GeneralSkillsList. Row j of every class therefore describes the same skill.
            for (int i = 0; i < GLists.GHeroClassesList.Count; i++)
            {
                // Each class's SKILLS block gives integer chance and water percentages, read here
                // before they are scaled.
                xSList = Sources.HeroesFile.Descendants("HCLASSES").Descendants("HCLASS").Skip(i).First().
                    Descendants("SKILLS").Descendants("SKILL").Select(xml => new Skill()
                    {
                        Chance = int.Parse(xml.Attribute("chance").Value),
                        WaterChance = int.Parse(xml.Attribute("water").Value)
                    }).ToList();

                // j indexes Lang_En.SkillName_Short and GLists.GeneralSkillsList, so both need at
                // least as many entries as the class has SKILL rows.
                for (int j = 0; j < xSList.Count; j++)
                {
                    // Example: chance="12" and water="0" become Chance 0.12 and WaterChance 0.0.
                    // FileName and Good come from the shared GEN_SKILLS entry at the same
                    // position.
                    GLists.GHeroClassesList[i].Skills.Add(new Skill()
                    {
                        Id = j,
                        Name = Lang_En.SkillName_Short[j],
                        FileName = GLists.GeneralSkillsList[j].FileName,
                        Chance = xSList[j].Chance / 100.0,
                        WaterChance = xSList[j].WaterChance / 100.0,
                        Good = GLists.GeneralSkillsList[j].Good
                    });
                }
                // Clearing doesn't affect the class's Skills, because each row was copied into a
                // new Skill object above. The next pass assigns a fresh list anyway.
                xSList.Clear();
            }
        }
        /// <summary>
        /// Builds GHeroesList from the HERO elements under HEROESLIST. It then sets each hero's
        /// portrait and English name by position.
        /// </summary>
        private void LoadHeroes()
        {
            GLists.GHeroesList = Sources.HeroesFile.Descendants("HEROESLIST").Descendants("HERO").Select(xml => new Hero()
            {
                FileName = xml.Attribute("filename").Value,
                Spec = int.Parse(xml.Attribute("specialty").Value),
                Skill1 = int.Parse(xml.Attribute("skill1").Value),
                Skill2 = int.Parse(xml.Attribute("skill2").Value),
                Troop1 = int.Parse(xml.Attribute("troop1").Value),
                Range1 = xml.Attribute("range1").Value,
                Troop2 = int.Parse(xml.Attribute("troop2").Value),
                Range2 = xml.Attribute("range2").Value,
                Troop3 = int.Parse(xml.Attribute("troop3").Value),
                Range3 = xml.Attribute("range3").Value,
                Spell = int.Parse(xml.Attribute("spell").Value),
                MP = xml.Attribute("mp").Value
            }).ToList();
            for(int i = 0; i < GLists.GHeroesList.Count; i++)
            {
                // The portrait path comes from the filename attribute, e.g. filename "h001" gives
                // images/heroes/h001.png.
                GLists.GHeroesList[i].Portrait = GetImage("images/heroes/" + GLists.GHeroesList[i].FileName + ".png");
                // Lang_En.HeroName must have at least as many entries as HEROESLIST has heroes, in
                // the same order.
                GLists.GHeroesList[i].Name = Lang_En.HeroName[i];
            }
        }
        /// <summary>
        /// Loads one icon per long skill name, so the icon count follows the English strings file.
        /// This method must run after Load_EnglishNames.
        /// </summary>
        private void LoadAllSkills()
        {
            string filename;
            // If the English file has no ALLSKILLS entries, count is 0 and no icons are loaded.
            int count = Lang_En.SkillName_Long.Count;
            for (int i = 0; i < count; i++)
            {
                if (i < 10)
                {
                    filename = "images/skills/0" + i + ".png";
                }
                else
                {
                    filename = "images/skills/" + i + ".png";
                }
                GLists.SkillIcons.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Loads GVars.HeroClassesCount battlefield images named with three-digit padding, 000.png
        /// and upward. LoadHeroClasses later reads them by class index.
        /// </summary>
        private void LoadHeroBf()
        {
            string filename;
            for (int i = 0; i < GVars.HeroClassesCount; i++)
            {
                if (i < 10)
                {
                    filename = "images/heroes_bf/00" + i + ".png";
                }
                else if (i < 100)
                {
                    filename = "images/heroes_bf/0" + i + ".png";
                }
                else
                {
                    filename = "images/heroes_bf/" + i + ".png";
                }
                GLists.GHeroBfImageList.Add(GetImage(filename));
            }
        }
        /// <summary>
        /// Parses labels_eng.xml into the Lang_En lists. Each list keeps document order, so entry i
        /// must describe the same thing as entry i of the matching data file and of the Russian
        /// file.
        /// </summary>
        private void Load_EnglishNames()
        {
            XDocument _TextEn = Sources.EnStrings;
            // Only the first UI element's lang attribute is used. It is the text offered in the
            // language picker.
            Lang_En.Language = _TextEn.Descendants("UI").First().Attribute("lang").Value;
            Lang_En.Ui = _TextEn.Descendants("UI").Descendants("LABEL").Select(xml => xml.Attribute("text").Value).ToList();
            Lang_En.HClass = _TextEn.Descendants("HCLASSES").Descendants("HCLASS").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.HeroName = _TextEn.Descendants("HEROES").Descendants("HERO").Select(xml=> xml.Attribute("name").Value).ToList();
            Lang_En.SkillName_Short = _TextEn.Descendants("HSKILLS").Descendants("SKILL").Select(xml => xml.Attribute("name").Value).ToList();
            // SkillName_Long and SkillDescr read two attributes of the same SKILL elements, so
            // they stay parallel index for index.
            Lang_En.SkillName_Long = _TextEn.Descendants("ALLSKILLS").Descendants("SKILL").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.SkillDescr = _TextEn.Descendants("ALLSKILLS").Descendants("SKILL").Select(xml => xml.Attribute("descr").Value).ToList();
            // SpecName and SpecDescr are parallel in the same way.
            Lang_En.SpecName = _TextEn.Descendants("HSPECIALTIES").Descendants("SPEC").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.SpecDescr = _TextEn.Descendants("HSPECIALTIES").Descendants("SPEC").Select(xml => xml.Attribute("descr").Value).ToList();
            Lang_En.Scroll = _TextEn.Descendants("SCROLLS").Descendants("SCROLL").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.Pandora = _TextEn.Descendants("PANDORAS").Descendants("PANDORA").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.Quest = _TextEn.Descendants("QUESTS").Descendants("QUEST").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.Dwelling = _TextEn.Descendants("DWELLINGS").Descendants("DWELLING").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.Object = _TextEn.Descendants("OBJECTS").Descendants("OBJECT").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_En.Artifact = _TextEn.Descendants("ARTIFACTS").Descendants("ARTIFACT").Select(xml => xml.Attribute("name").Value).ToList();
            // Creature types take the element's text rather than an attribute.
            Lang_En.CrType = _TextEn.Descendants("CRTYPES").Descendants("CRTYPE").Select(xml => xml.Value).ToList();
            // Creature names and plural come from attributes, while dwelling and the four
            // special-ability pairs come from child elements. Each of those children must be
            // present, even if it is empty.
            Lang_En.Creature = _TextEn.Descendants("CREATURES").Descendants("CREATURE").Select(xml => new Creature()
            {
                Name = xml.Attribute("name").Value,
                ShortName = xml.Attribute("shortname").Value,
                Plural = xml.Attribute("plural").Value,
                Dwelling = xml.Element("DWELLING").Value,
                Special1 = xml.Element("SPECIAL1").Value,
                Special1_desc = xml.Element("SPECIAL1_DESC").Value,
                Special2 = xml.Element("SPECIAL2").Value,
                Special2_desc = xml.Element("SPECIAL2_DESC").Value,
                Special3 = xml.Element("SPECIAL3").Value,
                Special3_desc = xml.Element("SPECIAL3_DESC").Value,
                Special4 = xml.Element("SPECIAL4").Value,
                Special4_desc = xml.Element("SPECIAL4_DESC").Value
            }).ToList();
            // Each spell needs NORMAL, BASIC, ADVANCED and EXPERT children, each with text and
            // special attributes.
            Lang_En.SpellStrings = _TextEn.Descendants("SPELLS").Descendants("SPELL").Select(xml => new SpellStrings()
            {
                Name = xml.Attribute("name").Value,
                ShortName = xml.Attribute("shortname").Value,
                Normal_Text = xml.Element("NORMAL").Attribute("text").Value,
                Normal_Special = xml.Element("NORMAL").Attribute("special").Value,
                Basic_Text = xml.Element("BASIC").Attribute("text").Value,
                Basic_Special = xml.Element("BASIC").Attribute("special").Value,
                Advanced_Text = xml.Element("ADVANCED").Attribute("text").Value,
                Advanced_Special = xml.Element("ADVANCED").Attribute("special").Value,
                Expert_Text = xml.Element("EXPERT").Attribute("text").Value,
                Expert_Special = xml.Element("EXPERT").Attribute("special").Value
            }).ToList();
            // The format attribute is stored as StringFormat, alongside three display texts.
            Lang_En.SpellTypes = _TextEn.Descendants("SPELLTYPES").Descendants("TYPE").Select(xml => new SpellTypes()
            {
                Text = xml.Attribute("text").Value,
                LongText = xml.Attribute("longtext").Value,
                PopText = xml.Attribute("poptext").Value,
                StringFormat = xml.Attribute("format").Value
            }).ToList();
            // Log strings come from every STRING element under SIM elements, in document order.
            Lang_En.LogStrings = _TextEn.Descendants("SIM").Descendants("STRING").Select(xml => xml.Attribute("text").Value).ToList();
        }
        /// <summary>
        /// Same parsing as Load_EnglishNames, applied to labels_rus.xml. Change_GameLang swaps
        /// whole lists between the two languages and indexes them the same way, so this file needs
        /// the same elements in the same order.
        /// </summary>
        private void Load_RussianNames()
        {
            XDocument _TextRu = Sources.RuStrings;
            Lang_Ru.Language = _TextRu.Descendants("UI").First().Attribute("lang").Value;
            Lang_Ru.Ui = _TextRu.Descendants("UI").Descendants("LABEL").Select(xml => xml.Attribute("text").Value).ToList();
            Lang_Ru.HClass = _TextRu.Descendants("HCLASSES").Descendants("HCLASS").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.HeroName = _TextRu.Descendants("HEROES").Descendants("HERO").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.SkillName_Short = _TextRu.Descendants("HSKILLS").Descendants("SKILL").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.SkillName_Long = _TextRu.Descendants("ALLSKILLS").Descendants("SKILL").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.SkillDescr = _TextRu.Descendants("ALLSKILLS").Descendants("SKILL").Select(xml => xml.Attribute("descr").Value).ToList();
            Lang_Ru.SpecName = _TextRu.Descendants("HSPECIALTIES").Descendants("SPEC").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.SpecDescr = _TextRu.Descendants("HSPECIALTIES").Descendants("SPEC").Select(xml => xml.Attribute("descr").Value).ToList();
            Lang_Ru.Scroll = _TextRu.Descendants("SCROLLS").Descendants("SCROLL").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.Pandora = _TextRu.Descendants("PANDORAS").Descendants("PANDORA").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.Quest = _TextRu.Descendants("QUESTS").Descendants("QUEST").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.Dwelling = _TextRu.Descendants("DWELLINGS").Descendants("DWELLING").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.Object = _TextRu.Descendants("OBJECTS").Descendants("OBJECT").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.Artifact = _TextRu.Descendants("ARTIFACTS").Descendants("ARTIFACT").Select(xml => xml.Attribute("name").Value).ToList();
            Lang_Ru.CrType = _TextRu.Descendants("CRTYPES").Descendants("CRTYPE").Select(xml => xml.Value).ToList();
            Lang_Ru.Creature = _TextRu.Descendants("CREATURES").Descendants("CREATURE").Select(xml => new Creature()
            {
                Name = xml.Attribute("name").Value,
                ShortName = xml.Attribute("shortname").Value,
                Plural = xml.Attribute("plural").Value,
                Dwelling = xml.Element("DWELLING").Value,
                Special1 = xml.Element("SPECIAL1").Value,
                Special1_desc = xml.Element("SPECIAL1_DESC").Value,
                Special2 = xml.Element("SPECIAL2").Value,
                Special2_desc = xml.Element("SPECIAL2_DESC").Value,
                Special3 = xml.Element("SPECIAL3").Value,
                Special3_desc = xml.Element("SPECIAL3_DESC").Value,
                Special4 = xml.Element("SPECIAL4").Value,
                Special4_desc = xml.Element("SPECIAL4_DESC").Value
            }).ToList();
            Lang_Ru.SpellStrings = _TextRu.Descendants("SPELLS").Descendants("SPELL").Select(xml => new SpellStrings()
            {
                Name = xml.Attribute("name").Value,
                ShortName = xml.Attribute("shortname").Value,
                Normal_Text = xml.Element("NORMAL").Attribute("text").Value,
                Normal_Special = xml.Element("NORMAL").Attribute("special").Value,
                Basic_Text = xml.Element("BASIC").Attribute("text").Value,
                Basic_Special = xml.Element("BASIC").Attribute("special").Value,
                Advanced_Text = xml.Element("ADVANCED").Attribute("text").Value,
                Advanced_Special = xml.Element("ADVANCED").Attribute("special").Value,
                Expert_Text = xml.Element("EXPERT").Attribute("text").Value,
                Expert_Special = xml.Element("EXPERT").Attribute("special").Value
            }).ToList();
            Lang_Ru.SpellTypes = _TextRu.Descendants("SPELLTYPES").Descendants("TYPE").Select(xml => new SpellTypes()
            {
                Text = xml.Attribute("text").Value,
                LongText = xml.Attribute("longtext").Value,
                PopText = xml.Attribute("poptext").Value,
                StringFormat = xml.Attribute("format").Value
            }).ToList();
            Lang_Ru.LogStrings = _TextRu.Descendants("SIM").Descendants("STRING").Select(xml => xml.Attribute("text").Value).ToList();
        }
        /// <summary>
        /// Shows the flag for the loaded GameLanguage, using MainImageList index 16 for 0 and index
        /// 17 for 1. Any other value leaves the flag as the XAML set it. This needs LoadMainImages
        /// to have run first.
        /// </summary>
        private void SetVisMainChoices()
        {
            switch (GVars.GameLanguage)
            {
                case 0:
                    Options_Game_Flag.Source = GLists.MainImageList[16];
                    break;
                case 1:
                    Options_Game_Flag.Source = GLists.MainImageList[17];
                    break;
            }
        }
        /// <summary>
        /// Instance field initialisers run before the constructor body, so these images are created
        /// before InitializeComponent and before any data loads.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage TopLogoCastle = GetImage("images/window/main/top/top_castle.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoRampart = GetImage("images/window/main/top/top_rampart.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoTower = GetImage("images/window/main/top/top_tower.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoInferno = GetImage("images/window/main/top/top_inferno.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoNecropolis = GetImage("images/window/main/top/top_necropolis.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoDungeon = GetImage("images/window/main/top/top_dungeon.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoStronghold = GetImage("images/window/main/top/top_stronghold.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoFortress = GetImage("images/window/main/top/top_fortress.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoConflux = GetImage("images/window/main/top/top_conflux.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoCove = GetImage("images/window/main/top/top_cove.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoFactory = GetImage("images/window/main/top/top_factory.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoNeutral = GetImage("images/window/main/top/top_neutral.png");
        /// <summary>
        /// Static images are created once, when the class is first used, and are shared by every
        /// MainWindow instance.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapImage TopLogoHeroes = GetImage("images/window/main/top/top_logo.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoAbout = GetImage("images/window/main/top/top_about.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoMisc = GetImage("images/window/main/top/top_misc.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoDamage = GetImage("images/window/main/top/top_damage.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoHeroes2 = GetImage("images/window/main/top/top_heroes.png");
        public static System.Windows.Media.Imaging.BitmapImage TopLogoGuardians = GetImage("images/window/main/top/top_guardians.png");
        public static System.Windows.Media.Imaging.BitmapImage TopLogoPandora = GetImage("images/window/main/top/top_pandora.png");
        public static System.Windows.Media.Imaging.BitmapImage TopLogoQuest = GetImage("images/window/main/top/top_quest.png");
        public static System.Windows.Media.Imaging.BitmapImage TopLogoScroll = GetImage("images/window/main/top/top_scroll.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoAir = GetImage("images/window/main/top/top_air.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoEarth = GetImage("images/window/main/top/top_earth.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoFire = GetImage("images/window/main/top/top_fire.png");
        public System.Windows.Media.Imaging.BitmapImage TopLogoWater = GetImage("images/window/main/top/top_water.png");
        /// <summary>
        /// The same checkbox files as MainImageList entries 8 and 9, loaded as separate static
        /// instances.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapImage Checkbox1_Active = GetImage("images/window/buttons/button_checkbox_active.png");
        public static System.Windows.Media.Imaging.BitmapImage Checkbox1_Passive = GetImage("images/window/buttons/button_checkbox_passive.png");
        /// <summary>
        /// Static state shared through the class. The arrays hold 18, 3 and 23 ints, all starting
        /// at 0.
        /// </summary>
        public static bool IsCreatureSelected = false;
        public static int[] mInput = new int[18];
        public static int[] dInput = new int[3];
        public static int xInput = 0;
        public static int xCurrentLevel = 0;
        public static int[] xLevels = new int[23];
        /// <summary>
        /// Runs the whole startup sequence. Each step depends on lists or settings filled by
        /// earlier steps, so reordering these calls can throw an index or null error.
        /// </summary>
        public MainWindow()
        {
            // Must come first so named XAML elements such as _mainFrame, Options_Game_Flag and
            // MainWinGrid exist for the later steps.
            InitializeComponent();
            // Fills every Sources document. All the parsers below read from these documents.
            LoadDatabases();
            // Settings must be parsed before MakeDwellingValuesList, which uses the zone values,
            // and before SetWindowPosition.
            Parse_SaveFile();
            Parse_StatsFile();
            Load_Creatures_Data();
            LoadGuardiansData();
            LoadDamageExceptions();
            LoadMagicProfile_Earth();
            LoadMagicProfile_Water();
            LoadMagicProfile_Fire();
            LoadMagicProfile_Air();
            // Must precede SetVisMainChoices, which reads flag entries 16 and 17.
            LoadMainImages();
            LoadBmpNums();
            LoadGoodieImages();
            LoadLuckMoraleIcons();
            LoadSpeedArrowImageList();
            LoadSpellImages();
            LoadSpellLevelImages();
            LoadTownImages();
            LoadTownHeaderImages();
            // English names must load before LoadHeroes, LoadAllSkills and LoadHeroClasses, which
            // index Lang_En.
            Load_EnglishNames();
            // Both languages must be loaded before Change_GameLang, which can pick either one.
            Load_RussianNames();
            LoadHeroes();
            // Fills GHeroBfImageList, which LoadHeroClasses reads in the call after next.
            LoadHeroBf();
            LoadAllSkills();
            LoadHeroClasses();
            LoadSpellData();
            // The working lists must exist before Change_GameLang renames their first rows.
            MakeWorking_PanList();
            MakeWorking_QList();
            MakeWorking_GList();
            MakeWorking_ScList();
            // Needs GuardiansData and the parsed zone settings. It must run before
            // MakeFullGoodiesList, which concatenates its output.
            MakeDwellingValuesList();
            MakeFullGoodiesList();
            // Applies the saved language to Lang and renames the list entries. It also rebuilds
            // FullGoodiesList.
            Change_GameLang();
            SetVisMainChoices();
            SetWindowPosition();
            // Sets the scale last, after position, from GVars.WindowScale.
            SetWindowScale();
        }
        /// <summary>
        /// Derives a value for each dwelling from its AI value, its growth and the zone town
        /// settings, and appends it to DwellingsList with Type 100. It then overrides some entries
        /// with fixed numbers. It appends without clearing, so each call adds another full set.
        /// </summary>
        private void MakeDwellingValuesList()
        {
            double xAddEffect = 0.0;
            double xValue;
            double xValue2;
            for (int i = 0; i < GLists.DwellingDataList.Count; i++)
            {
                // native / total is integer division. Example: AiValue 100 and Growth 10 with 1
                // native of 2 total towns give 100*10*(1+0) + 100*1/2.0 = 1050. With 2 of 2 they
                // give 100*10*2 + 100 = 2100. A total of 0 throws DivideByZeroException.
                xAddEffect = (GLists.DwellingDataList[i].AiValue * GLists.DwellingDataList[i].Growth * (1 + GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns)) + (GLists.DwellingDataList[i].AiValue * GVars.Guardian.Zone_NativeTowns / 2.0);
                // The (int) cast truncates, e.g. 1050.9 becomes 1050.
                GLists.DwellingsList.Add(new Goodie()
                {
                    Name = GLists.DwellingDataList[i].Name,
                    Value = (int)xAddEffect,
                    Type = 100
                });
            }
            // Runs after the general pass, so it triples the value that pass derived.
            GLists.DwellingsList[31].Value *= 3; // Dragon Cave
            // Entries 79 to 94 replace the derived value with fixed numbers, which requires at
            // least 95 dwellings in guardians.xml.
            GLists.DwellingsList[79].Value = 1125;
            GLists.DwellingsList[80].Value = 1080;
            GLists.DwellingsList[81].Value = 1160;
            GLists.DwellingsList[82].Value = 1872;
            GLists.DwellingsList[83].Value = 1890;
            GLists.DwellingsList[84].Value = 2415;
            GLists.DwellingsList[85].Value = 2072;
            GLists.DwellingsList[86].Value = 2340;
            GLists.DwellingsList[87].Value = 2787;
            GLists.DwellingsList[88].Value = 5100;
            GLists.DwellingsList[89].Value = 3072;
            GLists.DwellingsList[90].Value = 2420;
            GLists.DwellingsList[91].Value = 26433;
            GLists.DwellingsList[92].Value = 30501;
            GLists.DwellingsList[93].Value = 39338;
            GLists.DwellingsList[94].Value = 78845;
            // Same shape as the general formula with its own constants in place of AiValue times
            // Growth and AiValue, then scaled by 0.85.
            xValue = (3661.0 * (1 + (GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns)) + (1018.0 * GVars.Guardian.Zone_NativeTowns / 2.0)) * 0.85;
            GLists.DwellingsList[16].Value = (int)xValue; // Adj. Earth Golem
            // Same shape again with different constants and no scaling factor.
            xValue2 = 3535.0 * (1 + (GVars.Guardian.Zone_NativeTowns / GVars.Guardian.Zone_TotalTowns)) + (673.0 * GVars.Guardian.Zone_NativeTowns / 2.0);
            GLists.DwellingsList[61].Value = (int)xValue2; // Enc. Gold Golem
        }
        /// <summary>
        /// Concatenates objects, then dwellings, then artifacts. With G objects and D dwellings,
        /// artifact k lands at position G + D + k.
        /// </summary>
        private void MakeFullGoodiesList()
        {
            GLists.FullGoodiesList = GLists.GoodiesList.Concat(GLists.DwellingsList.Concat(GLists.ArtifactsList)).ToList();
        }
        /// <summary>
        /// Rebuilds WPanList: 18 named rows from the Pandora values, then 19 blank rows, 37 in
        /// total.
        /// </summary>
        private void MakeWorking_PanList()
        {
            // Clearing first means repeated calls don't grow the list.
            GLists.WPanList.Clear();
            for (int i = 0; i < 18; i++)
            {
                // Reads PandoraValuesList[0..17], so fewer than 18 entries throws
                // ArgumentOutOfRangeException.
                GLists.WPanList.Add(new GuardsWorkingValues()
                {
                    Id = i,
                    Name = GLists.PandoraValuesList[i].Name,
                    TreasureValue = GLists.PandoraValuesList[i].Value,
                    TotalValue = 0,
                    RewardQty = 0,
                    Quantity = 0,
                    Bell_Lower = 0,
                    Bell_Upper = 0,
                    QuantityRange = "",
                    CreatureEligible = 0
                });
            }
            // Rows 18 to 36 start blank. Change_GameLang only renames rows 0 to 17, so these stay
            // unnamed.
            for(int i = 18; i < 37; i++)
            {
                GLists.WPanList.Add(new GuardsWorkingValues()
                {
                    Id = i,
                    Name = "",
                    TreasureValue = 0,
                    TotalValue = 0,
                    RewardQty = 0,
                    Quantity = 0,
                    Bell_Lower = 0,
                    Bell_Upper = 0,
                    QuantityRange = "",
                    CreatureEligible = 0
                });
            }
        }
        /// <summary>
        /// Rebuilds WScList with six rows named and valued from ScrollValuesList[0..5].
        /// </summary>
        private void MakeWorking_ScList()
        {
            GLists.WScList.Clear();
            for (int i = 0; i < 6; i++)
            {
                GLists.WScList.Add(new GuardsWorkingValues()
                {
                    Id = i,
                    Name = GLists.ScrollValuesList[i].Name,
                    TreasureValue = GLists.ScrollValuesList[i].Value,
                    TotalValue = 0,
                    RewardQty = 0,
                    Quantity = 0,
                    Bell_Lower = 0,
                    Bell_Upper = 0,
                    QuantityRange = "",
                    CreatureEligible = 0
                });
            }
        }
        /// <summary>
        /// Rebuilds WQList: eight rows from QuestValuesList, then 19 blank rows, 27 in total.
        /// </summary>
        private void MakeWorking_QList()
        {
            GLists.WQList.Clear();
            for (int i = 0; i < 8; i++)
            {
                GLists.WQList.Add(new GuardsWorkingValues()
                {
                    Id = i,
                    Name = GLists.QuestValuesList[i].Name,
                    TreasureValue = GLists.QuestValuesList[i].Value,
                    TotalValue = 0,
                    RewardQty = 0,
                    Quantity = 0,
                    Bell_Lower = 0,
                    Bell_Upper = 0,
                    QuantityRange = "",
                    CreatureEligible = 0
                });
            }
            // Rows 8 to 26 start blank and are never renamed by Change_GameLang.
            for (int i = 8; i < 27; i++)
            {
                GLists.WQList.Add(new GuardsWorkingValues()
                {
                    Id = i,
                    Name = "",
                    TreasureValue = 0,
                    TotalValue = 0,
                    RewardQty = 0,
                    Quantity = 0,
                    Bell_Lower = 0,
                    Bell_Upper = 0,
                    QuantityRange = "",
                    CreatureEligible = 0
                });
            }
        }
        /// <summary>
        /// Rebuilds WGList as 19 blank GuardsWorkingValues_Guard rows with ids 0 to 18.
        /// </summary>
        private void MakeWorking_GList()
        {
            GLists.WGList.Clear();
            for (int i = 0; i < 19; i++)
            {
                GLists.WGList.Add(new GuardsWorkingValues_Guard()
                {
                    Id = i,
                    Name = "",
                    TotalValue = 0,
                    Quantity = 0,
                    Bell_Lower = 0,
                    Bell_Upper = 0,
                    QuantityRange = "",
                    CreatureEligible = 0,
                    Lower_GuardianRangeValue = 0,
                    Upper_GuardianRangeValue = 0
                });
            }
        }
        /// <summary>
        /// Handles the twelve side buttons. Button SideBtn_NN sets GVars.ActiveTown to NN, moves
        /// the SideRect highlight to grid row NN + 1 and swaps the top logo. Towns 11 and 12 open
        /// their own pages, and every other choice shows PageTowns.
        /// </summary>
        private void HandleSideButton(object sender, MouseButtonEventArgs e)
        {
            SideRect.Visibility = Visibility.Visible;
            // The frame is refreshed before the switch for every button, including names that
            // match no case.
            _mainFrame.NavigationService.Refresh();
            switch ((sender as Button).Name)
            {
                case "SideBtn_01":
                    GVars.ActiveTown = 1;
                    // The row is always the town number plus one, so town 1 sits in row 2 and town
                    // 12 in row 13.
                    Grid.SetRow(SideRect, 2);
                    TopLogo.Source = TopLogoCastle;
                    break;
                case "SideBtn_02":
                    GVars.ActiveTown = 2;
                    Grid.SetRow(SideRect, 3);
                    TopLogo.Source = TopLogoRampart;
                    break;
                case "SideBtn_03":
                    GVars.ActiveTown = 3;
                    Grid.SetRow(SideRect, 4);
                    TopLogo.Source = TopLogoTower;
                    break;
                case "SideBtn_04":
                    GVars.ActiveTown = 4;
                    Grid.SetRow(SideRect, 5);
                    TopLogo.Source = TopLogoInferno;
                    break;
                case "SideBtn_05":
                    GVars.ActiveTown = 5;
                    Grid.SetRow(SideRect, 6);
                    TopLogo.Source = TopLogoNecropolis;
                    break;
                case "SideBtn_06":
                    GVars.ActiveTown = 6;
                    Grid.SetRow(SideRect, 7);
                    TopLogo.Source = TopLogoDungeon;
                    break;
                case "SideBtn_07":
                    GVars.ActiveTown = 7;
                    Grid.SetRow(SideRect, 8);
                    TopLogo.Source = TopLogoStronghold;
                    break;
                case "SideBtn_08":
                    GVars.ActiveTown = 8;
                    Grid.SetRow(SideRect, 9);
                    TopLogo.Source = TopLogoFortress;
                    break;
                case "SideBtn_09":
                    GVars.ActiveTown = 9;
                    Grid.SetRow(SideRect, 10);
                    TopLogo.Source = TopLogoConflux;
                    break;
                case "SideBtn_10":
                    GVars.ActiveTown = 10;
                    Grid.SetRow(SideRect, 11);
                    TopLogo.Source = TopLogoCove;
                    break;
                case "SideBtn_11":
                    GVars.ActiveTown = 11;
                    Grid.SetRow(SideRect, 12);
                    TopLogo.Source = TopLogoFactory;
                    // Towns 11 and 12 return right after navigating and never reach the PageTowns
                    // logic below.
                    _mainFrame.NavigationService.Navigate(new Uri("PageFactory.xaml", UriKind.Relative));
                    return;
                case "SideBtn_12":
                    GVars.ActiveTown = 12;
                    Grid.SetRow(SideRect, 13);
                    TopLogo.Source = TopLogoNeutral;
                    _mainFrame.NavigationService.Navigate(new Uri("PageNeutral.xaml", UriKind.Relative));
                    return;
                // An unmatched name keeps the current ActiveTown but still falls through to
                // PageTowns.
                default:
                    break;
            }
            // When PageTowns is already shown, a refresh rebuilds it with the new ActiveTown.
            // Navigating to the same URI would add another journal entry instead.
            if (_mainFrame.NavigationService.CurrentSource.ToString() == "PageTowns.xaml")
            {
                _mainFrame.NavigationService.Refresh();
                return;
            }
            _mainFrame.NavigationService.Navigate(new Uri("PageTowns.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Routes the up and down arrow buttons to GetRectLocFromButtons as 1 and 2. Any other name
        /// only refreshes the frame.
        /// </summary>
        private void HandleSideButtonDowns(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Visible;
            _mainFrame.NavigationService.Refresh();
            switch ((sender as Button).Name)
            {
                case "SideBtn_up":
                    GetRectLocFromButtons(1);
                    return;
                case "SideBtn_dn":
                    GetRectLocFromButtons(2);
                    return;
                default:
                    break;
            }
        }
        /// <summary>
        /// Steps ActiveTown one place with wrap-around, then applies the same row, logo and page
        /// mapping as HandleSideButton.
        /// </summary>
        private void GetRectLocFromButtons(int Button)
        {
            switch (Button)
            {
                // Up from town 1 wraps to 12; otherwise it subtracts one, e.g. 5 becomes 4.
                case 1: if (GVars.ActiveTown == 1) { GVars.ActiveTown = 12; } else { GVars.ActiveTown--; } break;
                // Down from town 12 wraps to 1, e.g. 12 becomes 1 and then shows PageTowns in row
                // 2.
                case 2: if (GVars.ActiveTown == 12) { GVars.ActiveTown = 1; } else { GVars.ActiveTown++; } break;
                default:
                    break;
            }
            // If ActiveTown is outside 1 to 12, no case matches, the highlight stays where it was
            // and control falls through to PageTowns.
            switch (GVars.ActiveTown)
            {
                case 1:
                    Grid.SetRow(SideRect, 2);
                    TopLogo.Source = TopLogoCastle;
                    break;
                case 2:
                    Grid.SetRow(SideRect, 3);
                    TopLogo.Source = TopLogoRampart;
                    break;
                case 3:
                    Grid.SetRow(SideRect, 4);
                    TopLogo.Source = TopLogoTower;
                    break;
                case 4:
                    Grid.SetRow(SideRect, 5);
                    TopLogo.Source = TopLogoInferno;
                    break;
                case 5:
                    Grid.SetRow(SideRect, 6);
                    TopLogo.Source = TopLogoNecropolis;
                    break;
                case 6:
                    Grid.SetRow(SideRect, 7);
                    TopLogo.Source = TopLogoDungeon;
                    break;
                case 7:
                    Grid.SetRow(SideRect, 8);
                    TopLogo.Source = TopLogoStronghold;
                    break;
                case 8:
                    Grid.SetRow(SideRect, 9);
                    TopLogo.Source = TopLogoFortress;
                    break;
                case 9:
                    Grid.SetRow(SideRect, 10);
                    TopLogo.Source = TopLogoConflux;
                    break;
                case 10:
                    Grid.SetRow(SideRect, 11);
                    TopLogo.Source = TopLogoCove;
                    break;
                case 11:
                    Grid.SetRow(SideRect, 12);
                    TopLogo.Source = TopLogoFactory;
                    _mainFrame.NavigationService.Navigate(new Uri("PageFactory.xaml", UriKind.Relative));
                    return;
                case 12:
                    Grid.SetRow(SideRect, 13);
                    TopLogo.Source = TopLogoNeutral;
                    _mainFrame.NavigationService.Navigate(new Uri("PageNeutral.xaml", UriKind.Relative));
                    return;
                default:
                    break;
            }
            // Refreshes rather than navigates when PageTowns is already the current page, so the
            // page picks up the new ActiveTown.
            if (_mainFrame.NavigationService.CurrentSource.ToString() == "PageTowns.xaml")
            {
                _mainFrame.NavigationService.Refresh();
                return;
            }
            _mainFrame.NavigationService.Navigate(new Uri("PageTowns.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Returns a random town number from 1 to 10 that differs from GVars.ActiveTown. Towns 11
        /// and 12 are never returned.
        /// </summary>
        private int GetRandomTown()
        {
            // The seed is the current millisecond, 0 to 999, so two calls within the same
            // millisecond start the same sequence.
            var random = new Random(DateTime.Now.Millisecond);
            int num = 0;
            // Draws again while the result equals ActiveTown. If ActiveTown is outside 1 to 10,
            // the first draw is returned.
            do
            {
                num = random.Next(1, 11); // minValue, maxValue  -1
            } while (num == GVars.ActiveTown);
            return num;
        }
        /// <summary>
        /// Each page button hides the town highlight, sets its own top logo and navigates
        /// _mainFrame to its page.
        /// </summary>
        private void ChangeCalc1(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Hidden;
            TopLogo.Source = TopLogoMisc;
            _mainFrame.NavigationService.Navigate(new Uri("PageCalc1.xaml", UriKind.Relative));
        }
        private void ChangeHeroes(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Hidden;
            TopLogo.Source = TopLogoHeroes2;
            _mainFrame.NavigationService.Navigate(new Uri("PageHeroes.xaml", UriKind.Relative));
        }
        private void ChangeDs(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Hidden;
            TopLogo.Source = TopLogoDamage;
            _mainFrame.NavigationService.Navigate(new Uri("PageDamage.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Unlike the other page buttons, this one leaves TopLogo showing whatever the previous
        /// page set.
        /// </summary>
        private void ChangeG(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Hidden;
            _mainFrame.NavigationService.Navigate(new Uri("PageGuards.xaml", UriKind.Relative));
        }
        private void ChangeAbout(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Hidden;
            TopLogo.Source = TopLogoAbout;
            _mainFrame.NavigationService.Navigate(new Uri("PageAbout.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Maps each spell button to MagicSchool 0 air, 1 earth, 2 fire or 3 water and shows that
        /// school's logo. It then shows PageSpells.
        /// </summary>
        private void ChangeSpells(object sender, RoutedEventArgs e)
        {
            SideRect.Visibility = Visibility.Hidden;
            switch ((sender as Button).Name)
            {
                case "spell_button_air":
                    GVars.Magic.MagicSchool = 0;
                    TopLogo.Source = TopLogoAir;
                    break;
                case "spell_button_earth":
                    GVars.Magic.MagicSchool = 1;
                    TopLogo.Source = TopLogoEarth;
                    break;
                case "spell_button_fire":
                    GVars.Magic.MagicSchool = 2;
                    TopLogo.Source = TopLogoFire;
                    break;
                case "spell_button_water":
                    GVars.Magic.MagicSchool = 3;
                    TopLogo.Source = TopLogoWater;
                    break;
                default:
                    break;
            }
            // When PageSpells is already shown, a refresh makes it read the new MagicSchool, e.g.
            // switching from fire to water without leaving the page.
            if (_mainFrame.NavigationService.CurrentSource.ToString() == "PageSpells.xaml")
            {
                _mainFrame.NavigationService.Refresh();
                return;
            }
            _mainFrame.NavigationService.Navigate(new Uri("PageSpells.xaml", UriKind.Relative));
        }
        /// <summary>
        /// Toggles the options panel.
        /// </summary>
        private void Handle_Options(object sender, RoutedEventArgs e)
        {
            if (Top_Options_Grid.Visibility == Visibility.Hidden)
            {
                Top_Options_Grid.Visibility = Visibility.Visible;
            }
            else 
            {
                // Hiding the panel also hides the language bar, so that bar is never left open on
                // its own.
                Top_Options_Grid.Visibility = Visibility.Hidden;
                Game_SelectBar.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Opens or closes the language bar. The bar offers only the language that isn't active,
        /// showing its flag and its own name.
        /// </summary>
        private void Handle_Options_Game(object sender, RoutedEventArgs e)
        {
            if (Game_SelectBar.Visibility == Visibility.Hidden)
            {
                switch (GVars.GameLanguage)
                {
                    // With English active (0), the offered choice is the Russian flag at entry 17
                    // and Lang_Ru.Language. With 1 it is the reverse.
                    case 0: Options_Game_Image1.Source = GLists.MainImageList[17];
                        Options_Game_Text1.Text = Lang_Ru.Language;
                        break;
                    case 1: Options_Game_Image1.Source = GLists.MainImageList[16];
                        Options_Game_Text1.Text = Lang_En.Language;
                        break;
                }
                Game_SelectBar.Visibility = Visibility.Visible;
            }
            else
            {
                Game_SelectBar.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Dispatches option menu buttons by name to Get_Selected_Lang.
        /// </summary>
        private void Handle_Options_Buttons(object sender, RoutedEventArgs e)
        {
            switch(((System.Windows.Controls.Button)sender).Name)
            {
                case "Options_Ui_Menu1_Btn":
                    // Type 0 reaches the default case of Get_Selected_Lang and changes nothing.
                    Get_Selected_Lang(0);
                    break;
                case "Options_Game_Menu1_Btn":
                    Get_Selected_Lang(1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For LangType 1 it flips GameLanguage between 0 and 1, applies it, updates the flag and
        /// closes the language bar. Other types do nothing.
        /// </summary>
        private void Get_Selected_Lang(int LangType)
        {
            switch (LangType)
            {
                case 1: 
                    switch (GVars.GameLanguage) 
                    {  
                        // The new language is set before Change_GameLang runs, because that method
                        // reads GVars.GameLanguage.
                        case 0: GVars.GameLanguage = 1;    Change_GameLang();
                            Options_Game_Flag.Source = GLists.MainImageList[17]; 
                            break;
                        case 1: GVars.GameLanguage = 0;    Change_GameLang();    
                            Options_Game_Flag.Source = GLists.MainImageList[16]; 
                            break;
                    }
                    // The bar is hidden after either switch. Any GameLanguage other than 0 or 1
                    // leaves the language unchanged but still hides the bar.
                    Game_SelectBar.Visibility = Visibility.Hidden; break;
                default:
                    break;
            }
            
        }
        /// <summary>
        /// Points every Lang list at the English (0) or Russian (1) list and refreshes the frame.
        /// It then renames the working and goodie lists by position and rebuilds FullGoodiesList.
        /// </summary>
        private void Change_GameLang()
        {
            int xLang = GVars.GameLanguage;
            // Any other value skips both cases. Lang keeps what it already held, and the renaming
            // loops below index those lists.
            switch (xLang)
            {
                case 0:
                    Lang.Ui = Lang_En.Ui;
                    Lang.HClass = Lang_En.HClass;
                    Lang.HeroName = Lang_En.HeroName;
                    Lang.SkillName_Short = Lang_En.SkillName_Short;
                    Lang.SkillName_Long = Lang_En.SkillName_Long;
                    Lang.SkillDescr = Lang_En.SkillDescr;
                    Lang.SpecName = Lang_En.SpecName;
                    Lang.SpecDescr = Lang_En.SpecDescr;
                    Lang.Scroll = Lang_En.Scroll;
                    Lang.Pandora = Lang_En.Pandora;
                    Lang.Quest = Lang_En.Quest;
                    Lang.Dwelling = Lang_En.Dwelling;
                    Lang.Object = Lang_En.Object;
                    Lang.Artifact = Lang_En.Artifact;
                    Lang.CrType = Lang_En.CrType;
                    Lang.Creature = Lang_En.Creature;
                    Lang.SpellTypes = Lang_En.SpellTypes;
                    Lang.SpellStrings = Lang_En.SpellStrings;
                    Lang.LogStrings = Lang_En.LogStrings;

                    // The refresh redraws the current page with the new strings.
                    this._mainFrame.NavigationService.Refresh();
                break;
                case 1:
                    Lang.Ui = Lang_Ru.Ui;
                    Lang.HClass = Lang_Ru.HClass;
                    Lang.HeroName = Lang_Ru.HeroName;
                    Lang.SkillName_Short = Lang_Ru.SkillName_Short;
                    Lang.SkillName_Long = Lang_Ru.SkillName_Long;
                    Lang.SkillDescr = Lang_Ru.SkillDescr;
                    Lang.SpecName = Lang_Ru.SpecName;
                    Lang.SpecDescr = Lang_Ru.SpecDescr;
                    Lang.Scroll = Lang_Ru.Scroll;
                    Lang.Pandora = Lang_Ru.Pandora;
                    Lang.Quest = Lang_Ru.Quest;
                    Lang.Dwelling = Lang_Ru.Dwelling;
                    Lang.Object = Lang_Ru.Object;
                    Lang.Artifact = Lang_Ru.Artifact;
                    Lang.CrType = Lang_Ru.CrType;
                    Lang.Creature = Lang_Ru.Creature;
                    Lang.SpellTypes = Lang_Ru.SpellTypes;
                    Lang.SpellStrings = Lang_Ru.SpellStrings;
                    Lang.LogStrings = Lang_Ru.LogStrings;

                    this._mainFrame.NavigationService.Refresh();
                break;
            }
            // Only the named rows are renamed, 0 to 17, 0 to 7 and 0 to 5, which matches how many
            // rows MakeWorking_* filled from data.
            for (int i = 0; i < 18; i++) { GLists.WPanList[i].Name = Lang.Pandora[i]; }
            for (int i = 0; i < 8; i++) { GLists.WQList[i].Name = Lang.Quest[i]; }
            for (int i = 0; i < 6; i++) { GLists.WScList[i].Name = Lang.Scroll[i]; }
            // Each Lang list must be at least as long as the list it renames, or the loop throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < GLists.GoodiesList.Count; i++) { GLists.GoodiesList[i].Name = Lang.Object[i]; }
            for (int i = 0; i < GLists.DwellingsList.Count; i++) { GLists.DwellingsList[i].Name = Lang.Dwelling[i]; }
            for (int i = 0; i < GLists.ArtifactsList.Count; i++) { GLists.ArtifactsList[i].Name = Lang.Artifact[i]; }
            // Rebuilt with the same object, dwelling and artifact order as MakeFullGoodiesList.
            GLists.FullGoodiesList = GLists.GoodiesList.Concat(GLists.DwellingsList.Concat(GLists.ArtifactsList)).ToList();
        }
        /// <summary>
        /// Shrinks the main grid to 95% when the primary screen is under 800 units tall. It
        /// requires MainWinGrid.LayoutTransform to be a ScaleTransform.
        /// </summary>
        private void HeightCheck()
        {
            // SystemParameters reports the height in device-independent units, not raw pixels.
            if (SystemParameters.PrimaryScreenHeight < 800)
            {
                (MainWinGrid.LayoutTransform as System.Windows.Media.ScaleTransform).ScaleX = 0.95;
                (MainWinGrid.LayoutTransform as System.Windows.Media.ScaleTransform).ScaleY = 0.95;
            }
        }
        /// <summary>
        /// Moves the window to the saved position when the remember flag is set. Otherwise the XAML
        /// placement is kept.
        /// </summary>
        private void SetWindowPosition()
        {
            if (GVars.RememberPos)
            {
                this.MainWindowName.Left = GVars.PositionX;
                this.MainWindowName.Top = GVars.PositionY;
            }
        }
        /// <summary>
        /// Scales the main grid by GVars.WindowScale percent after clamping it to 50 to 200. The
        /// clamped value is written back to GVars.
        /// </summary>
        private void SetWindowScale()
        {
            // Example: 250 becomes 200 and gives a scale of 2.0, while 30 becomes 50 and gives
            // 0.5.
            if (GVars.WindowScale > 200) { GVars.WindowScale = 200; }
            if (GVars.WindowScale < 50) { GVars.WindowScale = 50; }
            double ScaleX = GVars.WindowScale / 100.0;
            double ScaleY = GVars.WindowScale / 100.0;
            (MainWinGrid.LayoutTransform as System.Windows.Media.ScaleTransform).ScaleX = ScaleX;
            (MainWinGrid.LayoutTransform as System.Windows.Media.ScaleTransform).ScaleY = ScaleY;
        }
        /// <summary>
        /// Writes current settings back into the loaded settings document and saves it as
        /// settings.xml. It then does the same for the counters and stats.xml. If the settings save
        /// throws, the stats are not saved.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Save visible status for movement blocks
            var subdoc = Sources.SaveFile.Descendants("CALC1").Descendants("MOVEMENT").First();
            // bool.ToString writes "True" or "False", which Parse_SaveFile reads back with
            // bool.Parse.
            subdoc.Attribute("block01").Value = GVars.Calc.mVisible[0].ToString();
            subdoc.Attribute("block02").Value = GVars.Calc.mVisible[1].ToString();
            subdoc.Attribute("block03").Value = GVars.Calc.mVisible[2].ToString();
            subdoc.Attribute("block04").Value = GVars.Calc.mVisible[3].ToString();
            subdoc.Attribute("block05").Value = GVars.Calc.mVisible[4].ToString();
            subdoc.Attribute("block06").Value = GVars.Calc.mVisible[5].ToString();
            subdoc.Attribute("block07").Value = GVars.Calc.mVisible[6].ToString();
            subdoc.Attribute("block08").Value = GVars.Calc.mVisible[7].ToString();
            subdoc.Attribute("block09").Value = GVars.Calc.mVisible[8].ToString();
            // Save Guardian visual method 
            subdoc = Sources.SaveFile.Descendants("GUARDIAN").Descendants("FORMAT").First();
            subdoc.Attribute("K").Value = GVars.Guardian.K.ToString();
            subdoc.Attribute("collapse").Value = GVars.Guardian.Collapse.ToString();
            // Save Guardian defaults
            subdoc = Sources.SaveFile.Descendants("GUARDIAN").Descendants("DEFAULT").First();
            // Int values are written as plain digits and reloaded by int.Parse next time.
            subdoc.Attribute("native").Value = GVars.Guardian.Zone_NativeTowns.ToString();
            subdoc.Attribute("total").Value = GVars.Guardian.Zone_TotalTowns.ToString();
            subdoc.Attribute("strength").Value = GVars.Guardian.GuardStrength.ToString();
            // Save Damage defaults
            subdoc = Sources.SaveFile.Descendants("DAMAGE").Descendants("DEFAULT").First();
            subdoc.Attribute("aibar").Value = GVars.Damage.AiBar.ToString();
            subdoc.Attribute("option1").Value = GVars.Damage.RandomMoraleLuck.ToString();
            subdoc.Attribute("option2").Value = GVars.Damage.MoraleStreak.ToString();
            subdoc.Attribute("option3").Value = GVars.Damage.HalfDamage.ToString();
            subdoc.Attribute("option4").Value = GVars.Damage.BiggerLogFont.ToString();
            // Save UI Language defaults
            subdoc = Sources.SaveFile.Descendants("APP").Descendants("LANGUAGE").First();
            subdoc.Attribute("game").Value = GVars.GameLanguage.ToString();
            subdoc = Sources.SaveFile.Descendants("APP").Descendants("POSITION").First();
            // Only the position is written here. The remember attribute keeps the value it was
            // loaded with.
            if (GVars.RememberPos) 
            {
                // The cast truncates, e.g. a Left of 123.7 is saved as 123.
                int _x = (int)this.MainWindowName.Left;
                int _y = (int)this.MainWindowName.Top;
                subdoc.Attribute("x").Value = _x.ToString();
                subdoc.Attribute("y").Value = _y.ToString();
            }
            else
            {
                // Without remembering, 20,20 is stored. It is only applied if remember is set in
                // the file.
                subdoc.Attribute("x").Value = "20";
                subdoc.Attribute("y").Value = "20";
            }
            subdoc = Sources.SaveFile.Descendants("HEROES").Descendants("SKILLS").First();
            subdoc.Attribute("water").Value = GVars.Heroes.MapType.ToString();
            subdoc.Attribute("sort").Value = GVars.Heroes.Sort.ToString();
            subdoc.Attribute("good").Value = GVars.Heroes.Good.ToString();
            subdoc.Attribute("precision").Value = GVars.Heroes.Precision.ToString();

            // Saves to the working directory, which creates settings.xml even when the embedded
            // default was loaded.
            Sources.SaveFile.Save("settings.xml");
            // Counters go back into the same SIM attributes that Parse_StatsFile read.
            subdoc = Sources.StatsFile.Descendants("DAMAGE").Descendants("SIM").First();
            subdoc.Attribute("morales").Value = GVars.Damage.Morales.ToString();
            subdoc.Attribute("doublemorales").Value = GVars.Damage.DoubleMorales.ToString();
            subdoc.Attribute("triplemorales").Value = GVars.Damage.TripleMorales.ToString();
            subdoc.Attribute("quadmorales").Value = GVars.Damage.QuadMorales.ToString();
            subdoc.Attribute("quintmorales").Value = GVars.Damage.QuintMorales.ToString();
            Sources.StatsFile.Save("stats.xml");
        }
        /// <summary>
        /// Opens the clicked hyperlink's absolute URI with Process.Start.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled stops the Hyperlink's default navigation from also
            // running.
            e.Handled = true;
        }
        /// <summary>
        /// Loads the arrow atlas from the Resources assembly and passes it, with a 32 by 18 region
        /// size, to TextureAtlasProcessor.ExtractVerticalRegions. The result is stored in
        /// GLists.SpeedArrows.
        /// </summary>
        private void LoadSpeedArrowImageList()
        {
            // The path is relative to the Resources assembly, the same base that GetImage uses.
            string imageFilename = "images/atlas/arrows.png";

            // Load the source image
            var atlas = new BitmapImage(new Uri("pack://application:,,,/Resources;Component/" + imageFilename, UriKind.RelativeOrAbsolute));

            // Define the dimensions
            int regionWidth = 32;   // Width of each vertical slice
            int regionHeight = 18;  // Height of each slice

            // Extract the regions
            GLists.SpeedArrows = TextureAtlasProcessor.ExtractVerticalRegions(atlas, regionWidth, regionHeight);
        }
        /// <summary>
        /// Builds a BitmapImage from a path inside the Resources assembly using a pack URI.
        /// BeginInit and EndInit bracket the property set, so the image is created with its source
        /// already in place.
        /// </summary>
        private static BitmapImage GetImage(string imageUri)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.UriSource = new Uri("pack://application:,,,/Resources;Component/" + imageUri, UriKind.RelativeOrAbsolute);
            image.EndInit();
            return image;
        }
        /// <summary>
        /// Reads a whole text resource from the assembly named by File, e.g. File "Data" with
        /// "data/common.xml" reads that file from the Data assembly.
        /// </summary>
        private static string ReadUriFile(string File, string imageUri)
        {
            var info = Application.GetResourceStream(new Uri("pack://application:,,,/" + File + ";Component/" + imageUri, UriKind.RelativeOrAbsolute)).Stream;
            // The using block disposes the reader, which also closes the resource stream.
            using (var reader = new StreamReader(info))
            {
                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// Loads every source document into Sources. The data files always come from the embedded
        /// Data assembly, while settings and stats try disk first through their loaders.
        /// </summary>
        private void LoadDatabases()
        {
            Sources.CrData = XDocument.Parse(ReadUriFile("Data", @"data/creatures.xml"));
            // Uses the disk-first loader, so user changes saved by Window_Closing take effect on
            // the next start.
            Sources.SaveFile = Load_SaveFile();
            Sources.StatsFile = Load_StatsFile();
            Sources.MagicProfilesFile = XDocument.Parse(ReadUriFile("Data", @"data/mprofiles.xml"));
            Sources.SpellsDataFile = XDocument.Parse(ReadUriFile("Data", @"data/spelldata.xml"));
            Sources.DamageExceptionsFile = XDocument.Parse(ReadUriFile("Data", @"data/dmg_exceptions.xml"));
            Sources.GuardiansFile = XDocument.Parse(ReadUriFile("Data", @"data/guardians.xml"));
            Sources.HeroesFile = XDocument.Parse(ReadUriFile("Data", @"data/heroesdata.xml"));
            Sources.Common = XDocument.Parse(ReadUriFile("Data", @"data/common.xml"));
            Sources.EnStrings = XDocument.Parse(ReadUriFile("Data", @"data/labels_eng.xml"));
            Sources.RuStrings = XDocument.Parse(ReadUriFile("Data", @"data/labels_rus.xml"));
        }
    }
}
