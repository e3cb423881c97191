// Stand-in for Visual Studio's automation object (EnvDTE's DTE, its active Document, Window,
// HTMLWindow and TextSelection) as the design-host example hands it out: transparent proxies
// (RealProxy) that answer only the members Helper.SwitchToHTMLView calls, over the page document's
// source text, and the version the designers' GetVisualStudioVersion reads ("8.0", so new handlers
// go into the page's HTML document). The caret (line and column, 1-based) is really moved by those calls.
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using EnvDTE;

namespace DesignHost
{
	public class AutomationStandIn
	{
		private readonly Func<string> source;
		private string[] lines = new string[] { "" };

		public int Line = 1;
		public int Column = 1;
		/// <summary>Set once the caret has been put at the start of a line's text (the last call).</summary>
		public readonly ManualResetEvent Placed = new ManualResetEvent(false);
		public readonly DTE Dte;

		/// <summary>source: the page's source text, read when the source tab is shown.</summary>
		public AutomationStandIn(Func<string> source)
		{
			this.source = source;
			HTMLWindow html = Part<HTMLWindow>(Html);
			Window window = Part<Window>((name, args) => name == "get_Object" ? html : Unknown(name));
			TextSelection selection = Part<TextSelection>(Select);
			Document document = Part<Document>((name, args) =>
				name == "get_ActiveWindow" ? window : name == "get_Selection" ? (object)selection : Unknown(name));
			Dte = Part<DTE>((name, args) => name == "get_ActiveDocument" ? document : name == "get_Version" ? (object)"8.0" : Unknown(name));
		}

		public string CurrentLine { get { return lines[Line - 1]; } }

		private object Html(string name, object[] args)
		{
			if (name != "set_CurrentTab")
				return Unknown(name);
			if ((vsHTMLTabs)args[0] == vsHTMLTabs.vsHTMLTabsSource)
				lines = source().Replace("\r\n", "\n").Split('\n');
			return null;
		}

		private object Select(string name, object[] args)
		{
			switch (name)
			{
				case "MoveToLineAndOffset":
					Line = Math.Max(1, Math.Min((int)args[0], lines.Length));
					Column = Math.Max(1, Math.Min((int)args[1], CurrentLine.Length + 1));
					return null;
				case "FindText":
					// Searches forward from the caret; a match leaves the caret at its end.
					for (int line = Line, from = Column - 1; line <= lines.Length; line++, from = 0)
					{
						int at = lines[line - 1].IndexOf((string)args[0], from, StringComparison.Ordinal);
						if (at >= 0)
						{
							Line = line;
							Column = at + ((string)args[0]).Length + 1;
							return true;
						}
					}
					return false;
				case "LineDown":
					Line = Math.Min(Line + (int)args[1], lines.Length);
					Column = Math.Min(Column, CurrentLine.Length + 1);
					return null;
				case "StartOfLine":
					string text = CurrentLine;
					Column = (vsStartOfLineOptions)args[0] == vsStartOfLineOptions.vsStartOfLineOptionsFirstText ? text.Length - text.TrimStart().Length + 1 : 1;
					Placed.Set();
					return null;
			}
			return Unknown(name);
		}

		private static object Unknown(string name)
		{
			throw new NotSupportedException(name + " is not part of the automation stand-in.");
		}

		private static T Part<T>(Func<string, object[], object> answer)
		{
			return (T)new Proxy(typeof(T), answer).GetTransparentProxy();
		}

		private class Proxy : RealProxy
		{
			private readonly Func<string, object[], object> answer;
			public Proxy(Type type, Func<string, object[], object> answer) : base(type) { this.answer = answer; }

			public override IMessage Invoke(IMessage msg)
			{
				IMethodCallMessage call = (IMethodCallMessage)msg;
				try
				{
					return new ReturnMessage(answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
				}
				catch (Exception e)
				{
					return new ReturnMessage(e, call);
				}
			}
		}
	}
}
