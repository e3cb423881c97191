/*
 * Defines four design-time and persistence types for a grid control: a settings object for a
 * custom cell editor, a collection of custom editors, a Visual Studio designer, and a filter entry
 * built on the group type. The editor settings and the filter implement ISerializable and write an
 * entry only when its guard reports a non-default value. On reading, they start from defaults and
 * apply entries by name. The collection writes each editor under its index and rebuilds itself by
 * adding the editor-typed entries back. The designer only gets its grid reference inside
 * GetDesignTimeHtml, so the host must render once before any verb handler runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[Description("")]
	public partial class WebGridCustomEditorBehavior : ISerializable
	{
		private const BaseEditorType DefaultBaseEditorType = BaseEditorType.Textbox;
		private const bool DefaultHasDropdownButton = false;
		private const int DefaultDropdownButtonWidth = 16;
		private const string DefaultDropdownButtonImageFile = "";
		private const DropdownButtonType DefaultDropdownButtonType = DropdownButtonType.Image;
		private const string DefaultTag = "";
		/// <summary>
		/// The field initializers, Reset, the deserializing constructor and the NonDefault checks
		/// all repeat the same defaults: Textbox, false, 16, empty string, Image, empty string.
		/// Change them together, along with the DefaultValue attributes, or round trips will drift.
		/// </summary>
		internal BaseEditorType baseEditorType = BaseEditorType.Textbox;
		internal bool hasDropdownButton = false;
		internal int dropdownButtonWidth = 16;
		internal string dropdownButtonImageFile = "";
		internal DropdownButtonType dropdownButtonType = DropdownButtonType.Image;
		internal string tag = "";

		public WebGridCustomEditorBehavior()
		{
		}

		/// <summary>
		/// DefaultValue lets the property grid and the designer tell a changed value from the
		/// default. NotifyParentProperty makes an edit here mark the owning property as changed.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("")]
		[DefaultValue(BaseEditorType.Textbox)]
		public BaseEditorType BaseEditorType
		{
			get
			{
				return baseEditorType;
			}
			set
			{
				baseEditorType = value;
			}
		}

		[Description("")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool HasDropdownButton
		{
			get
			{
				return hasDropdownButton;
			}
			set
			{
				hasDropdownButton = value;
			}
		}

		[NotifyParentProperty(true)]
		[DefaultValue(16)]
		[Description("")]
		public int DropdownButtonWidth
		{
			get
			{
				return dropdownButtonWidth;
			}
			set
			{
				dropdownButtonWidth = value;
			}
		}

		[Description("")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DropdownButtonImageFile
		{
			get
			{
				return dropdownButtonImageFile;
			}
			set
			{
				dropdownButtonImageFile = value;
			}
		}

		[Description("")]
		[DefaultValue(DropdownButtonType.Image)]
		[NotifyParentProperty(true)]
		public DropdownButtonType DropdownButtonType
		{
			get
			{
				return dropdownButtonType;
			}
			set
			{
				dropdownButtonType = value;
			}
		}

		[Description("")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		/// <summary>
		/// Returns an empty string for every instance, whatever the settings hold.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Puts the object back into the same state as a freshly constructed one.
		/// </summary>
		public void Reset()
		{
			this.baseEditorType = BaseEditorType.Textbox;
			hasDropdownButton = false;
			dropdownButtonWidth = 16;
			dropdownButtonImageFile = "";
			dropdownButtonType = DropdownButtonType.Image;
			tag = "";
		}

		public void Clone()
		{
			WebGridCustomEditorBehavior webGridCustomEditorBehavior = new WebGridCustomEditorBehavior();
			webGridCustomEditorBehavior.CopyFrom(this);
		}

		/// <summary>
		/// Copies all six values through the source's getters without conditions, so defaults in
		/// the source overwrite values here; objSource must not be null.
		/// </summary>
		public void CopyFrom(WebGridCustomEditorBehavior objSource)
		{
			this.baseEditorType = objSource.BaseEditorType;
			hasDropdownButton = objSource.HasDropdownButton;
			dropdownButtonWidth = objSource.DropdownButtonWidth;
			dropdownButtonImageFile = objSource.DropdownButtonImageFile;
			dropdownButtonType = objSource.DropdownButtonType;
			tag = objSource.Tag;
		}

		/// <summary>
		/// Copies only source values that differ from the defaults, so a default in the source
		/// leaves this object's value alone. For example, with this width at 20, a source width of
		/// 16 keeps 20 and a source width of 24 gives 24. A false HasDropdownButton in the source
		/// never clears a true value here.
		/// </summary>
		public void CopyFromSerializable(WebGridCustomEditorBehavior objSource)
		{
			if (objSource.BaseEditorType != BaseEditorType.Textbox)
			{
				baseEditorType = objSource.BaseEditorType;
			}
			if (objSource.HasDropdownButton)
			{
				hasDropdownButton = objSource.HasDropdownButton;
			}
			if (objSource.DropdownButtonWidth != 16)
			{
				dropdownButtonWidth = objSource.DropdownButtonWidth;
			}
			if (objSource.DropdownButtonImageFile != "")
			{
				dropdownButtonImageFile = objSource.DropdownButtonImageFile;
			}
			if (objSource.DropdownButtonType != DropdownButtonType.Image)
			{
				dropdownButtonType = objSource.DropdownButtonType;
			}
			if (objSource.Tag != "")
			{
				tag = objSource.Tag;
			}
		}

		/// <summary>
		/// Omitted entries read back as defaults, because the deserializing constructor resets
		/// every field before applying entries.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if (IsBaseEditorTypeNonDefault())
			{
				info.AddValue("BaseEditorType", BaseEditorType);
			}
			if (IsDropdownButtonTypeNonDefault())
			{
				info.AddValue("HasDropdownButton", HasDropdownButton);
			}
			if (IsDropdownButtonWidthNonDefault())
			{
				info.AddValue("DropdownButtonWidth", DropdownButtonWidth);
			}
			if (IsDropdownButtonImageFileNonDefault())
			{
				info.AddValue("DropdownButtonImageFile", DropdownButtonImageFile);
			}
			if (IsDropdownButtonTypeNonDefault())
			{
				info.AddValue("DropdownButtonType", DropdownButtonType);
			}
			if (IsTagNonDefault())
			{
				info.AddValue("Tag", Tag);
			}
		}

		/// <summary>
		/// Resets every field first, so a value missing from the stream keeps its default. Each
		/// entry is then matched by name; unknown names are ignored, and a value of the wrong type
		/// makes the cast throw InvalidCastException.
		/// </summary>
		protected WebGridCustomEditorBehavior(SerializationInfo info, StreamingContext context)
		{
			this.baseEditorType = BaseEditorType.Textbox;
			hasDropdownButton = false;
			dropdownButtonWidth = 16;
			dropdownButtonImageFile = "";
			dropdownButtonType = DropdownButtonType.Image;
			tag = "";
			foreach (SerializationEntry serializationEntry in info)
			{
				switch (serializationEntry.Name)
				{
					case "BaseEditorType":
						BaseEditorType = (BaseEditorType)serializationEntry.Value;
						break;
					case "HasDropdownButton":
						HasDropdownButton = (bool)serializationEntry.Value;
						break;
					case "DropdownButtonWidth":
						DropdownButtonWidth = (int)serializationEntry.Value;
						break;
					case "DropdownButtonImageFile":
						DropdownButtonImageFile = (string)serializationEntry.Value;
						break;
					case "DropdownButtonType":
						this.DropdownButtonType = (DropdownButtonType)serializationEntry.Value;
						break;
					case "Tag":
						Tag = (string)serializationEntry.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Returns true at the first guard that fires, and false only when none of the listed
		/// guards fire.
		/// </summary>
		internal bool IsAnyValueNonDefault()
		{
			if (IsBaseEditorTypeNonDefault())
			{
				return true;
			}
			if (IsDropdownButtonTypeNonDefault())
			{
				return true;
			}
			if (IsDropdownButtonWidthNonDefault())
			{
				return true;
			}
			if (IsDropdownButtonImageFileNonDefault())
			{
				return true;
			}
			if (IsDropdownButtonTypeNonDefault())
			{
				return true;
			}
			if (IsTagNonDefault())
			{
				return true;
			}
			return false;
		}

		protected bool IsBaseEditorTypeNonDefault()
		{
			return this.BaseEditorType != BaseEditorType.Textbox;
		}

		protected bool IsDropdownButtonWidthNonDefault()
		{
			return DropdownButtonWidth != 16;
		}

		/// <summary>
		/// String inequality compares content, so a null file name counts as non-default, just as a
		/// non-empty one does.
		/// </summary>
		protected bool IsDropdownButtonImageFileNonDefault()
		{
			return DropdownButtonImageFile != "";
		}

		protected bool IsDropdownButtonTypeNonDefault()
		{
			return this.DropdownButtonType != DropdownButtonType.Image;
		}

		protected bool IsTagNonDefault()
		{
			// A null Tag also counts as non-default here.
			return Tag != "";
		}
	}

	[Serializable]
	public class WebGridCustomEditorCollection : ISCollectionBase, ISerializable, IEnumerable
	{
		/// <summary>
		/// Walks the live collection by index rather than a snapshot, with no version check, so
		/// changes made during enumeration are seen directly.
		/// </summary>
		private class WebGridCustomEditorCollectionEnumerator : IEnumerator
		{
			private WebGridCustomEditorCollection collection;
			private int position;

			public WebGridCustomEditorCollectionEnumerator(WebGridCustomEditorCollection _WebGridCustomEditor)
			{
				collection = _WebGridCustomEditor;
				// Starts at -1 so that the first MoveNext lands on index 0.
				position = -1;
			}

			public bool MoveNext()
			{
				position++;
				return position < collection.Count;
			}

			public object Current
			{
				get
				{
					// Past the end this returns null instead of throwing. Before the first
					// MoveNext, position -1 reaches the indexer, which also returns null for a
					// negative index.
					if (position < collection.Count)
					{
						return collection[position];
					}
					return null;
				}
			}

			public void Reset()
			{
				this.position = -1;
			}
		}

		public WebGridCustomEditorCollection()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return new WebGridCustomEditorCollectionEnumerator(this);
		}

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public WebGridCustomEditor this[int index]
		{
			get
			{
				// An out-of-range index in either direction gives null rather than an exception.
				if (index >= Count || index < 0)
				{
					return null;
				}
				return (WebGridCustomEditor)base.List[index];
			}
		}

		/// <summary>
		/// Scans linearly with a case-sensitive string comparison, and the first match wins when
		/// names repeat. With no match, the loop ends with i equal to Count, and the range check
		/// turns that into null.
		/// </summary>
		public WebGridCustomEditor GetNamedItem(string name)
		{
			int i;
			for (i = 0; i < Count; i++)
			{
				if (this[i].Name == name)
				{
					break;
				}
			}
			if (i < Count && i >= 0)
			{
				return (WebGridCustomEditor)base.List[i];
			}
			return null;
		}

		/// <summary>
		/// An editor that the underlying list already contains is not added again and gives -1.
		/// Otherwise the index returned by ItemAdd is stored on the editor itself.
		/// </summary>
		public virtual int Add(WebGridCustomEditor webGridCustomEditor)
		{
			if (IndexOf(webGridCustomEditor) == -1)
			{
				int index = ItemAdd(webGridCustomEditor);
				webGridCustomEditor.Index = index;
				return index;
			}
			return -1;
		}

		/// <summary>
		/// Hands the source's own editor objects to Add rather than copies, unlike CopyFrom. Items
		/// already present are skipped by Add, and a null source does nothing.
		/// </summary>
		public void AddFromCollection(WebGridCustomEditorCollection passIn)
		{
			if (passIn == null)
			{
				return;
			}
			foreach (WebGridCustomEditor item in passIn)
			{
				Add(item);
			}
		}

		/// <summary>
		/// A null source returns null and leaves this collection untouched. Otherwise the
		/// collection is cleared, refilled with new editors copied one by one, and returned for
		/// chaining.
		/// </summary>
		public WebGridCustomEditorCollection CopyFrom(WebGridCustomEditorCollection passIn)
		{
			if (passIn == null)
			{
				return null;
			}
			Clear();
			foreach (WebGridCustomEditor webGridCustomEditor in passIn)
			{
				WebGridCustomEditor webGridCustomEditor2 = new WebGridCustomEditor();
				webGridCustomEditor2.CopyFrom(webGridCustomEditor);
				Add(webGridCustomEditor2);
			}
			return this;
		}

		/// <summary>
		/// Creates an editor with the given name only when none has that name yet; an existing name
		/// gives -1.
		/// </summary>
		public int Add(string name)
		{
			WebGridCustomEditor webGridCustomEditor = GetNamedItem(name);
			if (webGridCustomEditor == null)
			{
				WebGridCustomEditor webGridCustomEditor2 = new WebGridCustomEditor();
				webGridCustomEditor2.Name = name;
				return Add(webGridCustomEditor2);
			}
			return -1;
		}

		public void Insert(int index, WebGridCustomEditor webGridCustomEditor)
		{
			ItemInsert(index, webGridCustomEditor);
		}

		public void Remove(WebGridCustomEditor webGridCustomEditor)
		{
			ItemRemove(webGridCustomEditor);
		}

		protected void RemoveAtIndex(int index)
		{
			ItemRemove(index);
		}

		public void Clear()
		{
			ItemClear();
		}

		internal int IndexOf(WebGridCustomEditor webGridCustomEditor)
		{
			return base.List.IndexOf(webGridCustomEditor);
		}

		/// <summary>
		/// Only entries recorded with exactly the editor type are added, so the int Count entry is
		/// skipped. Add also drops any repeated reference.
		/// </summary>
		private WebGridCustomEditorCollection(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry serializationEntry in info)
			{
				if (serializationEntry.ObjectType == typeof(WebGridCustomEditor))
				{
					WebGridCustomEditor webGridCustomEditor = (WebGridCustomEditor)serializationEntry.Value;
					Add(webGridCustomEditor);
				}
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			// For two editors, this writes Count = 2 and then the editors under the names "0" and
			// "1".
			info.AddValue("Count", base.Count);
			for (int num = 0; num < base.Count; num++)
			{
				info.AddValue(num.ToString(), this[num]);
			}
		}
	}

	public sealed partial class WebGridDesigner : BaseDataListDesigner
	{
		/// <summary>
		/// Built once in the constructor and handed out unchanged by Verbs.
		/// </summary>
		private DesignerVerbCollection verbs;
		/// <summary>
		/// Stays null until GetDesignTimeHtml stores the component here; every verb handler and
		/// OnComponentChanged dereference it.
		/// </summary>
		private WebGrid grid = null;

		public WebGridDesigner()
		{
			this.verbs = new DesignerVerbCollection();
			// The ampersand in each verb text marks the access key shown in the designer's menu.
			this.verbs.Add(new DesignerVerb("&About", new EventHandler(OnAboutClick)));
			this.verbs.Add(new DesignerVerb("&Retrieve Structure", new EventHandler(OnRSClick)));
			this.verbs.Add(new DesignerVerb("Retrieve &Hierarchical Structure", new EventHandler(OnRHSClick)));
			DesignerVerb value = new DesignerVerb("&WebGrid.NET Designer...", new EventHandler(OnGridDesignerClick));
			verbs.Add(value);
		}

		/// <summary>
		/// Names the Visual Studio that hosts this designer ("V2005", "V2008", "V2010"), read from
		/// the version of its automation object; "Unknown" without one. The client-side event
		/// editor calls this by reflection.
		/// </summary>
		public string GetVisualStudioVersion()
		{
			Type dteType = Type.GetType("EnvDTE.DTE, envdte");
			// Type.GetType returns null when the automation assembly cannot be loaded, and the
			// service lookup needs a site. Either gap leaves dte null and ends in "Unknown".
			object dte = (dteType == null || Component.Site == null) ? null : Component.Site.GetService(dteType);
			string version = dte == null ? null : dteType.GetProperty("Version").GetValue(dte, null) as string;
			// Any version string other than the three listed, null included, also falls through to
			// "Unknown".
			switch (version)
			{
				case "8.0": return "V2005";
				case "9.0": return "V2008";
				case "10.0": return "V2010";
			}
			return "Unknown";
		}

		/// <summary>
		/// The current data source selection is pushed into the grid before the structure is
		/// retrieved, so the structure comes from it. Setting IsDirty makes the host persist the
		/// change, and UpdateDesignTimeHtml redraws the grid.
		/// </summary>
		public void OnRSClick(object sender, EventArgs e)
		{
			grid.dataSourceValue = GetSelectedDataSource();
			grid.RetrieveStructure();
			base.IsDirty = true;
			UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Same sequence as OnRSClick, but it builds the hierarchical structure.
		/// </summary>
		public void OnRHSClick(object sender, EventArgs e)
		{
			grid.dataSourceValue = GetSelectedDataSource();
			grid.RetrieveHierarchicalStructure();
			base.IsDirty = true;
			UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Shows a modal dialog given the grid and its license status, then disposes the dialog
		/// once it closes.
		/// </summary>
		public void OnAboutClick(object sender, EventArgs e)
		{
			LicenseInfoForm aboutDialog = new LicenseInfoForm();
			aboutDialog.licenseType = grid.licenseStat;
			aboutDialog.grid = grid;
			aboutDialog.ShowDialog();
			aboutDialog.Dispose();
		}

		/// <summary>
		/// The dialog gets the resolved data source, which is the enumerable rows, rather than the
		/// selection itself. Only an OK result redraws and marks the designer dirty; any other
		/// result leaves both alone.
		/// </summary>
		public void OnGridDesignerClick(object sender, EventArgs e)
		{
			GridDesigner gridDesigner = new GridDesigner(grid, GetResolvedSelectedDataSource());
			gridDesigner.ShowDialog();
			if (gridDesigner.DialogResult == DialogResult.OK)
			{
				UpdateDesignTimeHtml();
				base.IsDirty = true;
			}
			gridDesigner.Dispose();
		}

		// Opened to the grid's tables, which read the designer's data source to retrieve a structure.
		internal new IEnumerable GetResolvedSelectedDataSource()
		{
			return base.GetResolvedSelectedDataSource();
		}

		/// <summary>
		/// Lets the control be resized on the design surface; OnControlResize redraws after each
		/// resize.
		/// </summary>
		public override bool AllowResize
		{
			get
			{
				return true;
			}
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				return verbs;
			}
		}

		public void OnStylePresets(object o, EventArgs e)
		{
		}

		protected override void OnControlResize()
		{
			UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Loads Default.WGL from the Layout folder under the install folder. An empty width or
		/// height is then set to 500px by 250px, so the grid has a visible size.
		/// </summary>
		private void LoadDefaultLayout()
		{
			_ = grid.LayoutSettings;
			string text = grid.GetInstallFolder() + "\\Layout";
			grid.LoadLayout(text + "\\Default.WGL");
			if (grid.Width.IsEmpty)
			{
				grid.Width = new Unit("500px");
			}
			if (grid.Height.IsEmpty)
			{
				grid.Height = new Unit("250px");
			}
		}

		public override string GetDesignTimeHtml()
		{
			// The component is cast and stored on every call, and the grid gets a back-reference
			// to this designer.
			grid = (WebGrid)base.Component;
			grid.designer = this;
			_ = base.Component.Site.Name;
			// A Full license goes straight to rendering. Any status other than Full or Trial
			// returns the unlicensed notice. A Trial status returns the expired notice only when
			// trialExpired is set, and otherwise renders normally.
			if (grid.licenseStat != WebGrid.LicenseStat.Full)
			{
				if (grid.licenseStat != WebGrid.LicenseStat.Trial)
				{
					return "<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebGrid.NET Enterprise Edition - Unlicensed version</span><br><span style='color:navy; font-family: verdana; font-size: 8pt'>The system is unable to find the license needed to run this component.</span><br><span style='color:navy; font-family: verdana; font-size: 8pt'>For more information about the License Agreement of this component, please visit http://www.vendor.example or send email to accounts@vendor.example</span>";
				}
				if (grid.trialExpired)
				{
					return "<span style='color:red; font-family: verdana; font-size: 8pt; font-weight:bold'> WebGrid.NET Enterprise Edition - Trial period has expired.</span><br><span style='color:navy; font-family: verdana; font-size: 8pt'>The system is unable to find the design time license needed to use this component.</span><br><span style='color:navy; font-family: verdana; font-size: 8pt'>For more information to order this product, please visit <a href='http://www.vendor.example'>http://www.vendor.example</a> or send your inquiry to sales@vendor.example</span>";
				}
			}
			// On the first render without a layout set, the default layout is loaded and flagged
			// as pending. The host is told the component changed, with no member named, and the
			// designer is marked dirty so the layout gets persisted.
			if (grid.layoutSet == null)
			{
				LoadDefaultLayout();
				grid.layoutSet.hasPendingChanges = true;
				MemberDescriptor memberDescriptor = null;
				base.RaiseComponentChanged(memberDescriptor, "", "");
				UpdateDesignTimeHtml();
				base.IsDirty = true;
			}
			GridRenderer gridRenderer = new GridRenderer(grid);
			return gridRenderer.Render2();
		}

		/// <summary>
		/// Template editing is not offered: no frame and no verbs, empty content with editing
		/// disallowed, and SetTemplateContent ignores its input.
		/// </summary>
		protected override ITemplateEditingFrame CreateTemplateEditingFrame(TemplateEditingVerb verb)
		{
			return null;
		}

		protected override TemplateEditingVerb[] GetCachedTemplateEditingVerbs()
		{
			return null;
		}

		public override string GetTemplateContent(ITemplateEditingFrame editingFrame, string templateName, out bool allowEditing)
		{
			allowEditing = false;
			return "";
		}

		public override void SetTemplateContent(ITemplateEditingFrame editingFrame, string templateName, string templateContent)
		{
		}

		protected override void OnTemplateEditingVerbsChanged()
		{
		}

		public override void OnComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			// Base handling runs first. Only a change to DataSource or DataMember clears the
			// design-time rows, and a DataMember change is also copied to the root table.
			base.OnComponentChanged(sender, e);
			if (e.Member != null)
			{
				string memberName = e.Member.Name;
				if (memberName.Equals("DataSource") || memberName.Equals("DataMember"))
				{
					ClearDataRows();
					if (memberName.Equals("DataMember"))
					{
						grid.RootTable.DataMember = e.NewValue.ToString();
					}
				}
			}
		}

		protected void ClearDataRows()
		{
			// The base notification runs first. The root table's rows are replaced with an empty
			// collection only when a resolved data source exists; otherwise they are kept.
			base.OnDataSourceChanged();
			IEnumerable resolvedSelectedDataSource = GetResolvedSelectedDataSource();
			if (resolvedSelectedDataSource != null)
			{
				grid.RootTable.SetRows(new WebGridRowCollection());
			}
		}
	}

	/// <summary>
	/// A group entry used to hold one column filter. Group-only properties are hidden and return
	/// fixed values.
	/// </summary>
	[Serializable]
	[Description("")]
	public class WebGridFilter : WebGridGroup, ISerializable
	{
		private string filterText = "";
		private ColumnFilterType filterType = ColumnFilterType.NotSet;

		public WebGridFilter()
		{
		}

		/// <summary>
		/// Sets the fields directly, so, unlike the setters, nothing is mirrored into a bound
		/// column here.
		/// </summary>
		public WebGridFilter(string columnMember, ColumnFilterType filterType, string filterText)
		{
			ColumnMember = columnMember;
			this.filterType = filterType;
			this.filterText = filterText;
		}

		[Description("Gets or sets the filter text used to filter data row for specified column member.")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FilterText
		{
			get
			{
				return filterText;
			}
			// When a column is attached, the value is mirrored into it so the column and the
			// filter stay in step; without one, only the filter holds it.
			set
			{
				filterText = value;
				if (column != null)
				{
					column.filterText = value;
				}
			}
		}

		[Description("Gets or sets the Filter type for the column")]
		[DefaultValue(ColumnFilterType.NotSet)]
		[NotifyParentProperty(true)]
		public ColumnFilterType FilterType
		{
			get
			{
				return filterType;
			}
			set
			{
				filterType = value;
				if (column != null)
				{
					column.filterType = value;
				}
			}
		}

		/// <summary>
		/// Each of these four hides the inherited group setting behind a fixed, read-only value
		/// that is kept out of the property grid and out of designer serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public SortOrder SortOrder
		{
			get
			{
				return SortOrder.None;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GroupInterval GroupInterval
		{
			get
			{
				return GroupInterval.Default;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GroupMode GroupMode
		{
			get
			{
				return GroupMode.Default;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string GroupRowValueFormatString
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// The base copy runs first, then the filter fields and Name. The table reference is
		/// assigned rather than copied, so both filters point to the same table.
		/// </summary>
		public void CopyFrom(WebGridFilter objSource)
		{
			base.CopyFrom(objSource);
			filterText = objSource.filterText;
			filterType = objSource.FilterType;
			Name = objSource.Name;
			table = objSource.table;
		}

		/// <summary>
		/// The base constructor reads the group entries first; this loop then picks out only the
		/// two filter entries and ignores the rest.
		/// </summary>
		private WebGridFilter(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			foreach (SerializationEntry serializationEntry in info)
			{
				switch (serializationEntry.Name)
				{
					case "FilterText":
						filterText = (string)serializationEntry.Value;
						break;
					case "FilterType":
						filterType = (ColumnFilterType)serializationEntry.Value;
						break;
				}
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The inherited entries are written first. AssemblyName is set after that call, so
			// this value is the one kept.
			GetObjectData(info, context);
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if (IsFilterTextSet())
			{
				info.AddValue("FilterText", filterText);
			}
			if (IsFilterTypeSet())
			{
				info.AddValue("FilterType", FilterType);
			}
		}

		/// <summary>
		/// An empty filter text counts as unset and is left out of serialization. The field
		/// initializer restores the empty value on read.
		/// </summary>
		protected bool IsFilterTextSet()
		{
			return filterText != "";
		}

		/// <summary>
		/// NotSet is the unset value, so it is left out of serialization and restored by the field
		/// initializer on read.
		/// </summary>
		protected bool IsFilterTypeSet()
		{
			return filterType != ColumnFilterType.NotSet;
		}
	}
}
