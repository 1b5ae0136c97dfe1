using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.Ribbons;
using SybeNix.Main.Main.Ribbons.Helper;
using SybeNix.Main.Main.RightArea.Main;

namespace SybeNix.Main.Main
{
    partial class MainForm
    {
        void InitializeComponent()
        {
            components = new Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            mainFormSplitContainer = new MySimpleSplitContainerControl();
            mainTreeControl = new MainTreeControlNew();
            mainAreaControl = new MainAreaControl();
            ribbon = new MyRibbonControl();
            myMainFormBarAndDockingController1 = new MyMainFormBarAndDockingController(components);
            openProjectToolStripMenuItem = new BarButtonItem();
            buttonCreateNewProject = new BarButtonItem();
            closeCurrentProjectToolStripMenuItem = new BarButtonItem();
            attributeStylesToolStripMenuItem = new BarButtonItem();
            testvariantsToolStripMenuItem = new BarButtonItem();
            userManagementToolStripMenuItem = new BarButtonItem();
            myPersonalProjectSettingsToolStripMenuItem = new BarButtonItem();
            projectSettingsToolStripMenuItem = new BarButtonItem();
            editToolStripMenuItem1 = new BarButtonItem();
            cutToolStripMenuItem = new BarButtonItem();
            copyToolStripMenuItem = new BarButtonItem();
            pasteToolStripMenuItem = new BarButtonItem();
            deleteToolStripMenuItem = new BarButtonItem();
            findToolStripMenuItem = new BarButtonItem();
            refreshAllToolStripMenuItem = new BarButtonItem();
            optionsToolStripMenuItem = new BarButtonItem();
            showStartupCenterToolStripMenuItem = new BarButtonItem();
            showCachingStatisticsToolStripMenuItem = new BarButtonItem();
            licensingToolStripMenuItem = new BarButtonItem();
            backToolStripButton = new BarButtonItem();
            forwardToolStripButton = new BarButtonItem();
            startTestToolStripMenuItem = new BarButtonItem();
            continueTestToolStripButton = new BarButtonItem();
            onlineManualToolStripButton = new BarButtonItem();
            remoteSupportToolStripMenuItem = new BarButtonItem();
            backgroundStateToolStripLabel = new BarStaticItem();
            mainStatusStripInfoLabel = new BarStaticItem();
            loggedInUserToolStripStatusLabel = new BarStaticItem();
            infoToolStripMenuItem = new BarButtonItem();
            barButtonItem1 = new BarButtonItem();
            barButtonItem2 = new BarButtonItem();
            barButtonItem3 = new BarButtonItem();
            barButtonItem4 = new BarButtonItem();
            userToolsBarSubMenuItem = new BarSubItem();
            filterToolStripDropDownButton = new BarSubItem();
            removeFilterToolStripMenuItem = new BarButtonItem();
            inviteWebAccessUsersButton = new BarButtonItem();
            buttonStartReportDesigner = new BarButtonItem();
            warningStaticLabel = new BarStaticItem();
            SendEMailButton = new BarButtonItem();
            betaStaticLabel = new BarStaticItem();
            openProjectsDropDownItem = new BarSubItem();
            buttonClearMruList = new BarButtonItem();
            buttonClipboard = new BarSubItem();
            buttonQuickStyles = new BarButtonItem();
            buttonUpdateAvailable = new BarButtonItem();
            buttonBackup = new BarSubItem();
            buttonCreateBackup = new BarButtonItem();
            buttonRestoreBackup = new BarButtonItem();
            configureBackupToolStripMenuItem = new BarButtonItem();
            buttonCheckForUpdates = new BarButtonItem();
            cannedExternalToolsButton = new BarButtonItem();
            findSubMenu = new BarSubItem();
            buttonFindTestCases = new BarButtonItem();
            startRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            updateAvailablePageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            projectRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            manageRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            applicationSettingsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            helpRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            statusStrip1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            clientPanel = new MyPanelControl();
            keepAliveTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(mainFormSplitContainer)).BeginInit();
            mainFormSplitContainer.Panel1.SuspendLayout();
            mainFormSplitContainer.Panel2.SuspendLayout();
            mainFormSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(myMainFormBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(clientPanel)).BeginInit();
            clientPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainFormSplitContainer
            // 
            resources.ApplyResources(mainFormSplitContainer, "mainFormSplitContainer");
            mainFormSplitContainer.BackColor = global::System.Drawing.Color.FromArgb(	235,	236,	239);
            mainFormSplitContainer.FixedPanel = FixedPanel.Panel1;
            mainFormSplitContainer.Name = "mainFormSplitContainer";
            // 
            // mainFormSplitContainer.Panel1
            // 
            resources.ApplyResources(mainFormSplitContainer.Panel1, "mainFormSplitContainer.Panel1");
            mainFormSplitContainer.Panel1.Controls.Add(mainTreeControl);
            // 
            // mainFormSplitContainer.Panel2
            // 
            resources.ApplyResources(mainFormSplitContainer.Panel2, "mainFormSplitContainer.Panel2");
            mainFormSplitContainer.Panel2.Controls.Add(mainAreaControl);
            // 
            // mainTreeControl
            // 
            resources.ApplyResources(mainTreeControl, "mainTreeControl");
            mainTreeControl.Appearance.Font = (global::System.Drawing.Font)resources.GetObject("mainTreeControl.Appearance.Font");
            mainTreeControl.Appearance.FontSizeDelta = (int)resources.GetObject("mainTreeControl.Appearance.FontSizeDelta");
            mainTreeControl.Appearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("mainTreeControl.Appearance.FontStyleDelta");
            mainTreeControl.Appearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("mainTreeControl.Appearance.GradientMode");
            mainTreeControl.Appearance.Image = (global::System.Drawing.Image)resources.GetObject("mainTreeControl.Appearance.Image");
            mainTreeControl.Appearance.Options.UseFont = true;
            mainTreeControl.Name = "mainTreeControl";
            // 
            // mainAreaControl
            // 
            resources.ApplyResources(mainAreaControl, "mainAreaControl");
            mainAreaControl.Appearance.Font = (global::System.Drawing.Font)resources.GetObject("mainAreaControl.Appearance.Font");
            mainAreaControl.Appearance.FontSizeDelta = (int)resources.GetObject("mainAreaControl.Appearance.FontSizeDelta");
            mainAreaControl.Appearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("mainAreaControl.Appearance.FontStyleDelta");
            mainAreaControl.Appearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("mainAreaControl.Appearance.GradientMode");
            mainAreaControl.Appearance.Image = (global::System.Drawing.Image)resources.GetObject("mainAreaControl.Appearance.Image");
            mainAreaControl.Appearance.Options.UseFont = true;
            mainAreaControl.Name = "mainAreaControl";
            // 
            // ribbon
            // 
            resources.ApplyResources(ribbon, "ribbon");
            ribbon.AllowMinimizeRibbon = false;
            ribbon.Controller = myMainFormBarAndDockingController1;
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[] {
												    ribbon.ExpandCollapseItem,
												    openProjectToolStripMenuItem,
												    buttonCreateNewProject,
												    closeCurrentProjectToolStripMenuItem,
												    attributeStylesToolStripMenuItem,
												    testvariantsToolStripMenuItem,
												    userManagementToolStripMenuItem,
												    myPersonalProjectSettingsToolStripMenuItem,
												    projectSettingsToolStripMenuItem,
												    editToolStripMenuItem1,
												    cutToolStripMenuItem,
												    copyToolStripMenuItem,
												    pasteToolStripMenuItem,
												    deleteToolStripMenuItem,
												    findToolStripMenuItem,
												    refreshAllToolStripMenuItem,
												    optionsToolStripMenuItem,
												    showStartupCenterToolStripMenuItem,
												    showCachingStatisticsToolStripMenuItem,
												    licensingToolStripMenuItem,
												    backToolStripButton,
												    forwardToolStripButton,
												    startTestToolStripMenuItem,
												    continueTestToolStripButton,
												    onlineManualToolStripButton,
												    remoteSupportToolStripMenuItem,
												    backgroundStateToolStripLabel,
												    mainStatusStripInfoLabel,
												    loggedInUserToolStripStatusLabel,
												    infoToolStripMenuItem,
												    barButtonItem1,
												    barButtonItem2,
												    barButtonItem3,
												    barButtonItem4,
												    userToolsBarSubMenuItem,
												    filterToolStripDropDownButton,
												    removeFilterToolStripMenuItem,
												    inviteWebAccessUsersButton,
												    buttonStartReportDesigner,
												    warningStaticLabel,
												    SendEMailButton,
												    betaStaticLabel,
												    openProjectsDropDownItem,
												    buttonClearMruList,
												    buttonClipboard,
												    buttonQuickStyles,
												    buttonUpdateAvailable,
												    buttonBackup,
												    buttonCreateBackup,
												    buttonRestoreBackup,
												    configureBackupToolStripMenuItem,
												    buttonCheckForUpdates,
												    cannedExternalToolsButton,
												    findSubMenu,
												    buttonFindTestCases});
            ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Top;
            ribbon.MaxItemId = 120;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
												    startRibbonPage,
												    manageRibbonPage,
												    helpRibbonPage});
            ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
												    repositoryItemPictureEdit1});
            ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.ShowGroupCaption = false;
            ribbon.StatusBar = statusStrip1;
            ribbon.ApplicationButtonDoubleClick += ribbon_ApplicationButtonDoubleClick;
            // 
            // myMainFormBarAndDockingController1
            // 
            myMainFormBarAndDockingController1.PaintStyleName = "ASkin";
            myMainFormBarAndDockingController1.PropertiesBar.DefaultGlyphSize = new global::System.Drawing.Size(16,16);
            myMainFormBarAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new global::System.Drawing.Size(32,32);
            // 
            // openProjectToolStripMenuItem
            // 
            resources.ApplyResources(openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
            openProjectToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("openProjectToolStripMenuItem.Glyph");
            openProjectToolStripMenuItem.Id = 0;
            openProjectToolStripMenuItem.ItemShortcut = new BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.O));
            openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            openProjectToolStripMenuItem.ItemClick += openProjectToolStripMenuItem_Click;
            // 
            // buttonCreateNewProject
            // 
            resources.ApplyResources(buttonCreateNewProject, "buttonCreateNewProject");
            buttonCreateNewProject.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonCreateNewProject.Glyph");
            buttonCreateNewProject.Id = 1;
            buttonCreateNewProject.ItemShortcut = new BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.N));
            buttonCreateNewProject.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonCreateNewProject.LargeGlyph");
            buttonCreateNewProject.Name = "buttonCreateNewProject";
            buttonCreateNewProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            buttonCreateNewProject.ItemClick += createNewProjectToolStripMenuItem_Click;
            // 
            // closeCurrentProjectToolStripMenuItem
            // 
            resources.ApplyResources(closeCurrentProjectToolStripMenuItem, "closeCurrentProjectToolStripMenuItem");
            closeCurrentProjectToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("closeCurrentProjectToolStripMenuItem.Glyph");
            closeCurrentProjectToolStripMenuItem.Id = 3;
            closeCurrentProjectToolStripMenuItem.ItemShortcut = new BarShortcut((global::System.Windows.Forms.Keys.Control | ((global::System.Windows.Forms.Keys.Shift | global::System.Windows.Forms.Keys.C))));
            closeCurrentProjectToolStripMenuItem.Name = "closeCurrentProjectToolStripMenuItem";
            closeCurrentProjectToolStripMenuItem.ItemClick += closeCurrentProjectToolStripMenuItem_Click;
            // 
            // attributeStylesToolStripMenuItem
            // 
            resources.ApplyResources(attributeStylesToolStripMenuItem, "attributeStylesToolStripMenuItem");
            attributeStylesToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("attributeStylesToolStripMenuItem.Glyph");
            attributeStylesToolStripMenuItem.Id = 4;
            attributeStylesToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("attributeStylesToolStripMenuItem.LargeGlyph");
            attributeStylesToolStripMenuItem.Name = "attributeStylesToolStripMenuItem";
            attributeStylesToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            attributeStylesToolStripMenuItem.ItemClick += attributeStylesToolStripMenuItem_Click;
            // 
            // testvariantsToolStripMenuItem
            // 
            resources.ApplyResources(testvariantsToolStripMenuItem, "testvariantsToolStripMenuItem");
            testvariantsToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("testvariantsToolStripMenuItem.Glyph");
            testvariantsToolStripMenuItem.Id = 5;
            testvariantsToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("testvariantsToolStripMenuItem.LargeGlyph");
            testvariantsToolStripMenuItem.Name = "testvariantsToolStripMenuItem";
            testvariantsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            testvariantsToolStripMenuItem.ItemClick += testvariantsToolStripMenuItem_Click;
            // 
            // userManagementToolStripMenuItem
            // 
            resources.ApplyResources(userManagementToolStripMenuItem, "userManagementToolStripMenuItem");
            userManagementToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("userManagementToolStripMenuItem.Glyph");
            userManagementToolStripMenuItem.Id = 6;
            userManagementToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("userManagementToolStripMenuItem.LargeGlyph");
            userManagementToolStripMenuItem.Name = "userManagementToolStripMenuItem";
            userManagementToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            userManagementToolStripMenuItem.ItemClick += userManagementToolStripMenuItem_Click;
            // 
            // myPersonalProjectSettingsToolStripMenuItem
            // 
            resources.ApplyResources(myPersonalProjectSettingsToolStripMenuItem, "myPersonalProjectSettingsToolStripMenuItem");
            myPersonalProjectSettingsToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("myPersonalProjectSettingsToolStripMenuItem.Glyph");
            myPersonalProjectSettingsToolStripMenuItem.Id = 7;
            myPersonalProjectSettingsToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("myPersonalProjectSettingsToolStripMenuItem.LargeGlyph");
            myPersonalProjectSettingsToolStripMenuItem.Name = "myPersonalProjectSettingsToolStripMenuItem";
            myPersonalProjectSettingsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            myPersonalProjectSettingsToolStripMenuItem.ItemClick += myPersonalProjectSettingsToolStripMenuItem_Click;
            // 
            // projectSettingsToolStripMenuItem
            // 
            resources.ApplyResources(projectSettingsToolStripMenuItem, "projectSettingsToolStripMenuItem");
            projectSettingsToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("projectSettingsToolStripMenuItem.Glyph");
            projectSettingsToolStripMenuItem.Id = 8;
            projectSettingsToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("projectSettingsToolStripMenuItem.LargeGlyph");
            projectSettingsToolStripMenuItem.Name = "projectSettingsToolStripMenuItem";
            projectSettingsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            projectSettingsToolStripMenuItem.ItemClick += projectSettingsToolStripMenuItem_Click;
            // 
            // editToolStripMenuItem1
            // 
            resources.ApplyResources(editToolStripMenuItem1, "editToolStripMenuItem1");
            editToolStripMenuItem1.Glyph = (global::System.Drawing.Image)resources.GetObject("editToolStripMenuItem1.Glyph");
            editToolStripMenuItem1.Id = 10;
            editToolStripMenuItem1.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("editToolStripMenuItem1.LargeGlyph");
            editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            editToolStripMenuItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            editToolStripMenuItem1.ItemClick += editToolStripMenuItem1_Click;
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(cutToolStripMenuItem, "cutToolStripMenuItem");
            cutToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("cutToolStripMenuItem.Glyph");
            cutToolStripMenuItem.Id = 11;
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.ItemClick += cutToolStripMenuItem_Click;
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(copyToolStripMenuItem, "copyToolStripMenuItem");
            copyToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("copyToolStripMenuItem.Glyph");
            copyToolStripMenuItem.Id = 12;
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.ItemClick += copyToolStripMenuItem_Click;
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(pasteToolStripMenuItem, "pasteToolStripMenuItem");
            pasteToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("pasteToolStripMenuItem.Glyph");
            pasteToolStripMenuItem.Id = 13;
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.ItemClick += pasteToolStripMenuItem_Click;
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
            deleteToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("deleteToolStripMenuItem.Glyph");
            deleteToolStripMenuItem.Id = 14;
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.ItemClick += deleteToolStripMenuItem_Click;
            // 
            // findToolStripMenuItem
            // 
            resources.ApplyResources(findToolStripMenuItem, "findToolStripMenuItem");
            findToolStripMenuItem.Id = 16;
            findToolStripMenuItem.ItemShortcut = new BarShortcut((global::System.Windows.Forms.Keys.Control | ((global::System.Windows.Forms.Keys.Shift | global::System.Windows.Forms.Keys.F))));
            findToolStripMenuItem.Name = "findToolStripMenuItem";
            findToolStripMenuItem.ItemClick += findToolStripMenuItem_Click;
            // 
            // refreshAllToolStripMenuItem
            // 
            resources.ApplyResources(refreshAllToolStripMenuItem, "refreshAllToolStripMenuItem");
            refreshAllToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("refreshAllToolStripMenuItem.Glyph");
            refreshAllToolStripMenuItem.Id = 17;
            refreshAllToolStripMenuItem.ItemAppearance.Disabled.FontSizeDelta = (int)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Disabled.FontSizeDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Disabled.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Disabled.FontStyleDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Disabled.Options.UseTextOptions = true;
            refreshAllToolStripMenuItem.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            refreshAllToolStripMenuItem.ItemAppearance.Hovered.FontSizeDelta = (int)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Hovered.FontSizeDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Hovered.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Hovered.FontStyleDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Hovered.Options.UseTextOptions = true;
            refreshAllToolStripMenuItem.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            refreshAllToolStripMenuItem.ItemAppearance.Normal.FontSizeDelta = (int)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Normal.FontSizeDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Normal.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Normal.FontStyleDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Normal.Options.UseTextOptions = true;
            refreshAllToolStripMenuItem.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            refreshAllToolStripMenuItem.ItemAppearance.Pressed.FontSizeDelta = (int)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Pressed.FontSizeDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Pressed.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("refreshAllToolStripMenuItem.ItemAppearance.Pressed.FontStyleDelta");
            refreshAllToolStripMenuItem.ItemAppearance.Pressed.Options.UseTextOptions = true;
            refreshAllToolStripMenuItem.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            refreshAllToolStripMenuItem.ItemShortcut = new BarShortcut((global::System.Windows.Forms.Keys.F9));
            refreshAllToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("refreshAllToolStripMenuItem.LargeGlyph");
            refreshAllToolStripMenuItem.Name = "refreshAllToolStripMenuItem";
            refreshAllToolStripMenuItem.ItemClick += refreshAllToolStripMenuItem_Click;
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(optionsToolStripMenuItem, "optionsToolStripMenuItem");
            optionsToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("optionsToolStripMenuItem.Glyph");
            optionsToolStripMenuItem.Id = 18;
            optionsToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("optionsToolStripMenuItem.LargeGlyph");
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            optionsToolStripMenuItem.ItemClick += optionsToolStripMenuItem_Click;
            // 
            // showStartupCenterToolStripMenuItem
            // 
            resources.ApplyResources(showStartupCenterToolStripMenuItem, "showStartupCenterToolStripMenuItem");
            showStartupCenterToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("showStartupCenterToolStripMenuItem.Glyph");
            showStartupCenterToolStripMenuItem.Id = 19;
            showStartupCenterToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("showStartupCenterToolStripMenuItem.LargeGlyph");
            showStartupCenterToolStripMenuItem.Name = "showStartupCenterToolStripMenuItem";
            showStartupCenterToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            showStartupCenterToolStripMenuItem.ItemClick += showStartupCenterToolStripMenuItem_Click;
            // 
            // showCachingStatisticsToolStripMenuItem
            // 
            resources.ApplyResources(showCachingStatisticsToolStripMenuItem, "showCachingStatisticsToolStripMenuItem");
            showCachingStatisticsToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("showCachingStatisticsToolStripMenuItem.Glyph");
            showCachingStatisticsToolStripMenuItem.Id = 21;
            showCachingStatisticsToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("showCachingStatisticsToolStripMenuItem.LargeGlyph");
            showCachingStatisticsToolStripMenuItem.Name = "showCachingStatisticsToolStripMenuItem";
            showCachingStatisticsToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            showCachingStatisticsToolStripMenuItem.Visibility = BarItemVisibility.Never;
            showCachingStatisticsToolStripMenuItem.ItemClick += showCachingStatisticsToolStripMenuItem_Click;
            // 
            // licensingToolStripMenuItem
            // 
            resources.ApplyResources(licensingToolStripMenuItem, "licensingToolStripMenuItem");
            licensingToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("licensingToolStripMenuItem.Glyph");
            licensingToolStripMenuItem.Id = 23;
            licensingToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("licensingToolStripMenuItem.LargeGlyph");
            licensingToolStripMenuItem.Name = "licensingToolStripMenuItem";
            licensingToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            licensingToolStripMenuItem.ItemClick += licensingToolStripMenuItem_Click;
            // 
            // backToolStripButton
            // 
            resources.ApplyResources(backToolStripButton, "backToolStripButton");
            backToolStripButton.Glyph = (global::System.Drawing.Image)resources.GetObject("backToolStripButton.Glyph");
            backToolStripButton.Id = 24;
            backToolStripButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("backToolStripButton.LargeGlyph");
            backToolStripButton.Name = "backToolStripButton";
            backToolStripButton.ItemClick += backToolStripButton_Click;
            // 
            // forwardToolStripButton
            // 
            resources.ApplyResources(forwardToolStripButton, "forwardToolStripButton");
            forwardToolStripButton.Glyph = (global::System.Drawing.Image)resources.GetObject("forwardToolStripButton.Glyph");
            forwardToolStripButton.Id = 25;
            forwardToolStripButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("forwardToolStripButton.LargeGlyph");
            forwardToolStripButton.Name = "forwardToolStripButton";
            forwardToolStripButton.ItemClick += forwardToolStripButton_Click;
            // 
            // startTestToolStripMenuItem
            // 
            resources.ApplyResources(startTestToolStripMenuItem, "startTestToolStripMenuItem");
            startTestToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("startTestToolStripMenuItem.Glyph");
            startTestToolStripMenuItem.Id = 26;
            startTestToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("startTestToolStripMenuItem.LargeGlyph");
            startTestToolStripMenuItem.Name = "startTestToolStripMenuItem";
            startTestToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            startTestToolStripMenuItem.ItemClick += startTestToolStripButton_Click;
            // 
            // continueTestToolStripButton
            // 
            resources.ApplyResources(continueTestToolStripButton, "continueTestToolStripButton");
            continueTestToolStripButton.Glyph = (global::System.Drawing.Image)resources.GetObject("continueTestToolStripButton.Glyph");
            continueTestToolStripButton.Id = 27;
            continueTestToolStripButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("continueTestToolStripButton.LargeGlyph");
            continueTestToolStripButton.Name = "continueTestToolStripButton";
            continueTestToolStripButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            continueTestToolStripButton.ItemClick += continueTestToolStripButton_Click;
            // 
            // onlineManualToolStripButton
            // 
            resources.ApplyResources(onlineManualToolStripButton, "onlineManualToolStripButton");
            onlineManualToolStripButton.Glyph = (global::System.Drawing.Image)resources.GetObject("onlineManualToolStripButton.Glyph");
            onlineManualToolStripButton.Id = 28;
            onlineManualToolStripButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("onlineManualToolStripButton.LargeGlyph");
            onlineManualToolStripButton.Name = "onlineManualToolStripButton";
            onlineManualToolStripButton.ItemClick += onlineManualToolStripMenuItem_Click;
            // 
            // remoteSupportToolStripMenuItem
            // 
            resources.ApplyResources(remoteSupportToolStripMenuItem, "remoteSupportToolStripMenuItem");
            remoteSupportToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("remoteSupportToolStripMenuItem.Glyph");
            remoteSupportToolStripMenuItem.Id = 32;
            remoteSupportToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("remoteSupportToolStripMenuItem.LargeGlyph");
            remoteSupportToolStripMenuItem.Name = "remoteSupportToolStripMenuItem";
            remoteSupportToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            remoteSupportToolStripMenuItem.ItemClick += remoteSupportToolStripMenuItem_Click;
            // 
            // backgroundStateToolStripLabel
            // 
            resources.ApplyResources(backgroundStateToolStripLabel, "backgroundStateToolStripLabel");
            backgroundStateToolStripLabel.Glyph = (global::System.Drawing.Image)resources.GetObject("backgroundStateToolStripLabel.Glyph");
            backgroundStateToolStripLabel.Id = 41;
            backgroundStateToolStripLabel.Name = "backgroundStateToolStripLabel";
            backgroundStateToolStripLabel.TextAlignment = global::System.Drawing.StringAlignment.Near;
            backgroundStateToolStripLabel.Visibility = BarItemVisibility.Never;
            // 
            // mainStatusStripInfoLabel
            // 
            resources.ApplyResources(mainStatusStripInfoLabel, "mainStatusStripInfoLabel");
            mainStatusStripInfoLabel.Id = 42;
            mainStatusStripInfoLabel.Name = "mainStatusStripInfoLabel";
            mainStatusStripInfoLabel.TextAlignment = global::System.Drawing.StringAlignment.Near;
            // 
            // loggedInUserToolStripStatusLabel
            // 
            resources.ApplyResources(loggedInUserToolStripStatusLabel, "loggedInUserToolStripStatusLabel");
            loggedInUserToolStripStatusLabel.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            loggedInUserToolStripStatusLabel.Glyph = (global::System.Drawing.Image)resources.GetObject("loggedInUserToolStripStatusLabel.Glyph");
            loggedInUserToolStripStatusLabel.Id = 44;
            loggedInUserToolStripStatusLabel.Name = "loggedInUserToolStripStatusLabel";
            loggedInUserToolStripStatusLabel.TextAlignment = global::System.Drawing.StringAlignment.Near;
            loggedInUserToolStripStatusLabel.Visibility = BarItemVisibility.Never;
            loggedInUserToolStripStatusLabel.ItemClick += loggedInUserToolStripStatusLabel_Click;
            // 
            // infoToolStripMenuItem
            // 
            resources.ApplyResources(infoToolStripMenuItem, "infoToolStripMenuItem");
            infoToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("infoToolStripMenuItem.Glyph");
            infoToolStripMenuItem.Id = 46;
            infoToolStripMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("infoToolStripMenuItem.LargeGlyph");
            infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            infoToolStripMenuItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            infoToolStripMenuItem.ItemClick += infoToolStripMenuItem_Click;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(barButtonItem1, "barButtonItem1");
            barButtonItem1.Glyph = (global::System.Drawing.Image)resources.GetObject("barButtonItem1.Glyph");
            barButtonItem1.Id = 49;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(barButtonItem2, "barButtonItem2");
            barButtonItem2.Id = 50;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(barButtonItem3, "barButtonItem3");
            barButtonItem3.Id = 51;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(barButtonItem4, "barButtonItem4");
            barButtonItem4.Id = 52;
            barButtonItem4.Name = "barButtonItem4";
            // 
            // userToolsBarSubMenuItem
            // 
            resources.ApplyResources(userToolsBarSubMenuItem, "userToolsBarSubMenuItem");
            userToolsBarSubMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("userToolsBarSubMenuItem.Glyph");
            userToolsBarSubMenuItem.Id = 54;
            userToolsBarSubMenuItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("userToolsBarSubMenuItem.LargeGlyph");
            userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
            userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.GradientMode");
            userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.Image = (global::System.Drawing.Image)resources.GetObject("userToolsBarSubMenuItem.MenuAppearance.HeaderItemAppearance.Image");
            userToolsBarSubMenuItem.Name = "userToolsBarSubMenuItem";
            userToolsBarSubMenuItem.Popup += toolsToolStripMenuItem_DropDownOpening;
            // 
            // filterToolStripDropDownButton
            // 
            resources.ApplyResources(filterToolStripDropDownButton, "filterToolStripDropDownButton");
            filterToolStripDropDownButton.Glyph = (global::System.Drawing.Image)resources.GetObject("filterToolStripDropDownButton.Glyph");
            filterToolStripDropDownButton.Id = 57;
            filterToolStripDropDownButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("filterToolStripDropDownButton.LargeGlyph");
            filterToolStripDropDownButton.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			        new LinkPersistInfo(removeFilterToolStripMenuItem)});
            filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
            filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.GradientMode");
            filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.Image = (global::System.Drawing.Image)resources.GetObject("filterToolStripDropDownButton.MenuAppearance.HeaderItemAppearance.Image");
            filterToolStripDropDownButton.Name = "filterToolStripDropDownButton";
            filterToolStripDropDownButton.Popup += filterToolStripDropDownButton_DropDownOpening;
            // 
            // removeFilterToolStripMenuItem
            // 
            resources.ApplyResources(removeFilterToolStripMenuItem, "removeFilterToolStripMenuItem");
            removeFilterToolStripMenuItem.Glyph = (global::System.Drawing.Image)resources.GetObject("removeFilterToolStripMenuItem.Glyph");
            removeFilterToolStripMenuItem.Id = 59;
            removeFilterToolStripMenuItem.Name = "removeFilterToolStripMenuItem";
            removeFilterToolStripMenuItem.ItemClick += removeFilterToolStripMenuItem_Click;
            // 
            // inviteWebAccessUsersButton
            // 
            resources.ApplyResources(inviteWebAccessUsersButton, "inviteWebAccessUsersButton");
            inviteWebAccessUsersButton.Glyph = (global::System.Drawing.Image)resources.GetObject("inviteWebAccessUsersButton.Glyph");
            inviteWebAccessUsersButton.Id = 64;
            inviteWebAccessUsersButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("inviteWebAccessUsersButton.LargeGlyph");
            inviteWebAccessUsersButton.Name = "inviteWebAccessUsersButton";
            inviteWebAccessUsersButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            inviteWebAccessUsersButton.ItemClick += inviteWebAccessUsersButton_ItemClick;
            // 
            // buttonStartReportDesigner
            // 
            resources.ApplyResources(buttonStartReportDesigner, "buttonStartReportDesigner");
            buttonStartReportDesigner.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonStartReportDesigner.Glyph");
            buttonStartReportDesigner.Id = 65;
            buttonStartReportDesigner.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonStartReportDesigner.LargeGlyph");
            buttonStartReportDesigner.Name = "buttonStartReportDesigner";
            buttonStartReportDesigner.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            buttonStartReportDesigner.ItemClick += buttonStartReportDesigner_ItemClick;
            // 
            // warningStaticLabel
            // 
            resources.ApplyResources(warningStaticLabel, "warningStaticLabel");
            warningStaticLabel.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            warningStaticLabel.Glyph = (global::System.Drawing.Image)resources.GetObject("warningStaticLabel.Glyph");
            warningStaticLabel.Id = 66;
            warningStaticLabel.Name = "warningStaticLabel";
            warningStaticLabel.TextAlignment = global::System.Drawing.StringAlignment.Near;
            warningStaticLabel.Visibility = BarItemVisibility.Never;
            // 
            // SendEMailButton
            // 
            resources.ApplyResources(SendEMailButton, "SendEMailButton");
            SendEMailButton.Glyph = (global::System.Drawing.Image)resources.GetObject("SendEMailButton.Glyph");
            SendEMailButton.Id = 68;
            SendEMailButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("SendEMailButton.LargeGlyph");
            SendEMailButton.Name = "SendEMailButton";
            SendEMailButton.ItemClick += SendEMailButton_ItemClick;
            // 
            // betaStaticLabel
            // 
            resources.ApplyResources(betaStaticLabel, "betaStaticLabel");
            betaStaticLabel.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            betaStaticLabel.Glyph = (global::System.Drawing.Image)resources.GetObject("betaStaticLabel.Glyph");
            betaStaticLabel.Id = 69;
            betaStaticLabel.Name = "betaStaticLabel";
            betaStaticLabel.TextAlignment = global::System.Drawing.StringAlignment.Near;
            betaStaticLabel.Visibility = BarItemVisibility.Never;
            // 
            // openProjectsDropDownItem
            // 
            resources.ApplyResources(openProjectsDropDownItem, "openProjectsDropDownItem");
            openProjectsDropDownItem.Glyph = (global::System.Drawing.Image)resources.GetObject("openProjectsDropDownItem.Glyph");
            openProjectsDropDownItem.Id = 76;
            openProjectsDropDownItem.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("openProjectsDropDownItem.LargeGlyph");
            openProjectsDropDownItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			        new LinkPersistInfo(openProjectToolStripMenuItem),
			        new LinkPersistInfo(buttonClearMruList, true),
			        new LinkPersistInfo(closeCurrentProjectToolStripMenuItem, true)});
            openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
            openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.GradientMode");
            openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.Image = (global::System.Drawing.Image)resources.GetObject("openProjectsDropDownItem.MenuAppearance.HeaderItemAppearance.Image");
            openProjectsDropDownItem.Name = "openProjectsDropDownItem";
            openProjectsDropDownItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            openProjectsDropDownItem.GetItemData += openProjectsDropDownItem_GetItemData;
            // 
            // buttonClearMruList
            // 
            resources.ApplyResources(buttonClearMruList, "buttonClearMruList");
            buttonClearMruList.Id = 77;
            buttonClearMruList.Name = "buttonClearMruList";
            buttonClearMruList.Visibility = BarItemVisibility.Never;
            buttonClearMruList.ItemClick += buttonClearMruList_ItemClick;
            // 
            // buttonClipboard
            // 
            resources.ApplyResources(buttonClipboard, "buttonClipboard");
            buttonClipboard.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonClipboard.Glyph");
            buttonClipboard.Id = 78;
            buttonClipboard.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonClipboard.LargeGlyph");
            buttonClipboard.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			        new LinkPersistInfo(cutToolStripMenuItem),
			        new LinkPersistInfo(copyToolStripMenuItem),
			        new LinkPersistInfo(pasteToolStripMenuItem),
			        new LinkPersistInfo(deleteToolStripMenuItem, true)});
            buttonClipboard.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("buttonClipboard.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            buttonClipboard.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("buttonClipboard.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
            buttonClipboard.MenuAppearance.HeaderItemAppearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonClipboard.MenuAppearance.HeaderItemAppearance.GradientMode");
            buttonClipboard.MenuAppearance.HeaderItemAppearance.Image = (global::System.Drawing.Image)resources.GetObject("buttonClipboard.MenuAppearance.HeaderItemAppearance.Image");
            buttonClipboard.Name = "buttonClipboard";
            buttonClipboard.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonQuickStyles
            // 
            resources.ApplyResources(buttonQuickStyles, "buttonQuickStyles");
            buttonQuickStyles.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonQuickStyles.Glyph");
            buttonQuickStyles.Id = 92;
            buttonQuickStyles.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonQuickStyles.LargeGlyph");
            buttonQuickStyles.Name = "buttonQuickStyles";
            buttonQuickStyles.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            buttonQuickStyles.ItemClick += buttonQuickStyles_ItemClick;
            // 
            // buttonUpdateAvailable
            // 
            resources.ApplyResources(buttonUpdateAvailable, "buttonUpdateAvailable");
            buttonUpdateAvailable.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonUpdateAvailable.Glyph");
            buttonUpdateAvailable.Id = 95;
            buttonUpdateAvailable.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonUpdateAvailable.LargeGlyph");
            buttonUpdateAvailable.Name = "buttonUpdateAvailable";
            buttonUpdateAvailable.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            buttonUpdateAvailable.ItemClick += buttonUpdateAvailable_ItemClick;
            // 
            // buttonBackup
            // 
            resources.ApplyResources(buttonBackup, "buttonBackup");
            buttonBackup.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonBackup.Glyph");
            buttonBackup.Id = 110;
            buttonBackup.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonBackup.LargeGlyph");
            buttonBackup.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			        new LinkPersistInfo(buttonCreateBackup),
			        new LinkPersistInfo(buttonRestoreBackup),
			        new LinkPersistInfo(configureBackupToolStripMenuItem, true)});
            buttonBackup.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("buttonBackup.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            buttonBackup.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("buttonBackup.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
            buttonBackup.MenuAppearance.HeaderItemAppearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonBackup.MenuAppearance.HeaderItemAppearance.GradientMode");
            buttonBackup.MenuAppearance.HeaderItemAppearance.Image = (global::System.Drawing.Image)resources.GetObject("buttonBackup.MenuAppearance.HeaderItemAppearance.Image");
            buttonBackup.Name = "buttonBackup";
            buttonBackup.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // buttonCreateBackup
            // 
            resources.ApplyResources(buttonCreateBackup, "buttonCreateBackup");
            buttonCreateBackup.Id = 111;
            buttonCreateBackup.Name = "buttonCreateBackup";
            buttonCreateBackup.ItemClick += buttonCreateBackup_ItemClick;
            // 
            // buttonRestoreBackup
            // 
            resources.ApplyResources(buttonRestoreBackup, "buttonRestoreBackup");
            buttonRestoreBackup.Id = 112;
            buttonRestoreBackup.Name = "buttonRestoreBackup";
            buttonRestoreBackup.ItemClick += buttonRestoreBackup_ItemClick;
            // 
            // configureBackupToolStripMenuItem
            // 
            resources.ApplyResources(configureBackupToolStripMenuItem, "configureBackupToolStripMenuItem");
            configureBackupToolStripMenuItem.Id = 113;
            configureBackupToolStripMenuItem.Name = "configureBackupToolStripMenuItem";
            configureBackupToolStripMenuItem.ItemClick += configureBackupToolStripMenuItem_ItemClick;
            // 
            // buttonCheckForUpdates
            // 
            resources.ApplyResources(buttonCheckForUpdates, "buttonCheckForUpdates");
            buttonCheckForUpdates.Glyph = (global::System.Drawing.Image)resources.GetObject("buttonCheckForUpdates.Glyph");
            buttonCheckForUpdates.Id = 116;
            buttonCheckForUpdates.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("buttonCheckForUpdates.LargeGlyph");
            buttonCheckForUpdates.Name = "buttonCheckForUpdates";
            buttonCheckForUpdates.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            buttonCheckForUpdates.ItemClick += buttonCheckForUpdates_ItemClick;
            // 
            // cannedExternalToolsButton
            // 
            resources.ApplyResources(cannedExternalToolsButton, "cannedExternalToolsButton");
            cannedExternalToolsButton.Id = 117;
            cannedExternalToolsButton.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("cannedExternalToolsButton.LargeGlyph");
            cannedExternalToolsButton.Name = "cannedExternalToolsButton";
            cannedExternalToolsButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            cannedExternalToolsButton.ItemClick += cannedExternalToolsButton_ItemClick;
            // 
            // findSubMenu
            // 
            resources.ApplyResources(findSubMenu, "findSubMenu");
            findSubMenu.Glyph = (global::System.Drawing.Image)resources.GetObject("findSubMenu.Glyph");
            findSubMenu.Id = 118;
            findSubMenu.LargeGlyph = (global::System.Drawing.Image)resources.GetObject("findSubMenu.LargeGlyph");
            findSubMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			        new LinkPersistInfo(buttonFindTestCases),
			        new LinkPersistInfo(findToolStripMenuItem)});
            findSubMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = (int)resources.GetObject("findSubMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta");
            findSubMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("findSubMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta");
            findSubMenu.MenuAppearance.HeaderItemAppearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("findSubMenu.MenuAppearance.HeaderItemAppearance.GradientMode");
            findSubMenu.MenuAppearance.HeaderItemAppearance.Image = (global::System.Drawing.Image)resources.GetObject("findSubMenu.MenuAppearance.HeaderItemAppearance.Image");
            findSubMenu.Name = "findSubMenu";
            // 
            // buttonFindTestCases
            // 
            resources.ApplyResources(buttonFindTestCases, "buttonFindTestCases");
            buttonFindTestCases.Id = 119;
            buttonFindTestCases.ItemShortcut = new BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.F));
            buttonFindTestCases.Name = "buttonFindTestCases";
            buttonFindTestCases.ItemClick += buttonFindTestCases_ItemClick;
            // 
            // startRibbonPage
            // 
            startRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			        updateAvailablePageGroup,
			        projectRibbonPageGroup,
			        ribbonPageGroup2,
			        ribbonPageGroup4,
			        ribbonPageGroup5,
			        ribbonPageGroup3});
            startRibbonPage.Name = "startRibbonPage";
            resources.ApplyResources(startRibbonPage, "startRibbonPage");
            // 
            // updateAvailablePageGroup
            // 
            updateAvailablePageGroup.AllowMinimize = false;
            updateAvailablePageGroup.ItemLinks.Add(buttonUpdateAvailable);
            updateAvailablePageGroup.Name = "updateAvailablePageGroup";
            updateAvailablePageGroup.ShowCaptionButton = false;
            updateAvailablePageGroup.Visible = false;
            // 
            // projectRibbonPageGroup
            // 
            projectRibbonPageGroup.AllowMinimize = false;
            projectRibbonPageGroup.ItemLinks.Add(openProjectsDropDownItem, true);
            projectRibbonPageGroup.ItemLinks.Add(buttonCreateNewProject);
            projectRibbonPageGroup.Name = "projectRibbonPageGroup";
            projectRibbonPageGroup.ShowCaptionButton = false;
            resources.ApplyResources(projectRibbonPageGroup, "projectRibbonPageGroup");
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.AllowMinimize = false;
            ribbonPageGroup2.ItemLinks.Add(editToolStripMenuItem1, true);
            ribbonPageGroup2.ItemLinks.Add(buttonClipboard);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // ribbonPageGroup4
            // 
            ribbonPageGroup4.AllowMinimize = false;
            ribbonPageGroup4.ItemLinks.Add(startTestToolStripMenuItem);
            ribbonPageGroup4.ItemLinks.Add(continueTestToolStripButton);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            ribbonPageGroup4.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroup4, "ribbonPageGroup4");
            // 
            // ribbonPageGroup5
            // 
            ribbonPageGroup5.ItemLinks.Add(backToolStripButton);
            ribbonPageGroup5.ItemLinks.Add(forwardToolStripButton);
            ribbonPageGroup5.ItemLinks.Add(findSubMenu);
            ribbonPageGroup5.ItemLinks.Add(refreshAllToolStripMenuItem);
            ribbonPageGroup5.Name = "ribbonPageGroup5";
            ribbonPageGroup5.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroup5, "ribbonPageGroup5");
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(userToolsBarSubMenuItem);
            ribbonPageGroup3.ItemLinks.Add(filterToolStripDropDownButton);
            ribbonPageGroup3.ItemLinks.Add(SendEMailButton);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroup3, "ribbonPageGroup3");
            // 
            // manageRibbonPage
            // 
            manageRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			        ribbonPageGroup6,
			        applicationSettingsRibbonPageGroup});
            manageRibbonPage.Name = "manageRibbonPage";
            resources.ApplyResources(manageRibbonPage, "manageRibbonPage");
            // 
            // ribbonPageGroup6
            // 
            ribbonPageGroup6.ItemLinks.Add(projectSettingsToolStripMenuItem);
            ribbonPageGroup6.ItemLinks.Add(myPersonalProjectSettingsToolStripMenuItem);
            ribbonPageGroup6.ItemLinks.Add(buttonQuickStyles);
            ribbonPageGroup6.ItemLinks.Add(testvariantsToolStripMenuItem);
            ribbonPageGroup6.ItemLinks.Add(userManagementToolStripMenuItem);
            ribbonPageGroup6.ItemLinks.Add(attributeStylesToolStripMenuItem);
            ribbonPageGroup6.ItemLinks.Add(cannedExternalToolsButton);
            ribbonPageGroup6.ItemLinks.Add(buttonStartReportDesigner);
            ribbonPageGroup6.ItemLinks.Add(inviteWebAccessUsersButton);
            ribbonPageGroup6.Name = "ribbonPageGroup6";
            ribbonPageGroup6.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroup6, "ribbonPageGroup6");
            // 
            // applicationSettingsRibbonPageGroup
            // 
            applicationSettingsRibbonPageGroup.ItemLinks.Add(optionsToolStripMenuItem);
            applicationSettingsRibbonPageGroup.ItemLinks.Add(showStartupCenterToolStripMenuItem);
            applicationSettingsRibbonPageGroup.ItemLinks.Add(licensingToolStripMenuItem);
            applicationSettingsRibbonPageGroup.ItemLinks.Add(showCachingStatisticsToolStripMenuItem);
            applicationSettingsRibbonPageGroup.ItemLinks.Add(buttonBackup);
            applicationSettingsRibbonPageGroup.Name = "applicationSettingsRibbonPageGroup";
            applicationSettingsRibbonPageGroup.ShowCaptionButton = false;
            resources.ApplyResources(applicationSettingsRibbonPageGroup, "applicationSettingsRibbonPageGroup");
            // 
            // helpRibbonPage
            // 
            helpRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			        ribbonPageGroup1});
            helpRibbonPage.Name = "helpRibbonPage";
            resources.ApplyResources(helpRibbonPage, "helpRibbonPage");
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(onlineManualToolStripButton);
            ribbonPageGroup1.ItemLinks.Add(buttonCheckForUpdates);
            ribbonPageGroup1.ItemLinks.Add(remoteSupportToolStripMenuItem);
            ribbonPageGroup1.ItemLinks.Add(infoToolStripMenuItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.ShowCaptionButton = false;
            resources.ApplyResources(ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // repositoryItemPictureEdit1
            // 
            resources.ApplyResources(repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // statusStrip1
            // 
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.ItemLinks.Add(backgroundStateToolStripLabel);
            statusStrip1.ItemLinks.Add(mainStatusStripInfoLabel);
            statusStrip1.ItemLinks.Add(betaStaticLabel, true);
            statusStrip1.ItemLinks.Add(warningStaticLabel);
            statusStrip1.ItemLinks.Add(loggedInUserToolStripStatusLabel);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Ribbon = ribbon;
            // 
            // clientPanel
            // 
            resources.ApplyResources(clientPanel, "clientPanel");
            clientPanel.BorderStyle = BorderStyles.NoBorder;
            clientPanel.Controls.Add(mainFormSplitContainer);
            clientPanel.Name = "clientPanel";
            // 
            // keepAliveTimer
            // 
            keepAliveTimer.Tick += keepAliveTimer_Tick;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            Appearance.FontSizeDelta = (int)resources.GetObject("MainForm.Appearance.FontSizeDelta");
            Appearance.FontStyleDelta = (global::System.Drawing.FontStyle)resources.GetObject("MainForm.Appearance.FontStyleDelta");
            Appearance.GradientMode = (global::System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("MainForm.Appearance.GradientMode");
            Appearance.Image = (global::System.Drawing.Image)resources.GetObject("MainForm.Appearance.Image");
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(clientPanel);
            Controls.Add(statusStrip1);
            Controls.Add(ribbon);
            Name = "MainForm";
            Ribbon = ribbon;
            StatusBar = statusStrip1;
            FormClosing += mainForm_FormClosing;
            Load += mainForm_Load;
            Shown += mainForm_Shown;
            DragDrop += mainForm_DragDrop;
            DragEnter += mainForm_DragEnter;
            mainFormSplitContainer.Panel1.ResumeLayout(false);
            mainFormSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mainFormSplitContainer)).EndInit();
            mainFormSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(myMainFormBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(clientPanel)).EndInit();
            clientPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
