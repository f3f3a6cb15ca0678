/*
 * Fills a page of sixteen creature cards with stats for one town and shows a larger detail popup
 * for a card while a mouse button is held on it. Construction sets each card's language template,
 * then copies sixteen consecutive creature records from the shared lists into the card controls,
 * starting at the town's first creature index. Mouse handlers on the card image grids map each
 * grid name to a slot number from 0 to 15. LoadPopupData turns that slot into a record index,
 * resizes the popup background to fit the number of special abilities, and fills every popup
 * field. Move, up, leave and enter handlers then position, close or refresh the same single popup.
 */
using System;
using System.Windows.Controls.Primitives;

namespace h3assist
{
    public partial class PageFactory
    {
        /// <summary>
        /// Index of the first of the sixteen creatures on this page, read from GVars.TownStartingId
        /// at position ActiveTown minus one, so ActiveTown counts from 1. As a field initializer it
        /// runs once, before the constructor body, so a later change to the active town does not
        /// reach a page that already exists.
        /// </summary>
        int TownStart = GVars.TownStartingId[GVars.ActiveTown - 1];

        /// <summary>
        /// InitializeComponent must run first, because both setup steps write to the named card and
        /// text controls that it creates from the XAML.
        /// </summary>
        public PageFactory()
        {
            InitializeComponent();
            SetInitialChoices();
        }

        /// <summary>
        /// Template choice comes before the data fill, but neither step reads what the other
        /// writes, so either order gives the same controls.
        /// </summary>
        private void SetInitialChoices()
        {
            SetLanguage();
            SetCardData();
        }

