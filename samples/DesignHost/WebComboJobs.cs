// Design-host jobs of WebCombo (004):
//   mono DesignHost.exe WebCombo html                     design-time HTML of a new WebCombo (the licence notice)
//   mono DesignHost.exe WebCombo preview                  the preview past the licence check (renderer called directly)
//   mono DesignHost.exe WebCombo about                    runs the "&About" verb; prints the About box and closes it
//   mono DesignHost.exe WebCombo designer [Prop=Value...] runs the designer verb; sets the values in ComboDesigner,
//                                                         presses OK and prints the layout written back to the combo
// Under Mono, System.Web.UI.Design.ControlDesigner is not implemented (its constructor, Initialize,
// UpdateDesignTimeHtml and IsDirty throw NotImplementedException): the job then gives the designer
// its component as Initialize would, without the base constructor, and runs the verb handlers the
// designer's constructor would have put on its verbs.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NorroRa.WebUI.WebCombo;

namespace DesignHost
{
	public static class WebComboJobs
	{
		public static int Run(string[] args)
		{
			string job = args.Length > 0 ? args[0] : "html";
			DesignSurfaceHost host = new DesignSurfaceHost();
			WebCombo combo = new WebCombo();
			combo.ID = "WebCombo1";
			WebComboDesigner designer = CreateDesigner(host, combo);
			// The design surface asks for the preview first, as Visual Studio does.
			string html = designer.GetDesignTimeHtml();
			switch (job)
			{
				case "html":
					Console.WriteLine(html);
					return 0;
				case "preview":
					WebComboRenderer renderer = new WebComboRenderer(combo);
					renderer.Render();
					Console.WriteLine(renderer.GetHtmlString());
					return 0;
				case "about":
					WhenShown<frmAbout>(f => { Console.WriteLine(f._Info.Text); f.Close(); });
					Verb(designer, "&About", designer.OnAboutClick);
					return 0;
				case "designer":
					WhenShown<ComboDesigner>(f =>
					{
						for (int i = 1; i < args.Length; i++)
						{
							string[] pair = args[i].Split(new[] { '=' }, 2);
							PropertyDescriptor property = TypeDescriptor.GetProperties(f._Layout)[pair[0]];
							property.SetValue(f._Layout, property.Converter.ConvertFromInvariantString(pair[1]));
						}
						f._Grid.Refresh();
						f._OK.PerformClick();
					});
					Verb(designer, "&WebCombo.NET Designer...", designer.OnComboDesignerClick);
					SerializationInfo info = new SerializationInfo(typeof(LayoutSet), new FormatterConverter());
					combo.LayoutSettings.GetObjectData(info, new StreamingContext());
					foreach (SerializationEntry entry in info)
						Console.WriteLine(entry.Name + "=" + entry.Value);
					return 0;
			}
			Console.Error.WriteLine("unknown job: " + job);
			return 2;
		}

		internal static WebComboDesigner CreateDesigner(DesignSurfaceHost host, WebCombo combo)
		{
			try
			{
				host.Add(combo, combo.ID);
				return (WebComboDesigner)host.GetDesigner(combo);
			}
			catch (TargetInvocationException e) when (e.GetBaseException() is NotImplementedException)
			{
				WebComboDesigner designer = (WebComboDesigner)FormatterServices.GetUninitializedObject(typeof(WebComboDesigner));
				typeof(ComponentDesigner).GetField("_component", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(designer, combo);
				return designer;
			}
		}

		private static void Verb(WebComboDesigner designer, string text, EventHandler handler)
		{
			if (designer.Verbs != null)
			{
				foreach (DesignerVerb verb in designer.Verbs)
					if (verb.Text == text)
						{ DesignerVerb found = verb; handler = (s, e) => found.Invoke(); }
			}
			try
			{
				handler(designer, EventArgs.Empty);
			}
			catch (NotImplementedException e)
			{
				Console.WriteLine("(the designer's base class is not implemented here: " + e.TargetSite + ")");
			}
		}

		// Acts on the modal dialog of type T once the verb has shown it.
		private static void WhenShown<T>(Action<T> action) where T : Form
		{
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Visible)
					{
						timer.Stop();
						action((T)form);
						return;
					}
				}
			};
			timer.Start();
		}
	}
}
