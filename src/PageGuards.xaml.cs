/*
 * Holds typed references to the named Grid, TextBlock, Button, Image, TextBox, ScrollViewer and
 * Rectangle elements of a WPF Page, so the page's code can read and change those elements
 * directly. Every field starts as null and stays null until something assigns it. The class
 * implements IComponentConnector, whose Connect method is the hook WPF's XAML loading uses to hand
 * over each connected element by id. Code that touches these fields must therefore run only after
 * they are assigned, or a member access throws NullReferenceException. No field is readonly, and
 * internal access lets any code in the assembly read or replace a reference. Repeated rows are
 * separate fields told apart only by numeric suffixes, not arrays or lists, and the suffix format
 * changes from group to group.
 */
namespace h3assist {
    public partial class PageGuards : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Typed as Grid rather than a base type, so Grid members such as Children, RowDefinitions
        /// and ColumnDefinitions are reachable without a cast. Replacing this reference from code
        /// changes only the field, not the element the page actually shows.
        /// </summary>
        internal System.Windows.Controls.Grid MainGrid;

        /// <summary>
        /// ResultsHeader, TotalTreasureValue and TopRightValueResult are plain TextBlocks whose
        /// Text is a string. A numeric result has to be formatted to text before it is assigned
        /// here, and reading it back as a number needs a parse.
        /// </summary>
        internal System.Windows.Controls.TextBlock ResultsHeader;

        internal System.Windows.Controls.TextBlock TotalTreasureValue;

        internal System.Windows.Controls.TextBlock TopRightValueResult;

        /// <summary>
        /// Labels_Guards_ModeTitle is followed by four mode labels, the same count as the four
        /// ModeSelect buttons below. Nothing in these declarations links a label to a button, so
        /// any pairing between them rests on code, not on the field types.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_ModeTitle;

        internal System.Windows.Controls.TextBlock Labels_Guards_ModeGuardians;

        internal System.Windows.Controls.TextBlock Labels_Guards_ModePandora;

        internal System.Windows.Controls.TextBlock Labels_Guards_ModeQuest;

        internal System.Windows.Controls.TextBlock Labels_Guards_ModeScroll;

        /// <summary>
        /// Labels_Guards_Zones and Labels_Guards_Total are TextBlocks separate from the NativeZones
        /// and TotalZones controls further down. Changing the text of a label does not touch the
        /// counts those controls show.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Zones;

        internal System.Windows.Controls.TextBlock Labels_Guards_Total;

        /// <summary>
        /// Three labels, Date, Month and Week, sit beside a single pair of Date buttons that frame
        /// two count TextBlocks, Month_Count and Week_Count. There is one label per displayed value
        /// plus one for the pair.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Date;

        internal System.Windows.Controls.TextBlock Labels_Guards_Month;

        internal System.Windows.Controls.TextBlock Labels_Guards_Week;

        /// <summary>
        /// Labels_Guards_Strength heads three labels, Weak, Average and Strong. That makes three,
        /// matching the three Strength buttons Strength_1 to Strength_3.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Strength;

        internal System.Windows.Controls.TextBlock Labels_Guards_Weak;

        internal System.Windows.Controls.TextBlock Labels_Guards_Average;

        internal System.Windows.Controls.TextBlock Labels_Guards_Strong;

        /// <summary>
        /// ModeSelect_Image is an Image held apart from the four buttons. Changing its Source has
        /// no effect on any button, and the reverse is also true.
        /// </summary>
        internal System.Windows.Controls.Image ModeSelect_Image;

        /// <summary>
        /// ModeSelect buttons use unpadded suffixes 1 to 4, so a name built from an index is
        /// "ModeSelect_" plus 3, not 03, for the third. This differs from the two-digit suffixes
        /// used by most groups below.
        /// </summary>
        internal System.Windows.Controls.Button ModeSelect_1;

        internal System.Windows.Controls.Button ModeSelect_2;

        internal System.Windows.Controls.Button ModeSelect_3;

        internal System.Windows.Controls.Button ModeSelect_4;

        /// <summary>
        /// NativeZones_Minus and NativeZones_Plus flank NativeZones_Count, which is a TextBlock and
        /// so holds only a string. Any arithmetic on the shown count needs either a parse of Text
        /// or a numeric value kept somewhere else.
        /// </summary>
        internal System.Windows.Controls.Button NativeZones_Minus;

        /// <summary>
        /// NativeTown_Image and NativeTown_ImageBtn are two separate objects. Swapping the image's
        /// Source leaves the button as it was, and enabling or disabling the button does not change
        /// the image.
        /// </summary>
        internal System.Windows.Controls.Image NativeTown_Image;

        internal System.Windows.Controls.Button NativeTown_ImageBtn;

        internal System.Windows.Controls.TextBlock NativeZones_Count;

        internal System.Windows.Controls.Button NativeZones_Plus;

        /// <summary>
        /// TotalZones follows the same Minus, Count, Plus shape as NativeZones, but it declares no
        /// Image or image button of its own. TotalZones_Count is likewise a string-holding
        /// TextBlock.
        /// </summary>
        internal System.Windows.Controls.Button TotalZones_Minus;

        internal System.Windows.Controls.TextBlock TotalZones_Count;

        internal System.Windows.Controls.Button TotalZones_Plus;

        /// <summary>
        /// One Minus/Plus pair surrounds two display fields, Month_Count and Week_Count. Both are
        /// TextBlocks, so keeping the two shown values consistent with each other is up to
        /// whichever code writes their Text.
        /// </summary>
        internal System.Windows.Controls.Button Date_Minus;

        internal System.Windows.Controls.TextBlock Month_Count;

        internal System.Windows.Controls.TextBlock Week_Count;

        internal System.Windows.Controls.Button Date_Plus;

        /// <summary>
        /// Strength_Image is a single Image alongside the three Strength buttons. It is a separate
        /// element, so it does not follow a button's state unless code sets it.
        /// </summary>
        internal System.Windows.Controls.Image Strength_Image;

        /// <summary>
        /// Strength buttons use unpadded suffixes 1 to 3, like the ModeSelect buttons.
        /// </summary>
        internal System.Windows.Controls.Button Strength_1;

        internal System.Windows.Controls.Button Strength_2;

        internal System.Windows.Controls.Button Strength_3;

        /// <summary>
        /// Labels_Guards_TrGuardian is a TextBlock and carries no link to the creature controls
        /// declared after it.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_TrGuardian;

        /// <summary>
        /// Creature_Name, Creature_Image and Creature_Image_Button are three independent elements.
        /// Updating the shown creature by name alone leaves the image unchanged unless its Source
        /// is also set.
        /// </summary>
        internal System.Windows.Controls.TextBlock Creature_Name;

        internal System.Windows.Controls.Image Creature_Image;

        internal System.Windows.Controls.Button Creature_Image_Button;

        /// <summary>
        /// Creature_Input is one of only two TextBoxes declared here, the other being
        /// g_Search_Input. Its Text can hold anything typed, including an empty string or
        /// non-numeric characters. Reading it as a number therefore needs a parse that copes with
        /// failure, such as int.TryParse, rather than one that throws.
        /// </summary>
        internal System.Windows.Controls.Button Creature_Minus;

        internal System.Windows.Controls.TextBox Creature_Input;

        internal System.Windows.Controls.Button Creature_Plus;

        /// <summary>
        /// Six range groups are declared, each made of a Grid, a TextBlock and a Button. The Grid
        /// names use unpadded suffixes 1 to 6, while the TextBlock and Button names use 01 to 06.
        /// For example, the third group is Grid_RangeButton3, RangeButton_Text03 and
        /// Creature_Stack03.
        /// </summary>
        internal System.Windows.Controls.Grid Grid_RangeButton1;

