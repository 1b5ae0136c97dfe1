using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.Helper
{
	/// <summary>
	/// Every method here keys its values by the control's Name, so two controls with the same Name
	/// read and write the same entries. When no storage is passed, getSettingsIntelligent picks
	/// one.
	/// </summary>
	public static class PersistanceExtensions
	{
		#region Control-Settings

		/// <summary>
		/// Stellt den Status eines Steuerelements wieder her.
		/// </summary>
		/// <param name="c">Das wiederherzustellende Steuerelement</param>
		public static void RestoreState(this HistoryComboBox c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			// The current Text is the default, so a missing key leaves the control unchanged.
			c.Text = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToString(PersistanceHelper.RestoreValue(settings, c.Name, c.Text));
		}

		/// <summary>
		/// Speichert den Status eines Steuerelements.
		/// </summary>
		/// <param name="c">Das zu speichernde Steuerelement</param>
		public static void SaveState(this HistoryComboBox c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			// The text is stored trimmed, so restoring gives the trimmed value.
			PersistanceHelper.SaveValue(settings, c.Name, c.Text.Trim());
		}

		/// <summary>
		/// Stellt den Status eines Steuerelements wieder her.
		/// </summary>
		/// <param name="c">Das wiederherzustellende Steuerelement</param>
		public static void RestoreState(this ComboBoxEdit c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);

			// Only the Standard style allows free text. Any other style restores by index instead.
			if (c.Properties.TextEditStyle == TextEditStyles.Standard)
			{
				c.Text = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToString(PersistanceHelper.RestoreValue(settings, c.Name, c.Text));
			} else {
				// auswahl aus dropdown kann per Index zugewiesen werden
				int i = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToInt32(
					PersistanceHelper.RestoreValue(settings, c.Name +".SelectedIndex", c.SelectedIndex));
				
				// Dezension, dass der Index nicht negativ sein darf, wenn der Text nicht editierbar ist: -1 == ""
				i = Math.Max(0, i);
				
				// A saved -1 (no selection) becomes 0, so the first entry is selected. There is no
				// upper clamp against the item count.
				c.SelectedIndex = i;
			}
		}

		/// <summary>
		/// Speichert den Status eines Steuerelements.
		/// </summary>
		/// <param name="c">Das zu speichernde Steuerelement</param>
		public static void SaveState(this ComboBoxEdit c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			// Both the text and the index are written whatever the edit style is. Restore then
			// reads whichever one the style at that time needs.
			PersistanceHelper.SaveValue(settings, c.Name, c.Text.Trim());
			
			// Auswahl aus der Combo muss als Index gespeichert werden, da sonst der Wert in der Combo nicht wiederhergestellt wird
			PersistanceHelper.SaveValue(settings, c.Name +".SelectedIndex", c.SelectedIndex);
		}

		/// <summary>
		/// Stellt den Status eines Steuerelements wieder her.
		/// </summary>
		/// <param name="c">Das wiederherzustellende Steuerelement</param>
		public static void RestoreState(this CheckEdit c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			c.Checked =
				Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToBoolean(
					PersistanceHelper.RestoreValue(settings, c.Name, c.Checked));
		}

		/// <summary>
		/// Speichert den Status eines Steuerelements.
		/// </summary>
		/// <param name="c">Das zu speichernde Steuerelement</param>
		public static void SaveState(this CheckEdit c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			// The value is stored as the string "True" or "False" and turned back into a bool by
			// ConvertHelper.ToBoolean.
			PersistanceHelper.SaveValue(settings, c.Name, c.Checked.ToString());
		}

		/// <summary>
		/// Stellt den Status eines Steuerelements wieder her.
		/// </summary>
		/// <param name="c">Das wiederherzustellende Steuerelement</param>
		public static void RestoreState(this TextEdit c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			c.Text = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToString(PersistanceHelper.RestoreValue(settings, c.Name, c.Text));
		}

		/// <summary>
		/// Speichert den Status eines Steuerelements.
		/// </summary>
		/// <param name="c">Das zu speichernde Steuerelement</param>
		public static void SaveState(this TextEdit c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);

			// The text is stored untrimmed, so leading and trailing spaces survive, unlike the
			// combo box overloads.
			PersistanceHelper.SaveValue(settings, c.Name, c.Text);
		}

		/// <summary>
		/// Stellt den Status eines Steuerelements wieder her.
		/// </summary>
		/// <param name="c">Das wiederherzustellende Steuerelement</param>
		public static void RestoreState(this SplitContainer c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			WinFormsPersistanceHelper.RestoreState(settings, c, (RestoreInformation)null);
		}

		/// <summary>
		/// Speichert den Status eines Steuerelements.
		/// </summary>
		/// <param name="c">Das zu speichernde Steuerelement</param>
		public static void SaveState(this SplitContainer c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			WinFormsPersistanceHelper.SaveState(settings, c, (SaveInformation)null);
		}

		/// <summary>
		/// Stellt den Status eines Steuerelements wieder her.
		/// </summary>
		/// <param name="c">Das wiederherzustellende Steuerelement</param>
		public static void RestoreState(this ListView c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			ListView tmpListView = c;

			string key = c.Name;
			object o = null;

			// Breite
			o = PersistanceHelper.RestoreValue(settings, key + ".Columns.Count", null);
			if (o != null)
			{
				int count = Convert.ToInt32(o);
				for (int i = 0; i < count; i++)
				{
					// Keys are 1-based. Column 0 is stored as "<Name>.Columns.1.Width".
					o = PersistanceHelper.RestoreValue(settings, key + ".Columns." + (i + 1) + ".Width", null);
					// The saved count may be larger than the current column count. Extra stored
					// widths are skipped, and columns without a stored width keep their current
					// width.
					if (o != null && i < tmpListView.Columns.Count)
					{
						tmpListView.Columns[i].Width = Convert.ToInt32(o);
					}
				}
			}

			// Selected indexes
			tmpListView.SelectedItems.Clear();
			o = PersistanceHelper.RestoreValue(settings, key + ".SelectedIndexes.Count", null);
			if (o != null)
			{
				int count = Convert.ToInt32(o);
				for (int i = 0; i < count; i++)
				{
					o = PersistanceHelper.RestoreValue(settings, key + ".SelectedIndexes." + (i + 1) + ".Index", null);
					if (o != null)
					{
						int idx = Ralvenor.VoyagerLibrary.Common.ConvertHelper.ToInt32(o);
						// Indices outside the current items are dropped, for example after the
						// list has shrunk since saving.
						if (idx >= 0 && idx < tmpListView.Items.Count)
						{
							tmpListView.Items[idx].Selected = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Speichert den Status eines Steuerelements.
		/// </summary>
		/// <param name="c">Das zu speichernde Steuerelement</param>
		public static void SaveState(this ListView c, IPersistentPairStorage settings = null)
		{
			// get right settings-provider
			settings = getSettingsIntelligent(settings);
			
			ListView tmpListView = c;
			
			string key = c.Name;

			// Spaltenbreite
			PersistanceHelper.SaveValue(settings, key + ".Columns.Count", tmpListView.Columns.Count);
			for (int i = 0; i < tmpListView.Columns.Count; i++)
			{
				PersistanceHelper.SaveValue(settings,
				                            key + ".Columns." + (i + 1) + ".Width",
				                            tmpListView.Columns[i].Width);
			}

			// Selected indexes
			PersistanceHelper.SaveValue(settings, key + ".SelectedIndexes.Count", tmpListView.SelectedIndices.Count);
			// A selection of items 2 and 5 writes Count=2, "SelectedIndexes.1.Index"=2 and
			// "SelectedIndexes.2.Index"=5.
			for (int i = 0; i < tmpListView.SelectedIndices.Count; i++)
			{
				PersistanceHelper.SaveValue(settings,
				                            key + ".SelectedIndexes." + (i + 1) + ".Index",
				                            tmpListView.SelectedIndices[i]);
			}
		}
		#endregion

		#region Helper
		/// <summary>
		/// Gibt das richtige IPersistentPairStorage zurück.
		/// </summary>
		/// <param name="settings">Wenn null, wird das richtige eingesetzt. Wenn nicht null, dann "settings" zurückgegeben.</param>
		/// <returns>Das "richtige" IPersistentPairStorage.</returns>
		static IPersistentPairStorage getSettingsIntelligent(IPersistentPairStorage settings)
		{
			// when settings == null:
			if (settings == null)
			{
				// project exists and is loaded: return project settings
				var project = MainHost.Current.CurrentProject;
				// A project that exists but is not loaded falls through to the global storage.
				if (project != null && project.IsLoaded)
				{
					var s = project.Settings.DynamicSettingsUser;
					return s;
				}
				
				// project does not exist or is not loaded: return global settings
				return PersistanceHelper.Storage;
			}
			
			// when settings != null:
			else
			{
				// return settings
				return settings;
			}
		}
		#endregion
	}
}
