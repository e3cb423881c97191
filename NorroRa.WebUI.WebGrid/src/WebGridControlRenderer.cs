/*
 * Produces a grid control's page output: it picks a rendering path from the requesting browser's
 * name and major version, and registers the script files, style blocks and XML data islands the
 * client side needs. Render first calls the base Render and then hands off to one of three
 * Render*Grid methods. Each of those points the inherited writer at the output and passes a
 * renderer's markup to Write2. The registration methods are called separately with the page and
 * depend on the grid's LayoutSettings and its table tree. PrepareComboEditors and
 * PrepareCustomEditors walk the root table and its child tables recursively, moving the matching
 * server controls off-screen and storing their underscored ids in spareTextA and spareTextB.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using NorroRa.WebUI.WebGrid;

	/// <summary>
	/// Keeps the grid it draws and reads the design-time flag once, when it is constructed.
	/// </summary>
	internal class WebGridControlRenderer : CssStyleWriter
	{
		/// <summary>
		/// Every method reads its settings, tables and page through this grid, and Render returns
		/// early when it is null.
		/// </summary>
		internal WebGrid Grid = null;
		internal string BrowserName = "";
		/// <summary>
		/// Set from the grid's site in the constructor, and RegisterLanguageScript does nothing
		/// while it is true.
		/// </summary>
		internal bool InDesignMode = false;

		internal WebGridControlRenderer(WebGrid ctrl)
		{
			Grid = ctrl;
			// A grid with no site keeps the default value of false.
			if (Grid.Site != null)
				InDesignMode = Grid.Site.DesignMode;
		}

		public void Render(HtmlTextWriter output)
		{
			// The base output is written before the null check, so it appears even when no grid is
			// set.
			base.Render (output);
			if(Grid == null)
				return;
			// Having no page, being at design time, or a request flagged as a search engine each
			// take the standard path, which needs no browser information.
			if (Grid.Page == null || (Grid.Site != null && Grid.Site.DesignMode) || Grid._IsSearchEngine)
			{
				RenderStandardGrid(output);
				return;
			}

			string _browser = Grid.Page.Request.Browser.Browser;
			// Only the major version is used, so a version string such as 6.0 splits into 6 and 0
			// and gives 6.
			string[] s = Grid.Page.Request.Browser.Version.Split('.');
			int _ver = 0;
			if(s.Length > 0)
				_ver = Convert.ToInt32(s[0]);

			// IE 5 and up gets the standard grid and Netscape 5 and up the modern one, while older
			// versions of either get the basic grid. Any other browser name matches no case, so no
			// grid markup is written here.
			switch (_browser)
			{
				case "IE" :
					if(_ver >= 5)
						RenderStandardGrid(output);
					else
						RenderBasicGrid(output);
					break;
				case "Netscape" :
					if(_ver >= 5)
						RenderModernGrid(output);
					else
						RenderBasicGrid(output);
					break;
			}
		}

		protected void RenderStandardGrid(HtmlTextWriter Output)
		{
			// The inherited writer must be set before Write2 is called, because that is how the
			// renderer's string reaches this output.
			writer = Output;
			GridRenderer Renderer = new GridRenderer(Grid);
			Write2(Renderer.Render2());
		}

		protected void RenderModernGrid(HtmlTextWriter Output)
		{
			writer = Output;
			// The modern and basic paths build the same renderer and make the same call, so their
			// markup is the same.
			CssStyleWriter2 Renderer = new CssStyleWriter2(Grid);
			Write2(Renderer.Render3());
		}

		protected void RenderBasicGrid(HtmlTextWriter Output)
		{
			writer = Output;
			CssStyleWriter2 Renderer = new CssStyleWriter2(Grid);
			Write2(Renderer.Render3());
		}

		/// <summary>
		/// This metod register client script.
		/// </summary>
		/// <param name="page">Specifies the ASP.Nnet page</param>
		internal void RegisterClientScripts(System.Web.UI.Page page)
		{
			// Only a browser reported as IE gets the grid scripts, and every other browser gets a
			// single alert block instead.
			string browser = page.Request.Browser.Browser;
			const string ie = "IE";

			if(ie==browser)
			{
				// Exposes the current request's file path to client script as a global variable.
				page.RegisterClientScriptBlock("IS_CurPage", "<script language='JavaScript'>var is_CurPage = '" + Grid.Page.Request.CurrentExecutionFilePath + "';</script>");
				// In the trial state a notice alert is registered, and with a key value of Beta it
				// is registered only once today is later than the stored install date.
				if (Grid.licenseStat == WebGrid.LicenseStat.Trial)
				{
					if (Grid.ProductInformation.LicenseKey == "Beta")
					{
						if (DateTime.Today > Grid.ProductInformation.InstallDate)
							page.RegisterClientScriptBlock("ISWGTrialKey0", "<script language='javascript'>alert('Intersoft WebGrid.NET Enterprise Beta version has expired. Copyright (c) 2004 Intersoft Solutions Corp. All rights reserved.');</script>");
					}
					else
						page.RegisterClientScriptBlock("ISWGTrialKey0", "<script language='javascript'>alert('Intersoft WebGrid.NET Enterprise Trial version. Copyright (c) 2004 Intersoft Solutions Corp. All rights reserved.');</script>");
				}

				// Each tag joins this folder straight to the file name with no separator added, so
				// ScriptDirectory must end with one.
				string scriptDirectory = Grid.LayoutSettings.ScriptDirectory;
				// The Core, UI and Events scripts are registered for every IE request, and the
				// rest depend on layout and column settings.
				page.RegisterClientScriptBlock("WG_Core", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Core.jse'" + "></" + "script>");
				page.RegisterClientScriptBlock("WG_UI", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_UI.jse'" + "></" + "script>");
				// Any one of filtering, the context menu or export is enough to add the RTSys and
				// Context scripts.
				if ((Grid.LayoutSettings.AllowFilter == Filter.Yes) || (Grid.LayoutSettings.AllowContextMenu) || (Grid.LayoutSettings.AllowExport == Export.Yes))
				{
					page.RegisterClientScriptBlock("WG_RTSys", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_RTSys.jse'" + "></" + "script>");
					page.RegisterClientScriptBlock("WG_Context", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Context.jse'" + "></" + "script>");
				}
				page.RegisterClientScriptBlock("WG_Events", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Events.jse'" + "></" + "script>");
				if (Grid.LayoutSettings.Hierarchical)
					page.RegisterClientScriptBlock("WG_Hier", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Hier.jse'" + "></" + "script>");
				if (Grid.LayoutSettings.AllowFilter == Filter.Yes)
					page.RegisterClientScriptBlock("WG_Edit", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Edit.jse'" + "></" + "script>");
				// WG_Edit can be registered by both the filter branch and this one, but ASP.NET
				// keeps only the first block registered under a key, so the file appears once.
				if (Grid.CanAddOrEditRows() || Grid.HasCalendarEditors(Grid.RootTable))
				{
					page.RegisterClientScriptBlock("WG_Edit", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Edit.jse'" + "></" + "script>");
					page.RegisterClientScriptBlock("WG_Validation", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Validation.jse" + "'></" + "script>");
					page.RegisterClientScriptBlock("WG_XmlCulture", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Culture.jse'" + "></" + "script>");
				}
				// Calendar editors also pass the check above, so they get the edit, validation and
				// culture scripts as well as this calendar script.
				if (Grid.HasCalendarEditors(Grid.RootTable))
					page.RegisterClientScriptBlock("WG_Calendar", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_Calendar.jse'" + "></" + "script>");
				if (Grid.HasPreviewOrColumnSets(Grid.RootTable))
					page.RegisterClientScriptBlock("WG_ColumnSet", "<" + "script language='JScript.Encode' src='" + scriptDirectory + "WebGrid_ColumnSet.jse'" + "></" + "script>");
			}
			else
				page.RegisterClientScriptBlock("NoSupport", "<script language='JavaScript'>alert('Sorry, WebGrid.NET does not currently support the browser you used.');</script>");
		}

		/// <summary>
		/// The style blocks go through the client script block mechanism, so each key is emitted at
		/// most once per page, and the hierarchy styles are added only for hierarchical layouts.
		/// </summary>
		protected internal void RenderCommonStyle(System.Web.UI.Page page)
		{
			page.RegisterClientScriptBlock("WG_CommonStyles", InnerCommonStyle());
			if (Grid.LayoutSettings.Hierarchical)
			{
				page.RegisterClientScriptBlock("WG_HierStyles", InnerHierStyle());
			}
		}
		/// <summary>
		/// This method returns hierarchy styles
		/// </summary>
		/// <returns>Represents hierarchy styles</returns>
		string InnerHierStyle()
		{
			string Output = "\r\n<style type=text/css>\r\n\t.DefITB { TABLE-LAYOUT: fixed; WIDTH: 100%;  }\r\n\t.DefII, DefIIN { FONT-SIZE: 5px; WIDTH: 14px; BACKGROUND-REPEAT: repeat-y; HEIGHT: 100% }\r\n\t.DefII { BACKGROUND-IMAGE: url([folder]I.gif ) }\r\n\t.DefIA { FONT-SIZE: 5px; WIDTH: 5px }\r\n\t.DefHTB { TABLE-LAYOUT: fixed; WIDTH: 22px; PADDING:0; MARGIN:0; BORDER: 0 }\r\n\t.DefHA, DefHAN { FONT-SIZE: 5px; WIDTH: 14px; BACKGROUND-REPEAT: repeat-y }\r\n\t.DefHA { BACKGROUND-IMAGE: url([folder]I.gif ) }\r\n\t.DefHAN { WIDTH: 16px; }\r\n\t.DefHF { FONT-SIZE: 5px; }\r\n\t.DefHB { BACKGROUND-IMAGE: url([folder]plus-xp.gif); WIDTH: 14px; BACKGROUND-REPEAT: no-repeat; }\r\n\t.DefHBM { BACKGROUND-IMAGE: url([folder]min-xp.gif); WIDTH: 14px; BACKGROUND-REPEAT: no-repeat; }\r\n\t.DefHBE {WIDTH: 14px; BACKGROUND-REPEAT: no-repeat; BACKGROUND-IMAGE: url([folder]ICont.gif)}\r\n\t.DefHBEL {WIDTH: 14px; BACKGROUND-REPEAT: no-repeat; BACKGROUND-IMAGE: url([folder]I_.gif)}\r\n\t.DefHCN {WIDTH: 5px; }\r\n\t.DefHBEN {WIDTH: 14px;}\r\n\t.DefHBELN {WIDTH: 14px;}\r\n\t.DefHC {BACKGROUND-IMAGE: url([folder]_.gif); BACKGROUND-REPEAT: repeat-x; WIDTH: 5px}\r\n\t.DefHL { FONT-SIZE: 5px;WIDTH: 14px; BACKGROUND-REPEAT: repeat-y }\r\n</style>\r\n";
			// Each [folder] placeholder is replaced with the image folder, so a folder of images/
			// turns [folder]I.gif into images/I.gif.
			Output = Output.Replace("[folder]", Grid.LayoutSettings.ImageSettings.Folder);

			return Output;
		}
		/// <summary>
		/// This method returns common styles
		/// </summary>
		/// <returns>Represents common styles</returns>
		string InnerCommonStyle()
		{
			string Output = "\r\n<style type=text/css>\r\n\t.DefNoBR { text-overflow: ellipsis; overflow-x: hidden; }\r\n\t.DefSI { text-align: center; }\r\n\t.DefChkBox { height: 15px }\r\n\t.DefSIcon { overflow: hidden; position: relative; top:-3px; vertical-align: top; height: 14px; font-family:webdings }\r\n\t.DefNoBrdBottom { border-bottom-width: 0px!important; }\r\n\t.DefNoBrdRight { border-right-width: 0px!important; }\r\n\t.DefRHH { margin:0; padding:0; width:22px; vertical-align: top; }\r\n\t.DefRHI { margin:0; padding:0; vertical-align: top; height: 100% }\r\n</style>\r\n\t\t";
			return Output;
		}

		protected System.Web.UI.Control FindNestedControl(string Id, System.Web.UI.ControlCollection Controls)
		{
			// When no collection is given, the search starts at the grid's parent, or at the page
			// when the grid has no parent or sits directly on the page.
			if(Controls == null)
			{
				if (Grid.Parent == null || Grid.Parent == Grid.Page)
					Controls = Grid.Page.Controls;
				else
					Controls = Grid.Parent.Controls;
			}

			foreach(System.Web.UI.Control c  in Controls)
			{
				System.Web.UI.Control found =null; 
				// This matches when Id occurs anywhere in the UniqueID, not only as the whole id,
				// so Id Edit1 matches Panel1:Edit1.
				if (c.UniqueID.IndexOf(Id,0)>=0)
				{
					found = c;
				}
				else
				{
					// Otherwise the search goes depth-first into the children and returns the
					// first match in control order.
					if(c.Controls.Count > 0)
					{
						System.Web.UI.Control found2 = FindNestedControl(Id,c.Controls);
						if (found2 != null)
						{
							found = found2;
						}
					}
				}
				if (found != null)
				{
					return found;
				}
			}
			// Null means nothing in this collection or below it matched.
			return null;
		}

		internal void PrepareComboEditors(WebGridTable Table)
		{
			// A null table starts the walk at the root, and each child table is then passed in
			// explicitly.
			if(Table == null)
			{
				Table = Grid.RootTable;
			}

			foreach(WebGridColumn c in Table.Columns)
			{
				// An empty spareTextA marks a column as not yet prepared, so repeated calls skip
				// columns that are already done.
				if (c.editType == EditType.WebComboNET && c.spareTextA == "")
				{
					// The found control must be a WebControl, because its Style is set, otherwise
					// the cast throws.
					System.Web.UI.WebControls.WebControl webctrl = (System.Web.UI.WebControls.WebControl)FindNestedControl(c.CustomEditorServerId, null);
					if(webctrl != null)
					{
						// Places the combo control off-screen at an absolute -50px by -50px while
						// leaving it in the page.
						webctrl.Style.Add("left", "-50px");
						webctrl.Style.Add("top", "-50px");
						webctrl.Style.Add("position", "absolute");

						string sUniqueId = webctrl.UniqueID;
						// Colons become underscores, so Grid1:Combo1 is stored on the column as
						// Grid1_Combo1.
						sUniqueId = sUniqueId.Replace(":", "_");
						
						c.spareTextA = sUniqueId;
					}
				}
			}
			// Recursion reaches every nested child table.
			foreach(WebGridTable t in Table.ChildTables)
			{
				PrepareComboEditors(t);
			}
		}

		internal void PrepareCustomEditors(WebGridTable Table)
		{
			if(Table == null)
			{
				Table = Grid.RootTable;
			}

			foreach(WebGridColumn c in Table.Columns)
			{
				if (c.editType == EditType.Custom)
				{
					WebGridCustomEditor myEdit = Grid.GetCustomEditorByName(c.CustomEditorName);
					
					// Only server-control editors that have a server id and no stored id yet are
					// prepared, and spareTextB is their done-marker in the same way spareTextA is
					// for combos.
					if (myEdit.ControlType == ControlType.WebServer && c.CustomEditorServerId != "" && c.spareTextB == "")
					{
						System.Web.UI.WebControls.WebControl webctrl = (System.Web.UI.WebControls.WebControl)FindNestedControl(c.CustomEditorServerId, null);
						if(webctrl != null)
						{
							// Custom editors are moved farther off-screen, to -5000px.
							webctrl.Style.Add("left", "-5000px");
							webctrl.Style.Add("top", "-5000px");
							webctrl.Style.Add("position", "absolute");

							string sUniqueId = webctrl.UniqueID;
							sUniqueId = sUniqueId.Replace(":", "_");
							
							c.spareTextB = sUniqueId;
						}
					}
				}
			}
			foreach(WebGridTable t in Table.ChildTables)
			{
				PrepareCustomEditors(t);
			}
		}

		/// <summary>
		/// This method set corresponding editor scripts (jsFiles)
		/// </summary>
		/// <param name="page">Specifies the ASP.Nnet page</param>
		internal void RegisterCustomEditorScripts(System.Web.UI.Page page)
		{
			// Only the editors actually used somewhere in the root table tree are considered.
			WebGridCustomEditorCollection myEditors = Grid.GetUtilizedCustomEditors(Grid.RootTable);
			
			foreach (WebGridCustomEditor edit in myEditors)
			{
				if (edit.JavascriptFiles != "")
				{
					// JavascriptFiles is a semicolon-separated list, so a.js;b.js yields two
					// script tags.
					string[] jsFiles = edit.JavascriptFiles.Split(new char[1]{';'});
					foreach (string jsFile in jsFiles)
					{
						string [] strScriptWrite = new string[7];
						strScriptWrite[0] = "<script language='JScript";
						// The language attribute becomes JScript.Encode for encoded editor files
						// and JScript otherwise.
						strScriptWrite[1] = edit.JavascriptEncoded ? ".Encode" : "";
						strScriptWrite[2] = "' src='";
						// The resolved editor folder is joined directly to the file name, with an
						// empty slot between them.
						strScriptWrite[3] = Grid.ResolveEditorPath(edit.ScriptFolder);
						strScriptWrite[4] = "";
						strScriptWrite[5] = jsFile;
						strScriptWrite[6] = "'></script>";
						// The key depends on the editor name and the file, so each file's block
						// is kept.
						page.RegisterClientScriptBlock("WG_" + edit.Name + "_" + jsFile, string.Concat(strScriptWrite));
					}				
				}
			}
		}

		//register xml for each culture used
		internal void RegisterCultureXml(System.Web.UI.Page page)
		{
			System.Globalization.CultureInfo ci = Grid.LayoutSettings.GetWebGridCulture();
			// The culture name is used in both the island id and the registration key, so each
			// culture is registered once per page.
			string strScriptWrite = "<xml id='CIXml_" + ci.Name.ToString() + "'>";

			XMLCultureInfo xcult = new XMLCultureInfo(ci);
			// The island body is the OuterXml of the document built from the culture.
			strScriptWrite += xcult.CreateXMLCultureInfo().OuterXml;
			strScriptWrite += "</xml>";
			page.RegisterClientScriptBlock("WG_CIXml_" + ci.Name.ToString(), strScriptWrite);
		}

		internal void RegisterLanguageScript(System.Web.UI.Page page)
		{
			if (!InDesignMode)
			{
				LayoutSet LayoutSettings = Grid.LayoutSettings;

				LanguageMode LangMode = LayoutSettings.TextSettings.Language;
				// The folder is mapped to a physical path only to test whether the language file
				// exists.
				string FileAlias = Grid.Page.Server.MapPath(LayoutSettings.TextSettings.LocalizationFolder);
				string FileName = "";
				string LocName = "default";

				// UseCulture gives wglang_ plus the culture name and UseCustom gives wglang_ plus
				// UseLanguage, so a culture of fr-FR gives wglang_fr-FR.xml.
				switch (LangMode)
				{
					case LanguageMode.UseDefault:
						FileName = "default.xml";
						break;
					case LanguageMode.UseCulture:
						FileName = "wglang_" + LayoutSettings.GetWebGridCulture().Name + ".xml";
						break;
					case LanguageMode.UseCustom:
						FileName = "wglang_" + LayoutSettings.TextSettings.UseLanguage + ".xml";
						break;
				}
				// A backslash joins the physical folder and the file name for the existence check.
				FileAlias = FileAlias + @"\" + FileName;

				// A missing culture or custom file falls back to default.xml, and the locale name
				// stays default.
				if (LangMode != LanguageMode.UseDefault)
				{
					if (File.Exists(FileAlias))
					{
						if (LangMode == LanguageMode.UseCulture)
							LocName = LayoutSettings.GetWebGridCulture().Name;
						else
							LocName = LayoutSettings.TextSettings.UseLanguage;
					}
					else
						FileName = "default.xml";
				}

				// The src joins the virtual LocalizationFolder and the file name directly, so that
				// folder needs a trailing separator, and the locale name forms both the island id
				// and the key.
				string sXML = "<xml id='WGLang_" + LocName + "' src='" + LayoutSettings.TextSettings.LocalizationFolder + FileName + "' />";
				page.RegisterClientScriptBlock("WG_Lang_" + LocName, sXML);
			}
		}
	}