        internal System.Windows.Controls.TextBlock RangeButton_Text01;

        internal System.Windows.Controls.Button Creature_Stack01;

        internal System.Windows.Controls.Grid Grid_RangeButton2;

        internal System.Windows.Controls.TextBlock RangeButton_Text02;

        internal System.Windows.Controls.Button Creature_Stack02;

        internal System.Windows.Controls.Grid Grid_RangeButton3;

        internal System.Windows.Controls.TextBlock RangeButton_Text03;

        internal System.Windows.Controls.Button Creature_Stack03;

        internal System.Windows.Controls.Grid Grid_RangeButton4;

        internal System.Windows.Controls.TextBlock RangeButton_Text04;

        internal System.Windows.Controls.Button Creature_Stack04;

        /// <summary>
        /// The fifth and sixth groups end the range set, and no Grid_RangeButton7 or
        /// Creature_Stack07 field exists. Code stepping through the groups by index must stop at 6.
        /// </summary>
        internal System.Windows.Controls.Grid Grid_RangeButton5;

        internal System.Windows.Controls.TextBlock RangeButton_Text05;

        internal System.Windows.Controls.Button Creature_Stack05;

        internal System.Windows.Controls.Grid Grid_RangeButton6;

        internal System.Windows.Controls.TextBlock RangeButton_Text06;

        internal System.Windows.Controls.Button Creature_Stack06;

        /// <summary>
        /// The Collapse label, image and button are three separate fields, so a state shown through
        /// Collapse_Select_Image has to be set on the image itself. Clicking Collapse_Select_Btn
        /// changes nothing on its own.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Collapse;

        internal System.Windows.Controls.Image Collapse_Select_Image;

        internal System.Windows.Controls.Button Collapse_Select_Btn;

        /// <summary>
        /// Kformat repeats the same label, Image and Button shape as Collapse. KSelect_Image and
        /// KSelect_Btn are distinct objects that code must update separately.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Kformat;

        internal System.Windows.Controls.Image KSelect_Image;

        internal System.Windows.Controls.Button KSelect_Btn;

        /// <summary>
        /// Grid_GuardResults is a real Grid. Grid_PandoraResults, Grid_QuestResults and
        /// Grid_ScrollResults below are ScrollViewers despite sharing the Grid_ prefix.
        /// </summary>
        internal System.Windows.Controls.Grid Grid_GuardResults;

        /// <summary>
        /// Labels_Guards_Town precedes twelve TownForCreature buttons numbered 01 to 12 with two
        /// digits. For example, the ninth is TownForCreature09.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Town;

        internal System.Windows.Controls.Button TownForCreature01;

        internal System.Windows.Controls.Button TownForCreature02;

        internal System.Windows.Controls.Button TownForCreature03;

        internal System.Windows.Controls.Button TownForCreature04;

        internal System.Windows.Controls.Button TownForCreature05;

        internal System.Windows.Controls.Button TownForCreature06;

        internal System.Windows.Controls.Button TownForCreature07;

        internal System.Windows.Controls.Button TownForCreature08;

        internal System.Windows.Controls.Button TownForCreature09;

        internal System.Windows.Controls.Button TownForCreature10;

        internal System.Windows.Controls.Button TownForCreature11;

        internal System.Windows.Controls.Button TownForCreature12;

        /// <summary>
        /// RectForCreatureTowns comes from System.Windows.Shapes, not System.Windows.Controls. As a
        /// Shape it has Fill and Stroke but no Content or Click, and the same holds for
        /// HighlightRect and the three CoveRect fields.
        /// </summary>
        internal System.Windows.Shapes.Rectangle RectForCreatureTowns;

        /// <summary>
        /// g_TownHeader is an Image. Labels_Guards_TownHeaderBg and Labels_Guards_TownHeader are
        /// two separate TextBlocks, so a change to the header text has to be written to both if
        /// both are to show it.
        /// </summary>
        internal System.Windows.Controls.Image g_TownHeader;

        internal System.Windows.Controls.TextBlock Labels_Guards_TownHeaderBg;

        internal System.Windows.Controls.TextBlock Labels_Guards_TownHeader;

        /// <summary>
        /// RangeHeader and AvgHeader, together with the town header, line up in name with the Name,
        /// Range and Avg TextBlocks of each g_Guards row that follows.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_RangeHeader;

        internal System.Windows.Controls.TextBlock Labels_Guards_AvgHeader;

        /// <summary>
        /// Nineteen guard rows follow, numbered 01 to 19. Each row has a Grid plus Name, Range and
        /// Avg TextBlocks sharing one two-digit suffix, so row 07 is g_Guards_Grid_07 with
        /// g_Guards_Name_07, g_Guards_Range_07 and g_Guards_Avg_07. The rows are separate fields,
        /// so per-row code must name each one or find it by name at run time.
        /// </summary>
        internal System.Windows.Controls.Grid g_Guards_Grid_01;

        internal System.Windows.Controls.TextBlock g_Guards_Name_01;

        internal System.Windows.Controls.TextBlock g_Guards_Range_01;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_01;

        internal System.Windows.Controls.Grid g_Guards_Grid_02;

        internal System.Windows.Controls.TextBlock g_Guards_Name_02;

        internal System.Windows.Controls.TextBlock g_Guards_Range_02;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_02;

        internal System.Windows.Controls.Grid g_Guards_Grid_03;

        internal System.Windows.Controls.TextBlock g_Guards_Name_03;

        internal System.Windows.Controls.TextBlock g_Guards_Range_03;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_03;

        internal System.Windows.Controls.Grid g_Guards_Grid_04;

        internal System.Windows.Controls.TextBlock g_Guards_Name_04;

        internal System.Windows.Controls.TextBlock g_Guards_Range_04;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_04;

        internal System.Windows.Controls.Grid g_Guards_Grid_05;

        internal System.Windows.Controls.TextBlock g_Guards_Name_05;

        internal System.Windows.Controls.TextBlock g_Guards_Range_05;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_05;

        internal System.Windows.Controls.Grid g_Guards_Grid_06;

        internal System.Windows.Controls.TextBlock g_Guards_Name_06;

        internal System.Windows.Controls.TextBlock g_Guards_Range_06;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_06;

        internal System.Windows.Controls.Grid g_Guards_Grid_07;

        internal System.Windows.Controls.TextBlock g_Guards_Name_07;

        internal System.Windows.Controls.TextBlock g_Guards_Range_07;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_07;

        internal System.Windows.Controls.Grid g_Guards_Grid_08;

        internal System.Windows.Controls.TextBlock g_Guards_Name_08;

        internal System.Windows.Controls.TextBlock g_Guards_Range_08;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_08;

        internal System.Windows.Controls.Grid g_Guards_Grid_09;

        internal System.Windows.Controls.TextBlock g_Guards_Name_09;

        internal System.Windows.Controls.TextBlock g_Guards_Range_09;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_09;

        /// <summary>
        /// Row 10 is where the suffix gains a nonzero tens digit. "g_Guards_Name_" plus the index
        /// formatted with two digits gives _10, while a plain ToString() would give "1" rather than
        /// "01" for row 1.
        /// </summary>
        internal System.Windows.Controls.Grid g_Guards_Grid_10;

        internal System.Windows.Controls.TextBlock g_Guards_Name_10;

        internal System.Windows.Controls.TextBlock g_Guards_Range_10;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_10;

        internal System.Windows.Controls.Grid g_Guards_Grid_11;

        internal System.Windows.Controls.TextBlock g_Guards_Name_11;

        internal System.Windows.Controls.TextBlock g_Guards_Range_11;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_11;

        internal System.Windows.Controls.Grid g_Guards_Grid_12;

