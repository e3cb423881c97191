// Design-host jobs of NorroRa.WebUI.Design (006), the client-side event editor:
//   mono DesignHost.exe Design list        opens the editor on a client-event property of WebCombo1 on a
//                                          page and prints the page's script functions it lists
//   mono DesignHost.exe Design add         picks "Add New Handler - ...": prints the returned function
//                                          name and the page's head with the new script block
//   mono DesignHost.exe Design pick <n>    picks the n-th listed function (0-based) and prints its name
// Visual Studio's parts are plain stand-ins here: the page document is the mshtml stand-in holding
// the page's HTML, the root designer reads and writes that document's scripts, the editor service
// "drops down" the list by choosing the item named on the command line, the automation object
// (AutomationStandIn) moves a caret over the page's source. Mono's System.Design leaves
// ControlDesigner.Behavior and RootDesigner unimplemented (NotImplementedException), so they are
// patched (Lib.Harmony) to hand out the stand-ins, as Visual Studio's designer host would; the
// patch needs Mono's inlining off, so the job restarts itself with --optimize=-inline.
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;
using Control = System.Web.UI.Control;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using HarmonyLib;
using mshtml;
using NorroRa.WebUI.Design;
using NorroRa.WebUI.WebCombo;

namespace DesignHost
{
	public static class DesignJobs
	{
		internal const string Page =
			"<%@ Page Language=\"C#\" %>\n<html>\n<head runat=\"server\">\n<title>Combo</title>\n" +
			"<script language=\"javascript\" type=\"text/javascript\">\n" +
			"function WebCombo1_OnChange(controlId, text)\n{\n\treturn true;\n}\n" +
			"/* function OldHandler() {} */\n" +
			"function ShowInfo(message)\n{\n\talert(message);\n}\n" +
			"</script>\n</head>\n<body>\n<form id=\"form1\" runat=\"server\">\n" +
			"<isw:WebCombo id=\"WebCombo1\" runat=\"server\"></isw:WebCombo>\n</form>\n</body>\n</html>\n";

		private static PageRootDesigner root;
		private static PageBehavior behavior;
		private static AutomationStandIn automation;

		public static int Run(string[] args)
		{
			int? restarted = MonoDesignerPatches.RestartWithoutInlining(new[] { "Design" }.Concat(args).ToArray());
			if (restarted != null)
				return restarted.Value;
			string job = args.Length > 0 ? args[0] : "list";
			HTMLDocumentClass doc = new HTMLDocumentClass(Page);
			string value = Edit(doc, "OnChange", "controlId, text", job == "add" ? -2 : job == "pick" ? int.Parse(args[1]) : -1);
			Console.WriteLine("value: " + value);
			if (job == "add")
			{
				Console.WriteLine(((IHTMLElement)((IHTMLDocument3)doc).getElementsByTagName("head").item(0, 0)).outerHTML);
				// The editor moves the caret to the new handler on a timer, after the drop-down closes.
				if (automation.Placed.WaitOne(10000))
					Console.WriteLine("caret: line " + automation.Line + ", column " + automation.Column + ": " + automation.CurrentLine);
				else
					Console.WriteLine("caret: not moved");
			}
			return 0;
		}

		/// <summary>
		/// Opens the editor on WebCombo1's client event of that name, on the page held in doc.
		/// choice: the list index to pick, -1 for none, -2 for the last item (Add New Handler).
		/// </summary>
		internal static string Edit(HTMLDocumentClass doc, string eventName, string parameters, int choice)
		{
			Patch();
			DesignSurfaceHost host = new DesignSurfaceHost();
			WebCombo combo = new WebCombo();
			combo.ID = "WebCombo1";
			WebComboJobs.CreateDesigner(host, combo);
			root = new PageRootDesigner(doc);
			behavior = new PageBehavior((IHTMLElement)((IHTMLDocument3)doc).getElementsByTagName("isw:WebCombo").item("WebCombo1", 0));
			host.AddService(typeof(ISelectionService), new Selection(combo));
			host.AddService(typeof(IWindowsFormsEditorService), new DropDownService(choice));
			automation = new AutomationStandIn(doc.ToString);
			host.AddService(typeof(EnvDTE.DTE), automation.Dte);

			ClientEvents events = combo.LayoutSettings.ClientSideEvents;
			Context context = new Context(events, new ClientEventProperty(eventName, parameters), host);
			object value = new ClientSideEventEditor().EditValue(context, host, events[eventName]);
			context.PropertyDescriptor.SetValue(events, value);
			return events[eventName];
		}

		private static bool patched;

		private static void Patch()
		{
			if (patched)
				return;
			patched = true;
			Harmony harmony = new Harmony("DesignHost.Design");
			harmony.Patch(typeof(HtmlControlDesigner).GetProperty("Behavior").GetGetMethod(),
				prefix: new HarmonyMethod(typeof(DesignJobs).GetMethod("GetBehavior", BindingFlags.Static | BindingFlags.NonPublic)));
			harmony.Patch(typeof(System.Web.UI.Design.ControlDesigner).GetProperty("RootDesigner", BindingFlags.Instance | BindingFlags.NonPublic).GetGetMethod(true),
				prefix: new HarmonyMethod(typeof(DesignJobs).GetMethod("GetRootDesigner", BindingFlags.Static | BindingFlags.NonPublic)));
		}