        /// <summary>
        /// Picks one DataTemplate resource by GameLanguage (0, 1 or 2) and gives that same instance
        /// to all sixteen card controls. Any other value matches no case, so the cards keep
        /// whatever template the XAML gave them. FindResource throws if the key cannot be found,
        /// which would abort page construction.
        /// </summary>
        private void SetLanguage()
        {
            switch (GVars.GameLanguage)
            {
                case 0:
                    {
                        // A single DataTemplate is shared by all cards; WPF builds a separate
                        // visual tree from it for each ContentControl, so sharing is expected
                        // here.
                        var dataTemplate = (System.Windows.DataTemplate)FindResource("CreatureCard_En");
                        Card_11.ContentTemplate = dataTemplate;
                        Card_12.ContentTemplate = dataTemplate;
                        Card_21.ContentTemplate = dataTemplate;
                        Card_22.ContentTemplate = dataTemplate;
                        Card_31.ContentTemplate = dataTemplate;
                        Card_32.ContentTemplate = dataTemplate;
                        Card_41.ContentTemplate = dataTemplate;
                        Card_42.ContentTemplate = dataTemplate;
                        Card_51.ContentTemplate = dataTemplate;
                        Card_52.ContentTemplate = dataTemplate;
                        Card_61.ContentTemplate = dataTemplate;
                        Card_62.ContentTemplate = dataTemplate;
                        Card_71.ContentTemplate = dataTemplate;
                        Card_72.ContentTemplate = dataTemplate;
                        Card_73.ContentTemplate = dataTemplate;
                        Card_74.ContentTemplate = dataTemplate;
                        break;
                    }
                case 1:
                    {
                        var dataTemplate = (System.Windows.DataTemplate)FindResource("CreatureCard_Ru");
                        Card_11.ContentTemplate = dataTemplate;
                        Card_12.ContentTemplate = dataTemplate;
                        Card_21.ContentTemplate = dataTemplate;
                        Card_22.ContentTemplate = dataTemplate;
                        Card_31.ContentTemplate = dataTemplate;
                        Card_32.ContentTemplate = dataTemplate;
                        Card_41.ContentTemplate = dataTemplate;
                        Card_42.ContentTemplate = dataTemplate;
                        Card_51.ContentTemplate = dataTemplate;
                        Card_52.ContentTemplate = dataTemplate;
                        Card_61.ContentTemplate = dataTemplate;
                        Card_62.ContentTemplate = dataTemplate;
                        Card_71.ContentTemplate = dataTemplate;
                        Card_72.ContentTemplate = dataTemplate;
                        Card_73.ContentTemplate = dataTemplate;
                        Card_74.ContentTemplate = dataTemplate;
                        break;
                    }
                case 2:
                    {
                        var dataTemplate = (System.Windows.DataTemplate)FindResource("CreatureCard_Pl");
                        Card_11.ContentTemplate = dataTemplate;
                        Card_12.ContentTemplate = dataTemplate;
                        Card_21.ContentTemplate = dataTemplate;
                        Card_22.ContentTemplate = dataTemplate;
                        Card_31.ContentTemplate = dataTemplate;
                        Card_32.ContentTemplate = dataTemplate;
                        Card_41.ContentTemplate = dataTemplate;
                        Card_42.ContentTemplate = dataTemplate;
                        Card_51.ContentTemplate = dataTemplate;
                        Card_52.ContentTemplate = dataTemplate;
                        Card_61.ContentTemplate = dataTemplate;
                        Card_62.ContentTemplate = dataTemplate;
                        Card_71.ContentTemplate = dataTemplate;
                        Card_72.ContentTemplate = dataTemplate;
                        Card_73.ContentTemplate = dataTemplate;
                        Card_74.ContentTemplate = dataTemplate;
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies one creature record into each card, in the fixed order 11, 12, 21, 22, 31, 32,
        /// 41, 42, 51, 52, 61, 62, 71, 72, 73, 74, moving one index forward after each card. Stats,
        /// image and cost come from GLists.CrData, but the displayed name comes from Lang.Creature
        /// at the same index, so both lists must line up index for index. Sixteen records starting
        /// at TownStart must exist, or an index error stops construction partway through.
        /// </summary>
        private void SetCardData()
        {
            // Worked example: if TownStart is 14, Card_11 shows creature 14, Card_12 shows 15,
            // Card_21 shows 16, and so on until Card_74 shows 29.
            int creature = TownStart;
            // The card uses ShortName, while the popup uses the full Name from the same
            // Lang.Creature entry.
            Image_11.Source = GLists.CrData[creature].Image;
            Name_11.Text = Lang.Creature[creature].ShortName;
            Attack_11.Text = GLists.CrData[creature].Attack;
            Defense_11.Text = GLists.CrData[creature].Defense;
            Damage_11.Text = GLists.CrData[creature].Damage;
            Health_11.Text = GLists.CrData[creature].Health;
            Speed_11.Text = GLists.CrData[creature].Speed;
            Growth_11.Text = GLists.CrData[creature].Growth;
            Aivalue_11.Text = GLists.CrData[creature].Aivalue;
            Cost_11.Text = GLists.CrData[creature].Cost;
            CostRes_11.Text = GLists.CrData[creature].Costres;
            // Costres_image is not an image itself but an index into GLists.ResourceImages, which
            // selects the icon shown beside the resource cost text.
            CostResImage_11.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            // The increment sits between card blocks, so the order of the blocks fixes which
            // creature each card shows; moving a block moves its creature.
            creature += 1;
            Image_12.Source = GLists.CrData[creature].Image;
            Name_12.Text = Lang.Creature[creature].ShortName;
            Attack_12.Text = GLists.CrData[creature].Attack;
            Defense_12.Text = GLists.CrData[creature].Defense;
            Damage_12.Text = GLists.CrData[creature].Damage;
            Health_12.Text = GLists.CrData[creature].Health;
            Speed_12.Text = GLists.CrData[creature].Speed;
            Growth_12.Text = GLists.CrData[creature].Growth;
            Aivalue_12.Text = GLists.CrData[creature].Aivalue;
            Cost_12.Text = GLists.CrData[creature].Cost;
            CostRes_12.Text = GLists.CrData[creature].Costres;
            CostResImage_12.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_21.Source = GLists.CrData[creature].Image;
            Name_21.Text = Lang.Creature[creature].ShortName;
            Attack_21.Text = GLists.CrData[creature].Attack;
            Defense_21.Text = GLists.CrData[creature].Defense;
            Damage_21.Text = GLists.CrData[creature].Damage;
            Health_21.Text = GLists.CrData[creature].Health;
            Speed_21.Text = GLists.CrData[creature].Speed;
            Growth_21.Text = GLists.CrData[creature].Growth;
            Aivalue_21.Text = GLists.CrData[creature].Aivalue;
            Cost_21.Text = GLists.CrData[creature].Cost;
            CostRes_21.Text = GLists.CrData[creature].Costres;
            CostResImage_21.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_22.Source = GLists.CrData[creature].Image;
            Name_22.Text = Lang.Creature[creature].ShortName;
            Attack_22.Text = GLists.CrData[creature].Attack;
            Defense_22.Text = GLists.CrData[creature].Defense;
            Damage_22.Text = GLists.CrData[creature].Damage;
            Health_22.Text = GLists.CrData[creature].Health;
            Speed_22.Text = GLists.CrData[creature].Speed;
            Growth_22.Text = GLists.CrData[creature].Growth;
            Aivalue_22.Text = GLists.CrData[creature].Aivalue;
            Cost_22.Text = GLists.CrData[creature].Cost;
            CostRes_22.Text = GLists.CrData[creature].Costres;
            CostResImage_22.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_31.Source = GLists.CrData[creature].Image;
            Name_31.Text = Lang.Creature[creature].ShortName;
            Attack_31.Text = GLists.CrData[creature].Attack;
            Defense_31.Text = GLists.CrData[creature].Defense;
            Damage_31.Text = GLists.CrData[creature].Damage;
            Health_31.Text = GLists.CrData[creature].Health;
            Speed_31.Text = GLists.CrData[creature].Speed;
            Growth_31.Text = GLists.CrData[creature].Growth;
            Aivalue_31.Text = GLists.CrData[creature].Aivalue;
            Cost_31.Text = GLists.CrData[creature].Cost;
            CostRes_31.Text = GLists.CrData[creature].Costres;
            CostResImage_31.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_32.Source = GLists.CrData[creature].Image;
            Name_32.Text = Lang.Creature[creature].ShortName;
            Attack_32.Text = GLists.CrData[creature].Attack;
            Defense_32.Text = GLists.CrData[creature].Defense;
            Damage_32.Text = GLists.CrData[creature].Damage;
            Health_32.Text = GLists.CrData[creature].Health;
            Speed_32.Text = GLists.CrData[creature].Speed;
            Growth_32.Text = GLists.CrData[creature].Growth;
            Aivalue_32.Text = GLists.CrData[creature].Aivalue;
            Cost_32.Text = GLists.CrData[creature].Cost;
            CostRes_32.Text = GLists.CrData[creature].Costres;
            CostResImage_32.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_41.Source = GLists.CrData[creature].Image;
            Name_41.Text = Lang.Creature[creature].ShortName;
            Attack_41.Text = GLists.CrData[creature].Attack;
            Defense_41.Text = GLists.CrData[creature].Defense;
            Damage_41.Text = GLists.CrData[creature].Damage;
            Health_41.Text = GLists.CrData[creature].Health;
            Speed_41.Text = GLists.CrData[creature].Speed;
            Growth_41.Text = GLists.CrData[creature].Growth;
            Aivalue_41.Text = GLists.CrData[creature].Aivalue;
            Cost_41.Text = GLists.CrData[creature].Cost;
            CostRes_41.Text = GLists.CrData[creature].Costres;
            CostResImage_41.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_42.Source = GLists.CrData[creature].Image;
            Name_42.Text = Lang.Creature[creature].ShortName;
            Attack_42.Text = GLists.CrData[creature].Attack;
            Defense_42.Text = GLists.CrData[creature].Defense;
            Damage_42.Text = GLists.CrData[creature].Damage;
            Health_42.Text = GLists.CrData[creature].Health;
            Speed_42.Text = GLists.CrData[creature].Speed;
            Growth_42.Text = GLists.CrData[creature].Growth;
            Aivalue_42.Text = GLists.CrData[creature].Aivalue;
            Cost_42.Text = GLists.CrData[creature].Cost;
            CostRes_42.Text = GLists.CrData[creature].Costres;
            CostResImage_42.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_51.Source = GLists.CrData[creature].Image;
            Name_51.Text = Lang.Creature[creature].ShortName;
            Attack_51.Text = GLists.CrData[creature].Attack;
            Defense_51.Text = GLists.CrData[creature].Defense;
            Damage_51.Text = GLists.CrData[creature].Damage;
            Health_51.Text = GLists.CrData[creature].Health;
            Speed_51.Text = GLists.CrData[creature].Speed;
            Growth_51.Text = GLists.CrData[creature].Growth;
            Aivalue_51.Text = GLists.CrData[creature].Aivalue;
            Cost_51.Text = GLists.CrData[creature].Cost;
            CostRes_51.Text = GLists.CrData[creature].Costres;
            CostResImage_51.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_52.Source = GLists.CrData[creature].Image;
            Name_52.Text = Lang.Creature[creature].ShortName;
            Attack_52.Text = GLists.CrData[creature].Attack;
            Defense_52.Text = GLists.CrData[creature].Defense;
            Damage_52.Text = GLists.CrData[creature].Damage;
            Health_52.Text = GLists.CrData[creature].Health;
            Speed_52.Text = GLists.CrData[creature].Speed;
            Growth_52.Text = GLists.CrData[creature].Growth;
            Aivalue_52.Text = GLists.CrData[creature].Aivalue;
            Cost_52.Text = GLists.CrData[creature].Cost;
            CostRes_52.Text = GLists.CrData[creature].Costres;
            CostResImage_52.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_61.Source = GLists.CrData[creature].Image;
            Name_61.Text = Lang.Creature[creature].ShortName;
            Attack_61.Text = GLists.CrData[creature].Attack;
            Defense_61.Text = GLists.CrData[creature].Defense;
            Damage_61.Text = GLists.CrData[creature].Damage;
            Health_61.Text = GLists.CrData[creature].Health;
            Speed_61.Text = GLists.CrData[creature].Speed;
            Growth_61.Text = GLists.CrData[creature].Growth;
            Aivalue_61.Text = GLists.CrData[creature].Aivalue;
            Cost_61.Text = GLists.CrData[creature].Cost;
            CostRes_61.Text = GLists.CrData[creature].Costres;
            CostResImage_61.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_62.Source = GLists.CrData[creature].Image;
            Name_62.Text = Lang.Creature[creature].ShortName;
            Attack_62.Text = GLists.CrData[creature].Attack;
            Defense_62.Text = GLists.CrData[creature].Defense;
            Damage_62.Text = GLists.CrData[creature].Damage;
            Health_62.Text = GLists.CrData[creature].Health;
            Speed_62.Text = GLists.CrData[creature].Speed;
            Growth_62.Text = GLists.CrData[creature].Growth;
            Aivalue_62.Text = GLists.CrData[creature].Aivalue;
            Cost_62.Text = GLists.CrData[creature].Cost;
            CostRes_62.Text = GLists.CrData[creature].Costres;
            CostResImage_62.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_71.Source = GLists.CrData[creature].Image;
            Name_71.Text = Lang.Creature[creature].ShortName;
            Attack_71.Text = GLists.CrData[creature].Attack;
            Defense_71.Text = GLists.CrData[creature].Defense;
            Damage_71.Text = GLists.CrData[creature].Damage;
            Health_71.Text = GLists.CrData[creature].Health;
            Speed_71.Text = GLists.CrData[creature].Speed;
            Growth_71.Text = GLists.CrData[creature].Growth;
            Aivalue_71.Text = GLists.CrData[creature].Aivalue;
            Cost_71.Text = GLists.CrData[creature].Cost;
            CostRes_71.Text = GLists.CrData[creature].Costres;
            CostResImage_71.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_72.Source = GLists.CrData[creature].Image;
            Name_72.Text = Lang.Creature[creature].ShortName;
            Attack_72.Text = GLists.CrData[creature].Attack;
            Defense_72.Text = GLists.CrData[creature].Defense;
            Damage_72.Text = GLists.CrData[creature].Damage;
            Health_72.Text = GLists.CrData[creature].Health;
            Speed_72.Text = GLists.CrData[creature].Speed;
            Growth_72.Text = GLists.CrData[creature].Growth;
            Aivalue_72.Text = GLists.CrData[creature].Aivalue;
            Cost_72.Text = GLists.CrData[creature].Cost;
            CostRes_72.Text = GLists.CrData[creature].Costres;
            CostResImage_72.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            Image_73.Source = GLists.CrData[creature].Image;
            Name_73.Text = Lang.Creature[creature].ShortName;
            Attack_73.Text = GLists.CrData[creature].Attack;
            Defense_73.Text = GLists.CrData[creature].Defense;
            Damage_73.Text = GLists.CrData[creature].Damage;
            Health_73.Text = GLists.CrData[creature].Health;
            Speed_73.Text = GLists.CrData[creature].Speed;
            Growth_73.Text = GLists.CrData[creature].Growth;
            Aivalue_73.Text = GLists.CrData[creature].Aivalue;
            Cost_73.Text = GLists.CrData[creature].Cost;
            CostRes_73.Text = GLists.CrData[creature].Costres;
            CostResImage_73.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            creature += 1;
            // Last card: creature is now TownStart + 15, the sixteenth record of the town.
            Image_74.Source = GLists.CrData[creature].Image;
            Name_74.Text = Lang.Creature[creature].ShortName;
            Attack_74.Text = GLists.CrData[creature].Attack;
            Defense_74.Text = GLists.CrData[creature].Defense;
            Damage_74.Text = GLists.CrData[creature].Damage;
            Health_74.Text = GLists.CrData[creature].Health;
            Speed_74.Text = GLists.CrData[creature].Speed;
            Growth_74.Text = GLists.CrData[creature].Growth;
            Aivalue_74.Text = GLists.CrData[creature].Aivalue;
            Cost_74.Text = GLists.CrData[creature].Cost;
            CostRes_74.Text = GLists.CrData[creature].Costres;
            CostResImage_74.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
        }

        /// <summary>
        /// Opens the creature popup for the card grid under the pointer when a mouse button goes
        /// down. The grid name is mapped to a slot from 0 to 15, in the same order that SetCardData
        /// fills the cards, and LoadPopupData fills the popup before it is shown.
        /// </summary>
        private void HandleButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The cast assumes the handler is attached only to Grid elements; any other sender
            // throws InvalidCastException.
            switch (((System.Windows.Controls.Grid)sender).Name)
            {
                // Slot numbers run from 0 to 15 down the card order, for example ImageGrid_31 is
                // slot 4 and ImageGrid_74 is slot 15.
                case "ImageGrid_11":
                    LoadPopupData(0);
                    break;
                case "ImageGrid_12":
                    LoadPopupData(1);
                    break;
                case "ImageGrid_21":
                    LoadPopupData(2);
                    break;
                case "ImageGrid_22":
                    LoadPopupData(3);
                    break;
                case "ImageGrid_31":
                    LoadPopupData(4);
                    break;
                case "ImageGrid_32":
                    LoadPopupData(5);
                    break;
                case "ImageGrid_41":
                    LoadPopupData(6);
                    break;
                case "ImageGrid_42":
                    LoadPopupData(7);
                    break;
                case "ImageGrid_51":
                    LoadPopupData(8);
                    break;
                case "ImageGrid_52":
                    LoadPopupData(9);
                    break;
                case "ImageGrid_61":
                    LoadPopupData(10);
                    break;
                case "ImageGrid_62":
                    LoadPopupData(11);
                    break;
                case "ImageGrid_71":
                    LoadPopupData(12);
                    break;
                case "ImageGrid_72":
                    LoadPopupData(13);
                    break;
                case "ImageGrid_73":
                    LoadPopupData(14);
                    break;
                case "ImageGrid_74":
                    LoadPopupData(15);
                    break;
            }
            // This line runs even when no name matched. In that case the popup opens with whatever
            // content the previous LoadPopupData call left in it.
            Creature_Popup.IsOpen = true;
        }

        /// <summary>
        /// Releasing the button over a grid hides the popup. The handler only closes it, so it
        /// never needs the sender.
        /// </summary>
        private void HandleButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Creature_Popup.IsOpen = false;
        }

        /// <summary>
        /// Leaving a grid also closes the popup, so it does not stay open once the pointer has
        /// moved off a card while the button is still held.
        /// </summary>
        private void HandleMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Creature_Popup.IsOpen = false;
        }