        internal System.Windows.Controls.TextBlock g_Guards_Name_12;

        internal System.Windows.Controls.TextBlock g_Guards_Range_12;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_12;

        internal System.Windows.Controls.Grid g_Guards_Grid_13;

        internal System.Windows.Controls.TextBlock g_Guards_Name_13;

        internal System.Windows.Controls.TextBlock g_Guards_Range_13;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_13;

        internal System.Windows.Controls.Grid g_Guards_Grid_14;

        internal System.Windows.Controls.TextBlock g_Guards_Name_14;

        internal System.Windows.Controls.TextBlock g_Guards_Range_14;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_14;

        internal System.Windows.Controls.Grid g_Guards_Grid_15;

        internal System.Windows.Controls.TextBlock g_Guards_Name_15;

        internal System.Windows.Controls.TextBlock g_Guards_Range_15;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_15;

        internal System.Windows.Controls.Grid g_Guards_Grid_16;

        internal System.Windows.Controls.TextBlock g_Guards_Name_16;

        internal System.Windows.Controls.TextBlock g_Guards_Range_16;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_16;

        internal System.Windows.Controls.Grid g_Guards_Grid_17;

        internal System.Windows.Controls.TextBlock g_Guards_Name_17;

        internal System.Windows.Controls.TextBlock g_Guards_Range_17;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_17;

        internal System.Windows.Controls.Grid g_Guards_Grid_18;

        internal System.Windows.Controls.TextBlock g_Guards_Name_18;

        internal System.Windows.Controls.TextBlock g_Guards_Range_18;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_18;

        /// <summary>
        /// Row 19 is the last guard row; no g_Guards_Grid_20 is declared. Any loop over these rows
        /// must stop at 19.
        /// </summary>
        internal System.Windows.Controls.Grid g_Guards_Grid_19;

        internal System.Windows.Controls.TextBlock g_Guards_Name_19;

        internal System.Windows.Controls.TextBlock g_Guards_Range_19;

        internal System.Windows.Controls.TextBlock g_Guards_Avg_19;

        /// <summary>
        /// Grid_GuardResults_Solo is a Grid separate from Grid_GuardResults, with its own Image
        /// g_single. Showing one of the two grids does not hide the other unless both Visibility
        /// values are set.
        /// </summary>
        internal System.Windows.Controls.Grid Grid_GuardResults_Solo;

        internal System.Windows.Controls.Image g_single;

        /// <summary>
        /// Three solo header labels are declared, Average, Range and ActualRange. There is one
        /// fewer than the four solo value TextBlocks, since the name TextBlock has no header field
        /// of its own.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_SoloAverage;

        internal System.Windows.Controls.TextBlock Labels_Guards_SoloRange;

        internal System.Windows.Controls.TextBlock Labels_Guards_SoloActualRange;

        /// <summary>
        /// The solo row has a single set with suffix _01, holding Name, Avg, Range and Actual. That
        /// is one more value field than a g_Guards row, so the solo view cannot be filled by the
        /// same three-field row code.
        /// </summary>
        internal System.Windows.Controls.TextBlock g_Guards_Solo_Name_01;

        internal System.Windows.Controls.TextBlock g_Guards_Solo_Avg_01;

        internal System.Windows.Controls.TextBlock g_Guards_Solo_Range_01;

        internal System.Windows.Controls.TextBlock g_Guards_Solo_Actual_01;

        /// <summary>
        /// Grid_PandoraResults is a ScrollViewer, which is a ContentControl. It holds one Content
        /// object and has no Children collection, so code treating it as a Grid would need a cast
        /// that fails.
        /// </summary>
        internal System.Windows.Controls.ScrollViewer Grid_PandoraResults;

        /// <summary>
        /// g_Pandora_Grid_Exp_00 opens the first of five Pandora sections, declared with header
        /// labels Header1, Value1, Range1 and Avg1. The header digit runs 1 to 5 across sections,
        /// and the _00 grid in each section pairs with these headers, not with an item row.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Exp_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraHeader1;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraValue1;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraRange1;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraAvg1;

        /// <summary>
        /// The Exp rows are grids _01 to _04 holding items 01 to 04. Each item has Name, Value,
        /// Range and Avg TextBlocks, one field more than a guard row because of Value.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Exp_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_01;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Exp_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_02;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Exp_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_03;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Exp_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_04;

        /// <summary>
        /// The item suffix keeps counting across sections instead of restarting. The Gold grids _01
        /// to _04 hold items 05 to 08, so g_Pandora_Grid_Gold_02 is declared with
        /// g_Pandora_Name_06, not _02.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Gold_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraHeader2;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraValue2;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraRange2;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraAvg2;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Gold_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_05;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_05;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_05;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_05;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Gold_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_06;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_06;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_06;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_06;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Gold_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_07;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_07;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_07;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_07;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Gold_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_08;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_08;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_08;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_08;

        /// <summary>
        /// The Sp section has header set 3 and five row grids, _01 to _05, holding items 09 to 13.
        /// It is one row longer than the Exp and Gold sections.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Sp_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraHeader3;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraValue3;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraRange3;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraAvg3;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Sp_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_09;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_09;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_09;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_09;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Sp_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_10;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_10;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_10;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_10;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Sp_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_11;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_11;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_11;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_11;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Sp_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_12;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_12;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_12;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_12;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Sp_05;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_13;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_13;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_13;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_13;

        /// <summary>
        /// The AllSp section has header set 4 and rows _01 to _05, which carry items 14 to 18. Item
        /// 14 is the first item of this section, not a continuation of Sp.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_AllSp_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraHeader4;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraValue4;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraRange4;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraAvg4;

        internal System.Windows.Controls.Grid g_Pandora_Grid_AllSp_01;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_14;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_14;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_14;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_14;

        internal System.Windows.Controls.Grid g_Pandora_Grid_AllSp_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_15;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_15;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_15;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_15;

        internal System.Windows.Controls.Grid g_Pandora_Grid_AllSp_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_16;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_16;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_16;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_16;

        internal System.Windows.Controls.Grid g_Pandora_Grid_AllSp_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_17;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_17;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_17;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_17;

        internal System.Windows.Controls.Grid g_Pandora_Grid_AllSp_05;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_18;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_18;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_18;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_18;

        /// <summary>
        /// The Cr section has header set 5 and nineteen rows, _01 to _19, mapping to items 19 to
        /// 37. Row n holds item n + 18, so g_Pandora_Grid_Cr_10 goes with item 28.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraHeader5;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraValue5;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraRange5;

        internal System.Windows.Controls.TextBlock Labels_Guards_PandoraAvg5;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_01;

        /// <summary>
        /// Qty fields exist only in Cr rows, items 19 to 37. Code looping over all 37 Pandora items
        /// must not expect a g_Pandora_Qty field below 19.
        /// </summary>
        internal System.Windows.Controls.TextBlock g_Pandora_Qty_19;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_19;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_19;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_19;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_19;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_02;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_20;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_20;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_20;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_20;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_20;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_03;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_21;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_21;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_21;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_21;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_21;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_04;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_22;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_22;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_22;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_22;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_22;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_05;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_23;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_23;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_23;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_23;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_23;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_06;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_24;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_24;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_24;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_24;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_24;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_07;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_25;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_25;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_25;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_25;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_25;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_08;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_26;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_26;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_26;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_26;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_26;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_09;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_27;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_27;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_27;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_27;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_27;

