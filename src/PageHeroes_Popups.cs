/*
 * Shows hover popups on the heroes page. While the right mouse button is held, entering a named
 * Grid or Image opens a popup for that hero's specialty, skill, troop or spell in the current hero
 * class. Handle_MouseEntered passes the element's Name to SelectPopup. SelectPopup maps the name's
 * trailing number to a hero slot, fills the matching popup through one of the Load*PopupData
 * methods, and then opens it. Handle_MouseMove keeps all three popups offset from the cursor, and
 * releasing the right button or leaving the element closes them. Skill_Popup is shared by
 * specialty and skill entries, so each load rewrites its name, description, icon and background
 * before it is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace h3assist
{
    public partial class PageHeroes : Page
    {
        // Helper method to select the appropriate popup
        private void SelectPopup(string Name)
        {
            // Every case reads the hero through two lookups:
            // GHeroClassesList[CurrentClass].Heroes[k] yields an index into GHeroesList. Here k is
            // the element name's trailing number minus one, so slot 1 is Heroes[0] and slot 9 is
            // Heroes[8]. The current class must have an entry at position k for the case that is
            // hit. A name that matches no case does nothing, and no popup opens. In every case the
            // data is loaded before IsOpen is set, so the popup appears with its content already
            // filled.
            switch (Name)
            {
                // Specialty popups
                case "Heroes_SpecGrid_1":
                    // Specialty slot 1: the hero's Spec value is the index that LoadSpecPopupData
                    // uses into the specialty name and description tables. The result is shown in
                    // Skill_Popup, the same popup the skill cases use.
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_2":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_3":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_4":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_5":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_6":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_7":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_8":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;
                case "Heroes_SpecGrid_9":
                    LoadSpecPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Spec);
                    Skill_Popup.IsOpen = true;
                    break;

                // Skill popups
                case "H_SkillA_1":
                    // The A/B letter picks the skill field, not the hero: H_SkillA_n reads Skill1
                    // and H_SkillB_n reads Skill2 of slot n. For example, H_SkillB_3 resolves to
                    // Heroes[2] and loads its Skill2.
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_1":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_2":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_2":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_3":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_3":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_4":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_4":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_5":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_5":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_6":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_6":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_7":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_7":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_8":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_8":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillA_9":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Skill1);
                    Skill_Popup.IsOpen = true;
                    break;
                case "H_SkillB_9":
                    LoadSkillPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Skill2);
                    Skill_Popup.IsOpen = true;
                    break;
                // Troop data
                case "Heroes_TroopGridA_1":
                    // Troop cases pass the creature index plus two extra values: the zero-based
                    // hero slot and the troop number 1-3 taken from the letter A, B or C.
                    // LoadCreaturePopupData needs these to look the hero up again and pick Range1,
                    // Range2 or Range3, so they must match the Troop field being loaded. For
                    // instance, Heroes_TroopGridB_4 passes Troop2, 3 and 2.
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Troop1, 0, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_1":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Troop2, 0, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_1":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Troop3, 0, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_2":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Troop1, 1, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_2":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Troop2, 1, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_2":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Troop3, 1, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_3":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Troop1, 2, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_3":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Troop2, 2, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_3":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Troop3, 2, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_4":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Troop1, 3, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_4":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Troop2, 3, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_4":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Troop3, 3, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_5":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Troop1, 4, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_5":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Troop2, 4, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_5":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Troop3, 4, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_6":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Troop1, 5, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_6":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Troop2, 5, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_6":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Troop3, 5, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_7":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Troop1, 6, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_7":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Troop2, 6, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_7":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Troop3, 6, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_8":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Troop1, 7, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_8":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Troop2, 7, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_8":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Troop3, 7, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                case "Heroes_TroopGridA_9":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Troop1, 8, 1);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridB_9":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Troop2, 8, 2);
                    Creature_Popup.IsOpen = true;
                    break;
                case "Heroes_TroopGridC_9":
                    LoadCreaturePopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Troop3, 8, 3);
                    Creature_Popup.IsOpen = true;
                    break;

                // Spell popups
                case "Heroes_SpellGrid_1":
                    // Spell cases use Spell_Popup, which is filled and opened separately from
                    // Skill_Popup and Creature_Popup.
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[0]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_2":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[1]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_3":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[2]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_4":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[3]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_5":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[4]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_6":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[5]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_7":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[6]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_8":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[7]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
                case "Heroes_SpellGrid_9":
                    LoadSpellPopupData(GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[8]].Spell);
                    Spell_Popup.IsOpen = true;
                    break;
            }
        }

        private void Handle_RightUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the right button closes all three popups at once, because the handler does
            // not track which one SelectPopup opened. Setting IsOpen to false on a popup that is
            // already closed changes nothing.
            Skill_Popup.IsOpen = false;
            Spell_Popup.IsOpen = false;
            Creature_Popup.IsOpen = false;
        }

        private void Handle_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the hovered element closes every popup, so a popup opened for one slot does
            // not stay on screen while the pointer moves elsewhere on the page.
            Skill_Popup.IsOpen = false;
            Spell_Popup.IsOpen = false;
            Creature_Popup.IsOpen = false;
        }

        private void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor position is taken relative to myPage, and every popup is shifted 10 units
            // right and down from it. With the mouse at (200, 150), each popup's offsets become
            // (210, 160). All three are moved whether open or not, so whichever one opens next
            // already sits beside the cursor.
            Point mousePosition = e.GetPosition(myPage);
            Skill_Popup.HorizontalOffset = mousePosition.X + 10;
            Skill_Popup.VerticalOffset = mousePosition.Y + 10;
            Spell_Popup.HorizontalOffset = mousePosition.X + 10;
            Spell_Popup.VerticalOffset = mousePosition.Y + 10;
            Creature_Popup.HorizontalOffset = mousePosition.X + 10;
            Creature_Popup.VerticalOffset = mousePosition.Y + 10;
        }

        private void Handle_MouseEntered(object sender, MouseEventArgs e)
        {
            // Mouse.RightButton reads the button's current state rather than anything in the event
            // arguments. Popups therefore open only when the pointer enters an element while the
            // right button is already held down.
            if (Mouse.RightButton == MouseButtonState.Pressed)
            {
                // The check compares the exact runtime type name, so a subclass of Grid or Image
                // would match neither branch and open nothing. Both branches pass the element's
                // Name, which must be one of the names SelectPopup lists.
                if (sender.GetType().Name == "Grid")
                {
                    Grid myGrid = sender as Grid;
                    SelectPopup(myGrid.Name);
                }
                else if (sender.GetType().Name == "Image")
                {
                    // The variable is named myGrid but holds the Image; only its Name is read.
                    Image myGrid = sender as Image;
                    SelectPopup(myGrid.Name);
                }
            }
            else
            {
                // With the right button up, Skill_Popup is closed here; Spell_Popup and
                // Creature_Popup are closed by Handle_RightUp and Handle_MouseLeave.
                Skill_Popup.IsOpen = false;
            }
        }

        private void LoadSpecPopupData(int Id)
        {
            // The background is chosen by description length: text under 130 characters gets
            // MainImageList[37], and text of 130 or more gets MainImageList[4]. A 129-character
            // description takes the first image, and a 130-character one takes the second.
            if (Lang.SpecDescr[Id].Length < 130)
            {
                Skill_Popup_BgImage.Source = GLists.MainImageList[37];
            }
            else
            {
                Skill_Popup_BgImage.Source = GLists.MainImageList[4];
            }
            // The name is written to both Skill_Popup_Name and Skill_Popup_Name2, so the two text
            // controls always show the same string. The icon comes from GetSpecImage with the same
            // Id.
            Skill_Popup_Name.Text = Lang.SpecName[Id];
            Skill_Popup_Description.Text = Lang.SpecDescr[Id];
            Skill_Popup_Image.Source = GetSpecImage(Id);
            Skill_Popup_Name2.Text = Lang.SpecName[Id];
        }

        private void LoadSkillPopupData(int Id)
        {
            // Applies the same length rule as the specialty popup to the skill description: under
            // 130 characters uses image 37, otherwise image 4.
            if (Lang.SkillDescr[Id].Length < 130)
            {
                Skill_Popup_BgImage.Source = GLists.MainImageList[37];
            }
            else
            {
                Skill_Popup_BgImage.Source = GLists.MainImageList[4];
            }
            // Skill text comes from the SkillName_Long table, and the icon is read straight from
            // GLists.SkillIcons at the same Id. The name, description and icon tables must
            // therefore line up by index.
            Skill_Popup_Name.Text = Lang.SkillName_Long[Id];
            Skill_Popup_Description.Text = Lang.SkillDescr[Id];
            Skill_Popup_Image.Source = GLists.SkillIcons[Id];
            Skill_Popup_Name2.Text = Lang.SkillName_Long[Id];
        }

        private void LoadSpellPopupData(int Id)
        {
            // Spells use a threshold of 140 characters on Normal_Text instead of 130, but choose
            // between the same two background images, 37 and 4.
            if (Lang.SpellStrings[Id].Normal_Text.Length < 140)
            {
                Spell_Popup_BgImage.Source = GLists.MainImageList[37];
            }
            else
            {
                Spell_Popup_BgImage.Source = GLists.MainImageList[4];
            }
            // All spell text comes from one SpellStrings entry, and the image comes from
            // GSpellImageList at the same Id.
            Spell_Popup_Name.Text = Lang.SpellStrings[Id].Name;
            Spell_Popup_Description.Text = Lang.SpellStrings[Id].Normal_Text;
            Spell_Popup_Image.Source = GLists.GSpellImageList[Id];
            Spell_Popup_Name2.Text = Lang.SpellStrings[Id].Name;
        }

        private void LoadCreaturePopupData(int Id, int HeroId, int TroopId)
        {
            // Special_count is compared as a string, and its value 0-4 sizes the popup. Each step
            // adds 41 to the height (340, 381, 422, 463, 504) and selects background
            // MainImageList[40 + count]. Pop_Dwelling sits 51 above the bottom and Pop_Type_Grid
            // 114 above it; for count 2 that gives 422 - 51 = 371 and 422 - 114 = 308. Any other
            // value matches no case and keeps the layout from the previous creature shown.
            switch (GLists.CrData[Id].Special_count)
            {
                case "0":
                    Pop_PopImg.Source = GLists.MainImageList[40];
                    Pop_PopImg.Height = 340;
                    Pop_Canvas.Height = 340;
                    // Canvas.SetTop moves the dwelling text and the type grid together with the
                    // height change, so both keep the same distance from the canvas bottom at
                    // every size.
                    System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 289);
                    System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 226);
                    break;

                case "1":
                    Pop_PopImg.Source = GLists.MainImageList[41];
                    Pop_PopImg.Height = 381;
                    Pop_Canvas.Height = 381;
                    System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 330);
                    System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 267);
                    break;

                case "2":
                    Pop_PopImg.Source = GLists.MainImageList[42];
                    Pop_PopImg.Height = 422;
                    Pop_Canvas.Height = 422;
                    System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 371);
                    System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 308);
                    break;

                case "3":
                    Pop_PopImg.Source = GLists.MainImageList[43];
                    Pop_PopImg.Height = 463;
                    Pop_Canvas.Height = 463;
                    System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 412);
                    System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 349);
                    break;

                case "4":
                    Pop_PopImg.Source = GLists.MainImageList[44];
                    Pop_PopImg.Height = 504;
                    Pop_Canvas.Height = 504;
                    System.Windows.Controls.Canvas.SetTop(Pop_Dwelling, 453);
                    System.Windows.Controls.Canvas.SetTop(Pop_Type_Grid, 390);
                    break;
            }
            // TroopId picks which of the hero's range fields to show: 1 reads Range1, 2 reads
            // Range2 and 3 reads Range3. The range is stored on the hero rather than in CrData, so
            // HeroId is needed to look the hero up again through the current class. Any other
            // TroopId leaves Pop_Range with its previous text.
            switch (TroopId)
            {
                case 1:
                    Pop_Range.Text = GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[HeroId]].Range1;
                    break;
                case 2:
                    Pop_Range.Text = GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[HeroId]].Range2;
                    break;
                case 3:
                    Pop_Range.Text = GLists.GHeroesList[GLists.GHeroClassesList[GVars.Heroes.CurrentClass].Heroes[HeroId]].Range3;
                    break;
            }

            // Name, specials and dwelling come from Lang.Creature, while stats, image and cost
            // come from GLists.CrData. Both are indexed by the same Id, so the two tables must
            // stay aligned.
            Pop_Name.Text = Lang.Creature[Id].Name;
            Pop_Image.Source = GLists.CrData[Id].Image;
            Pop_Attack.Text = GLists.CrData[Id].Attack;
            Pop_Defense.Text = GLists.CrData[Id].Defense;
            Pop_Damage.Text = GLists.CrData[Id].Damage;
            Pop_Health.Text = GLists.CrData[Id].Health;
            Pop_Speed.Text = GLists.CrData[Id].Speed;
            Pop_Growth.Text = GLists.CrData[Id].Growth;
            Pop_Size.Text = GLists.CrData[Id].Size;
            // Movement is compared as a number: 0 shows Lang.Ui[89], and any other value shows
            // Lang.Ui[90].
            if (GLists.CrData[Id].Movement == 0)
            {
                Pop_Movement.Text = Lang.Ui[89];
            }
            else
            {
                Pop_Movement.Text = Lang.Ui[90];
            }
            Pop_Cost.Text = GLists.CrData[Id].Cost;
            Pop_CostRes.Text = GLists.CrData[Id].Costres;
            // Costres_image is an index into ResourceImages; it is separate from the Costres text
            // shown in Pop_CostRes.
            Pop_CostResImg.Source = GLists.ResourceImages[GLists.CrData[Id].Costres_image];
            Pop_AiValue.Text = GLists.CrData[Id].Aivalue;
            // An empty Ifranged leaves the field blank without the suffix label. Otherwise the
            // value is joined to Lang.Ui[92] with one space, so a value of "12" shows as "12 "
            // followed by that label.
            if (GLists.CrData[Id].Ifranged == "")
            {
                Pop_Ifranged.Text = "";
            }
            else
            {
                Pop_Ifranged.Text = GLists.CrData[Id].Ifranged + " " + Lang.Ui[92];
            }

            // All four special name and description pairs are written on every call, whatever
            // Special_count is, so no text from the previously shown creature remains in these
            // fields.
            Pop_Special1.Text = Lang.Creature[Id].Special1;
            Pop_Special1d.Text = Lang.Creature[Id].Special1_desc;
            Pop_Special2.Text = Lang.Creature[Id].Special2;
            Pop_Special2d.Text = Lang.Creature[Id].Special2_desc;
            Pop_Special3.Text = Lang.Creature[Id].Special3;
            Pop_Special3d.Text = Lang.Creature[Id].Special3_desc;
            Pop_Special4.Text = Lang.Creature[Id].Special4;
            Pop_Special4d.Text = Lang.Creature[Id].Special4_desc;

            // Type is an index into the Lang.CrType name table, not the displayed text itself.
            Pop_Type.Text = Lang.CrType[GLists.CrData[Id].Type];
            Pop_Dwelling.Text = Lang.Creature[Id].Dwelling;
        }

        /// <summary>
        /// Scans heroSpeeds from the start for the first element that is == to target and returns
        /// its position, or -1 when nothing matches. With heroSpeeds holding "a", "b", "b" and
        /// target "b", the result is 1, because the loop breaks on the first hit. An empty
        /// heroSpeeds skips the loop and returns -1.
        /// </summary>
        private int FindIndex(string target)
        {
            int index = -1;
            for (int i = 0; i < heroSpeeds.Length; i++)
            {
                if (heroSpeeds[i] == target)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
    }
}
