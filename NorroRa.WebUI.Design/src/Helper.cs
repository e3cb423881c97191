/*
 * Static helpers that reach the ASP.NET design surface for the event editor. They fetch the
 * primary selected control and its designer. They read page scripts either from the MSHTML
 * document or from the root designer, which they obtain through its non-public RootDesigner
 * property, and split that text into Script entries by scanning for the function keyword. For a
 * new handler they build a stub with FormatFunctionBody and place it as a new head script element,
 * as a client script item of the root designer, or inside an existing inline script.
 * SwitchToHTMLView then uses the DTE automation model to show the source and place the caret
 * inside the stub.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using mshtml;
using EnvDTE;
using System.Windows.Forms;


namespace NorroRa.WebUI.Design
{
	public class Helper{
    
		public Helper(){	
		}

		internal static IDesigner GetISComponent(IDesignerHost designer, IContainer container){
			if (container != null){
				foreach( IComponent comp in container.Components ){
					// Picks the first component whose base type name contains "NorroRaControl"
					// after its first character.
					if(comp.GetType().BaseType != null && comp.GetType().BaseType.ToString().IndexOf("NorroRaControl") > 0)
						return designer.GetDesigner(comp);
				}    
			}
			return null;
		}

		internal static IDesigner GetSelectedComponentDesigner(IDesignerHost designer, IServiceProvider provider){
			IComponent component = GetSelectedComponent(provider);
			return designer.GetDesigner(component);			
		}

		/// <summary>
		/// The primary selection must be a WebControl for this cast to succeed.
		/// </summary>
		internal static WebControl GetSelectedComponent(IServiceProvider provider){
			ISelectionService selectionService = (ISelectionService) provider.GetService(typeof(ISelectionService));
			return (WebControl) selectionService.PrimarySelection;
		}

		/// <summary>
		/// Returns null instead of throwing when the element's document cannot be read or cast.
		/// </summary>
		internal static IHTMLDocument2 GetDocument2(IHTMLElement elem){
			try{
				return (IHTMLDocument2)elem.document;
			}catch{
				return null;
			}
		}

		internal static IHTMLDocument3 GetDocument3(IHTMLElement elem){
			try{
				return (IHTMLDocument3)elem.document;
			}catch{
				return null;
			}
		}

		
		internal static IHTMLWindow2 GetWindow(IHTMLElement elem){
			return GetDocument2(elem).parentWindow;
		}


		/// <summary>
		/// Concatenates the inner HTML of script elements whose language attribute is javascript,
		/// jscript or js in any letter case. Scripts without a language attribute are left out, and
		/// the parts are joined with no separator.
		/// </summary>
		internal static string GetScriptsString(IHTMLDocument3 doc){
			//Get all scripts
			IHTMLElementCollection scripts = doc.getElementsByTagName("script");
			string scriptStr = "";
			foreach (IHTMLElement script in scripts){
				object lang = script.getAttribute("language", 0); 
				string scriptLang = ""; 
				if(lang != null)
					scriptLang = lang.ToString();
				if(scriptLang != null)
					if(scriptLang.ToLower() == "javascript" || scriptLang.ToLower() == "jscript" || scriptLang.ToLower() == "js")
						scriptStr += script.innerHTML;
			} 

			return scriptStr;
		}

		internal static string GetScriptsString(ControlDesigner designer){
			//Get all scripts
			WebFormsRootDesigner rootDesigner = designer.GetType().InvokeMember("RootDesigner", BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.NonPublic, null, designer, null) as WebFormsRootDesigner;
			ClientScriptItemCollection clientScripts = rootDesigner.GetClientScriptsInDocument();
			
			string scriptStr = "";
			foreach(ClientScriptItem clientScript in clientScripts){
				scriptStr += clientScript.Text;
			}

			return scriptStr;
		}



		/// <summary>
		/// Scans the comment-stripped text for each occurrence of function and takes the name
		/// between it and the next ( and the parameters up to the following ). For "function
		/// Button1_OnClick(sender, e)" the name starts 9 characters after the keyword, past
		/// function and one space, giving Button1_OnClick and "sender, e". An anonymous "function("
		/// has its ( before that offset and is skipped.
		/// </summary>
		internal static ArrayList ParseScripts(string scripts){
			int start = 0;
			ArrayList funcs = new ArrayList ();

			int pos=1;
			scripts = Helper.RemoveCommentedFunctions(scripts);

			while (pos >= 0) {
				pos = scripts.IndexOf ("function", start);
				if(pos == -1)
					break;
			
				int pos2 = scripts.IndexOf ("(", pos);
				if (pos2 >= pos + 9) {
					string name = scripts.Substring (pos + 9, pos2 - (pos + 9));
					int pos3 =  scripts.IndexOf (")", pos2 + 1);
					string parms = scripts.Substring (pos2 + 1, pos3 - (pos2 + 1));
					Script sc = new Script ();
					sc.Name = name;
					sc.Parameters = parms;
					funcs.Add(sc);
				}
				// Restarting one character after the keyword moves the search on to the next
				// occurrence.
				start = pos+1;
			}

			return funcs;
		}

		internal static string RemoveCommentedFunctions(string scripts){
			int start = 0;

			int pos=1; int pos2=0;
			while (pos >= 0) {
				pos = scripts.IndexOf ("/*", start);
				if(pos == -1)
					break;
		
				pos2 = scripts.IndexOf ("*/", pos + 2);
				if(pos2 == -1)
					pos2 = scripts.Length;
				scripts = scripts.Remove(pos, pos2 - pos);
			}

			return scripts;
		}

		/// <summary>
		/// Builds the stub text: a function line with the given signature, braces, and return true.
		/// When the signature mentions controlId, the body declares a variable named after the
		/// control, so Button1_OnClick(controlId) with ID Button1 yields var Button1 =
		/// ISGetObject(controlId);. includeComment wraps the stub in &lt;!-- and --&gt;.
		/// </summary>
		internal static string FormatFunctionBody(string ctrlID, string function, bool includeComment){
			string fn = "";
			if(includeComment)
				fn += "\n\t\t<!--\n";

			fn+="\t\tfunction " + function + "\n";
			fn+="\t\t{\n";
			if(function.IndexOf("controlId") > 0)
				fn+="\t\t\tvar " + ctrlID + " = ISGetObject(controlId); \n";
			else 
				fn+="\t\t\t\n";

			fn+="\t\t\t\n";
			fn+="\t\t\treturn true;\n";
			fn+="\t\t}\n";
			if(includeComment)
				fn+="\t\t-->\n";

			return fn;
		}

		/// <summary>
		/// Adds nothing when the page has no HEAD element.
		/// </summary>
		internal static void AddNewScriptBlock(IHTMLDocument3 doc, string ctrlId, string function){
			//Get Head element
			IHTMLElementCollection elems = doc.getElementsByTagName("HEAD");
			if(elems!=null){
				if(elems.length > 0){
					IHTMLHeadElement head = elems.item(0, 0) as IHTMLHeadElement;
					if(head!=null){
						//Add the script block
						IHTMLDocument2 doc2 = (IHTMLDocument2) doc;
						IHTMLScriptElement script = doc2.createElement("script") as IHTMLScriptElement;
						script.type = "text/javascript";
						script.text = FormatFunctionBody(ctrlId, function, true);
						// setAttribute and appendChild are called through reflection on the COM
						// objects rather than through the typed interfaces.
						script.GetType().InvokeMember("setAttribute", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, script, new string[]{"language", "javascript"});
						
						//Add it to the head section
						head.GetType().InvokeMember("appendChild", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, head, new object[]{script});
					}
				}
			} 
		}

		/// <summary>
		/// Adds the stub as a client script item of the root designer, using the name before ( as
		/// the item's id.
		/// </summary>
		internal static void InsertFunctionToScriptBlock(ControlDesigner designer, string ctrlId, string function){
			WebFormsRootDesigner rootDesigner = designer.GetType().InvokeMember("RootDesigner", BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.NonPublic, null, designer, null) as WebFormsRootDesigner;
			
			if(rootDesigner!=null){
				string funcName = function;
				if(funcName.Contains("("))
					funcName = funcName.Substring(0, funcName.IndexOf("("));
				ClientScriptItem clientScript = new ClientScriptItem(Helper.FormatFunctionBody(ctrlId, function, true), null, "javascript", null, funcName);
				rootDesigner.AddClientScriptToDocument(clientScript);
			}
		}

		/// <summary>
		/// Targets the first script whose language is JavaScript and whose src is missing or empty;
		/// nothing changes when there is no such script.
		/// </summary>
		internal static void InsertFunctionToScriptBlock(IHTMLDocument3 doc, string ctrlId, string function){
			//Get all scripts
			IHTMLElementCollection scripts = doc.getElementsByTagName("SCRIPT");
			if(scripts!=null){
				if(scripts.length > 0){
					//Get the first script that doesn't have the src attribute set
					IHTMLScriptElement lastScript = null;
					foreach(IHTMLElement curScript in scripts){
						object lang = curScript.getAttribute("language", 0); 
						string scriptLang = null; 
						if(lang!=null)
							scriptLang = lang.ToString();
						if(scriptLang!=null){
							if(scriptLang.ToLower() == "javascript" || scriptLang.ToLower() == "jscript" || scriptLang.ToLower() == "js"){
								lang = curScript.getAttribute("src", 0);
								if(lang == null || lang.ToString() == ""){
									lastScript = curScript as IHTMLScriptElement;
									break;
								}
							}
						}
					}
					//Add the script block
					if(lastScript!=null){
						string oldtext = lastScript.text;
						// Without a closing --> the stub is appended at the end. With one, the
						// stub goes right after the last }, or just before the --> when no } is
						// found after the first character, so it stays inside the comment wrapper.
						if(oldtext.IndexOf("-->") == -1){
							lastScript.text = lastScript.text + "\n" + FormatFunctionBody(ctrlId, function, false);
						}else{
							if(oldtext.LastIndexOf("}") > 0){
								lastScript.text = oldtext.Insert(oldtext.LastIndexOf("}") + 1, "\n\n" + FormatFunctionBody(ctrlId, function, false));
							}else{
								lastScript.text = oldtext.Insert(oldtext.IndexOf("-->"), FormatFunctionBody(ctrlId, function, false));
							}
						}
					}

				}
			} 
		}

		/// <summary>
		/// Switches the active HTML window to its source tab, searches from the top for the
		/// function name and moves two lines down. With FormatFunctionBody's layout this passes the
		/// { line and lands on the first body line, where the caret goes to the first non-blank
		/// character.
		/// </summary>
		internal static void SwitchToHTMLView(IServiceProvider provider, string function) {
			EnvDTE.DTE dte = (DTE)provider.GetService(typeof(DTE));
			EnvDTE.HTMLWindow htmlWin = (EnvDTE.HTMLWindow)dte.ActiveDocument.ActiveWindow.Object;
			htmlWin.CurrentTab = EnvDTE.vsHTMLTabs.vsHTMLTabsSource;
			TextSelection editSelection = (TextSelection)dte.ActiveDocument.Selection;

			editSelection.MoveToLineAndOffset(1, 1, false);
			editSelection.FindText(function, (int)vsFindOptions.vsFindOptionsNone);
			editSelection.LineDown(false, 2);
			editSelection.StartOfLine(vsStartOfLineOptions.vsStartOfLineOptionsFirstText, false);			
		}
	}
}