        /// <summary>
        /// Row Cr_10 is item 28, which checks the n + 18 rule for Pandora's Cr section midway
        /// through it.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_10;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_28;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_28;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_28;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_28;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_28;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_11;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_29;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_29;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_29;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_29;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_29;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_12;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_30;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_30;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_30;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_30;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_30;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_13;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_31;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_31;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_31;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_31;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_31;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_14;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_32;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_32;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_32;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_32;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_32;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_15;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_33;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_33;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_33;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_33;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_33;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_16;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_34;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_34;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_34;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_34;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_34;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_17;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_35;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_35;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_35;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_35;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_35;

        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_18;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_36;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_36;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_36;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_36;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_36;

        /// <summary>
        /// Cr_19 holds item 37, the highest Pandora suffix; there is no g_Pandora_Name_38. The Cr
        /// section has nineteen rows, the same count as the g_Guards rows.
        /// </summary>
        internal System.Windows.Controls.Grid g_Pandora_Grid_Cr_19;

        internal System.Windows.Controls.TextBlock g_Pandora_Qty_37;

        internal System.Windows.Controls.TextBlock g_Pandora_Name_37;

        internal System.Windows.Controls.TextBlock g_Pandora_Value_37;

        internal System.Windows.Controls.TextBlock g_Pandora_Range_37;

        internal System.Windows.Controls.TextBlock g_Pandora_Avg_37;

        /// <summary>
        /// Grid_QuestResults is another ScrollViewer with a single Content. It is not a Grid,
        /// despite its prefix.
        /// </summary>
        internal System.Windows.Controls.ScrollViewer Grid_QuestResults;

        /// <summary>
        /// The Quest Exp section mirrors Pandora's, with header set 1 and rows _01 to _04 holding
        /// items 01 to 04, each with Name, Value, Range and Avg.
        /// </summary>
        internal System.Windows.Controls.Grid g_Quest_Grid_Exp_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestHeader1;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestValue1;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestRange1;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestAvg1;

        internal System.Windows.Controls.Grid g_Quest_Grid_Exp_01;

        internal System.Windows.Controls.TextBlock g_Quest_Name_01;

        internal System.Windows.Controls.TextBlock g_Quest_Value_01;

        internal System.Windows.Controls.TextBlock g_Quest_Range_01;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_01;

        internal System.Windows.Controls.Grid g_Quest_Grid_Exp_02;

        internal System.Windows.Controls.TextBlock g_Quest_Name_02;

        internal System.Windows.Controls.TextBlock g_Quest_Value_02;

        internal System.Windows.Controls.TextBlock g_Quest_Range_02;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_02;

        internal System.Windows.Controls.Grid g_Quest_Grid_Exp_03;

        internal System.Windows.Controls.TextBlock g_Quest_Name_03;

        internal System.Windows.Controls.TextBlock g_Quest_Value_03;

        internal System.Windows.Controls.TextBlock g_Quest_Range_03;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_03;

        internal System.Windows.Controls.Grid g_Quest_Grid_Exp_04;

        internal System.Windows.Controls.TextBlock g_Quest_Name_04;

        internal System.Windows.Controls.TextBlock g_Quest_Value_04;

        internal System.Windows.Controls.TextBlock g_Quest_Range_04;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_04;

        /// <summary>
        /// Quest Gold uses header set 2 and rows _01 to _04 for items 05 to 08, the same suffixes
        /// Pandora's Gold rows use.
        /// </summary>
        internal System.Windows.Controls.Grid g_Quest_Grid_Gold_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestHeader2;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestValue2;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestRange2;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestAvg2;

        internal System.Windows.Controls.Grid g_Quest_Grid_Gold_01;

        internal System.Windows.Controls.TextBlock g_Quest_Name_05;

        internal System.Windows.Controls.TextBlock g_Quest_Value_05;

        internal System.Windows.Controls.TextBlock g_Quest_Range_05;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_05;

        internal System.Windows.Controls.Grid g_Quest_Grid_Gold_02;

        internal System.Windows.Controls.TextBlock g_Quest_Name_06;

        internal System.Windows.Controls.TextBlock g_Quest_Value_06;

        internal System.Windows.Controls.TextBlock g_Quest_Range_06;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_06;

        internal System.Windows.Controls.Grid g_Quest_Grid_Gold_03;

        internal System.Windows.Controls.TextBlock g_Quest_Name_07;

        internal System.Windows.Controls.TextBlock g_Quest_Value_07;

        internal System.Windows.Controls.TextBlock g_Quest_Range_07;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_07;

        internal System.Windows.Controls.Grid g_Quest_Grid_Gold_04;

        internal System.Windows.Controls.TextBlock g_Quest_Name_08;

        internal System.Windows.Controls.TextBlock g_Quest_Value_08;

        internal System.Windows.Controls.TextBlock g_Quest_Range_08;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_08;

        /// <summary>
        /// Quest has no Sp or AllSp sections, so its Cr section takes header set 3 and starts at
        /// item 09. Rows _01 to _19 map to items 09 to 27, so row n is item n + 8. Because of this,
        /// Quest's item 09 is a Cr row with a Qty field, while Pandora's item 09 is an Sp row
        /// without one.
        /// </summary>
        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestHeader3;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestValue3;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestRange3;

        internal System.Windows.Controls.TextBlock Labels_Guards_QuestAvg3;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_01;

        /// <summary>
        /// g_Quest_Qty_09 is the first Quest Qty field. Quest items 01 to 08 have none, so quantity
        /// code for Quest must begin at 09, not at Pandora's 19.
        /// </summary>
        internal System.Windows.Controls.TextBlock g_Quest_Qty_09;

        internal System.Windows.Controls.TextBlock g_Quest_Name_09;

        internal System.Windows.Controls.TextBlock g_Quest_Value_09;

        internal System.Windows.Controls.TextBlock g_Quest_Range_09;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_09;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_02;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_10;

        internal System.Windows.Controls.TextBlock g_Quest_Name_10;

        internal System.Windows.Controls.TextBlock g_Quest_Value_10;

        internal System.Windows.Controls.TextBlock g_Quest_Range_10;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_10;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_03;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_11;

        internal System.Windows.Controls.TextBlock g_Quest_Name_11;

        internal System.Windows.Controls.TextBlock g_Quest_Value_11;

        internal System.Windows.Controls.TextBlock g_Quest_Range_11;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_11;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_04;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_12;

        internal System.Windows.Controls.TextBlock g_Quest_Name_12;

        internal System.Windows.Controls.TextBlock g_Quest_Value_12;

        internal System.Windows.Controls.TextBlock g_Quest_Range_12;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_12;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_05;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_13;

        internal System.Windows.Controls.TextBlock g_Quest_Name_13;

        internal System.Windows.Controls.TextBlock g_Quest_Value_13;

        internal System.Windows.Controls.TextBlock g_Quest_Range_13;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_13;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_06;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_14;

        internal System.Windows.Controls.TextBlock g_Quest_Name_14;

        internal System.Windows.Controls.TextBlock g_Quest_Value_14;

        internal System.Windows.Controls.TextBlock g_Quest_Range_14;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_14;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_07;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_15;

        internal System.Windows.Controls.TextBlock g_Quest_Name_15;

        internal System.Windows.Controls.TextBlock g_Quest_Value_15;

        internal System.Windows.Controls.TextBlock g_Quest_Range_15;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_15;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_08;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_16;

        internal System.Windows.Controls.TextBlock g_Quest_Name_16;

        internal System.Windows.Controls.TextBlock g_Quest_Value_16;

        internal System.Windows.Controls.TextBlock g_Quest_Range_16;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_16;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_09;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_17;

        internal System.Windows.Controls.TextBlock g_Quest_Name_17;

        internal System.Windows.Controls.TextBlock g_Quest_Value_17;

        internal System.Windows.Controls.TextBlock g_Quest_Range_17;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_17;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_10;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_18;

        internal System.Windows.Controls.TextBlock g_Quest_Name_18;