        /// <summary>
        /// Fills every field of the shared popup for one slot. First it sizes the background to fit
        /// the number of special abilities, then it writes the name, stats, cost, movement text,
        /// ranged text, the four special slots, the type and the dwelling text.
        /// </summary>
        private void LoadPopupData(int CreatureId)
        {
            // The record index is the slot plus a fixed 141, independent of TownStart; for example
            // slot 0 reads record 141 and slot 15 reads record 156.
            int creature = CreatureId + 141;

            // Special_count is compared as a string from "0" to "4". Each step up uses the next
            // background image (MainImageList 40 to 44) and adds 41 to the height (340, 381, 422,
            // 463, 504). Any other value matches no case, so the previous background, height and
            // positions stay in place.
            switch (GLists.CrData[creature].Special_count)
            {
                case "0":
                    {
                        // In every case the dwelling text sits 51 below the top of the canvas
                        // bottom edge (height minus 51) and the type grid sits at height minus
                        // 114; for example 340 gives 289 and 226, and 504 gives 453 and 390.
                        // Keeping these two offsets keeps both labels at the same distance from
                        // the bottom edge.
                        Pop_PopImg.Source = GLists.MainImageList[40];
                        Pop_PopImg.Height = 340.00;
                        Pop_Canvas.Height = 340.00;
                        System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 289.00);
                        System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 226.00);
                        break;
                    }
                case "1":
                    {
                        Pop_PopImg.Source = GLists.MainImageList[41];
                        Pop_PopImg.Height = 381.00;
                        Pop_Canvas.Height = 381.00;
                        System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 330.00);
                        System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 267.00);
                        break;
                    }
                case "2":
                    {
                        Pop_PopImg.Source = GLists.MainImageList[42];
                        Pop_PopImg.Height = 422.00;
                        Pop_Canvas.Height = 422.00;
                        System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 371.00);
                        System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 308.00);
                        break;
                    }
                case "3":
                    {
                        Pop_PopImg.Source = GLists.MainImageList[43];
                        Pop_PopImg.Height = 463.00;
                        Pop_Canvas.Height = 463.00;
                        System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 412.00);
                        System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 349.00);
                        break;
                    }
                case "4":
                    {
                        Pop_PopImg.Source = GLists.MainImageList[44];
                        Pop_PopImg.Height = 504.00;
                        Pop_Canvas.Height = 504.00;
                        System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 453.00);
                        System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 390.00);
                        break;
                    }
            }

            // The popup shows the full Name, where the card shows ShortName, both taken from the
            // same Lang.Creature entry.
            Pop_Name.Text = Lang.Creature[creature].Name;
            Pop_Image.Source = GLists.CrData[creature].Image;
            Pop_Attack.Text = GLists.CrData[creature].Attack;
            Pop_Defense.Text = GLists.CrData[creature].Defense;
            Pop_Damage.Text = GLists.CrData[creature].Damage;
            Pop_Health.Text = GLists.CrData[creature].Health;
            Pop_Speed.Text = GLists.CrData[creature].Speed;
            Pop_Growth.Text = GLists.CrData[creature].Growth;
            Pop_Size.Text = GLists.CrData[creature].Size;
            // Only a Movement of exactly 0 selects the text at Lang.Ui index 89; every other
            // value, negative ones included, selects index 90.
            if (GLists.CrData[creature].Movement == 0)
            {
                Pop_Movement.Text = Lang.Ui[89];
            }
            else
            {
                Pop_Movement.Text = Lang.Ui[90];
            }
            Pop_Cost.Text = GLists.CrData[creature].Cost;
            Pop_CostRes.Text = GLists.CrData[creature].Costres;
            // As on the cards, Costres_image is an index into ResourceImages and not an image.
            Pop_CostResImg.Source = GLists.ResourceImages[GLists.CrData[creature].Costres_image];
            Pop_AiValue.Text = GLists.CrData[creature].Aivalue;
            // Only an Ifranged value that is exactly empty clears the line. Any other value is
            // joined to the text at Lang.Ui index 92 with one space, so "12" becomes "12 "
            // followed by that text.
            if (GLists.CrData[creature].Ifranged == "")
            {
                Pop_Ifranged.Text = "";
            }
            else
            {
                Pop_Ifranged.Text = string.Format("{0} {1}", GLists.CrData[creature].Ifranged, Lang.Ui[92]);
            }
            // All four special slots are written every time, even when Special_count is lower.
            // This overwrites any text left behind from a creature that was shown earlier.
            Pop_Special1.Text = Lang.Creature[creature].Special1;
            Pop_Special1d.Text = Lang.Creature[creature].Special1_desc;
            Pop_Special2.Text = Lang.Creature[creature].Special2;
            Pop_Special2d.Text = Lang.Creature[creature].Special2_desc;
            Pop_Special3.Text = Lang.Creature[creature].Special3;
            Pop_Special3d.Text = Lang.Creature[creature].Special3_desc;
            Pop_Special4.Text = Lang.Creature[creature].Special4;
            Pop_Special4d.Text = Lang.Creature[creature].Special4_desc;
            // CrData.Type is used as an index into the Lang.CrType list of type names.
            Pop_Type.Text = Lang.CrType[GLists.CrData[creature].Type];
            Pop_Dwelling.Text = Lang.Creature[creature].Dwelling;
        }

        private void HandleLeftButton(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the popup next to the pointer. The offsets are the pointer position relative to
        /// myPage plus 10 on each axis, so a pointer at (200, 150) gives offsets (210, 160).
        /// </summary>
        private void Handle_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var mousePos = e.GetPosition(myPage);
            Creature_Popup.HorizontalOffset = mousePos.X + 10;
            Creature_Popup.VerticalOffset = mousePos.Y + 10;
        }

        /// <summary>
        /// When the pointer enters a card grid with the right button already held, this loads that
        /// grid's slot and opens the popup. It uses the same name-to-slot mapping as
        /// HandleButtonDown, so the popup can move from card to card while the button stays down.
        /// </summary>
        private void Handle_MouseEntered(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The button state is read from the global Mouse class at the moment of entry. When
            // the right button is not pressed, the else branch closes the popup instead.
            if (System.Windows.Input.Mouse.RightButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                switch (((System.Windows.Controls.Grid)sender).Name)
                {
                    case "ImageGrid_11":
                        LoadPopupData(0);
                        break;
                    case "ImageGrid_12":
                        LoadPopupData(1);
                        break;
                    case "ImageGrid_21":
                        LoadPopupData(2);
                        break;
                    case "ImageGrid_22":
                        LoadPopupData(3);
                        break;
                    case "ImageGrid_31":
                        LoadPopupData(4);
                        break;
                    case "ImageGrid_32":
                        LoadPopupData(5);
                        break;
                    case "ImageGrid_41":
                        LoadPopupData(6);
                        break;
                    case "ImageGrid_42":
                        LoadPopupData(7);
                        break;
                    case "ImageGrid_51":
                        LoadPopupData(8);
                        break;
                    case "ImageGrid_52":
                        LoadPopupData(9);
                        break;
                    case "ImageGrid_61":
                        LoadPopupData(10);
                        break;
                    case "ImageGrid_62":
                        LoadPopupData(11);
                        break;
                    case "ImageGrid_71":
                        LoadPopupData(12);
                        break;
                    case "ImageGrid_72":
                        LoadPopupData(13);
                        break;
                    case "ImageGrid_73":
                        LoadPopupData(14);
                        break;
                    case "ImageGrid_74":
                        LoadPopupData(15);
                        break;
                }
                Creature_Popup.IsOpen = true;
            }
            else
                Creature_Popup.IsOpen = false;
        }
    }
}
