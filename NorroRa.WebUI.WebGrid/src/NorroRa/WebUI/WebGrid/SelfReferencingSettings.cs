using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	///		Represents the settings used to show self-referencing tables.
	/// </summary>
	[Serializable()]
	[Description("")]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public partial class SelfReferencingSettings : ISerializable
	{
		/// <summary>
		/// Each constant below is both the field initializer and the DefaultValue attribute, so
		/// changing one also changes what Reset restores and what counts as modified for
		/// serialization.
		/// </summary>
		private const bool cModified		= false;
		private const bool cExpandColumnSwappable	= true;
		private const bool cFitColumnOnExpand		= false;
		private const string cChildDataField	= "";
		private const string cParentDataField	= "";
		private const string cExpandColumnMember	= "";
		private const ParentRootMode cParentRootMode = ParentRootMode.UseParentRootValue;
		/// <summary>
		/// A const of type object can only be null, so ParentRootValue is modified whenever it
		/// holds any value at all.
		/// </summary>
		private const object cParentRootValue	= null;
		private const bool cTreatOrphanRecordsAsRoot = true;
		private const bool cLoadOnDemand = false;
		private const bool cIsTreeViewSelectionMode = false;
		private const int cExpandColumnInnerTextPadding = 0;

		/// <summary>
		/// Cached lookup of the column named by ExpandColumnMember; it is filled lazily and only
		/// refreshed when ExpandColumnMember is set while Table is non-null.
		/// </summary>
		private WebGridColumn fExpandColumn						= null;
		internal bool enabled									= cModified;
		internal bool expandColumnSwappable					= cExpandColumnSwappable;
		internal bool fitColumnOnExpand						= cFitColumnOnExpand;
		internal string childDataMember							= cChildDataField;
		internal string parentDataMember							= cParentDataField;
		internal string expandColumnMember						= cExpandColumnMember;
		internal ParentRootMode parentRootMode					= cParentRootMode;
		internal object parentRootValue						= cParentRootValue;
		internal bool treatOrphanRecordsAsRoot					= cTreatOrphanRecordsAsRoot;
		internal bool loadOnDemand								= cLoadOnDemand;
		internal bool isTreeViewSelectionMode					= cIsTreeViewSelectionMode;
		internal int expandColumnInnerTextPadding				= cExpandColumnInnerTextPadding;
		/// <summary>
		/// Set from outside this class; while it is null the expand column cannot be resolved.
		/// </summary>
		internal WebGridTable table							= null;


		/// <summary>
		///		Initializes a new instance of the <see cref="SelfReferencingSettings"/> class.
		/// </summary>	
		public SelfReferencingSettings()
		{
		}

		#region Public Members
		/// <summary>
		///		Specifies whether the Grid must show the table in a self-referencing form.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cModified)]
		[Description("")]
		public bool Enabled
		{
			get{return enabled;}
			set{enabled = value;}
		}

		/// <summary>
		///		Specifies whether the Grid must replaces the Expand Column Member with the first column.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cExpandColumnSwappable)]
		[Description("")]
		internal bool ExpandColumnSwappable
		{
			get{return expandColumnSwappable;}
			set{expandColumnSwappable = value;}
		}

		/// <summary>
		///		Specifies whether the Grid is going to autofit the Expanded Column when performs some <b>Expand</b> action.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cFitColumnOnExpand)]
		[Description("")]
		public bool FitColumnOnExpand
		{
			get{return fitColumnOnExpand;}
			set{fitColumnOnExpand = value;}
		}

		/// <summary>
		///		Specifies which is the data field that'll be used to link child records with parent records.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor(typeof(DataFieldEditor), typeof(UITypeEditor))]
		[Description("")]
		[DefaultValue(cChildDataField)]
		public string ChildDataMember
		{
			get{return childDataMember;}
			set{childDataMember = value;}
		}

		/// <summary>
		///		Specifies which is the data field that'll be used to link parent records with child records.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor(typeof(DataFieldEditor), typeof(UITypeEditor))]
		[Description("")]
		[DefaultValue(cParentDataField)]
		public string ParentDataMember
		{
			get{return this.parentDataMember;}
			set{this.parentDataMember = value;}
		}

		/// <summary>
		///		Gets the <see cref="WebGridTable"/> object that contains the <see cref="WebGridColumn"/> that identifies the parent records.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WebGridTable Table
		{
			// Read-only here; the owning grid is expected to assign the internal table field.
			get{return table;}
		}
	
		/// <summary>
		///		Specifies which is the <see cref="WebGridColumn"/> that is going to contain the expand and collapse functionalities.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor(typeof(FieldTypeEditor), typeof(UITypeEditor))]
		[Description("")]
		[DefaultValue(cExpandColumnMember)]
		public string ExpandColumnMember
		{
			get{return this.expandColumnMember;}
			set
			{
				this.expandColumnMember = value;
				// When Table is null the old cached column stays in fExpandColumn, so the next
				// line can still act on a column that no longer matches the new name.
				if (Table != null)
					this.fExpandColumn = Table.Columns.GetNamedItem(this.ExpandColumnMember);
				// The expand column is kept out of the column chooser, because hiding it would
				// remove the expand and collapse controls.
				if (this.fExpandColumn != null)
					this.fExpandColumn.ShowInSelectColumns = SelectColumns.No;
			}
		}

		/// <summary>
		/// Resolves the column on first use, so a name that was set before Table was attached is
		/// still honoured later.
		/// </summary>
		internal WebGridColumn ExpandColumn
		{
			get
			{
				// A null result from GetNamedItem is not cached as a miss, so every read retries
				// the lookup until a match is found.
				if (this.fExpandColumn == null && Table != null)
					this.fExpandColumn = Table.Columns.GetNamedItem(this.ExpandColumnMember);
				return this.fExpandColumn;
			}
		}

		/// <summary>
		///		Specifies the mode to find the root records.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cParentRootMode)]
		[Description("")]
		public ParentRootMode ParentRootMode
		{
			get{return this.parentRootMode;}
			set{this.parentRootMode = value;}
		}

		/// <summary>
		///		Specifies a value to compare the current parent member against.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[Description("")]
		public object ParentRootValue
		{
			get{return this.parentRootValue;}
			set{this.parentRootValue = value;}
		}

		/// <summary>
		///		Specifies whether the Grid must treat orphan records as root records. An orphan record is the one that have a Parent value that doesn¡t match any Child value.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("")]
		[DefaultValue(cTreatOrphanRecordsAsRoot)]
		public bool TreatOrphanRecordsAsRoot
		{
			get{return this.treatOrphanRecordsAsRoot;}
			set{this.treatOrphanRecordsAsRoot = value;}
		}

		/// <summary>
		///		Specifies whether the grid must to load the data on demand. In this way the grid only inserts the root level records into the grid, the child records are loaded on demand as the parents are expanded.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("")]
		[DefaultValue(cLoadOnDemand)]
		public bool LoadOnDemand
		{
			get{return this.loadOnDemand;}
			set{this.loadOnDemand = value;}
		}

		/// <summary>
		///		Specifies whether the selection mode will use TreeView-like selection.<br/>If set to True then a child node will automatically be selected whenever their parent node is selected as well as other deselection behaviours.<br/>If set to False, there no such automatical selection change occurred in child nodes.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cIsTreeViewSelectionMode)]
		[Description("Specifies whether the selection mode will use TreeView-like selection.")]
		public bool IsTreeViewSelectionMode
		{
			get{return this.isTreeViewSelectionMode;}
			set{this.isTreeViewSelectionMode = value;}
		}

		/// <summary>
		///		Specifies the padding width that applied in the inner text of the expand column member.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cExpandColumnInnerTextPadding)]
		[Description("Specifies the padding width that applied in the inner text of the expand column member.")]
		public int ExpandColumnInnerTextPadding
		{
			get{return this.expandColumnInnerTextPadding;}
			set{this.expandColumnInnerTextPadding = value;}
		}

		#endregion // Public Members

		#region Overrides
		/// <summary>
		///		Returns a System.String which represents the current state of this object.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		///		Initia all values to the default ones.
		/// </summary>
		public void Reset()
		{
			// isTreeViewSelectionMode and expandColumnInnerTextPadding are not reset here, so
			// after deserialization they keep their field initializer values.
			enabled					= cModified;
			expandColumnSwappable		= cExpandColumnSwappable;
			fitColumnOnExpand			= cFitColumnOnExpand;
			childDataMember				= cChildDataField;
			parentDataMember			= cParentDataField;
			expandColumnMember			= cExpandColumnMember;
			parentRootMode				= cParentRootMode;
			parentRootValue			= cParentRootValue;
			treatOrphanRecordsAsRoot	= cTreatOrphanRecordsAsRoot;
			loadOnDemand				= cLoadOnDemand;
		}
		#endregion // Overrides

		#region IClonable Members
		/// <summary>
		///		Copy this object.
		/// </summary>
		public void Clone()
		{
			// The copy is neither returned nor stored, so calling Clone leaves the caller with
			// nothing.
			SelfReferencingSettings objCopy = new SelfReferencingSettings();
			objCopy.CopyFrom(this);
		}

		/// <summary>
		///		Copy a <see cref="SelfReferencingSettings"/> to this object.
		/// </summary>
		public void CopyFrom(SelfReferencingSettings objSource)
		{
			// Unlike CopyFromSerializable, this copies every value including defaults, so the
			// target ends up matching the source exactly.
			this.enabled					= objSource.Enabled;
			this.expandColumnSwappable		= objSource.ExpandColumnSwappable;
			this.fitColumnOnExpand			= objSource.FitColumnOnExpand;
			this.childDataMember			= objSource.ChildDataMember;
			this.parentDataMember			= objSource.ParentDataMember;
			this.expandColumnMember		= objSource.ExpandColumnMember;
			this.parentRootMode			= objSource.ParentRootMode;
			this.parentRootValue			= objSource.ParentRootValue;
			this.treatOrphanRecordsAsRoot	= objSource.TreatOrphanRecordsAsRoot;
			this.loadOnDemand				= objSource.LoadOnDemand;
			this.isTreeViewSelectionMode	= objSource.IsTreeViewSelectionMode;
			this.expandColumnInnerTextPadding = objSource.ExpandColumnInnerTextPadding;
		}

		/// <summary>
		///		Copy the deserialized <see cref="SelfReferencingSettings"/> to this object.
		/// </summary>
		public void CopyFromSerializable(SelfReferencingSettings objSource)
		{
			// Only non-default source values overwrite this object, so a source that was reset to
			// a default cannot clear a value already set here.
			if (objSource.Enabled)
			{
				this.enabled = objSource.Enabled;
			}
			if (objSource.ExpandColumnSwappable != cExpandColumnSwappable)
				expandColumnSwappable = objSource.ExpandColumnSwappable;
			if (objSource.FitColumnOnExpand != cFitColumnOnExpand)
				fitColumnOnExpand = objSource.FitColumnOnExpand;
			if (objSource.ChildDataMember != cChildDataField)
				childDataMember = objSource.ChildDataMember;
			if (objSource.ParentDataMember != cParentDataField)
				parentDataMember = objSource.ParentDataMember;
			if (objSource.ExpandColumnMember != cExpandColumnMember)
				expandColumnMember = objSource.ExpandColumnMember;
			if (objSource.ParentRootMode != cParentRootMode)
				parentRootMode = objSource.ParentRootMode;
			// Reference comparison; any non-null root value replaces the current one, even an
			// equal boxed value.
			if (objSource.ParentRootValue != null)
				this.parentRootValue = objSource.ParentRootValue;
			if (objSource.TreatOrphanRecordsAsRoot != cTreatOrphanRecordsAsRoot)
				this.treatOrphanRecordsAsRoot = objSource.TreatOrphanRecordsAsRoot;
			if (objSource.LoadOnDemand != cLoadOnDemand)
				this.loadOnDemand = objSource.LoadOnDemand;
		}
		#endregion // IClonable Members

		#region ISerializable Members
		/// <summary>
		///		Populate a <see cref="SerializationInfo"/> with the data needed to serialize the target object.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Fixes the assembly name recorded in the stream, so deserialization resolves the type
			// by that name rather than by the assembly that wrote it.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			// Only non-default values are written; the deserializing constructor calls Reset first
			// so that missing entries fall back to the defaults.
			if (ShouldSerializeEnabled())
			{
				info.AddValue("Enabled", this.Enabled);
			}
			if (ShouldSerializeExpandColumnSwappable())
			{
				info.AddValue("ExpandColumnSwappable", this.ExpandColumnSwappable);
			}
			if (ShouldSerializeFitColumnOnExpand())
			{
				info.AddValue("FitColumnOnExpand", this.FitColumnOnExpand);
			}
			if (ShouldSerializeChildDataMember())
			{
				info.AddValue("ChildDataMember", this.ChildDataMember);
			}
			if (ShouldSerializeParentDataMember())
			{
				info.AddValue("ParentDataMember", this.ParentDataMember);
			}
			if (ShouldSerializeExpandColumnMember())
			{
				info.AddValue("ExpandColumnMember", this.ExpandColumnMember);
			}
			if (ShouldSerializeParentRootMode())
			{
				info.AddValue("ParentRootMode", this.ParentRootMode);
			}
			if (ShouldSerializeParentRootValue())
			{
				info.AddValue("ParentRootValue", this.ParentRootValue);
			}
			if (ShouldSerializeTreatOrphanRecordsAsRoot())
			{
				info.AddValue("TreatOrphanRecordsAsRoot", this.TreatOrphanRecordsAsRoot);
			}
			if (ShouldSerializeLoadOnDemand())
			{
				info.AddValue("LoadOnDemand", this.LoadOnDemand);
			}

		}

		/// <summary>
		///		Initializes a new instance of the <see cref="SelfReferencingSettings"/> class with serialized data.
		/// </summary>
		protected SelfReferencingSettings(SerializationInfo info, StreamingContext context)
		{
			// Must run before the loop; entries absent from the stream rely on it for their
			// default values.
			Reset();
			foreach (SerializationEntry serEntry in info)
			{
				switch (serEntry.Name)
				{
					case "Enabled": { this.Enabled = (bool) serEntry.Value; break;}
					case "ExpandColumnSwappable": { this.ExpandColumnSwappable = (bool) serEntry.Value; break;}
					case "FitColumnOnExpand": { this.FitColumnOnExpand = (bool) serEntry.Value; break;}
					case "ChildDataMember": { this.ChildDataMember = (string) serEntry.Value; break;}
					case "ParentDataMember": { this.ParentDataMember = (string) serEntry.Value; break;}
					// This goes through the property setter, but Table is still null at this
					// point, so no column is resolved yet.
					case "ExpandColumnMember": { this.ExpandColumnMember = (string) serEntry.Value; break;}
					case "ParentRootMode": { this.ParentRootMode = (ParentRootMode) serEntry.Value; break;}
					case "ParentRootValue": { this.ParentRootValue = serEntry.Value; break;}
					case "TreatOrphanRecordsAsRoot": { this.TreatOrphanRecordsAsRoot = (bool) serEntry.Value; break;}
					case "LoadOnDemand": { this.LoadOnDemand = (bool) serEntry.Value; break;}
				}
			}
		}
		#endregion // ISerializable Members

		#region Internal Members
		/// <summary>
		/// Shares the ShouldSerialize checks with GetObjectData, so "modified" always means "would
		/// be written to the stream".
		/// </summary>
		internal bool IsModified()
		{
			if (ShouldSerializeEnabled())
				return true;
			if (ShouldSerializeExpandColumnSwappable())
				return true;
			if (ShouldSerializeFitColumnOnExpand())
				return true;
			if (ShouldSerializeChildDataMember())
				return true;
			if (ShouldSerializeParentDataMember())
				return true;
			if (ShouldSerializeExpandColumnMember())
				return true;
			if (ShouldSerializeParentRootMode())
				return true;
			if (ShouldSerializeParentRootValue())
				return true;
			if (ShouldSerializeTreatOrphanRecordsAsRoot())
				return true;
			if (ShouldSerializeLoadOnDemand())
				return true;

			return false;
		}

		#region ShouldSerializeMethods
		protected bool ShouldSerializeExpandColumnSwappable()
		{
			if (this.ExpandColumnSwappable != cExpandColumnSwappable)
				return true;
			return false;
		}

		protected bool ShouldSerializeChildDataMember()
		{
			if (this.ChildDataMember != cChildDataField)
				return true;
			return false;
		}

		protected bool ShouldSerializeParentDataMember()
		{
			if (this.ParentDataMember != cParentDataField)
				return true;
			return false;
		}
	
		protected bool ShouldSerializeExpandColumnMember()
		{
			if (this.ExpandColumnMember != cExpandColumnMember)
				return true;
			return false;
		}

		protected bool ShouldSerializeParentRootMode()
		{
			if (this.ParentRootMode != cParentRootMode)
				return true;
			return false;
		}

		protected bool ShouldSerializeParentRootValue()
		{
			// Object reference comparison against null: true for any assigned value.
			if (this.ParentRootValue != cParentRootValue)
				return true;
			return false;
		}

		protected bool ShouldSerializeTreatOrphanRecordsAsRoot()
		{
			if (this.TreatOrphanRecordsAsRoot != cTreatOrphanRecordsAsRoot)
				return true;
			return false;
		}
		#endregion // ShouldSerializeMethods
		#endregion // Internal Members
	}
}
