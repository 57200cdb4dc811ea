/*
 * Builds and places the controls for the theme, index and other settings groups, plus an Apply
 * button whose label says changes take effect only after a restart or after books are re-opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.UIFocusHelper;
using FenbeNor.DataLayer;
using FenbeNor.Utilities;
using FenbeNor.BaseUI.Common;
using FenbeNor.Interfaces;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;

using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseUI.Common
{   
    public partial class GeneralSettings : DevExpress.XtraEditors.XtraUserControl
    {
         /// <summary>
         /// Five items go into layOtherSettings.HiddenItems, so their controls stay off the visible
         /// layout. The two ticker radio buttons share RadioGroupIndex 1, so checking one unchecks
         /// the other.
         /// </summary>
         void InitializeComponentPart2()
        {
            
                        ((DevExpress.XtraLayout.LayoutControl)txLayoutControl13).Root = this.layoutControlGroup13;
            
                        ((System.Windows.Forms.Control)txLayoutControl13).Size = new System.Drawing.Size(243, 166);
            
                        ((System.Windows.Forms.Control)txLayoutControl13).TabIndex = 0;
            
                        ((System.Windows.Forms.Control)txLayoutControl13).Text = "txLayoutControl13";
            
                        ((DevExpress.XtraEditors.BaseEdit)this.txPictureEdit1).EditValue = ((object)(global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange));
            
                        ((System.Windows.Forms.Control)this.txPictureEdit1).Location = new System.Drawing.Point(2, 140);
            
                        ((System.Windows.Forms.Control)this.txPictureEdit1).Name = "txPictureEdit1";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit1).Properties).AllowFocused = false;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit1).Properties).Appearance.BackColor = System.Drawing.Color.Transparent;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit1).Properties).Appearance.Options.UseBackColor = true;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit1).Properties).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit1).Properties).NullText = " ";
            
                        this.txPictureEdit1.Properties.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            
                        this.txPictureEdit1.Properties.ShowMenu = false;
            
                        ((System.Windows.Forms.Control)this.txPictureEdit1).Size = new System.Drawing.Size(21, 24);
            
                        ((DevExpress.XtraEditors.BaseControl)this.txPictureEdit1).StyleController = this.txLayoutControl13;
            
                        ((System.Windows.Forms.Control)this.txPictureEdit1).TabIndex = 14;
            
                        ((DevExpress.XtraEditors.SimpleButton)this.cmdApply).Image = ((System.Drawing.Image)(global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange));
            
                        ((System.Windows.Forms.Control)this.cmdApply).Location = new System.Drawing.Point(174, 140);
            
                        ((System.Windows.Forms.Control)this.cmdApply).Name = "cmdApply";
            
                        ((System.Windows.Forms.Control)this.cmdApply).Size = new System.Drawing.Size(67, 22);
            
                        ((DevExpress.XtraEditors.BaseControl)this.cmdApply).StyleController = this.txLayoutControl13;
            
                        ((System.Windows.Forms.Control)this.cmdApply).TabIndex = 30;
            
                        ((System.Windows.Forms.Control)this.cmdApply).Text = "&Apply";
            
                        ((System.Windows.Forms.Control)this.cmdApply).Click += new System.EventHandler(this.cmdApply_Click);
            
                        ((DevExpress.Utils.AppearanceObject)((DevExpress.XtraEditors.LabelControl)this.label3).Appearance).Font = ((System.Drawing.Font)(new System.Drawing.Font("Tahoma", 7.5F)));
            
                        ((DevExpress.XtraEditors.LabelControl)this.label3).AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            
                        ((System.Windows.Forms.Control)this.label3).Location = new System.Drawing.Point(27, 140);
            
                        ((System.Windows.Forms.Control)this.label3).Name = "label3";
            
                        ((System.Windows.Forms.Control)this.label3).Size = new System.Drawing.Size(143, 24);
            
                        ((DevExpress.XtraEditors.BaseControl)this.label3).StyleController = this.txLayoutControl13;
            
                        ((System.Windows.Forms.Control)this.label3).TabIndex = 10;
            
                        ((System.Windows.Forms.Control)this.label3).Text = "Changes will take effect after restart / re-open of book(s).";
            
                        ((System.Windows.Forms.Control)this.grpTheme).Controls.Add(this.txLayoutControl8);
            
                        ((System.Windows.Forms.Control)this.grpTheme).Location = new System.Drawing.Point(2, 2);
            
                        ((System.Windows.Forms.Control)this.grpTheme).Name = "grpTheme";
            
                        ((System.Windows.Forms.Control)this.grpTheme).Size = new System.Drawing.Size(239, 134);
            
                        ((System.Windows.Forms.Control)this.grpTheme).TabIndex = 8;
            
                        ((System.Windows.Forms.Control)this.grpTheme).Text = "Theme Settings";
            
                        this.txLayoutControl8.AllowCustomizationMenu = false;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Controls.Add(this.cmdRestoreLockTime);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Controls.Add(this.cmdResetTheme);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Controls.Add(this.cmbThemeName);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Controls.Add(this.label2);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Controls.Add(this.txtLockTime);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Dock = System.Windows.Forms.DockStyle.Fill;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Location = new System.Drawing.Point(2, 21);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Name = "txLayoutControl8";
            
                        this.txLayoutControl8.OptionsFocus.EnableAutoTabOrder = false;
            
                        this.txLayoutControl8.OptionsView.HighlightFocusedItem = true;
            
                        ((DevExpress.XtraLayout.LayoutControl)this.txLayoutControl8).Root = this.layoutControlGroup8;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Size = new System.Drawing.Size(235, 111);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).TabIndex = 0;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl8).Text = "txLayoutControl8";
            
                        ((DevExpress.XtraEditors.SimpleButton)this.cmdRestoreLockTime).Image = ((System.Drawing.Image)(global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16));
            
                        ((System.Windows.Forms.Control)this.cmdRestoreLockTime).Location = new System.Drawing.Point(206, 53);
            
                        ((System.Windows.Forms.Control)this.cmdRestoreLockTime).MaximumSize = new System.Drawing.Size(26, 22);
            
                        ((System.Windows.Forms.Control)this.cmdRestoreLockTime).Name = "cmdRestoreLockTime";
            
                        ((System.Windows.Forms.Control)this.cmdRestoreLockTime).Size = new System.Drawing.Size(26, 22);
            
                        ((DevExpress.XtraEditors.BaseControl)this.cmdRestoreLockTime).StyleController = this.txLayoutControl8;
            
                        ((System.Windows.Forms.Control)this.cmdRestoreLockTime).TabIndex = 29;

                        ((DevExpress.XtraEditors.BaseControl)this.cmdRestoreLockTime).ToolTip = "Restore Default";
            
                        ((DevExpress.XtraEditors.SimpleButton)this.cmdResetTheme).Image = ((System.Drawing.Image)(global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16));
            
                        ((System.Windows.Forms.Control)this.cmdResetTheme).Location = new System.Drawing.Point(206, 17);
            
                        ((System.Windows.Forms.Control)this.cmdResetTheme).MaximumSize = new System.Drawing.Size(26, 22);
            
                        ((System.Windows.Forms.Control)this.cmdResetTheme).Name = "cmdResetTheme";
            
                        ((System.Windows.Forms.Control)this.cmdResetTheme).Size = new System.Drawing.Size(26, 22);
            
                        ((DevExpress.XtraEditors.BaseControl)this.cmdResetTheme).StyleController = this.txLayoutControl8;
            
                        ((System.Windows.Forms.Control)this.cmdResetTheme).TabIndex = 27;

                        ((DevExpress.XtraEditors.BaseControl)this.cmdResetTheme).ToolTip = "Restore Default";
            
                        ((System.Windows.Forms.Control)this.cmbThemeName).Location = new System.Drawing.Point(3, 19);
            
                        ((System.Windows.Forms.Control)this.cmbThemeName).Name = "cmbThemeName";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)this.cmbThemeName).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)this.cmbThemeName).Properties).NullText = "";

                        ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.LookUpEdit)this.cmbThemeName).Properties).NullValuePrompt = "[Change Theame]";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.LookUpEdit)this.cmbThemeName).Properties).NullValuePromptShowForEmptyValue = true;
            
                        ((System.Windows.Forms.Control)this.cmbThemeName).Size = new System.Drawing.Size(199, 20);

                        ((DevExpress.XtraEditors.BaseControl)this.cmbThemeName).StyleController = this.txLayoutControl8;
            
                        ((System.Windows.Forms.Control)this.cmbThemeName).TabIndex = 26;

                        ((System.Windows.Forms.Control)this.label2).Location = new System.Drawing.Point(186, 43);
            
                        ((System.Windows.Forms.Control)this.label2).Name = "label2";
            
                        ((System.Windows.Forms.Control)this.label2).Size = new System.Drawing.Size(16, 13);
            
                        ((DevExpress.XtraEditors.BaseControl)this.label2).StyleController = this.txLayoutControl8;
            
                        ((System.Windows.Forms.Control)this.label2).TabIndex = 17;
            
                        ((System.Windows.Forms.Control)this.label2).Text = "min";
            
                        this.txtLockTime.EditValue = new decimal(new int[] {
                        0,
                        0,
                        0,
                        0});
            
                        ((DevExpress.XtraEditors.BaseEdit)this.txtLockTime).EnterMoveNextControl = true;
            
                        ((System.Windows.Forms.Control)this.txtLockTime).Location = new System.Drawing.Point(1, 57);
            
                        ((System.Windows.Forms.Control)this.txtLockTime).Name = "txtLockTime";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.txtLockTime.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            
                        ((System.Windows.Forms.Control)this.txtLockTime).Size = new System.Drawing.Size(183, 20);

                        ((DevExpress.XtraEditors.BaseControl)this.txtLockTime).StyleController = this.txLayoutControl8;
            
                        ((System.Windows.Forms.Control)this.txtLockTime).TabIndex = 28;

                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).CustomizationFormText = "layoutControlGroup8";
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup8).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup8).GroupBordersVisible = false;
            
                        ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup8.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                        this.layoutControlItem19,
                        this.layoutControlItem44,
                        this.layoutControlItem23,
                        this.emptySpaceItem3,
                        this.emptySpaceItem4,
                        this.emptySpaceItem5,
                        this.layoutControlItem20,
                        this.layoutControlItem17});
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).Name = "layoutControlGroup8";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).Size = new System.Drawing.Size(235, 111);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).Text = "layoutControlGroup8";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup8).TextVisible = false;
            
                        this.layoutControlItem19.Control = this.cmbThemeName;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).CustomizationFormText = "Theme Name";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).Name = "layoutControlItem19";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).Size = new System.Drawing.Size(203, 40);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).Text = "Theme Name";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).TextLocation = DevExpress.Utils.Locations.Top;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem19).TextSize = new System.Drawing.Size(62, 13);
                        this.layoutControlItem44.Control = this.txtLockTime;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).CustomizationFormText = "Lock Time";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).Location = new System.Drawing.Point(0, 40);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).Name = "layoutControlItem44";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).Size = new System.Drawing.Size(183, 36);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).Text = "Lock Time";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).TextLocation = DevExpress.Utils.Locations.Top;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem44).TextSize = new System.Drawing.Size(62, 13);
                        this.layoutControlItem23.Control = this.label2;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).CustomizationFormText = "layoutControlItem23";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).Location = new System.Drawing.Point(183, 40);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).Name = "layoutControlItem23";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).Size = new System.Drawing.Size(20, 36);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).Text = "layoutControlItem23";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem23).TextVisible = false;
            
                        ((DevExpress.XtraLayout.LayoutControlItem)this.emptySpaceItem3).AllowHotTrack = false;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem3).CustomizationFormText = "emptySpaceItem3";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem3).Location = new System.Drawing.Point(0, 76);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem3).Name = "emptySpaceItem3";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem3).Size = new System.Drawing.Size(233, 33);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem3).Text = "emptySpaceItem3";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem3).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.LayoutControlItem)this.emptySpaceItem4).AllowHotTrack = false;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem4).CustomizationFormText = "emptySpaceItem4";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem4).Location = new System.Drawing.Point(203, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem4).Name = "emptySpaceItem4";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem4).Size = new System.Drawing.Size(30, 14);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem4).Text = "emptySpaceItem4";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem4).TextSize = new System.Drawing.Size(0, 0);
                        ((DevExpress.XtraLayout.LayoutControlItem)this.emptySpaceItem5).AllowHotTrack = false;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).CustomizationFormText = "emptySpaceItem5";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Location = new System.Drawing.Point(203, 40);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Name = "emptySpaceItem5";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Size = new System.Drawing.Size(30, 10);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Text = "emptySpaceItem5";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).TextSize = new System.Drawing.Size(0, 0);
                        this.layoutControlItem20.Control = this.cmdResetTheme;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).CustomizationFormText = "layoutControlItem20";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).Location = new System.Drawing.Point(203, 14);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).Name = "layoutControlItem20";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).Size = new System.Drawing.Size(30, 26);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).Text = "layoutControlItem20";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem20).TextVisible = false;
                        this.layoutControlItem17.Control = this.cmdRestoreLockTime;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).CustomizationFormText = "layoutControlItem17";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).Location = new System.Drawing.Point(203, 50);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).Name = "layoutControlItem17";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).Size = new System.Drawing.Size(30, 26);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).Text = "layoutControlItem17";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem17).TextVisible = false;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).CustomizationFormText = "layoutControlGroup12";
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup13).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup13).GroupBordersVisible = false;
            
                        ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup13.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                        this.layoutControlItem33,
                        this.layoutControlItem34,
                        this.layoutControlItem35,
                        this.layoutControlItem18});
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).Name = "layoutControlGroup12";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).Size = new System.Drawing.Size(243, 166);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).Text = "layoutControlGroup12";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup13).TextVisible = false;
            
                        this.layoutControlItem33.Control = this.cmdApply;

                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).CustomizationFormText = "layoutControlItem24";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).Location = new System.Drawing.Point(172, 138);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).Name = "layoutControlItem24";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).Size = new System.Drawing.Size(71, 28);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).Text = "layoutControlItem24";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem33).TextVisible = false;
                        this.layoutControlItem34.Control = this.label3;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).CustomizationFormText = "layoutControlItem23";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).Location = new System.Drawing.Point(25, 138);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).Name = "layoutControlItem23";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).Size = new System.Drawing.Size(147, 28);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).Text = "layoutControlItem23";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem34).TextVisible = false;
                        this.layoutControlItem35.Control = this.txPictureEdit1;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).CustomizationFormText = "layoutControlItem26";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).Location = new System.Drawing.Point(0, 138);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).Name = "layoutControlItem26";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).Size = new System.Drawing.Size(25, 28);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).Text = "layoutControlItem26";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem35).TextVisible = false;
                        this.layoutControlItem18.Control = this.grpTheme;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).CustomizationFormText = "layoutControlItem18";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).Name = "layoutControlItem18";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).Size = new System.Drawing.Size(243, 138);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).Text = "layoutControlItem18";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem18).TextVisible = false;
            
                        ((System.Windows.Forms.Control)this.grpIndexSettings).Controls.Add(this.txLayoutControl7);
            
                        ((System.Windows.Forms.Control)this.grpIndexSettings).Location = new System.Drawing.Point(247, 129);
            
                        ((System.Windows.Forms.Control)this.grpIndexSettings).Name = "grpIndexSettings";
            
                        ((System.Windows.Forms.Control)this.grpIndexSettings).Size = new System.Drawing.Size(251, 93);
            
                        ((System.Windows.Forms.Control)this.grpIndexSettings).TabIndex = 7;
            
                        ((System.Windows.Forms.Control)this.grpIndexSettings).Text = "Index Settings";
            
                        this.txLayoutControl7.AllowCustomizationMenu = false;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Controls.Add(this.chkIndexClasicView);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Controls.Add(this.cmbIndex2);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Controls.Add(this.cmbIndex1);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Dock = System.Windows.Forms.DockStyle.Fill;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Location = new System.Drawing.Point(2, 21);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Name = "txLayoutControl7";
            
                        this.txLayoutControl7.OptionsFocus.EnableAutoTabOrder = false;
            
                        this.txLayoutControl7.OptionsView.HighlightFocusedItem = true;
            
                        ((DevExpress.XtraLayout.LayoutControl)this.txLayoutControl7).Root = this.layoutControlGroup7;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Size = new System.Drawing.Size(247, 70);
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).TabIndex = 0;
            
                        ((System.Windows.Forms.Control)this.txLayoutControl7).Text = "txLayoutControl7";
                        this.chkIndexClasicView.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkIndexClasicView).Location = new System.Drawing.Point(3, 51);
            
                        ((System.Windows.Forms.Control)this.chkIndexClasicView).Name = "chkIndexClasicView";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkIndexClasicView).Properties.Caption = "Classic Index View";
            
                        ((System.Windows.Forms.Control)this.chkIndexClasicView).Size = new System.Drawing.Size(224, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkIndexClasicView).StyleController = this.txLayoutControl7;
            
                        ((System.Windows.Forms.Control)this.chkIndexClasicView).TabIndex = 23;
                        this.cmbIndex2.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.cmbIndex2).Location = new System.Drawing.Point(81, 27);
            
                        ((System.Windows.Forms.Control)this.cmbIndex2).Name = "cmbIndex2";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)this.cmbIndex2).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)this.cmbIndex2).Properties).NullText = "";
            
                        ((System.Windows.Forms.Control)this.cmbIndex2).Size = new System.Drawing.Size(146, 20);
            
                        ((DevExpress.XtraEditors.BaseControl)this.cmbIndex2).StyleController = this.txLayoutControl7;
            
                        ((System.Windows.Forms.Control)this.cmbIndex2).TabIndex = 22;
                        this.cmbIndex1.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.cmbIndex1).Location = new System.Drawing.Point(81, 3);
            
                        ((System.Windows.Forms.Control)this.cmbIndex1).Name = "cmbIndex1";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.LookUpEdit)this.cmbIndex1).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)this.cmbIndex1).Properties).NullText = "";
            
                        ((System.Windows.Forms.Control)this.cmbIndex1).Size = new System.Drawing.Size(146, 20);
            
                        ((DevExpress.XtraEditors.BaseControl)this.cmbIndex1).StyleController = this.txLayoutControl7;
            
                        ((System.Windows.Forms.Control)this.cmbIndex1).TabIndex = 21;
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).CustomizationFormText = "layoutControlGroup7";
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup7).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup7).GroupBordersVisible = false;
            
                        ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup7.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                        this.layoutControlItem14,
                        this.layoutControlItem15,
                        this.layoutControlItem16});
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Name = "layoutControlGroup7";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Size = new System.Drawing.Size(230, 73);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Text = "layoutControlGroup7";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).TextVisible = false;
            
                        this.layoutControlItem14.Control = this.cmbIndex1;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).CustomizationFormText = "Default Index 1";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).Name = "layoutControlItem14";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).Size = new System.Drawing.Size(228, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).Text = "Default Index 1";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).TextSize = new System.Drawing.Size(75, 13);
                        this.layoutControlItem15.Control = this.cmbIndex2;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem15).CustomizationFormText = "Default Index 2";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem15).Location = new System.Drawing.Point(0, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem15).Name = "layoutControlItem15";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem15).Size = new System.Drawing.Size(228, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem15).Text = "Default Index 2";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem15).TextSize = new System.Drawing.Size(75, 13);
                        this.layoutControlItem16.Control = this.chkIndexClasicView;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).CustomizationFormText = "layoutControlItem16";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).Location = new System.Drawing.Point(0, 48);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).Name = "layoutControlItem16";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).Size = new System.Drawing.Size(228, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).Text = "layoutControlItem16";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem16).TextVisible = false;
            
                        ((System.Windows.Forms.Control)this.grpOtherSettings).Controls.Add(this.layOtherSettings);
            
                        ((System.Windows.Forms.Control)this.grpOtherSettings).Location = new System.Drawing.Point(247, 2);
            
                        ((System.Windows.Forms.Control)this.grpOtherSettings).Name = "grpOtherSettings";
            
                        ((System.Windows.Forms.Control)this.grpOtherSettings).Size = new System.Drawing.Size(251, 123);
            
                        ((System.Windows.Forms.Control)this.grpOtherSettings).TabIndex = 6;
            
                        ((System.Windows.Forms.Control)this.grpOtherSettings).Text = "Other Settings";
            
                        this.layOtherSettings.AllowCustomizationMenu = false;
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.txPictureEdit2);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkAllowDockAsTabbedDocument);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkSplitBook);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.rbtnRollingTicker);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.rbtnNormalTicker);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.cmdClearInvestorCache);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkSplitDepth);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkSearchByNameOrID);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkLocalInvestorCache);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkMarginSummary);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.chkAutoComplete);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Controls.Add(this.txPictureEdit4);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Dock = System.Windows.Forms.DockStyle.Fill;
            
                        ((DevExpress.XtraLayout.Utils.BaseItemCollection)((DevExpress.XtraLayout.LayoutControl)this.layOtherSettings).HiddenItems).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                        this.layoutControlItem40,
                        this.layoutControlItem41,
                        this.layoutControlItem42,
                        this.layoutControlItem45,
                        this.layoutControlItem46});

                        ((System.Windows.Forms.Control)this.layOtherSettings).Location = new System.Drawing.Point(2, 21);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Name = "layOtherSettings";

                        this.layOtherSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Nullable<System.Drawing.Rectangle>(new System.Drawing.Rectangle(814, 209, 250, 350));
                        this.layOtherSettings.OptionsFocus.EnableAutoTabOrder = false;

                        this.layOtherSettings.OptionsView.HighlightFocusedItem = true;

                        ((DevExpress.XtraLayout.LayoutControl)this.layOtherSettings).Root = this.layoutControlGroup6;
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Size = new System.Drawing.Size(247, 100);
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).TabIndex = 0;
            
                        ((System.Windows.Forms.Control)this.layOtherSettings).Text = "txLayoutControl6";
            
                        ((DevExpress.XtraEditors.BaseEdit)this.txPictureEdit2).EditValue = ((object)(global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange));
            
                        ((System.Windows.Forms.Control)this.txPictureEdit2).Location = new System.Drawing.Point(195, 73);
            
                        ((System.Windows.Forms.Control)this.txPictureEdit2).Name = "txPictureEdit2";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit2).Properties).AllowFocused = false;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit2).Properties).Appearance.BackColor = System.Drawing.Color.Transparent;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit2).Properties).Appearance.Options.UseBackColor = true;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit2).Properties).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit2).Properties).NullText = " ";
            
                        ((System.Windows.Forms.Control)this.txPictureEdit2).Size = new System.Drawing.Size(32, 20);
            
                        ((DevExpress.XtraEditors.BaseControl)this.txPictureEdit2).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.txPictureEdit2).TabIndex = 22;
                        this.chkAllowDockAsTabbedDocument.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkAllowDockAsTabbedDocument).Location = new System.Drawing.Point(3, 73);
            
                        ((System.Windows.Forms.Control)this.chkAllowDockAsTabbedDocument).Name = "chkAllowDockAsTabbedDocument";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkAllowDockAsTabbedDocument).Properties.Caption = "Allow Dock as Tabbed";
            
                        ((System.Windows.Forms.Control)this.chkAllowDockAsTabbedDocument).Size = new System.Drawing.Size(188, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkAllowDockAsTabbedDocument).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkAllowDockAsTabbedDocument).TabIndex = 20;
                        this.chkSplitBook.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkSplitBook).Location = new System.Drawing.Point(3, 26);
            
                        ((System.Windows.Forms.Control)this.chkSplitBook).Name = "chkSplitBook";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkSplitBook).Properties.Caption = "Split Book";
            
                        ((System.Windows.Forms.Control)this.chkSplitBook).Size = new System.Drawing.Size(115, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkSplitBook).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkSplitBook).TabIndex = 17;

                        ((System.Windows.Forms.Control)this.rbtnRollingTicker).Location = new System.Drawing.Point(3, 26);
            
                        ((System.Windows.Forms.Control)this.rbtnRollingTicker).Name = "rbtnRollingTicker";
            
                        this.rbtnRollingTicker.Properties.Caption = "Rolling Ticker";
            
                        this.rbtnRollingTicker.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            
                        this.rbtnRollingTicker.Properties.RadioGroupIndex = 1;
            
                        ((System.Windows.Forms.Control)this.rbtnRollingTicker).Size = new System.Drawing.Size(210, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.rbtnRollingTicker).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.rbtnRollingTicker).TabIndex = 1;

                        ((DevExpress.XtraEditors.BaseEdit)this.rbtnRollingTicker).TabStop = false;
            
                        ((System.Windows.Forms.Control)this.rbtnNormalTicker).Location = new System.Drawing.Point(3, 26);
            
                        ((System.Windows.Forms.Control)this.rbtnNormalTicker).Name = "rbtnNormalTicker";
            
                        this.rbtnNormalTicker.Properties.Caption = "Normal Ticker";
            
                        this.rbtnNormalTicker.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            
                        this.rbtnNormalTicker.Properties.RadioGroupIndex = 1;
            
                        ((System.Windows.Forms.Control)this.rbtnNormalTicker).Size = new System.Drawing.Size(103, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.rbtnNormalTicker).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.rbtnNormalTicker).TabIndex = 1;

                        ((DevExpress.XtraEditors.BaseEdit)this.rbtnNormalTicker).TabStop = false;
            
                        ((DevExpress.XtraEditors.SimpleButton)this.cmdClearInvestorCache).Image = ((System.Drawing.Image)(global::FenbeNor.BaseUI.Properties.Resources.delete2));
            
                        ((System.Windows.Forms.Control)this.cmdClearInvestorCache).Location = new System.Drawing.Point(3, 26);
            
                        ((System.Windows.Forms.Control)this.cmdClearInvestorCache).MaximumSize = new System.Drawing.Size(26, 22);
            
                        ((System.Windows.Forms.Control)this.cmdClearInvestorCache).Name = "cmdClearInvestorCache";
            
                        ((System.Windows.Forms.Control)this.cmdClearInvestorCache).Size = new System.Drawing.Size(26, 22);
            
                        ((DevExpress.XtraEditors.BaseControl)this.cmdClearInvestorCache).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.cmdClearInvestorCache).TabIndex = 16;

                        ((DevExpress.XtraEditors.BaseControl)this.cmdClearInvestorCache).ToolTip = "Clear Investors list";
            
                        ((System.Windows.Forms.Control)this.cmdClearInvestorCache).Click += new System.EventHandler(this.cmdClearInvestorCache_Click);
                        this.chkSplitDepth.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkSplitDepth).Location = new System.Drawing.Point(122, 26);
            
                        ((System.Windows.Forms.Control)this.chkSplitDepth).Name = "chkSplitDepth";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkSplitDepth).Properties.Caption = "Split Depth";
            
                        ((System.Windows.Forms.Control)this.chkSplitDepth).Size = new System.Drawing.Size(105, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkSplitDepth).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkSplitDepth).TabIndex = 18;
                        this.chkSearchByNameOrID.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkSearchByNameOrID).Location = new System.Drawing.Point(3, 26);
            
                        ((System.Windows.Forms.Control)this.chkSearchByNameOrID).Name = "chkSearchByNameOrID";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkSearchByNameOrID).Properties.Caption = "Search Investor by Name";
            
                        ((System.Windows.Forms.Control)this.chkSearchByNameOrID).Size = new System.Drawing.Size(204, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkSearchByNameOrID).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkSearchByNameOrID).TabIndex = 19;
                        this.chkLocalInvestorCache.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkLocalInvestorCache).Location = new System.Drawing.Point(3, 26);
            
                        ((System.Windows.Forms.Control)this.chkLocalInvestorCache).Name = "chkLocalInvestorCache";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkLocalInvestorCache).Properties.Caption = "Local Investor Cache";
            
                        ((System.Windows.Forms.Control)this.chkLocalInvestorCache).Size = new System.Drawing.Size(192, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkLocalInvestorCache).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkLocalInvestorCache).TabIndex = 18;

                        ((DevExpress.XtraEditors.CheckEdit)this.chkLocalInvestorCache).CheckedChanged += new System.EventHandler(this.chkLocalInvestorCache_CheckedChanged);
                        this.chkMarginSummary.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkMarginSummary).Location = new System.Drawing.Point(3, 3);
            
                        ((System.Windows.Forms.Control)this.chkMarginSummary).Name = "chkMarginSummary";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkMarginSummary).Properties.Caption = "Margin Summary";
            
                        ((System.Windows.Forms.Control)this.chkMarginSummary).Size = new System.Drawing.Size(192, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkMarginSummary).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkMarginSummary).TabIndex = 16;
                        this.chkAutoComplete.EnableAutoFocus = true;
                        ((System.Windows.Forms.Control)this.chkAutoComplete).Location = new System.Drawing.Point(3, 49);
            
                        ((System.Windows.Forms.Control)this.chkAutoComplete).Name = "chkAutoComplete";
            
                        ((DevExpress.XtraEditors.CheckEdit)this.chkAutoComplete).Properties.Caption = "Auto Complete Combo";
            
                        ((System.Windows.Forms.Control)this.chkAutoComplete).Size = new System.Drawing.Size(188, 19);
            
                        ((DevExpress.XtraEditors.BaseControl)this.chkAutoComplete).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.chkAutoComplete).TabIndex = 19;

                        ((DevExpress.XtraEditors.BaseControl)this.chkAutoComplete).ToolTip = "Auto Complete for Investor & Symbol combo";
            
                        ((DevExpress.XtraEditors.BaseEdit)this.txPictureEdit4).EditValue = ((object)(global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange));
            
                        ((System.Windows.Forms.Control)this.txPictureEdit4).Location = new System.Drawing.Point(195, 49);
            
                        ((System.Windows.Forms.Control)this.txPictureEdit4).Name = "txPictureEdit4";
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit4).Properties).AllowFocused = false;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit4).Properties).Appearance.BackColor = System.Drawing.Color.Transparent;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit4).Properties).Appearance.Options.UseBackColor = true;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit4).Properties).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            
                        ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.PictureEdit)this.txPictureEdit4).Properties).NullText = " ";
            
                        ((System.Windows.Forms.Control)this.txPictureEdit4).Size = new System.Drawing.Size(32, 20);
            
                        ((DevExpress.XtraEditors.BaseControl)this.txPictureEdit4).StyleController = this.layOtherSettings;
            
                        ((System.Windows.Forms.Control)this.txPictureEdit4).TabIndex = 21;
                        this.layoutControlItem40.Control = this.chkLocalInvestorCache;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).CustomizationFormText = "layoutControlItem40";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).Location = new System.Drawing.Point(0, 23);

                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).MaxSize = new System.Drawing.Size(196, 24);

                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).MinSize = new System.Drawing.Size(196, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).Name = "layoutControlItem40";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).Size = new System.Drawing.Size(222, 24);
            
                        this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).Text = "layoutControlItem40";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem40).TextVisible = false;
                        this.layoutControlItem41.Control = this.chkSearchByNameOrID;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).CustomizationFormText = "layoutControlItem41";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).Location = new System.Drawing.Point(0, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).Name = "layoutControlItem41";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).Size = new System.Drawing.Size(208, 26);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).Text = "layoutControlItem41";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem41).TextVisible = false;
                        this.layoutControlItem42.Control = this.cmdClearInvestorCache;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).CustomizationFormText = "layoutControlItem42";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).Location = new System.Drawing.Point(0, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).Name = "layoutControlItem42";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).Size = new System.Drawing.Size(238, 26);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).Text = "layoutControlItem42";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem42).TextVisible = false;
                        this.layoutControlItem45.Control = this.rbtnNormalTicker;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).CustomizationFormText = "layoutControlItem45";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).Location = new System.Drawing.Point(0, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).Name = "layoutControlItem45";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).Size = new System.Drawing.Size(107, 61);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).Text = "layoutControlItem45";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem45).TextVisible = false;
                        this.layoutControlItem46.Control = this.rbtnRollingTicker;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).CustomizationFormText = "layoutControlItem46";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).Location = new System.Drawing.Point(0, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).Name = "layoutControlItem46";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).Size = new System.Drawing.Size(214, 61);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).Text = "layoutControlItem46";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem46).TextVisible = false;
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).CustomizationFormText = "layoutControlGroup6";
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup6).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            
                        ((DevExpress.XtraLayout.LayoutGroup)this.layoutControlGroup6).GroupBordersVisible = false;
            
                        ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup6.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                        this.layoutControlItem12,
                        this.layoutControlItem47,
                        this.layoutControlItem49,
                        this.layoutControlItem51,
                        this.layoutControlItem52,
                        this.emptySpaceItem1,
                        this.layoutControlItem48,
                        this.layoutControlItem50});
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Location = new System.Drawing.Point(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Name = "Root";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Size = new System.Drawing.Size(230, 106);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Text = "Root";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).TextVisible = false;
                        this.layoutControlItem12.Control = this.chkMarginSummary;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).CustomizationFormText = "layoutControlItem12";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Location = new System.Drawing.Point(0, 0);

                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).MaxSize = new System.Drawing.Size(196, 23);

                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).MinSize = new System.Drawing.Size(196, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Name = "layoutControlItem12";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Size = new System.Drawing.Size(228, 23);
            
                        this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Text = "layoutControlItem12";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).TextVisible = false;
                        this.layoutControlItem47.Control = this.chkSplitBook;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).CustomizationFormText = "layoutControlItem47";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).Location = new System.Drawing.Point(0, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).Name = "layoutControlItem47";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).Size = new System.Drawing.Size(119, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).Text = "layoutControlItem47";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem47).TextVisible = false;
                        this.layoutControlItem49.Control = this.chkSplitDepth;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).CustomizationFormText = "layoutControlItem49";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).Location = new System.Drawing.Point(119, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).Name = "layoutControlItem49";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).Size = new System.Drawing.Size(109, 23);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).Text = "layoutControlItem49";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem49).TextVisible = false;
                        this.layoutControlItem51.Control = this.txPictureEdit4;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).CustomizationFormText = "layoutControlItem51";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).Location = new System.Drawing.Point(192, 46);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).Name = "layoutControlItem51";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).Size = new System.Drawing.Size(36, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).Text = "layoutControlItem51";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem51).TextVisible = false;
                        this.layoutControlItem52.Control = this.chkAutoComplete;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).CustomizationFormText = "layoutControlItem52";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Location = new System.Drawing.Point(0, 46);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Name = "layoutControlItem52";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Size = new System.Drawing.Size(192, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Text = "layoutControlItem52";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).TextVisible = false;
                        ((DevExpress.XtraLayout.LayoutControlItem)this.emptySpaceItem1).AllowHotTrack = false;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).CustomizationFormText = "emptySpaceItem1";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Location = new System.Drawing.Point(0, 94);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Name = "emptySpaceItem1";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Size = new System.Drawing.Size(228, 10);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).Text = "emptySpaceItem1";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem1).TextSize = new System.Drawing.Size(0, 0);
                        this.layoutControlItem48.Control = this.chkAllowDockAsTabbedDocument;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).CustomizationFormText = "layoutControlItem48";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).Location = new System.Drawing.Point(0, 70);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).Name = "layoutControlItem48";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).Size = new System.Drawing.Size(192, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).Text = "layoutControlItem48";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).TextSize = new System.Drawing.Size(0, 0);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).TextToControlDistance = 0;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem48).TextVisible = false;
                        this.layoutControlItem50.Control = this.txPictureEdit2;
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem50).CustomizationFormText = "layoutControlItem50";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem50).Location = new System.Drawing.Point(192, 70);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem50).Name = "layoutControlItem50";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem50).Size = new System.Drawing.Size(36, 24);
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem50).Text = "layoutControlItem50";
            
                        ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem50).TextSize = new System.Drawing.Size(0, 0);

        }
        
    }
}