		private static bool GetBehavior(ref IHtmlControlDesignerBehavior __result) { __result = behavior; return false; }
		private static bool GetRootDesigner(ref WebFormsRootDesigner __result) { __result = root; return false; }

		/// <summary>Stand-in for Visual Studio's page designer: its client scripts are the page document's.</summary>
		private class PageRootDesigner : WebFormsRootDesigner
		{
			private readonly HTMLDocumentClass doc;
			public PageRootDesigner(HTMLDocumentClass doc) { this.doc = doc; }

			public override ClientScriptItemCollection GetClientScriptsInDocument()
			{
				List<ClientScriptItem> items = new List<ClientScriptItem>();
				foreach (IHTMLElement e in ((IHTMLDocument3)doc).getElementsByTagName("script"))
					items.Add(new ClientScriptItem(e.innerHTML, (string)e.getAttribute("src", 0), (string)e.getAttribute("language", 0), (string)e.getAttribute("type", 0), (string)e.getAttribute("id", 0)));
				return new ClientScriptItemCollection(items.ToArray());
			}

			public override void AddClientScriptToDocument(ClientScriptItem scriptItem)
			{
				HTMLScriptElementClass script = (HTMLScriptElementClass)doc.createElement("script");
				script.setAttribute("id", scriptItem.Id);
				script.setAttribute("language", scriptItem.Language);
				script.text = scriptItem.Text;
				((HTMLElementClass)((IHTMLDocument3)doc).getElementsByTagName("head").item(0, 0)).appendChild(script);
			}

			public override void RemoveClientScriptFromDocument(string clientScriptId) { throw new NotSupportedException(); }
			public override string DocumentUrl { get { return "Combo.aspx"; } }
			public override bool IsDesignerViewLocked { get { return false; } }
			public override bool IsLoading { get { return false; } }
			public override WebFormsReferenceManager ReferenceManager { get { return null; } }
			public override string AddControlToDocument(Control newControl, Control referenceControl, System.Web.UI.Design.ControlLocation location) { throw new NotSupportedException(); }
			public override void RemoveControlFromDocument(Control control) { throw new NotSupportedException(); }
			protected override void GetControlViewAndTag(Control control, out IControlDesignerView view, out IControlDesignerTag tag) { view = null; tag = null; }
		}

		/// <summary>Stand-in for the designer behavior: the control's element in the page document.</summary>
		private class PageBehavior : IHtmlControlDesignerBehavior
		{
			private readonly object element;
			public PageBehavior(object element) { this.element = element; }
			public object DesignTimeElement { get { return element; } }
			public HtmlControlDesigner Designer { get; set; }
			public object GetAttribute(string attribute, bool ignoreCase) { return null; }
			public void RemoveAttribute(string attribute, bool ignoreCase) { }
			public void SetAttribute(string attribute, object value, bool ignoreCase) { }
			public object GetStyleAttribute(string attribute, bool designTimeOnly, bool ignoreCase) { return null; }
			public void RemoveStyleAttribute(string attribute, bool designTimeOnly, bool ignoreCase) { }
			public void SetStyleAttribute(string attribute, bool designTimeOnly, object value, bool ignoreCase) { }
		}

		/// <summary>Stand-in for the property window's drop-down: prints the list and picks an item.</summary>
		private class DropDownService : IWindowsFormsEditorService
		{
			private readonly int choice;
			public DropDownService(int choice) { this.choice = choice; }

			public void DropDownControl(System.Windows.Forms.Control control)
			{
				ListBox list = (ListBox)control;
				foreach (object item in list.Items)
					Console.WriteLine("item: " + item);
				if (choice != -1)
					list.SelectedIndex = choice == -2 ? list.Items.Count - 1 : choice;
			}

			public void CloseDropDown() { }
			public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
		}

		private class Selection : ISelectionService
		{
			private readonly object selected;
			public Selection(object selected) { this.selected = selected; }
			public object PrimarySelection { get { return selected; } }
			public int SelectionCount { get { return 1; } }
			public bool GetComponentSelected(object component) { return component == selected; }
			public System.Collections.ICollection GetSelectedComponents() { return new[] { selected }; }
			public void SetSelectedComponents(System.Collections.ICollection components) { }
			public void SetSelectedComponents(System.Collections.ICollection components, SelectionTypes selectionType) { }
			public event EventHandler SelectionChanged { add { } remove { } }
			public event EventHandler SelectionChanging { add { } remove { } }
		}

		/// <summary>
		/// The property window's descriptor of one client event of the combo's ClientEvents (an
		/// indexer there), carrying the event's parameter list.
		/// </summary>
		private class ClientEventProperty : PropertyDescriptor
		{
			public ClientEventProperty(string name, string parameters) : base(name, new Attribute[] { new EventParameterAttribute(parameters) }) { }
			public override Type ComponentType { get { return typeof(ClientEvents); } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return typeof(string); } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return ((ClientEvents)component)[Name]; }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { ((ClientEvents)component)[Name] = (string)value; }
			public override bool ShouldSerializeValue(object component) { return true; }
		}

		private class Context : ITypeDescriptorContext
		{
			private readonly IServiceProvider services;
			public Context(object instance, PropertyDescriptor property, IServiceProvider services) { Instance = instance; PropertyDescriptor = property; this.services = services; }
			public object Instance { get; private set; }
			public PropertyDescriptor PropertyDescriptor { get; private set; }
			public IContainer Container { get { return null; } }
			public object GetService(Type serviceType) { return services.GetService(serviceType); }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
		}
	}
}
