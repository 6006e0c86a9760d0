/*
 * Gives the demo forms a set of shared static services. It opens at most one visible instance per
 * form type, each with a common toolbar, and loads and saves the sample DataSets stored as XML
 * under Data/. Settings live in an XmlDocument that is loaded from DemoTools.xml on first use; the
 * property getters and setters read and change it in memory, and only SaveProperties writes it
 * back to disk. ShowForm starts a short timer whose Tick shows the tip window, using tips cached
 * per form type, and closing that window records the next tip index and the ShowTips choice. The
 * toolbar buttons find the first visible iGrid on their form and show its About box or a print
 * preview through a print manager that is configured once and shared.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Xml;

using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;

namespace iGridDemo
{
	/// <summary>
	/// All members are static and all state sits in static fields, so every form that uses these
	/// helpers shares one settings document, one timer, one tip window and one print manager.
	/// </summary>
	public class DemoTools
	{
		/// <summary>
		/// An existing instance is reused only while it is still Visible; otherwise a new one is
		/// created. A new instance gets the common toolbar, which has a Tips button only when the
		/// settings hold tips for this type. The font fFont is also applied to every ToolStrip that
		/// the form stores in an instance field of its type.
		/// </summary>
		public static Form ShowForm(Type type)
		{
			if (fForms == null)
			{
				fForms = new Hashtable();
			}

			if (!fForms.Contains(type))
			{
				fForms.Add(type, null);
			}

			Form form = fForms[type] as Form;
			if (form == null || !form.Visible)
			{
				// The type must derive from Form and have a public parameterless constructor;
				// otherwise the cast gives null and the next line throws.
				form = Activator.CreateInstance(type) as Form;
				form.Icon = AppIcon;
				// Layout is suspended while the toolbar is added, so the form lays itself out
				// once, at ResumeLayout and PerformLayout.
				form.SuspendLayout();

				form.Controls.Add(new CommonToolbar(CanLoadTips(type)));
				foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
				{
					ToolStrip toolStrip = field.GetValue(form) as ToolStrip;
					if (toolStrip != null)
					{
						toolStrip.Font = fFont;
					}
				}

				form.ResumeLayout(false);
				form.PerformLayout();
			}

			fForms[type] = form;
			form.Show();
			form.BringToFront();
			// Runs on every call, for a reused form as well as a new one, so the tip timer
			// restarts each time; ShouldShowTips decides whether a tip is actually shown.
			ShowHelp(form, ShouldShowTips);
			return form;
		}

		/// <summary>
		/// The DataSet gets its tables and columns only from the schema file. If the file is
		/// missing, an error box is shown and null is returned; any exception while reading the
		/// schema is swallowed and also gives null.
		/// </summary>
		public static DataSet CreateEmptyCustomersDataSet()
		{
			try
			{
				if (File.Exists(cMyCustomersSchemeFile))
				{
					DataSet dataSet = new DataSet("MyCustomersDS");
					dataSet.ReadXmlSchema(cMyCustomersSchemeFile);
					return dataSet;
				}
				else
				{
					MessageBox.Show(null, "Cannot find the following file: " + cMyCustomersSchemeFile,
						"iGridDemo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// The schema is loaded first so that ReadXml fills typed columns. A missing data file, a
		/// failed schema load or any exception in ReadXml all end in null.
		/// </summary>
		public static DataSet LoadCustomersData()
		{
			try
			{
				if (File.Exists(cMyCustomersDataFile))
				{
					DataSet dataSet = CreateEmptyCustomersDataSet();
					if (dataSet != null)
					{
						dataSet.ReadXml(cMyCustomersDataFile);
					}
					return dataSet;
				}
				else
				{
					MessageBox.Show(null, "Cannot find the following file: " + cMyCustomersDataFile,
						"iGridDemo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Writes only the data, with IgnoreSchema, as indented UTF-16 XML that overwrites
		/// MyCustomers.xml; the schema stays in its own file, which LoadCustomersData reads first.
		/// Exceptions reach the caller, and the finally block still closes the writer.
		/// </summary>
		public static void SaveCustomersData(DataSet dataSet)
		{
			XmlTextWriter writer = null;
			try
			{
				writer = new XmlTextWriter(cMyCustomersDataFile, System.Text.Encoding.Unicode);
				writer.Formatting = Formatting.Indented;
				dataSet.WriteXml(writer, XmlWriteMode.IgnoreSchema);
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Column types come from the inline schema that SaveSampleDataSet writes; without one,
		/// DataSet infers them from the data. A missing file or any exception gives null.
		/// </summary>
		public static DataSet GetSampleDataSet()
		{
			try
			{
				if (File.Exists(cCompaniesDataFile))
				{
					DataSet dataSet = new DataSet();
					dataSet.ReadXml(cCompaniesDataFile);
					return dataSet;
				}
				else
				{
					MessageBox.Show(null, "Cannot find the following file: " + cCompaniesDataFile,
						"iGridDemo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Expects GetSampleDataSet to return a DataSet with at least one table.
		/// </summary>
		public static DataTable GetSampleDataTable()
		{
			return GetSampleDataSet().Tables[0];
		}

		/// <summary>
		/// WriteSchema embeds the schema, so a later GetSampleDataSet gets the same columns and
		/// types back.
		/// </summary>
		public static void SaveSampleDataSet(DataSet dataSet)
		{
			dataSet.WriteXml(cCompaniesDataFile, XmlWriteMode.WriteSchema);
		}

		/// <summary>
		/// Loads the settings only while fDoc is null. A failed load sets fDoc back to null and
		/// shows a message, so every later call tries again and shows the message again.
		/// </summary>
		private static void AdjustDoc()
		{
			if (fDoc == null)
			{
				try
				{
					fDoc = new XmlDocument();
					fDoc.Load(cDemoToolsDataFile);
				}
				catch (Exception ex)
				{
					fDoc = null;
					MessageBox.Show("The following problem with loading settings file appeared:\n\r" +
						ex.Message + "\n\r\n\rThis will not affect the functionality of samples.");
				}
			}
		}

		/// <summary>
		/// Does nothing if the document never loaded. FileMode.Create truncates an existing file,
		/// and write errors are ignored.
		/// </summary>
		public static void SaveProperties()
		{
			if (fDoc != null)
			{
				try
				{
					using (FileStream fs = new FileStream(cDemoToolsDataFile, FileMode.Create))
					{
						fDoc.Save(fs);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Returns false when the document, the group node or its Expanded attribute is missing, or
		/// when the text is not accepted by bool.Parse, which ignores case. A missing attribute
		/// fails inside the try and also ends in false.
		/// </summary>
		public static bool GetGroupExpanded(string groupName)
		{
			XmlNode node = GetGroupExpandedNode(groupName);
			if (node != null)
			{
				try
				{
					return bool.Parse(node.Attributes[cExpandedAttributeName].Value);
				}
				catch
				{
				}
			}
			return false;
		}

		/// <summary>
		/// Changes only an existing Group node, storing "True" or "False"; no element is created
		/// for an unknown group name.
		/// </summary>
		public static void SetGroupExpanded(string groupName, bool value)
		{
			XmlNode node = GetGroupExpandedNode(groupName);
			if (node != null)
			{
				node.Attributes[cExpandedAttributeName].InnerText = value.ToString();
			}
		}

		/// <summary>
		/// Builds /DemoTools/FormMain/Groups/Group[attribute::Name = "groupName"], placing
		/// groupName between the double quotes exactly as given.
		/// </summary>
		private static XmlNode GetGroupExpandedNode(string groupName)
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cGroupsNodeName +
					"/" + cGroupNodeName + "[attribute::" + cNameAttributeName + " = \"" + groupName + "\"]");
			}
			return null;
		}

		/// <summary>
		/// Like the other node helpers, it loads the document on demand and returns null when the
		/// document is unavailable or the path is absent; SelectSingleNode returns the first match.
		/// </summary>
		private static XmlNode GetShowTipsNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cShowTipsNodeName);
			}
			return null;
		}

		/// <summary>
		/// Stores the index of the tip after the one currently shown and wraps past the last one;
		/// with 5 tips and TipIndex 4 it computes 5 and then 0. The cache and the XML are updated
		/// together, and only when the form type has a TipIndex node; the XML reaches disk only
		/// through SaveProperties.
		/// </summary>
		private static void SaveTipIndex()
		{
			XmlNode node = GetTipIndexNode();
			if (node != null && fFormTip.Tips != null)
			{
				int tipIndex = fFormTip.TipIndex + 1;
				if (tipIndex >= fFormTip.Tips.Length)
				{
					tipIndex = 0;
				}
				fTipIndexes[fTipActivatorForm.GetType()] = tipIndex;
				node.InnerText = tipIndex.ToString();
			}
		}

		/// <summary>
		/// The element name is the type name of fTipActivatorForm, so ShowHelp must have set that
		/// field first.
		/// </summary>
		private static XmlNode GetTipIndexNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + fTipActivatorForm.GetType().Name +
					"/" + cTipIndexNodeName);
			}
			return null;
		}

		private static XmlNode GetMainFormHeightNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cHeightNodeName);
			}
			return null;
		}

		private static XmlNode GetAutofilterInfoWasShownNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cAutofilterInfoWasShownNodeName);
			}
			return null;
		}

		private static XmlNode GetAutofilterInfoNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cAutofilterInfoNodeName);
			}
			return null;
		}

		private static XmlNode GetPrintInfoWasShownNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cPrintInfoWasShownNodeName);
			}
			return null;
		}

		private static XmlNode GetPrintInfoNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cPrintInfoNodeName);
			}
			return null;
		}

		private static XmlNode GetMainFormVScrollBarValueNode()
		{
			AdjustDoc();
			if (fDoc != null)
			{
				return fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + cMainFormNodeName +
					"/" + cVScrollBarValueNodeName);
			}
			return null;
		}

		/// <summary>
		/// The flag is set even when the message is empty. When the flag node is absent, the getter
		/// keeps returning false, so the check runs again on every call.
		/// </summary>
		public static void ShowAutofilterInfoIfNeeded()
		{
			if (!AutofilterInfoWasShown)
			{
				string message = AutofilterInfo;
				if (!string.IsNullOrEmpty(message))
				{
					MessageBox.Show(message, cMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				AutofilterInfoWasShown = true;
			}
		}

		/// <summary>
		/// Creates and configures the print manager on first use only; later calls keep its headers
		/// and fonts and just refresh the footer time and the column fitting. A grid whose Tag is
		/// "PRINT_ONE_PAGE_WIDTH" has its columns resized to fit the page width. Errors are shown
		/// under the title of the form that ShowHelp recorded last.
		/// </summary>
		private static void ShowPrintPreview(iGrid grid)
		{
			ShowPrintInfoIfNeeded();
			if (fPrintManager == null)
			{
				fPrintManager = new iGPrintManager();
				fPrintManager.PrintingStyle = iGPrintingStyle.ScreenView;
				fPrintManager.OutlineColor = SystemColors.ControlDark;
				fPrintManager.PrintGroupBox = iGPrintGroupBox.OnFirstPage;
				fPrintManager.ForceExpandGroups = true;
				fPrintManager.FilterRow += new iGFilterRowEventHandler(fPrintManager_FilterRow);

				fPrintManager.DocumentHeader.MiddleSection.Text = "iGrid.NET Print Preview Demo";
				fPrintManager.DocumentHeader.MiddleSection.Font = new Font("Arial", 18);
				fPrintManager.DocumentFooter.LeftSection.Text = "Printed by 10Tec PrintManager";
				fPrintManager.DocumentFooter.LeftSection.Font = new Font("Times", 12);
				fPrintManager.DocumentFooter.RightSection.Font = new Font("Times", 12);
				fPrintManager.PageHeader.MiddleSection.Text = "- 10Tec PrintManager Output -";
				fPrintManager.PageHeader.MiddleSection.Font = new Font("Times", 10);
				fPrintManager.PageFooter.MiddleSection.Text = "- Page %[PageNumber] of %[PageCount] -";
				fPrintManager.PageFooter.MiddleSection.Font = new Font("Times", 10);
			}
			fPrintManager.DocumentFooter.RightSection.Text = DateTime.Now.ToString();
			if (grid.Tag as string == "PRINT_ONE_PAGE_WIDTH")
			{
				fPrintManager.FitColsOnPage = iGFitColsOnPage.ResizeCols;
			}
			else
			{
				fPrintManager.FitColsOnPage = iGFitColsOnPage.None;
			}

			try
			{
				fPrintManager.PrintPreview(grid);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, fTipActivatorForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static void ShowPrintInfoIfNeeded()
		{
			if (!PrintInfoWasShown)
			{
				string message = PrintInfo;
				if (!string.IsNullOrEmpty(message))
				{
					MessageBox.Show(message, cMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				PrintInfoWasShown = true;
			}
		}

		/// <summary>
		/// Leaves out row 0 when the grid's Tag is "PRINT_SKIP_FIRST_ROW". Tag holds a single
		/// string, so a grid can turn on only one of the two print options.
		/// </summary>
		private static void fPrintManager_FilterRow(object sender, iGFilterRowEventArgs e)
		{
			if (e.RowIndex == 0 && e.Grid.Tag as string == "PRINT_SKIP_FIRST_ROW")
			{
				e.PrintRow = false;
			}
		}

		/// <summary>
		/// Disposing the previous timer drops any Tick still pending for an earlier form. The Tick
		/// handler is attached only when showTips is true, but the form is recorded as
		/// fTipActivatorForm either way. Showing the tip from a Tick on the message loop lets the
		/// current call, including the form's Show and BringToFront, finish first.
		/// </summary>
		private static void ShowHelp(Form form, bool showTips)
		{
			if (fTimer != null)
			{
				fTimer.Dispose();
			}

			fTimer = new Timer();
			if (showTips)
			{
				if (fFormTip != null)
				{
					fFormTip.Close();
				}

				fTimer.Tick += new EventHandler(ShowTip);
			}

			fTipActivatorForm = form;

			fTimer.Interval = 1; // wait 1 ms before displaying a tip
			fTimer.Start();
		}

		public static void ShowTips(Form form)
		{
			ShowHelp(form, true);
		}

		/// <summary>
		/// The timer is stopped first so the tip is shown only once. If the form type has no tips,
		/// it returns before the new tip window is shown.
		/// </summary>
		private static void ShowTip(object sender, EventArgs e)
		{
			fTimer.Stop();

			fFormTip = new FormTipOfTheDay();
			fFormTip.DemoName = fTipActivatorForm.Text;
			string[] tips;
			int tipIndex;
			LoadTips(fTipActivatorForm.GetType(), out tips, out tipIndex);
			if (tips == null)
			{
				return;
			}
			fFormTip.Icon = AppIcon;
			fFormTip.Tips = tips;
			fFormTip.TipIndex = tipIndex;
			fFormTip.ShowTips = ShouldShowTips;
			// Centers the tip over the form: with Left 100, Width 800 and a tip Width of 400, X =
			// 100 + (800 - 400) / 2 = 300.
			fFormTip.Location = new Point(fTipActivatorForm.Left + (fTipActivatorForm.Width - fFormTip.Width) / 2,
				fTipActivatorForm.Top + (fTipActivatorForm.Height - fFormTip.Height) / 2);
			fFormTip.Closed += new EventHandler(fFormTip_Closed);
			fFormTip.Show();
			fFormTip.BringToFront();
		}

		/// <summary>
		/// Writes the next tip index and the user's ShowTips choice into the in-memory document.
		/// </summary>
		private static void fFormTip_Closed(object sender, EventArgs e)
		{
			SaveTipIndex();
			ShouldShowTips = fFormTip.ShowTips;
		}

		/// <summary>
		/// Also fills the tip cache, so a later ShowTip for this type does not query the document
		/// again.
		/// </summary>
		private static bool CanLoadTips(Type formType)
		{
			string[] tips;
			int tipIndex;
			LoadTips(formType, out tips, out tipIndex);
			return tips != null;
		}

		/// <summary>
		/// Reads /DemoTools/&lt;TypeName&gt;/TipIndex and /DemoTools/&lt;TypeName&gt;/Tips/Tip once
		/// per type and caches the result, including null when there are no tips or the document
		/// failed to load. A literal backslash-n in a tip becomes a line break, and a non-numeric
		/// TipIndex makes int.Parse throw.
		/// </summary>
		private static void LoadTips(Type formType, out string[] tips, out int tipIndex)
		{
			if (fTips.ContainsKey(formType))
			{
				tips = fTips[formType] as string[];
				tipIndex = (int)fTipIndexes[formType];
				return;
			}
			tips = null;
			tipIndex = 0;
			AdjustDoc();
			if (fDoc != null)
			{
				XmlNode tipIndexNode = fDoc.SelectSingleNode("/" + cRootNodeName +
					"/" + formType.Name +
					"/" + cTipIndexNodeName);
				if (tipIndexNode != null)
				{
					tipIndex = int.Parse(tipIndexNode.InnerText);
				}

				XmlNodeList tipNodes = fDoc.SelectNodes("/" + cRootNodeName +
					"/" + formType.Name +
					"/" + cTipsNodeName +
					"/" + cTipNodeName);
				if (tipNodes.Count > 0)
				{
					tips = new string[tipNodes.Count];
					for (int i = 0; i < tipNodes.Count; i++)
					{
						tips[i] = tipNodes[i].InnerText.Replace("\\n", Environment.NewLine);
					}
				}
			}
			fTips.Add(formType, tips);
			fTipIndexes.Add(formType, tipIndex);
		}

		#region class CommonToolbar

		/// <summary>
		/// ShowForm adds one to each form it opens. The name CommonToolStrip is what
		/// GetCommonToolbar looks for; Print is placed on the left, and About and Tips on the
		/// right.
		/// </summary>
		class CommonToolbar : ToolStrip
		{
			public CommonToolbar(bool tipsEnabled)
			{
				this.Name = fCommonToolStripName;
				this.SuspendLayout();
				this.Font = fFont;
				this.BackColor = SystemColors.Window;

				this.Renderer = fCommonToolbarRenderer;
				this.GripStyle = ToolStripGripStyle.Hidden;
				this.Padding = fToolbarPadding;

				CreateButton("&Print", "Print the grid", "toolbar-print.png", false, new EventHandler(myMenuItemPrintPreview_Click));
				CreateButton("&About iGrid", "Info about the iGrid.NET control", "toolbar-about.png", true, new EventHandler(myMenuItemAbout_Click));
				if (tipsEnabled)
				{
					CreateButton("&Tips", "Features of this sample", "toolbar-tip.png", true, new EventHandler(myMenuItemTips_Click));
				}

				this.ResumeLayout(false);
				this.PerformLayout();
			}

			private void CreateButton(string text, string tip, string image, bool rightAlign, EventHandler handler)
			{
				ToolStripButton button = new ToolStripButton(text);
				button.ToolTipText = tip;
				// Bitmap(Type, string) loads a resource from the type's assembly, prefixing the
				// type's namespace, for example
				// "iGridDemo.Graphics.Toolbar.Common.toolbar-print.png".
				button.Image = new Bitmap(typeof(DemoTools), fToolbarButtonImagesPath + image);
				button.Alignment = rightAlign ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
				button.Padding = fButtonPadding;
				button.Click += new EventHandler(handler);
				this.Items.Add(button);
			}

			/// <summary>
			/// The toolbar's parent is the form, because ShowForm adds the toolbar directly to the
			/// form's Controls.
			/// </summary>
			private Form GetParentForm(object sender)
			{
				return (sender as ToolStripButton).GetCurrentParent().Parent as Form;
			}

			/// <summary>
			/// Searches depth-first in control order and returns the first visible iGrid. An
			/// invisible grid is skipped and its children are not searched.
			/// </summary>
			private static iGrid FindGrid(Control control)
			{
				foreach (Control ctrl in control.Controls)
				{
					iGrid grid = ctrl as iGrid;
					if (grid == null)
					{
						grid = FindGrid(ctrl);
					}
					if (grid != null && grid.Visible)
					{
						return grid;
					}
				}
				return null;
			}

			private void myMenuItemTips_Click(object sender, EventArgs e)
			{
				DemoTools.ShowTips(GetParentForm(sender));
			}

			private void myMenuItemAbout_Click(object sender, EventArgs e)
			{
				iGrid grid = FindGrid(GetParentForm(sender));
				if (grid != null)
				{
					grid.About();
				}
			}

			private void myMenuItemPrintPreview_Click(object sender, EventArgs e)
			{
				iGrid grid = FindGrid(GetParentForm(sender));
				if (grid != null)
				{
					DemoTools.ShowPrintPreview(grid);
				}
			}
		}

		#endregion

		#region class CommonToolbarRenderer

		/// <summary>
		/// Replaces the system border with a single ControlDark line on the bottom pixel row; for
		/// bounds 400 wide and 30 high, it draws from (0,29) to (399,29).
		/// </summary>
		class CommonToolbarRenderer : ToolStripSystemRenderer
		{
			protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
			{
				e.Graphics.DrawLine(SystemPens.ControlDark,
					e.AffectedBounds.X,
					e.AffectedBounds.Bottom - 1,
					e.AffectedBounds.Right - 1,
					e.AffectedBounds.Bottom - 1);
			}
		}

		#endregion

		/// <summary>
		/// Loaded once from the embedded resource "iGridDemo.Graphics.iGrid.ico" and shared by
		/// every form that ShowForm opens and by the tip window.
		/// </summary>
		public static Icon AppIcon
		{
			get
			{
				if (fIcon == null)
				{
					fIcon = new Icon(typeof(DemoTools), fIconsPath + "iGrid.ico");
				}
				return fIcon;
			}
		}

		/// <summary>
		/// Falls back to 561 when the node is missing or its text is not an integer. The setter
		/// changes only the in-memory document and does nothing if the node is absent.
		/// </summary>
		public static int MainFormHeight
		{
			get
			{
				XmlNode node = GetMainFormHeightNode();
				if (node != null)
				{
					try
					{
						return int.Parse(node.InnerText);
					}
					catch
					{
					}
				}
				return cDefaultMainFormHeight;
			}
			set
			{
				XmlNode node = GetMainFormHeightNode();
				if (node != null)
				{
					node.InnerText = value.ToString();
				}
			}
		}

		/// <summary>
		/// Returns 0 when the node is absent; here int.Parse has no try, so non-integer text throws
		/// to the caller.
		/// </summary>
		public static int MainFormVScrollBarValue
		{
			get
			{
				XmlNode node = GetMainFormVScrollBarValueNode();
				if (node != null)
				{
					return int.Parse(node.InnerText);
				}
				return 0;
			}
			set
			{
				XmlNode node = GetMainFormVScrollBarValueNode();
				if (node != null)
				{
					node.InnerText = value.ToString();
				}
			}
		}

		/// <summary>
		/// Returns false when the node is absent; text that bool.Parse rejects throws
		/// FormatException.
		/// </summary>
		private static bool ShouldShowTips
		{
			get
			{
				XmlNode node = GetShowTipsNode();
				return (node != null && bool.Parse(node.InnerText));
			}
			set
			{
				XmlNode node = GetShowTipsNode();
				if (node != null)
				{
					node.InnerText = value.ToString();
				}
			}
		}

		private static bool AutofilterInfoWasShown
		{
			get
			{
				XmlNode node = GetAutofilterInfoWasShownNode();
				return (node != null && bool.Parse(node.InnerText));
			}
			set
			{
				XmlNode node = GetAutofilterInfoWasShownNode();
				if (node != null)
				{
					node.InnerText = value.ToString();
				}
			}
		}

		private static bool PrintInfoWasShown
		{
			get
			{
				XmlNode node = GetPrintInfoWasShownNode();
				return (node != null && bool.Parse(node.InnerText));
			}
			set
			{
				XmlNode node = GetPrintInfoWasShownNode();
				if (node != null)
				{
					node.InnerText = value.ToString();
				}
			}
		}

		/// <summary>
		/// Turns literal backslash-n sequences into line breaks and returns an empty string when
		/// the node is absent, which suppresses the message box.
		/// </summary>
		private static string AutofilterInfo
		{
			get
			{
				XmlNode infoNode = GetAutofilterInfoNode();
				if (infoNode != null)
				{
					return infoNode.InnerText.Replace("\\n", Environment.NewLine);
				}
				return string.Empty;
			}
		}

		private static string PrintInfo
		{
			get
			{
				XmlNode infoNode = GetPrintInfoNode();
				if (infoNode != null)
				{
					return infoNode.InnerText.Replace("\\n", Environment.NewLine);
				}
				return string.Empty;
			}
		}

		#region Common toolbar

		/// <summary>
		/// Looks only at the form's direct children, so it returns null for a form that did not get
		/// the toolbar from ShowForm.
		/// </summary>
		public static ToolStrip GetCommonToolbar(Form form)
		{
			Control[] ctrl = form.Controls.Find(fCommonToolStripName, false);
			if (ctrl.Length != 0)
			{
				return ctrl[0] as ToolStrip;
			}
			return null;
		}

		/// <summary>
		/// Inserting at index 0 puts each new item before the ones added earlier; inserting A and
		/// then B gives B, A, Print.
		/// </summary>
		public static void CommonToolbarInsertSeparator(Form form)
		{
			ToolStrip strip = GetCommonToolbar(form);
			if (strip != null)
			{
				strip.Items.Insert(0, new ToolStripSeparator());
			}
		}

		public static void CommonToolbarInsertItem(Form form, ToolStripItem item)
		{
			ToolStrip strip = GetCommonToolbar(form);
			if (strip != null)
			{
				strip.Items.Insert(0, item);
			}
		}

		#endregion

		#region private fields

		/// <summary>
		/// Applied both to the common toolbar and to ToolStrip fields of forms opened through
		/// ShowForm.
		/// </summary>
		private static Font fFont = new Font("Tahoma", 9.75F);
		/// <summary>
		/// The data paths are relative, so they resolve against the process's current working
		/// directory.
		/// </summary>
		private const string cDemoToolsDataFile = @"Data/DemoTools.xml";
		private const string cMyCustomersSchemeFile = @"Data/MyCustomersScheme.xml";
		private const string cMyCustomersDataFile = @"Data/MyCustomers.xml";
		public const string cMyCustomersLayoutFile = @"Data/MyCustomersLayout.xml";
		private const string cCompaniesDataFile = @"Data/CompaniesSampleData.xml";
		private const string cRootNodeName = "DemoTools";
		private const string cTipsNodeName = "Tips";
		private const string cTipNodeName = "Tip";
		private const string cTipIndexNodeName = "TipIndex";
		private const string cMainFormNodeName = "FormMain";
		private const string cHeightNodeName = "Height";
		private const string cGroupsNodeName = "Groups";
		private const string cGroupNodeName = "Group";
		private const string cExpandedAttributeName = "Expanded";
		private const string cNameAttributeName = "Name";
		private const string cVScrollBarValueNodeName = "VScrollBarValue";
		private const int cDefaultMainFormHeight = 561;
		private const string cShowTipsNodeName = "ShowTips";
		private const string cAutofilterInfoWasShownNodeName = "AutofilterInfoWasShown";
		private const string cPrintInfoWasShownNodeName = "PrintInfoWasShown";
		private const string cAutofilterInfoNodeName = "AutofilterInfo";
		private const string cPrintInfoNodeName = "PrintInfo";
		private const string cMessageBoxTitle = "iGrid.NET Demo";
		private static Timer fTimer;
		private static Form fTipActivatorForm;
		private static FormTipOfTheDay fFormTip;
		private static XmlDocument fDoc;
		/// <summary>
		/// Maps a form Type to its string[] of tips, or to null when none were found.
		/// </summary>
		private static Hashtable fTips = new Hashtable();
		/// <summary>
		/// Maps a form Type to its next tip index and is kept in step with the XML by SaveTipIndex.
		/// </summary>
		private static Hashtable fTipIndexes = new Hashtable();
		/// <summary>
		/// Created on the first ShowForm call; maps a form Type to the last form created for it.
		/// </summary>
		private static Hashtable fForms;
		private static Icon fIcon;
		/// <summary>
		/// These resource prefixes are joined to the DemoTools namespace by the Icon and Bitmap
		/// constructors.
		/// </summary>
		private const string fIconsPath = "Graphics.";
		private const string fCommonToolStripName = "CommonToolStrip";
		private const string fToolbarButtonImagesPath = "Graphics.Toolbar.Common.";
		private static CommonToolbarRenderer fCommonToolbarRenderer = new CommonToolbarRenderer();
		private static Padding fButtonPadding = new Padding(1, 1, 1, 2);
		private static Padding fToolbarPadding = new Padding(8, 2, 8, 2);
		private static iGPrintManager fPrintManager;

		#endregion
	}
}