        internal System.Windows.Controls.TextBlock g_Quest_Value_18;

        internal System.Windows.Controls.TextBlock g_Quest_Range_18;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_18;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_11;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_19;

        internal System.Windows.Controls.TextBlock g_Quest_Name_19;

        internal System.Windows.Controls.TextBlock g_Quest_Value_19;

        internal System.Windows.Controls.TextBlock g_Quest_Range_19;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_19;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_12;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_20;

        internal System.Windows.Controls.TextBlock g_Quest_Name_20;

        internal System.Windows.Controls.TextBlock g_Quest_Value_20;

        internal System.Windows.Controls.TextBlock g_Quest_Range_20;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_20;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_13;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_21;

        internal System.Windows.Controls.TextBlock g_Quest_Name_21;

        internal System.Windows.Controls.TextBlock g_Quest_Value_21;

        internal System.Windows.Controls.TextBlock g_Quest_Range_21;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_21;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_14;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_22;

        internal System.Windows.Controls.TextBlock g_Quest_Name_22;

        internal System.Windows.Controls.TextBlock g_Quest_Value_22;

        internal System.Windows.Controls.TextBlock g_Quest_Range_22;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_22;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_15;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_23;

        internal System.Windows.Controls.TextBlock g_Quest_Name_23;

        internal System.Windows.Controls.TextBlock g_Quest_Value_23;

        internal System.Windows.Controls.TextBlock g_Quest_Range_23;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_23;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_16;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_24;

        internal System.Windows.Controls.TextBlock g_Quest_Name_24;

        internal System.Windows.Controls.TextBlock g_Quest_Value_24;

        internal System.Windows.Controls.TextBlock g_Quest_Range_24;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_24;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_17;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_25;

        internal System.Windows.Controls.TextBlock g_Quest_Name_25;

        internal System.Windows.Controls.TextBlock g_Quest_Value_25;

        internal System.Windows.Controls.TextBlock g_Quest_Range_25;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_25;

        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_18;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_26;

        internal System.Windows.Controls.TextBlock g_Quest_Name_26;

        internal System.Windows.Controls.TextBlock g_Quest_Value_26;

        internal System.Windows.Controls.TextBlock g_Quest_Range_26;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_26;

        /// <summary>
        /// Row Cr_19 holds item 27, the last Quest item. Quest has 27 items against Pandora's 37,
        /// and its Cr section has the same nineteen rows as Pandora's.
        /// </summary>
        internal System.Windows.Controls.Grid g_Quest_Grid_Cr_19;

        internal System.Windows.Controls.TextBlock g_Quest_Qty_27;

        internal System.Windows.Controls.TextBlock g_Quest_Name_27;

        internal System.Windows.Controls.TextBlock g_Quest_Value_27;

        internal System.Windows.Controls.TextBlock g_Quest_Range_27;

        internal System.Windows.Controls.TextBlock g_Quest_Avg_27;

        /// <summary>
        /// Grid_ScrollResults is the third ScrollViewer with a Grid_ prefix. Its one Content slot
        /// applies just as it does for the Pandora and Quest panels.
        /// </summary>
        internal System.Windows.Controls.ScrollViewer Grid_ScrollResults;

        /// <summary>
        /// The Scroll section's header grid is _00, and its four header labels carry no digit,
        /// unlike the numbered Pandora and Quest headers. Code that builds header names with a
        /// section number does not fit here.
        /// </summary>
        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_00;

        internal System.Windows.Controls.TextBlock Labels_Guards_ScrollHeader;

        internal System.Windows.Controls.TextBlock Labels_Guards_ScrollValue;

        internal System.Windows.Controls.TextBlock Labels_Guards_ScrollRange;

        internal System.Windows.Controls.TextBlock Labels_Guards_ScrollAvg;

        /// <summary>
        /// There are six scroll rows, _01 to _06, each with Name, Value, Range and Avg. The grid
        /// suffix and the item suffix are equal here because this is the only section.
        /// </summary>
        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_01;

        internal System.Windows.Controls.TextBlock g_Scroll_Name_01;

        internal System.Windows.Controls.TextBlock g_Scroll_Value_01;

        internal System.Windows.Controls.TextBlock g_Scroll_Range_01;

        internal System.Windows.Controls.TextBlock g_Scroll_Avg_01;

        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_02;

        internal System.Windows.Controls.TextBlock g_Scroll_Name_02;

        internal System.Windows.Controls.TextBlock g_Scroll_Value_02;

        internal System.Windows.Controls.TextBlock g_Scroll_Range_02;

        internal System.Windows.Controls.TextBlock g_Scroll_Avg_02;

        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_03;

        internal System.Windows.Controls.TextBlock g_Scroll_Name_03;

        internal System.Windows.Controls.TextBlock g_Scroll_Value_03;

        internal System.Windows.Controls.TextBlock g_Scroll_Range_03;

        internal System.Windows.Controls.TextBlock g_Scroll_Avg_03;

        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_04;

        internal System.Windows.Controls.TextBlock g_Scroll_Name_04;

        internal System.Windows.Controls.TextBlock g_Scroll_Value_04;

        internal System.Windows.Controls.TextBlock g_Scroll_Range_04;

        internal System.Windows.Controls.TextBlock g_Scroll_Avg_04;

        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_05;

        internal System.Windows.Controls.TextBlock g_Scroll_Name_05;

        internal System.Windows.Controls.TextBlock g_Scroll_Value_05;

        internal System.Windows.Controls.TextBlock g_Scroll_Range_05;

        internal System.Windows.Controls.TextBlock g_Scroll_Avg_05;

        internal System.Windows.Controls.Grid g_Scroll_Grid_Scr_06;

        internal System.Windows.Controls.TextBlock g_Scroll_Name_06;

        internal System.Windows.Controls.TextBlock g_Scroll_Value_06;

        internal System.Windows.Controls.TextBlock g_Scroll_Range_06;

        internal System.Windows.Controls.TextBlock g_Scroll_Avg_06;

        /// <summary>
        /// g_Search_Input is the second of the two TextBoxes. Its Text may be empty or contain any
        /// characters, so code matching against it has to handle the empty case before it compares.
        /// </summary>
        internal System.Windows.Controls.TextBox g_Search_Input;

        /// <summary>
        /// Nine search icons are declared, _01 to _09, matching the nine result bars that follow in
        /// count.
        /// </summary>
        internal System.Windows.Controls.Image g_Search_Icon_01;

        internal System.Windows.Controls.Image g_Search_Icon_02;

        internal System.Windows.Controls.Image g_Search_Icon_03;

        internal System.Windows.Controls.Image g_Search_Icon_04;

        internal System.Windows.Controls.Image g_Search_Icon_05;

        internal System.Windows.Controls.Image g_Search_Icon_06;

        internal System.Windows.Controls.Image g_Search_Icon_07;

        internal System.Windows.Controls.Image g_Search_Icon_08;

        internal System.Windows.Controls.Image g_Search_Icon_09;

        /// <summary>
        /// Each of the nine result bars is a Grid with its own Title and Value TextBlocks under the
        /// same suffix. For example, bar 04 is g_Search_ResultBar_04 with g_Search_Title_04 and
        /// g_Search_Value_04.
        /// </summary>
        internal System.Windows.Controls.Grid g_Search_ResultBar_01;

        internal System.Windows.Controls.TextBlock g_Search_Title_01;

        internal System.Windows.Controls.TextBlock g_Search_Value_01;

        internal System.Windows.Controls.Grid g_Search_ResultBar_02;

        internal System.Windows.Controls.TextBlock g_Search_Title_02;

        internal System.Windows.Controls.TextBlock g_Search_Value_02;

        internal System.Windows.Controls.Grid g_Search_ResultBar_03;

