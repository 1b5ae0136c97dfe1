/*
 * Base context menu for the holders in the left tree. When the menu opens, it builds the reporting
 * submenu once from entries supplied by subclasses. It then asks the owning holder to refresh the
 * UI, using a guard against reentry. Deleting locks the owner's item through the project's lock
 * manager, optionally asks for confirmation, and removes the item under a wait cursor. Moving up
 * or down is allowed only with an adjacent sibling of the same tag type and a permitted user role.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.Main.UI.Main.LeftTree.TreeItemHolders;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using SybeNix.Main.Code.AppHost;

using SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Containers;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips
{
	/// <summary>
	/// Enthält Standardcode für die Kontextmenu-Strips der TreeView-ItemHolder.
	/// </summary>
	public class TreeItemHolderBaseContextMenuStrip : ContextMenuStrip
	{
		/// <summary>
		/// Guards UpdateUI against reentry: if Owner.UpdateUI calls back into this menu's UpdateUI,
		/// the nested call does nothing.
		/// </summary>
		private bool _insideUpdateUI = false;

        /// <summary>
        /// Setzt die Check-Properties der ToolStripMenuItems.
        /// </summary>
        virtual internal void UpdateUI()
        {
            if (!_insideUpdateUI)
            {
                _insideUpdateUI = true;
                try
                {
                    Owner.UpdateUI();
                }
                finally
                {
                    // Reset in finally so an exception in Owner.UpdateUI does not block every
                    // later refresh.
                    _insideUpdateUI = false;
                }
            }
        }

        /// <summary>
        /// Set on the first opening, so the reporting submenu is built only once per menu instance.
        /// </summary>
        bool _reportingMenuProcessed = false;
        /// <summary>
        /// Cache filled and returned by CheckGetReportInfo.
        /// </summary>
        private SybeNix.Main.Reporting.TreeItemContextMenuStripsInformation.ReportingTreeItemContextMenuStripsInformationBase _reportInfo;

        #region protected Fertigungsmethoden

        /// <summary>
        /// Leaves Owner null; in that case the move properties return false.
        /// </summary>
        protected TreeItemHolderBaseContextMenuStrip()
        {
        }

        /// <summary>
        /// Creates the report info through the delegate on the first call and returns the cached
        /// instance afterwards; if the delegate returns null, it is called again next time.
        /// </summary>
        protected ReportingTreeItemContextMenuStripsInformationBase CheckGetReportInfo(CreateReportInfo createReportInfo)
        {
            return _reportInfo ?? (_reportInfo = createReportInfo());
        }

        protected delegate ReportingTreeItemContextMenuStripsInformationBase CreateReportInfo();

        #endregion

        #region Constructors

        /// <summary>
        /// Setzt den gemeinsamen TreeItemHolder.
        /// </summary>
        /// <param name="owner">Gemeinsamer TreeItemHolder.</param>
        protected TreeItemHolderBaseContextMenuStrip(TreeItemHolderBase owner)
		{
			Owner = owner;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Ermittelt den gemeinsamen übergeordneten TreeItemHolder.
        /// </summary>
        public TreeItemHolderBase Owner { get; private set; }

        #endregion

        #region Methods

        #region Virtual

        /// <summary>
        /// Löscht das gewählte Objekt(inklusive Item).
        /// </summary>
        virtual public void DeleteItem()
        {
            // Defaults to showing the confirmation prompt.
            DeleteItem(true);
        }

        /// <summary>
        /// Löscht das gewählte Objekt(inklusive Item).
        /// </summary>
        /// <param name="confirm">Sicherheitsabfrage vorab anzeigen?</param>
        virtual public void DeleteItem(bool confirm)
        {
            DBObjectBase dbItem = Owner.Item;
            // The lock is held across the dialog and the deletion. It is released when the using
            // block ends, including when the user answers No.
            using (dbItem.Project.LockManager.Lock(dbItem))
            {
                // With confirm false, the short circuit skips the dialog; otherwise only Yes
                // proceeds, and No is the default button.
                if (!confirm || MessageBox.Show(this, Resources.SR_TreeItemHolderBaseContextMenuStrip_DeleteItem_DeleteTheSelectedItem, @"SybeNix", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
													MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					using (new WaitCursor(this))
					{
					    Owner.RemoveAndDelete();
					}
					// The refresh runs after the wait cursor has been disposed.
					UpdateUI();
				}
            }
        }

        #endregion

        #region Erweiterbar

        /// <summary>
        /// Subclasses return the item that hosts the report entries; null means no reporting
        /// submenu is built.
        /// </summary>
        virtual protected ToolStripMenuItem ExtendedReportingMenuItem
        {
            get { return null; }
        }

	    /// <summary>
	    /// Subclasses supply the report entries; null or an empty list disables the host item.
	    /// </summary>
	    virtual protected ReportingTreeItemContextMenuStripsInformationBase ReportInfo
	    {
	        get { return null; }
	    }

        #endregion

        #endregion

        #region CMS_Opening

        /// <summary>
        /// Every opening refreshes the UI, but the reporting submenu is built only on the first.
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            base.OnOpening(e);
            checkAddExtendedReportingMenu();
            UpdateUI();
        }

        private void checkAddExtendedReportingMenu()
        {
            if (!_reportingMenuProcessed)
            {
                _reportingMenuProcessed = true;
                ToolStripMenuItem mnuRepItem = ExtendedReportingMenuItem;
                if (mnuRepItem != null)
                {
                    ReportingTreeItemContextMenuStripsInformationBase info = ReportInfo;
                    // With no info or zero entries, the host item is disabled and its existing
                    // dropdown items are kept.
                    if (info != null && info.MenuEntries.Count > 0)
                    {
                        // Removes whatever the host item already held, so only report entries
                        // remain.
                        mnuRepItem.DropDownItems.Clear();
                        foreach (IReportingTreeItemContextMenuStripInformation item in info.MenuEntries)
                        {
                            // An entry without its own image falls back to the default report
                            // image.
                            ToolStripMenuItem newItem = new ToolStripMenuItem
                                  {
                                      Text = item.MenuText,
                                      Image = item.MenuImage ?? Resources.Img_Report
                                  };
                            // A click goes straight to that entry's own handler.
                            newItem.Click += item.Handler;
                            mnuRepItem.DropDownItems.Add(newItem);
                        }
                    }
                    else
                    {
                        mnuRepItem.Enabled = false;
                    }
                }
            }
        }
        
        #endregion

        #region Tools

        internal bool IsMoveDownEnabled
		{
		    get
		    {
		        // Requires a parent and a next sibling whose tag has exactly the runtime type of
		        // this node's tag; a last child or a sibling of another type yields false.
		        if (Owner != null && Owner.ConnectedNode != null && Owner.ConnectedNode.ParentNode != null
                    && Owner.ConnectedNode.NextNode != null && Owner.ConnectedNode.NextNode.Tag != null
                    && Owner.ConnectedNode.NextNode.Tag.GetType() == Owner.ConnectedNode.Tag.GetType())
		        {
		            // Only then are roles checked: Administrator, ProfitCenterResponsible or
		            // FeatureTest enable the move.
		            return UserManager.UserHasRole(Host.Current.CurrentProject.Settings.CurrentUser,
		                                    UserRole.Administrator, UserRole.ProfitCenterResponsible, UserRole.FeatureTest);
		        }
		        return false;
		    }
		}

	    internal bool IsMoveUpEnabled
	    {
	        get
	        {
                // Mirrors IsMoveDownEnabled with the previous sibling, so a first child cannot
                // move up.
                if (Owner != null && Owner.ConnectedNode != null && Owner.ConnectedNode.ParentNode != null
                    && Owner.ConnectedNode.PrevNode != null && Owner.ConnectedNode.PrevNode.Tag != null
                    && Owner.ConnectedNode.PrevNode.Tag.GetType() == Owner.ConnectedNode.Tag.GetType())
	            {
	                return UserManager.UserHasRole(Host.Current.CurrentProject.Settings.CurrentUser,
	                                               UserRole.Administrator, UserRole.ProfitCenterResponsible, UserRole.FeatureTest);
	            }
	            return false;
	        }
	    }

		#endregion
	}
}
