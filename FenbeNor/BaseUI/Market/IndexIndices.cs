/*
 * Shows index statistics in a grid bound to a shared cached binding list, in one of two modes
 * picked by the constructor: a plain mode and a monitor mode that takes a comma-separated list of
 * index names. Each constructor sets the layout file key and widget class name, then calls
 * LoadIndexStatisticsInfo, which applies grid settings, fonts, theme tracking and the data source.
 * Double-clicking a row raises SectorStatisticsClicked carrying the index name. The
 * IPersistentWidget members save or delete the per-workspace layout file and report the widget
 * class and, in monitor mode, the shown indices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Properties;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Market
{
	using CacheManager = FenbeNor.CacheManager.CacheManager;

	public class IndexIndices : XtraUserControl, IPersistentWidget
	{
		public event ItemClickEventHandler SectorStatisticsClicked;

		public IndexIndices()
		{
			this.InitializeComponent();
			// Both fields must be set before LoadIndexStatisticsInfo runs, because it reads them
			// to choose the settings and layout files.
			this._indexStatisticsInfoFile = "IndexStatisticsInfo";
			this._widgetClassName = "INDEXINDICES";
			this.LoadIndexStatisticsInfo();
			((Control)this.txgIndexStatisticsInfo).MouseDoubleClick += this.txgIndexStatisticsInfo_MouseDoubleClick;
		}

		/// <summary>
		/// Monitor mode: UsymbolList is a comma-separated list of IndexNameUnique values, in the
		/// same format that WidgetClassUSymbol returns.
		/// </summary>
		public IndexIndices(string UsymbolList)
		{
			this.InitializeComponent();
			this._indexStatisticsInfoFile = "IndexStatisticsInfoCustom";
			this._widgetClassName = "INDEXINDICESMONITOR";
			this.LoadIndexStatisticsInfo();
			((Control)this.txgIndexStatisticsInfo).MouseDoubleClick += this.txgIndexStatisticsInfo_MouseDoubleClick;
			// Only monitor mode subscribes PaintCell, so the up and down arrows are drawn only in
			// this mode.
			this.txgIndexStatisticsInfo.PaintCell += this.txgIndexStatisticsInfo_PaintCell;
			// Maps every distinct IndexNameUnique in the cache to a checked flag, all starting
			// unchecked; repeated names are added once.
			Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
			foreach (IndexStatDetailInfo indexStatDetailInfo in CacheManager.IndexStatDetailsBinding)
			{
				if (!dictionary.ContainsKey(indexStatDetailInfo.IndexNameUnique))
				{
					dictionary.Add(indexStatDetailInfo.IndexNameUnique, false);
				}
			}
			// With no list, the two configured indices are checked instead; a setting "X_Y"
			// becomes the key "X - [Y]", parts after a second underscore are dropped, and the
			// indexer adds the key if the cache lacks it.
			if (string.IsNullOrEmpty(UsymbolList))
			{
				if (CacheManager.ApplicationSettings.IndexSettings.IndexOne.Contains("_"))
				{
					dictionary[CacheManager.ApplicationSettings.IndexSettings.IndexOne.Split(new char[]
					{
						'_'
					})[0] + " - [" + CacheManager.ApplicationSettings.IndexSettings.IndexOne.Split(new char[]
					{
						'_'
					})[1] + "]"] = true;
				}
				if (CacheManager.ApplicationSettings.IndexSettings.IndexTwo.Contains("_"))
				{
					dictionary[CacheManager.ApplicationSettings.IndexSettings.IndexTwo.Split(new char[]
					{
						'_'
					})[0] + " - [" + CacheManager.ApplicationSettings.IndexSettings.IndexTwo.Split(new char[]
					{
						'_'
					})[1] + "]"] = true;
				}
			}
			else
			{
				// Trailing commas are trimmed so "A,B," gives ["A","B"]; names that are not
				// already keys are ignored rather than added.
				string[] array = UsymbolList.TrimEnd(new char[]
				{
					char.Parse(",")
				}).Split(new char[]
				{
					char.Parse(",")
				});
				for (int i = 0; i < array.Length; i++)
				{
					string key = array[i];
					if (dictionary.ContainsKey(key))
					{
						dictionary[key] = true;
					}
				}
			}
			// The checkbox filter goes on column 0 of the first header, seeded with the checked
			// flags built above.
			int col = 0;
			TxValueEqualityCheckBoxFilterHelper txValueEqualityCheckBoxFilterHelper = new TxValueEqualityCheckBoxFilterHelper(dictionary, this.txgIndexStatisticsInfo, col);
			this.txgIndexStatisticsInfo.Headers[0].Columns[col].Filter = txValueEqualityCheckBoxFilterHelper;
		}

		/// <summary>
		/// Does nothing unless someone listens or the click hits a row; any exception is logged and
		/// not rethrown.
		/// </summary>
		private void txgIndexStatisticsInfo_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.SectorStatisticsClicked != null)
				{
					Dapfor.Net.Ui.Row row = this.txgIndexStatisticsInfo.HitTests.RowTest(e.Location);
					if (row != null)
					{
						// A throwaway bar item carries the data: the name "MNU_SECTOR_WATCH" and,
						// as Tag, IndexName with "IDX_" removed and trimmed, so "IDX_ABC " becomes
						// "ABC".
						ItemClickEventArgs e2 = new ItemClickEventArgs(new BarButtonItem(), null)
						{
							Item = 
							{
								Name = "MNU_SECTOR_WATCH",
								Tag = row["IndexName"].Text.Replace("IDX_", "").Trim()
							}
						};
						this.SectorStatisticsClicked(sender, e2);
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		/// <summary>
		/// Grid settings are fetched only when the English resource file exists; the finally block
		/// clears m_GridSettingMaster, so those settings are held only for the length of this call.
		/// </summary>
		public void LoadIndexStatisticsInfo()
		{
			try
			{
				if (File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
				{
					this.m_GridSettingMaster = CacheManager.GetGridSettings(this._indexStatisticsInfoFile);
				}
				string layoutFileName = null;
				layoutFileName = CacheManager.GetLayoutFileName(this._indexStatisticsInfoFile + ".xml");
				this.txgIndexStatisticsInfo.RestoreLayout(layoutFileName, null);
				// The handler cancels every opening, so the header context menu never appears.
				this.txgIndexStatisticsInfo.HeaderContextMenu.Opening += this.HeaderContextMenu_Opening;
				this.txgIndexStatisticsInfo.ColumnSettings = this.m_GridSettingMaster.ColumnSettings;
				this.txgIndexStatisticsInfo.GridSettings = this.m_GridSettingMaster.GridHeaderSettings;
				this.txgIndexStatisticsInfo.PattrenHighlightSettings = this.m_GridSettingMaster.PattrenSettings;
				this.txgIndexStatisticsInfo.ShowZeroValue = true;
				this.txgIndexStatisticsInfo.ShowNegative = this.m_GridSettingMaster.ShowNegative;
				this.txgIndexStatisticsInfo.HeaderAutoStrech = this.m_GridSettingMaster.HeaderAutoStrech;
				this.txgIndexStatisticsInfo.UpdateHeaderSettings();
				// Application-wide fonts win only when both are set; otherwise the fonts from the
				// loaded grid settings are used.
				if (CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.ApplicationSettings.GridHeaderFont != null)
				{
					foreach (Dapfor.Net.Ui.Header header in this.txgIndexStatisticsInfo.Headers)
					{
						header.Appearance.RowFont = CacheManager.ApplicationSettings.ApplicationFont;
						header.Appearance.ColumnCaptionFont = CacheManager.ApplicationSettings.GridHeaderFont;
					}
				}
				else
				{
					foreach (Dapfor.Net.Ui.Header header2 in this.txgIndexStatisticsInfo.Headers)
					{
						header2.Appearance.RowFont = this.m_GridSettingMaster.GridFont;
						header2.Appearance.ColumnCaptionFont = this.m_GridSettingMaster.GridHeaderFont;
					}
				}
				LookAndFeel.StyleChanged += this.LookAndFeel_StyleChanged;
				// Columns are auto-adjusted only in plain mode; monitor mode keeps the restored
				// widths.
				if (this._widgetClassName.Equals("INDEXINDICES"))
				{
					this.txgIndexStatisticsInfo.Headers[0].AdjustColumns(true, true);
				}
				this.txgIndexStatisticsInfo.Headers[0].StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
				this.txgIndexStatisticsInfo.Headers[0].Configurable = false;
				// The data source is bound last, after layout, settings and fonts are in place.
				this.txgIndexStatisticsInfo.DataSource = CacheManager.IndexStatDetailsBinding;
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
			finally
			{
				this.m_GridSettingMaster = null;
			}
		}

		/// <summary>
		/// Draws an arrow in the IndexValue cell by the sign of NetChangeValue: up when positive,
		/// down when negative, none at zero. The casts expect that value to be a boxed double.
		/// </summary>
		private void txgIndexStatisticsInfo_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
			if (e.Cell.Column != null)
			{
				string id;
				if ((id = e.Cell.Column.Id) != null && id == "IndexValue")
				{
					e.ImageSettings.Alignment = ContentAlignment.MiddleLeft;
					if ((double)e.Cell.Row["NetChangeValue"].Value > 0.0)
					{
						e.Image = Resources.arrow_up_green;
						return;
					}
					if ((double)e.Cell.Row["NetChangeValue"].Value < 0.0)
					{
						e.Image = Resources.arrow_down_red;
						return;
					}
					e.Image = null;
				}
			}
		}

		private void HeaderContextMenu_Opening(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void txgIndexStatisticsInfo_RowAdded(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
		{
		}

		/// <summary>
		/// The current theme's grid theme name is parsed case-insensitively into a KnownTheme; with
		/// no current theme YellowNight is used. A name that does not parse throws, is logged, and
		/// the theme is left unchanged.
		/// </summary>
		private void LookAndFeel_StyleChanged(object sender, EventArgs e)
		{
			try
			{
				if (CacheManager.CurrentTheme != null)
				{
					Dapfor.Net.Theming.KnownTheme knownTheme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CurrentTheme.GridThemeName, true);
					this.txgIndexStatisticsInfo.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(knownTheme);
				}
				else
				{
					this.txgIndexStatisticsInfo.Theme = Dapfor.Net.Theming.Theme.YellowNight;
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		/// <summary>
		/// Clears the selection, then selects, focuses and scrolls to the first row; an empty grid
		/// is only cleared.
		/// </summary>
		public void ActivateControl()
		{
			this.txgIndexStatisticsInfo.Selection.Clear();
			if (this.txgIndexStatisticsInfo.Rows.Count > 0)
			{
				this.txgIndexStatisticsInfo.Rows[0].Selected = true;
				this.txgIndexStatisticsInfo.Rows[0].Focused = true;
				this.txgIndexStatisticsInfo.Rows[0].EnsureVisible();
			}
		}

		public string WorkspaceName { get; set; }

		/// <summary>
		/// Writes only when a workspace is set and the layout has changed; the file path is the
		/// workspace layout path followed by LayoutFilePath, and clearing the flag afterward stops
		/// the same layout being written twice.
		/// </summary>
		public void SaveGridLayout()
		{
			try
			{
				if (this.WorkspaceName != null)
				{
					if (this.txgIndexStatisticsInfo.LayoutChanged)
					{
						if (!Directory.Exists(CacheManager.GetSaveWSLayoutPath(this.WorkspaceName)))
						{
							Directory.CreateDirectory(CacheManager.GetSaveWSLayoutPath(this.WorkspaceName));
						}
						this.txgIndexStatisticsInfo.SaveLayout(CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + this.txgIndexStatisticsInfo.LayoutFilePath);
						this.txgIndexStatisticsInfo.LayoutChanged = false;
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		/// <summary>
		/// Deletes the saved workspace layout and closes the hosting panel when the grandparent
		/// control's type is exactly DockPanel; a derived panel type does not match.
		/// </summary>
		public void RestoreDefaultGridLayout()
		{
			try
			{
				if (this.WorkspaceName != null)
				{
					if (File.Exists(CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + this.txgIndexStatisticsInfo.LayoutFilePath))
					{
						File.Delete(CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + this.txgIndexStatisticsInfo.LayoutFilePath);
					}
					if (base.Parent.Parent != null && base.Parent.Parent.GetType().Equals(typeof(DockPanel)))
					{
						((DockPanel)base.Parent.Parent).Close();
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError(ex.ToString());
			}
		}

		public string WidgetClassName
		{
			get
			{
				return this._widgetClassName;
			}
		}

		/// <summary>
		/// Plain mode always returns an empty string. Monitor mode joins each row's IndexNameUnique
		/// with commas, so rows A and B give "A,B", which the list constructor can parse back.
		/// </summary>
		public string WidgetClassUSymbol
		{
			get
			{
				string text = null;
				if (this._widgetClassName.Equals("INDEXINDICES"))
				{
					return string.Empty;
				}
				if (this.txgIndexStatisticsInfo.DataSource != null && this.txgIndexStatisticsInfo.Rows.Count > 0)
				{
					foreach (Dapfor.Net.Ui.Row row in this.txgIndexStatisticsInfo.Rows)
					{
						text = text + row["IndexNameUnique"].Value + ",";
					}
				}
				return (text ?? string.Empty).TrimEnd(new char[]
				{
					char.Parse(",")
				});
			}
		}

		public void RestoreIDefaultGridLayout()
		{
			this.RestoreDefaultGridLayout();
		}

		public void SaveIGridLayout()
		{
			this.SaveGridLayout();
		}

		public bool ShowGridLayoutContextMenu
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Asks whether to save only when the layout has changed. The title starts as "Sector
		/// statistics" and may be replaced by the parent DockPanel's text, and the message falls
		/// back to English when no resource is found. Choosing No clears the flag so the question
		/// is not asked again.
		/// </summary>
		public void ResetData()
		{
			if (this.txgIndexStatisticsInfo.LayoutChanged)
			{
				string text = "Sector statistics";
				string @string = null;
				CacheManager.GetParentControlText(ref text, this, typeof(DockPanel));
				@string = CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
				if (@string == null)
				{
					@string = "Layout changed. Do you want to save the current layout";
				}
				if (CacheManager.CustomMessageBox.Show(null, @string, text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					this.SaveGridLayout();
				}
				else
				{
					this.txgIndexStatisticsInfo.LayoutChanged = false;
				}
			}
		}

		public void InitializeControl()
		{
		}

		/// <summary>
		/// The widget keeps no internal layout, so the save overloads return an empty string and
		/// the load overloads do nothing.
		/// </summary>
		public string SaveInternalLayout()
		{
			return string.Empty;
		}

		public void LoadInternalLayout(string FileName)
		{
		}

		public void LoadInternalLayout(string FileName, params object[] Values)
		{
		}

		public string SaveInternalLayout(params object[] Values)
		{
			return string.Empty;
		}

		public string UIMode
		{
			get
			{
				return this._uiMode;
			}
			set
			{
				this._uiMode = value;
			}
		}

		public string SyncLink
		{
			get
			{
				return this._syncLink;
			}
			set
			{
				this._syncLink = value;
			}
		}

		/// <summary>
		/// Child controls are disposed through CacheManager before the designer components and the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			CacheManager.DisposeAllChilds(this);
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the single grid filling the control, with adding rows turned off, cell focus,
		/// highlighting off and layout change notification off.
		/// </summary>
		private void InitializeComponent()
		{
			this.txgIndexStatisticsInfo = new TxGrid();
			((ISupportInitialize)this.txgIndexStatisticsInfo).BeginInit();
			base.SuspendLayout();
			this.txgIndexStatisticsInfo.DataConnection.AllowNew = false;
			this.txgIndexStatisticsInfo.Dock = DockStyle.Fill;
			this.txgIndexStatisticsInfo.EnableBaloonToolTip = true;
			this.txgIndexStatisticsInfo.EnableLayoutChangeNotification = false;
			this.txgIndexStatisticsInfo.EnableOneTimeSort = false;
			this.txgIndexStatisticsInfo.EnablePattrenNotification = false;
			this.txgIndexStatisticsInfo.EnableToolTip = false;
			this.txgIndexStatisticsInfo.ExportFieldDelimiter = ",";
			this.txgIndexStatisticsInfo.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
			this.txgIndexStatisticsInfo.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideIfNoChildren;
			this.txgIndexStatisticsInfo.HighlighMode = NotifyMode.Row;
			this.txgIndexStatisticsInfo.Highlighting.Enabled = false;
			this.txgIndexStatisticsInfo.Highlighting.Fading = false;
			this.txgIndexStatisticsInfo.LayoutChanged = false;
			this.txgIndexStatisticsInfo.LayoutChangeWarningCaptionResID = null;
			this.txgIndexStatisticsInfo.LayoutChangeWarningResID = null;
			this.txgIndexStatisticsInfo.LayoutFilePath = null;
			this.txgIndexStatisticsInfo.Location = new Point(0, 0);
			this.txgIndexStatisticsInfo.MatchType = SearchMatchType.Contains;
			this.txgIndexStatisticsInfo.Name = "txgIndexStatisticsInfo";
			this.txgIndexStatisticsInfo.NotifyRowChange = false;
			this.txgIndexStatisticsInfo.RegularExpression = null;
			this.txgIndexStatisticsInfo.RowChangeNotifyColor = Color.Empty;
			this.txgIndexStatisticsInfo.SearchField = null;
			this.txgIndexStatisticsInfo.ShowZeroValue = true;
			this.txgIndexStatisticsInfo.Size = new Size(667, 223);
			this.txgIndexStatisticsInfo.TabIndex = 0;
			this.txgIndexStatisticsInfo.Text = "txgIndexStatisticsInfo";
			this.txgIndexStatisticsInfo.Threadsafety.AsynchronousUpdates = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.txgIndexStatisticsInfo);
			base.Name = "IndexIndices";
			base.Size = new Size(667, 223);
			((ISupportInitialize)this.txgIndexStatisticsInfo).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Replaced or kept during LoadIndexStatisticsInfo and set to null when that call ends.
		/// </summary>
		private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

		/// <summary>
		/// Both defaults are overwritten by each constructor; the file key picks the grid settings
		/// and layout file, and the class name picks the mode.
		/// </summary>
		private string _indexStatisticsInfoFile = "IndexStatisticsInfo";

		private string _widgetClassName = "INDEXINDICES";

		private string _uiMode;

		private string _syncLink;

		private IContainer components;

		private TxGrid txgIndexStatisticsInfo;
	}
}