        internal System.Windows.Controls.TextBlock g_Search_Title_03;

        internal System.Windows.Controls.TextBlock g_Search_Value_03;

        internal System.Windows.Controls.Grid g_Search_ResultBar_04;

        internal System.Windows.Controls.TextBlock g_Search_Title_04;

        internal System.Windows.Controls.TextBlock g_Search_Value_04;

        internal System.Windows.Controls.Grid g_Search_ResultBar_05;

        internal System.Windows.Controls.TextBlock g_Search_Title_05;

        internal System.Windows.Controls.TextBlock g_Search_Value_05;

        internal System.Windows.Controls.Grid g_Search_ResultBar_06;

        internal System.Windows.Controls.TextBlock g_Search_Title_06;

        internal System.Windows.Controls.TextBlock g_Search_Value_06;

        internal System.Windows.Controls.Grid g_Search_ResultBar_07;

        internal System.Windows.Controls.TextBlock g_Search_Title_07;

        internal System.Windows.Controls.TextBlock g_Search_Value_07;

        internal System.Windows.Controls.Grid g_Search_ResultBar_08;

        internal System.Windows.Controls.TextBlock g_Search_Title_08;

        internal System.Windows.Controls.TextBlock g_Search_Value_08;

        internal System.Windows.Controls.Grid g_Search_ResultBar_09;

        internal System.Windows.Controls.TextBlock g_Search_Title_09;

        internal System.Windows.Controls.TextBlock g_Search_Value_09;

        /// <summary>
        /// Search_Dwellings is a single Button with no numbered partner among the declared fields.
        /// </summary>
        internal System.Windows.Controls.Button Search_Dwellings;

        /// <summary>
        /// g_Sel1 to g_Sel9 are nine buttons, the same count as the search icons and bars, but
        /// their suffixes are unpadded. The third is g_Sel3 while its count-matched icon is
        /// g_Search_Icon_03, so one index needs two string formats.
        /// </summary>
        internal System.Windows.Controls.Button g_Sel1;

        internal System.Windows.Controls.Button g_Sel2;

        internal System.Windows.Controls.Button g_Sel3;

        internal System.Windows.Controls.Button g_Sel4;

        internal System.Windows.Controls.Button g_Sel5;

        internal System.Windows.Controls.Button g_Sel6;

        internal System.Windows.Controls.Button g_Sel7;

        internal System.Windows.Controls.Button g_Sel8;

        internal System.Windows.Controls.Button g_Sel9;

        /// <summary>
        /// Labels_Guards_Common is a lone label. The fixed-value and goodie groups after it each
        /// have their own fields.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Common;

        /// <summary>
        /// There are seven FixedValue TextBlocks, FixedValue01 to FixedValue07, using two digits
        /// and no underscore. Seven AddFixedValue buttons with the same suffixes follow at the
        /// matching index.
        /// </summary>
        internal System.Windows.Controls.TextBlock FixedValue01;

        internal System.Windows.Controls.TextBlock FixedValue02;

        internal System.Windows.Controls.TextBlock FixedValue03;

        internal System.Windows.Controls.TextBlock FixedValue04;

        internal System.Windows.Controls.TextBlock FixedValue05;

        internal System.Windows.Controls.TextBlock FixedValue06;

        internal System.Windows.Controls.TextBlock FixedValue07;

        /// <summary>
        /// g_remove_goodies_tb1 is a TextBlock and so cannot be clicked by itself; it is separate
        /// from ResetGoodiesBtn, declared a few fields later.
        /// </summary>
        internal System.Windows.Controls.TextBlock g_remove_goodies_tb1;

        /// <summary>
        /// Common_Btn is declared once, with no numbered partner.
        /// </summary>
        internal System.Windows.Controls.Button Common_Btn;

        /// <summary>
        /// The AddFixedValue buttons run 01 to 07 with the same format as FixedValue, so index 5
        /// gives AddFixedValue05 and FixedValue05.
        /// </summary>
        internal System.Windows.Controls.Button AddFixedValue01;

        internal System.Windows.Controls.Button AddFixedValue02;

        internal System.Windows.Controls.Button AddFixedValue03;

        internal System.Windows.Controls.Button AddFixedValue04;

        internal System.Windows.Controls.Button AddFixedValue05;

        internal System.Windows.Controls.Button AddFixedValue06;

        internal System.Windows.Controls.Button AddFixedValue07;

        /// <summary>
        /// ResetGoodiesBtn is a single Button with no numbered partner among the declared fields.
        /// </summary>
        internal System.Windows.Controls.Button ResetGoodiesBtn;

        /// <summary>
        /// Common_Bar is a Grid that is declared on its own, ahead of the twenty-one Common_Goodie
        /// image and value pairs.
        /// </summary>
        internal System.Windows.Controls.Grid Common_Bar;

        /// <summary>
        /// Twenty-one Image and TextBlock pairs follow, Common_Goodie_Image_01 to _21 with matching
        /// Common_Goodie_Value fields. Each pair shares a suffix, so _12 means
        /// Common_Goodie_Image_12 and Common_Goodie_Value_12.
        /// </summary>
        internal System.Windows.Controls.Image Common_Goodie_Image_01;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_01;

        internal System.Windows.Controls.Image Common_Goodie_Image_02;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_02;

        internal System.Windows.Controls.Image Common_Goodie_Image_03;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_03;

        internal System.Windows.Controls.Image Common_Goodie_Image_04;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_04;

        internal System.Windows.Controls.Image Common_Goodie_Image_05;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_05;

        internal System.Windows.Controls.Image Common_Goodie_Image_06;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_06;

        internal System.Windows.Controls.Image Common_Goodie_Image_07;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_07;

        internal System.Windows.Controls.Image Common_Goodie_Image_08;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_08;

        internal System.Windows.Controls.Image Common_Goodie_Image_09;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_09;

        internal System.Windows.Controls.Image Common_Goodie_Image_10;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_10;

        internal System.Windows.Controls.Image Common_Goodie_Image_11;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_11;

        internal System.Windows.Controls.Image Common_Goodie_Image_12;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_12;

        internal System.Windows.Controls.Image Common_Goodie_Image_13;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_13;

        internal System.Windows.Controls.Image Common_Goodie_Image_14;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_14;

        internal System.Windows.Controls.Image Common_Goodie_Image_15;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_15;

        internal System.Windows.Controls.Image Common_Goodie_Image_16;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_16;

        internal System.Windows.Controls.Image Common_Goodie_Image_17;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_17;

        internal System.Windows.Controls.Image Common_Goodie_Image_18;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_18;

        internal System.Windows.Controls.Image Common_Goodie_Image_19;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_19;

        internal System.Windows.Controls.Image Common_Goodie_Image_20;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_20;

        internal System.Windows.Controls.Image Common_Goodie_Image_21;

        internal System.Windows.Controls.TextBlock Common_Goodie_Value_21;

        /// <summary>
        /// Twenty-one Common_Goodie_Btn buttons, _01 to _21, match the image and value pairs one
        /// for one by suffix. They are declared after all the pairs, not interleaved with them.
        /// </summary>
        internal System.Windows.Controls.Button Common_Goodie_Btn_01;

        internal System.Windows.Controls.Button Common_Goodie_Btn_02;

        internal System.Windows.Controls.Button Common_Goodie_Btn_03;

        internal System.Windows.Controls.Button Common_Goodie_Btn_04;

        internal System.Windows.Controls.Button Common_Goodie_Btn_05;

        internal System.Windows.Controls.Button Common_Goodie_Btn_06;

        internal System.Windows.Controls.Button Common_Goodie_Btn_07;

        internal System.Windows.Controls.Button Common_Goodie_Btn_08;

