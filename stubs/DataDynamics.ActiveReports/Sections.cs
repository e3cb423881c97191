// Stand-in for DataDynamics ActiveReports' report sections (report/page/group headers and footers,
// detail) and their control and section collections.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DataDynamics.ActiveReports
{
	public enum SectionType
	{
		ReportHeader,
		PageHeader,
		GroupHeader,
		Detail,
		GroupFooter,
		PageFooter,
		ReportFooter
	}

	public enum GroupKeepTogether
	{
		None,
		FirstDetail
	}

	public class SectionCollection : IEnumerable
	{
		private readonly List<Section> list = new List<Section>();

		/// <summary>Adds a new section of the given type at the end, in print order.</summary>
		public void Add(SectionType type, string name)
		{
			Section section;
			switch (type)
			{
				case SectionType.ReportHeader: section = new ReportHeader(); break;
				case SectionType.PageHeader: section = new PageHeader(); break;
				case SectionType.GroupHeader: section = new GroupHeader(); break;
				case SectionType.Detail: section = new Detail(); break;
				case SectionType.GroupFooter: section = new GroupFooter(); break;
				case SectionType.PageFooter: section = new PageFooter(); break;
				default: section = new ReportFooter(); break;
			}
			section.Name = name;
			list.Add(section);
		}

		public Section this[string name]
		{
			get { return list.Find(s => s.Name == name); }
		}

		internal List<T> OfType<T>() where T : Section
		{
			List<T> found = new List<T>();
			foreach (Section s in list)
				if (s is T) found.Add((T)s);
			return found;
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public abstract class Section
	{
		private readonly ControlCollection controls = new ControlCollection();

		public string Name { get; set; }

		public ControlCollection Controls
		{
			get { return controls; }
		}

		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		/// <summary>Height in inches.</summary>
		public float Height { get; set; } = 0.25f;
		public bool Visible { get; set; } = true;
		public bool KeepTogether { get; set; }

		/// <summary>Raised once each time the section is printed, after its controls are bound.</summary>
		public event EventHandler Format;

		internal void RaiseFormat()
		{
			if (Format != null) Format(this, EventArgs.Empty);
		}

		/// <summary>Sets the height to the bottom of the lowest control; with growOnly it never shrinks.</summary>
		public void SizeToFit(bool growOnly)
		{
			float bottom = 0f;
			foreach (ReportControl c in controls)
				bottom = Math.Max(bottom, c.Top + c.Height);
			Height = growOnly ? Math.Max(Height, bottom) : bottom;
		}
	}

	public class ReportHeader : Section { }
	public class PageHeader : Section { }
	public class Detail : Section { }
	public class GroupFooter : Section { }
	public class PageFooter : Section { }
	public class ReportFooter : Section { }

	public class GroupHeader : Section
	{
		/// <summary>Field whose change starts a new group.</summary>
		public string DataField { get; set; }
		public GroupKeepTogether GroupKeepTogether { get; set; }
	}

	public class ControlCollection : IEnumerable
	{
		private readonly List<ReportControl> list = new List<ReportControl>();

		public void Add(ReportControl control)
		{
			list.Add(control);
		}

		public ReportControl this[string name]
		{
			get { return list.Find(c => c.Name == name); }
		}

		public ReportControl this[int index]
		{
			get { return list[index]; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
