// Design-host jobs of WebCombo (004):
//   mono DesignHost.exe WebCombo html                     design-time HTML of a new WebCombo (the licence notice)
//   mono DesignHost.exe WebCombo preview                  the preview past the licence check (renderer called directly)
//   mono DesignHost.exe WebCombo about                    runs the "&About" verb; prints the About box and closes it
//   mono DesignHost.exe WebCombo designer [Prop=Value...] runs the designer verb; sets the values in ComboDesigner,
//                                                         presses OK and prints the layout written back to the combo
// Under Mono, System.Web.UI.Design's unimplemented designer members are patched (MonoDesignerPatches.cs);
// the patch needs Mono's inlining off, so the job restarts itself with --optimize=-inline.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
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
			int? restarted = MonoDesignerPatches.RestartWithoutInlining(new[] { "WebCombo" }.Concat(args).ToArray());
			if (restarted != null)
				return restarted.Value;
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
					Verb(designer, "&About");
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
					Verb(designer, "&WebCombo.NET Designer...");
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
			MonoDesignerPatches.Apply();
			host.Add(combo, combo.ID);
			return (WebComboDesigner)host.GetDesigner(combo);
		}

		private static void Verb(WebComboDesigner designer, string text)
		{
			foreach (DesignerVerb verb in designer.Verbs)
			{
				if (verb.Text == text)
					verb.Invoke();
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