        internal System.Windows.Controls.Button Common_Goodie_Btn_09;

        internal System.Windows.Controls.Button Common_Goodie_Btn_10;

        internal System.Windows.Controls.Button Common_Goodie_Btn_11;

        internal System.Windows.Controls.Button Common_Goodie_Btn_12;

        internal System.Windows.Controls.Button Common_Goodie_Btn_13;

        internal System.Windows.Controls.Button Common_Goodie_Btn_14;

        internal System.Windows.Controls.Button Common_Goodie_Btn_15;

        internal System.Windows.Controls.Button Common_Goodie_Btn_16;

        internal System.Windows.Controls.Button Common_Goodie_Btn_17;

        internal System.Windows.Controls.Button Common_Goodie_Btn_18;

        internal System.Windows.Controls.Button Common_Goodie_Btn_19;

        internal System.Windows.Controls.Button Common_Goodie_Btn_20;

        internal System.Windows.Controls.Button Common_Goodie_Btn_21;

        /// <summary>
        /// Ten goodie blocks are declared. Each block name puts the number straight after the word,
        /// as in Goodie_Block01, while its five child fields put an underscore first, as in
        /// Goodie_Image_01, Goodie_TitleBg_01, Goodie_Title_01, Goodie_ValueBg_01 and
        /// Goodie_Value_01.
        /// </summary>
        internal System.Windows.Controls.Grid Goodie_Block01;

        internal System.Windows.Controls.Image Goodie_Image_01;

        /// <summary>
        /// Each block has a Bg TextBlock and a plain TextBlock for both its title and its value.
        /// They are separate elements, so text written to one does not show in the other.
        /// </summary>
        internal System.Windows.Controls.TextBlock Goodie_TitleBg_01;

        internal System.Windows.Controls.TextBlock Goodie_Title_01;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_01;

        internal System.Windows.Controls.TextBlock Goodie_Value_01;

        internal System.Windows.Controls.Grid Goodie_Block02;

        internal System.Windows.Controls.Image Goodie_Image_02;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_02;

        internal System.Windows.Controls.TextBlock Goodie_Title_02;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_02;

        internal System.Windows.Controls.TextBlock Goodie_Value_02;

        internal System.Windows.Controls.Grid Goodie_Block03;

        internal System.Windows.Controls.Image Goodie_Image_03;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_03;

        internal System.Windows.Controls.TextBlock Goodie_Title_03;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_03;

        internal System.Windows.Controls.TextBlock Goodie_Value_03;

        internal System.Windows.Controls.Grid Goodie_Block04;

        internal System.Windows.Controls.Image Goodie_Image_04;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_04;

        internal System.Windows.Controls.TextBlock Goodie_Title_04;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_04;

        internal System.Windows.Controls.TextBlock Goodie_Value_04;

        internal System.Windows.Controls.Grid Goodie_Block05;

        internal System.Windows.Controls.Image Goodie_Image_05;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_05;

        internal System.Windows.Controls.TextBlock Goodie_Title_05;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_05;

        internal System.Windows.Controls.TextBlock Goodie_Value_05;

        internal System.Windows.Controls.Grid Goodie_Block06;

        internal System.Windows.Controls.Image Goodie_Image_06;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_06;

        internal System.Windows.Controls.TextBlock Goodie_Title_06;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_06;

        internal System.Windows.Controls.TextBlock Goodie_Value_06;

        internal System.Windows.Controls.Grid Goodie_Block07;

        internal System.Windows.Controls.Image Goodie_Image_07;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_07;

        internal System.Windows.Controls.TextBlock Goodie_Title_07;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_07;

        internal System.Windows.Controls.TextBlock Goodie_Value_07;

        internal System.Windows.Controls.Grid Goodie_Block08;

        internal System.Windows.Controls.Image Goodie_Image_08;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_08;

        internal System.Windows.Controls.TextBlock Goodie_Title_08;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_08;

        internal System.Windows.Controls.TextBlock Goodie_Value_08;

        internal System.Windows.Controls.Grid Goodie_Block09;

        internal System.Windows.Controls.Image Goodie_Image_09;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_09;

        internal System.Windows.Controls.TextBlock Goodie_Title_09;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_09;

        internal System.Windows.Controls.TextBlock Goodie_Value_09;

        /// <summary>
        /// Block 10 is the last goodie block; no Goodie_Block11 is declared. This is fewer than the
        /// twenty-one Common_Goodie pairs, so the two groups cannot share an index range.
        /// </summary>
        internal System.Windows.Controls.Grid Goodie_Block10;

        internal System.Windows.Controls.Image Goodie_Image_10;

        internal System.Windows.Controls.TextBlock Goodie_TitleBg_10;

        internal System.Windows.Controls.TextBlock Goodie_Title_10;

        internal System.Windows.Controls.TextBlock Goodie_ValueBg_10;

        internal System.Windows.Controls.TextBlock Goodie_Value_10;

        /// <summary>
        /// Ten Goodie_ImageBtn buttons, _01 to _10, line up by suffix with the ten goodie blocks.
        /// Each one is a separate field from the Goodie_Image it shares a number with.
        /// </summary>
        internal System.Windows.Controls.Button Goodie_ImageBtn_01;

        internal System.Windows.Controls.Button Goodie_ImageBtn_02;

        internal System.Windows.Controls.Button Goodie_ImageBtn_03;

        internal System.Windows.Controls.Button Goodie_ImageBtn_04;

        internal System.Windows.Controls.Button Goodie_ImageBtn_05;

        internal System.Windows.Controls.Button Goodie_ImageBtn_06;

        internal System.Windows.Controls.Button Goodie_ImageBtn_07;

        internal System.Windows.Controls.Button Goodie_ImageBtn_08;

        internal System.Windows.Controls.Button Goodie_ImageBtn_09;

        internal System.Windows.Controls.Button Goodie_ImageBtn_10;

        /// <summary>
        /// ds_Popup is a Grid whose background Image is named dsPopup_bg, with no underscore after
        /// ds. Building the background name from the grid name will not give the right field.
        /// </summary>
        internal System.Windows.Controls.Grid ds_Popup;

        internal System.Windows.Controls.Image dsPopup_bg;

        /// <summary>
        /// pop_Town1 to pop_Town12 use unpadded suffixes, unlike TownForCreature01 to 12 and
        /// Popup_Towns_01 to 12. Three groups of twelve town buttons thus use two suffix formats.
        /// </summary>
        internal System.Windows.Controls.Button pop_Town1;

        internal System.Windows.Controls.Button pop_Town2;

        internal System.Windows.Controls.Button pop_Town3;

        internal System.Windows.Controls.Button pop_Town4;

        internal System.Windows.Controls.Button pop_Town5;

        internal System.Windows.Controls.Button pop_Town6;

        internal System.Windows.Controls.Button pop_Town7;

        internal System.Windows.Controls.Button pop_Town8;

        internal System.Windows.Controls.Button pop_Town9;

        internal System.Windows.Controls.Button pop_Town10;

        internal System.Windows.Controls.Button pop_Town11;

        internal System.Windows.Controls.Button pop_Town12;

        /// <summary>
        /// HighlightRect is a Rectangle. Moving or showing it is done through its layout properties
        /// and Visibility, since a Shape has no Content.
        /// </summary>
        internal System.Windows.Shapes.Rectangle HighlightRect;

        /// <summary>
        /// Nineteen pop_Bg images carry two-digit suffixes whose first digit is 1 to 5 and second
        /// is 1 to 4, except that the 5 series stops at 53. That gives 4 + 4 + 4 + 4 + 3 = 19.
        /// </summary>
        internal System.Windows.Controls.Image pop_Bg_11;

