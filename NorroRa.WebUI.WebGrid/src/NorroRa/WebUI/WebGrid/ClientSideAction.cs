using System;
using System.Collections;
using System.Xml;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for ClientSideAction.
	/// </summary>
	public class ClientSideAction
	{
		/// <summary>
		/// Grid whose ID addresses the generated script when BuildActionScript is given no grid ID.
		/// </summary>
		internal WebGrid _oGrid = null;
		/// <summary>
		/// Keyed by action name, so queuing the same action twice before the table is cleared
		/// throws an ArgumentException from Hashtable.Add.
		/// </summary>
		internal Hashtable Actions = new Hashtable();
		/// <summary>
		/// Actions queued by other grids, keyed by a two-element {gridId, actionName} array; arrays
		/// compare by reference, so these keys never collide.
		/// </summary>
		internal Hashtable PostBackActions = new Hashtable();
		
		public ClientSideAction(WebGrid _grid)
		{
			_oGrid = _grid;
		}
		/// <summary>
		/// Replace semicolons ; in string with escape characters
		/// </summary>
		/// <param name="sText">String for replacing</param>
		/// <returns>Processed string</returns>
		public string FixColon(string sText)
		{
			return sText.Replace( ";", "&#59;");
		}

		/// <summary>
		/// Add name-value pair to client window.
		/// </summary>
		/// <param name="tagName">Name to send to client</param>
		/// <param name="data">Value to send to client</param>
		public void AddString(string tagName, string data)
		{
			// Added straight to Actions, so it is not mirrored to the postback grid. The pair is
			// written later as a CDATA element, not as script.
			Actions.Add("AddString", new string[]{tagName,data});
		}

		/// <summary>
		/// Refresh client window.
		/// </summary>
		public void Refresh()
		{
			_addToAction("Refresh", null);
		}

		/// <summary>
		/// Refresh all client windows opened from same grid.
		/// </summary>
		public void RefreshAll()
		{
			_addToAction("RefreshAll", null);
		}

		/// <summary>
		/// Display alert for client window.
		/// </summary>
		/// <param name="text">Message to display as an alert</param>
		public void Alert(string text)
		{
			// Only the local queue is used, not _addToAction, so another grid's postback does not
			// pick this up. The same holds for NavigateTo, DisplayErrorBox, InvokeScript and
			// OpenWindow.
			Actions.Add("Alert", text);
		}

		/// <summary>
		/// Client window navigate to new URL.
		/// </summary>
		/// <param name="location">New location URL</param>
		public void NavigateTo(string location)
		{
			Actions.Add("NavigateTo", location);
		}


		/// <summary>
		/// Client windowy display error box, with given caption and error message
		/// </summary>
		/// <param name="caption">Title for error box</param>
		/// <param name="errorMessage">Message to display</param>
		public void DisplayErrorBox(string caption, string errorMessage)
		{
			Actions.Add("DisplayError", new string[]{caption, errorMessage});
		}
		
		/// <summary>
		/// Client window must show its contents.
		/// </summary>
		public void Show()
		{
			_addToAction("Show", null);
		}


		/// <summary>
		/// Client window must hide itself.
		/// </summary>
		public void Hide()
		{
			_addToAction("Hide", null);
		}


		/// <summary>
		/// Set focus to client window.
		/// </summary>
		public void SetFocus()
		{
			_addToAction("SetFocus", null);
		}

		/// <summary>
		/// Refresh ChildTable on client window. (In case of MasterChild Table window have to types of client window one 
		/// for MasterTable and one for ChildTable.)
		/// </summary>
		/// <param name="tblName">ChildTable name</param>
		public void RefreshChildTable(string tblName)
		{
			_addToAction("RefreshCT", tblName);
		}


		/// <summary>
		/// Invokes given script on client window.
		/// </summary>
		/// <param name="functionString">Source code of function to invoke</param>
		public void InvokeScript(string functionString)
		{
			// The script is emitted unchanged by BuildActionScript, so the caller must pass valid
			// JavaScript.
			Actions.Add("Invoke", functionString);
		}
		
		/// <summary>
		/// Invokes given script on client with parameters.
		/// </summary>
		/// <param name="functionName">Function name to invoke</param>
		/// <param name="functionParameters">Parameters</param>
		public void InvokeScript(string functionName, FunctionParameter[] functionParameters)
		{
			// Builds a comma-separated argument list. Number parameters are inserted raw; anything
			// else is escaped and double-quoted. For example (5, "a\"b") gives f(5,"a\"b");
			string res = "";
			foreach(FunctionParameter p in functionParameters)
			{
				if(p.Type == "number")
				{
					res += p.Value;
				}
				else
				{
					res += '\"'+_jsEncode(p.Value)+'\"';
				}
				res += ",";
			}
			// Drops the trailing comma; with no parameters the call becomes functionName();
			if(res != "")
				res = res.Substring(0, res.Length-1);
			Actions.Add("Invoke", functionName+"("+res+");");
		}
		
		/// <summary>
		/// Sets status line on client window.
		/// </summary>
		/// <param name="status">Status to show on BrowserWindow</param>
		public void SetStatus(string status)
		{
			_addToAction("SetStatus", status);
		}

		/// <summary>
		/// Opens a new browser window via JavaScript from within the DataGrid
		/// </summary>
		/// <param name="sUrl">URL to open in new window</param>
		/// <param name="sName">Name to use for new window</param>
		/// <param name="sFeatures">Features for window</param>
		public void OpenWindow(string sUrl, string sName, string sFeatures)
		{
			Actions.Add("OpenWindow", new string[]{sUrl, sName, sFeatures});
		}


		/// <summary>
		/// Queues the action here and, when a different grid caused the postback, also on that
		/// grid, tagged with this grid's ID, so the postback response carries it.
		/// </summary>
		private void _addToAction(string actionName, string param)
		{
			Actions.Add(actionName, param);
			// IntersoftControls.PostBackGrid is dereferenced without a null check, so it must be
			// set before any of these actions run.
			WebGrid postBackGrid = IntersoftControls.PostBackGrid;
			if(postBackGrid.name != _oGrid.name)
				postBackGrid.ClientAction.PostBackActions.Add(new string[2]{_oGrid.name, actionName}, param);
		}

		/// <summary>
		/// Returns one script statement for the action, or "" when the action writes into doc
		/// instead (AddString) or the name is unknown. gridId null means this grid.
		/// </summary>
		internal string BuildActionScript(XmlDocument doc, string gridId, string actionName, object param)
		{
			XmlElement rootNode = doc.DocumentElement;
			string id = "", result = "";
			string[] tempStringArray = null;

			if(gridId != null)
				id = gridId;
			else
				id = _oGrid.name;

			// Lets the param.ToString() calls below run for parameterless actions.
			if(param == null) param = "";

			switch (actionName) 
			{
				case "AddString":
					#region New client window property added
					tempStringArray = (string[])param;
					// Element 0 is the node name and element 1 the text. The node is appended to
					// the document root, not to the script.
					rootNode.AppendChild(cdataNode(doc, tempStringArray.GetValue(0).ToString(), tempStringArray.GetValue(1).ToString()));
					#endregion
					break;
				case "Refresh":
					#region Client window must refresh itself.
					result = "wgGetGridById('" + id + "').Refresh();";
					#endregion
					break;
				case "RefreshAll":
					#region Client window and its connected table client windows must refresh themselves.
					result = "wgGetGridById('" + id + "').RefreshAll();";
					#endregion
					break;
				case "Alert":
					#region Display alert.
					result = "alert(\"" + _jsEncode(param.ToString()) + "\");";
					#endregion
					break;
				case "NavigateTo":
					#region Navigate to new URL
					result = "window.location = '" + _jsEncode(param.ToString()) + "';";
					#endregion
					break;
				case "DisplayError":
					#region Display error box on client
					tempStringArray = (string[])param;
					// The message (index 1) goes before the caption (index 0), the reverse of the
					// order in which DisplayErrorBox stores them.
					result = "wgDisplayErrBox(wgGetGridById('" + id 
						+ "'), \"" + _jsEncode(tempStringArray.GetValue(1).ToString())  
						+ "\",\"" + _jsEncode(tempStringArray.GetValue(0).ToString())   
						+ "\");"; 
					#endregion
					break;
				case "Show":
					#region Client window must show.
					result = "wgGetGridById('" + id + "').show();";
					#endregion
					break;
				case "Hide":
					#region Client window must hide.
					result = "wgGetGridById('" + id + "').hide();";
					#endregion
					break;
				case "SetFocus":
					#region Active window on client.
					result = "wgGetGridById('" + id + "').setFocus();";
					#endregion
					break;
				case "RefreshCT":
					#region Refresh client child table.
					result = "wgGetGridById('" + id + "').Tables['" + _jsEncode(param.ToString()) + "'].Refresh();";
					#endregion
					break;
				case "Invoke":
					#region New client-side script invoked on client.
					result = param.ToString();
					#endregion
					break;
				case "SetStatus":
					#region Client-window status line must change.
					result = "wgGetGridById('" + id + "').setStatus1('"+_jsEncode(param.ToString())+"');";
					#endregion
					break;
				case "OpenWindow":
					#region New client-window opened.
					tempStringArray = (string[])param;
					// An empty window name passes the JavaScript literal null rather than an empty
					// string.
					string sName = "null";
					if(tempStringArray.GetValue(1).ToString() != "")
						sName = "'" + _jsEncode(tempStringArray.GetValue(1).ToString()) + "'";
					result = "window.open('"+_jsEncode(tempStringArray.GetValue(0).ToString())
						+"', "+sName
						+", '"+_jsEncode(tempStringArray.GetValue(2).ToString())+"');";
					#endregion
					break;
			}
			return result;
		}


		private static string _jsEncode(string value)
		{
			if(value == null) return "";
			System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
			foreach(char c in value)
			{
				switch(c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '\'': sb.Append("\\'"); break;
					case '\"': sb.Append("\\\""); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '<': sb.Append("\\u003c"); break;
					case '>': sb.Append("\\u003e"); break;
					case '&': sb.Append("\\u0026"); break;
					default:
						if(c < ' ' || c == '\u2028' || c == '\u2029')
							sb.AppendFormat("\\u{0:x4}", (int)c);
						else
							sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}


		private XmlNode textNode(XmlDocument htmlDoc, string name, string value)
		{
			XmlNode node = htmlDoc.CreateNode(XmlNodeType.Element, name, "");
			node.InnerText = value;
			return node;
		}


		/// <summary>
		/// Builds &lt;name&gt;&lt;![CDATA[value]]&gt;&lt;/name&gt;, so markup characters in the
		/// value are kept as text without entity encoding.
		/// </summary>
		private XmlNode cdataNode(XmlDocument htmlDoc, string name, string value)
		{
			XmlNode node = textNode(htmlDoc, name, "");
			XmlNode cdata = htmlDoc.CreateNode( XmlNodeType.CDATA, name, "" );
			cdata.InnerText = value;
			node.AppendChild( cdata );
			return node;
		}
	}
}