        internal System.Windows.Controls.Image pop_Bg_12;

        internal System.Windows.Controls.Image pop_Bg_13;

        internal System.Windows.Controls.Image pop_Bg_14;

        internal System.Windows.Controls.Image pop_Bg_21;

        internal System.Windows.Controls.Image pop_Bg_22;

        internal System.Windows.Controls.Image pop_Bg_23;

        internal System.Windows.Controls.Image pop_Bg_24;

        internal System.Windows.Controls.Image pop_Bg_31;

        internal System.Windows.Controls.Image pop_Bg_32;

        internal System.Windows.Controls.Image pop_Bg_33;

        internal System.Windows.Controls.Image pop_Bg_34;

        internal System.Windows.Controls.Image pop_Bg_41;

        internal System.Windows.Controls.Image pop_Bg_42;

        internal System.Windows.Controls.Image pop_Bg_43;

        internal System.Windows.Controls.Image pop_Bg_44;

        internal System.Windows.Controls.Image pop_Bg_51;

        internal System.Windows.Controls.Image pop_Bg_52;

        internal System.Windows.Controls.Image pop_Bg_53;

        /// <summary>
        /// The pop_Creature images use the same nineteen suffixes as pop_Bg. For example,
        /// pop_Creature_32 and pop_Bg_32 share one position code.
        /// </summary>
        internal System.Windows.Controls.Image pop_Creature_11;

        internal System.Windows.Controls.Image pop_Creature_12;

        internal System.Windows.Controls.Image pop_Creature_13;

        internal System.Windows.Controls.Image pop_Creature_14;

        internal System.Windows.Controls.Image pop_Creature_21;

        internal System.Windows.Controls.Image pop_Creature_22;

        internal System.Windows.Controls.Image pop_Creature_23;

        internal System.Windows.Controls.Image pop_Creature_24;

        internal System.Windows.Controls.Image pop_Creature_31;

        internal System.Windows.Controls.Image pop_Creature_32;

        internal System.Windows.Controls.Image pop_Creature_33;

        internal System.Windows.Controls.Image pop_Creature_34;

        internal System.Windows.Controls.Image pop_Creature_41;

        internal System.Windows.Controls.Image pop_Creature_42;

        internal System.Windows.Controls.Image pop_Creature_43;

        internal System.Windows.Controls.Image pop_Creature_44;

        internal System.Windows.Controls.Image pop_Creature_51;

        internal System.Windows.Controls.Image pop_Creature_52;

        internal System.Windows.Controls.Image pop_Creature_53;

        /// <summary>
        /// CoveRect1 to CoveRect3 are three Rectangles with unpadded suffixes. They are the only
        /// numbered Shape fields declared.
        /// </summary>
        internal System.Windows.Shapes.Rectangle CoveRect1;

        internal System.Windows.Shapes.Rectangle CoveRect2;

        internal System.Windows.Shapes.Rectangle CoveRect3;

        /// <summary>
        /// g_pop_close_tb is a TextBlock, which has no Click event. A TextBlock raises mouse events
        /// such as MouseLeftButtonUp but not Click.
        /// </summary>
        internal System.Windows.Controls.TextBlock g_pop_close_tb;

        /// <summary>
        /// Twenty pop_Creature_Btn buttons run 11 to 14, 21 to 24, 31 to 34, 41 to 44 and 51 to 54.
        /// The 5 series here goes one step further than the nineteen pop_Bg and pop_Creature
        /// images, which end at 53.
        /// </summary>
        internal System.Windows.Controls.Button pop_Creature_Btn_11;

        internal System.Windows.Controls.Button pop_Creature_Btn_12;

        internal System.Windows.Controls.Button pop_Creature_Btn_13;

        internal System.Windows.Controls.Button pop_Creature_Btn_14;

        internal System.Windows.Controls.Button pop_Creature_Btn_21;

        internal System.Windows.Controls.Button pop_Creature_Btn_22;

        internal System.Windows.Controls.Button pop_Creature_Btn_23;

        internal System.Windows.Controls.Button pop_Creature_Btn_24;

        internal System.Windows.Controls.Button pop_Creature_Btn_31;

        internal System.Windows.Controls.Button pop_Creature_Btn_32;

        internal System.Windows.Controls.Button pop_Creature_Btn_33;

        internal System.Windows.Controls.Button pop_Creature_Btn_34;

        internal System.Windows.Controls.Button pop_Creature_Btn_41;

        internal System.Windows.Controls.Button pop_Creature_Btn_42;

        internal System.Windows.Controls.Button pop_Creature_Btn_43;

        internal System.Windows.Controls.Button pop_Creature_Btn_44;

        internal System.Windows.Controls.Button pop_Creature_Btn_51;

        internal System.Windows.Controls.Button pop_Creature_Btn_52;

        internal System.Windows.Controls.Button pop_Creature_Btn_53;

        internal System.Windows.Controls.Button pop_Creature_Btn_54;

        /// <summary>
        /// Popup_Towns is a Grid with its own background Image, Popup_Towns_bg, which keeps the
        /// full grid name plus _bg, unlike the ds_Popup naming.
        /// </summary>
        internal System.Windows.Controls.Grid Popup_Towns;

        internal System.Windows.Controls.Image Popup_Towns_bg;

        /// <summary>
        /// Twelve town-name labels from Castle to Neutral, followed by Labels_Guards_Cancel, give
        /// thirteen TextBlocks.
        /// </summary>
        internal System.Windows.Controls.TextBlock Labels_Guards_Castle;

        internal System.Windows.Controls.TextBlock Labels_Guards_Rampart;

        internal System.Windows.Controls.TextBlock Labels_Guards_Tower;

        internal System.Windows.Controls.TextBlock Labels_Guards_Inferno;

        internal System.Windows.Controls.TextBlock Labels_Guards_Necropolis;

        internal System.Windows.Controls.TextBlock Labels_Guards_Dungeon;

        internal System.Windows.Controls.TextBlock Labels_Guards_Stronghold;

        internal System.Windows.Controls.TextBlock Labels_Guards_Fortress;

        internal System.Windows.Controls.TextBlock Labels_Guards_Conflux;

        internal System.Windows.Controls.TextBlock Labels_Guards_Cove;

        internal System.Windows.Controls.TextBlock Labels_Guards_Factory;

        internal System.Windows.Controls.TextBlock Labels_Guards_Neutral;

        internal System.Windows.Controls.TextBlock Labels_Guards_Cancel;

        /// <summary>
        /// Popup_Towns_01 to _12 plus Popup_Towns_Close make thirteen buttons, the same count as
        /// the twelve town labels plus Cancel. Labels and buttons carry different names, so no
        /// suffix ties a label to a button.
        /// </summary>
        internal System.Windows.Controls.Button Popup_Towns_01;

        internal System.Windows.Controls.Button Popup_Towns_02;

        internal System.Windows.Controls.Button Popup_Towns_03;

        internal System.Windows.Controls.Button Popup_Towns_04;

        internal System.Windows.Controls.Button Popup_Towns_05;

        internal System.Windows.Controls.Button Popup_Towns_06;

        internal System.Windows.Controls.Button Popup_Towns_07;

        internal System.Windows.Controls.Button Popup_Towns_08;

        internal System.Windows.Controls.Button Popup_Towns_09;

        internal System.Windows.Controls.Button Popup_Towns_10;

        internal System.Windows.Controls.Button Popup_Towns_11;

        internal System.Windows.Controls.Button Popup_Towns_12;

        internal System.Windows.Controls.Button Popup_Towns_Close;

        /// <summary>
        /// Private, so only members of this partial class, across its files, can read or set it. As
        /// a bool field it starts false.
        /// </summary>
        private bool _contentLoaded;
    }
}
