/*
 * Holds the image folder and image file names a WebGrid uses, each starting at a default constant,
 * and tracks which ones have been changed from those defaults. Every property except Folder just
 * reads or writes its backing field, while Folder falls back to the grid's ImagesDirectory app
 * setting when the folder itself is left at its default. The Is*Set checks drive both isEmpty and
 * GetObjectData, so serialization writes only changed values. The serialization constructor
 * restores every default first and then applies whatever named entries it finds. CopyFrom copies
 * every value, whereas CopyFromSerializable copies only values that differ from the defaults.
 */
namespace NorroRa.WebUI.WebGrid
{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System.Web.UI;

	#region ImageSettings
	/// <summary>
	/// Serializable together with ISerializable makes the runtime use GetObjectData and the
	/// protected constructor instead of copying fields one by one; InnerProperty persists the
	/// settings as a nested element inside the grid's markup.
	/// </summary>
	[Serializable()]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[Description("")]
	public class ImageSettings: ISerializable
	{
		/// <summary>
		/// Each constant is both the DefaultValue of its property and the baseline its Is*Set check
		/// compares against, so changing one changes what counts as set and what gets serialized.
		/// </summary>
		private const string C_DEFAULT_IMAGESDIR="/CommonLibrary/Images/";
		private const string C_DEFAULT_COLLAPSE="wg_minus.gif";
		private const string C_DEFAULT_EXPAND="wg_plus.gif";
		private const string C_DEFAULT_FILTER="wg_filter.gif";
		private const string C_DEFAULT_NEWROW="wg_newrow.gif";
		private const string C_DEFAULT_ASC="";
		private const string C_DEFAULT_DESC="";
		private const string C_DEFAULT_INPROGRESS="wg_inprogress.gif";
		private const string C_DEFAULT_EDIT="wg_edit.gif";
		private const string C_DEFAULT_GOTO="wg_goto.gif";
		private const string C_DEFAULT_CURROW="wg_currow.gif";
		private const string C_DEFAULT_COLPOINTER="wg_colptr.gif";
		private const string C_DEFAULT_MOREDATA="wg_more2.gif";
		private const string C_DEFAULT_REFRESH="wg_refresh2.gif";
		private const string C_DEFAULT_EXPORT="wg_export.gif";
		private const string C_DEFAULT_PRCOLLAPSE="wg_prcol.gif";
		private const string C_DEFAULT_PREXPAND="wg_prexp.gif";

		/// <summary>
		/// Backing fields, internal so other grid code can read them directly; these initializers,
		/// Reset and the serialization constructor each list the same defaults and have to be kept
		/// in step when a setting is added.
		/// </summary>
		internal string ImagesFolder	=	C_DEFAULT_IMAGESDIR;
		internal string CollapseImageFile	=	C_DEFAULT_COLLAPSE;
		internal string ExpandImageFile	=	C_DEFAULT_EXPAND;
		internal string FilterImageFile	=	C_DEFAULT_FILTER;
		internal string NewRowImageFile	=	C_DEFAULT_NEWROW;
		internal string SortAscImageFile		=	C_DEFAULT_ASC;
		internal string SortDescImageFile		=	C_DEFAULT_DESC;
		internal string InProgressImageFile=	C_DEFAULT_INPROGRESS;
		internal string EditImageFile		=	C_DEFAULT_EDIT;
		internal string GotoImageFile		=	C_DEFAULT_GOTO;
		internal string CurrentRowImageFile	=	C_DEFAULT_CURROW;
		internal string ColumnPointerImageFile	=	C_DEFAULT_COLPOINTER;
		internal string RefreshImageFile		=	C_DEFAULT_REFRESH;
		internal string MoreDataImageFile	=	C_DEFAULT_MOREDATA;
		internal string ExportImageFile		=	C_DEFAULT_EXPORT;
		internal string PreviewRowCollapseImageFile	=	C_DEFAULT_PRCOLLAPSE;
		internal string PreviewRowExpandImageFile		=	C_DEFAULT_PREXPAND;

		/// <summary>
		/// Owning grid; in this class only the Folder getter reads it, and the serialization
		/// constructor sets it to null, so it must be assigned before Folder is read while the
		/// folder is still at its default.
		/// </summary>
		internal WebGrid	_webGrid	=	null;

		public ImageSettings()
		{
		}

		//--------------------------------------------------------------
		[Description("Specifies the folder of all Images."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_IMAGESDIR)]
		public string Folder{
			// Resolves in order: an explicitly changed folder wins; otherwise, if the grid's
			// __psetting flag is on, the default is kept; otherwise a non-empty ImagesDirectory
			// app setting replaces it. Example: with the folder left at default, __psetting false
			// and ImagesDirectory set to /img/, the result is /img/; with the folder set to
			// /assets/, the grid is never consulted.
			get{
				if(ImagesFolder != C_DEFAULT_IMAGESDIR)
					return ImagesFolder;
				if(_webGrid.__psetting)
					return ImagesFolder;
				string sAppFolder = _webGrid.GetAppSetting("ImagesDirectory");
				if(sAppFolder != "")
					return sAppFolder;
				return ImagesFolder;
			}
			set{
				// Only the field changes; assigning the default string back makes the getter fall
				// back to the app setting again.
				ImagesFolder=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the collapse image file."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_COLLAPSE)]
		public string CollapseImage{
			// Like the other image properties below, this is a plain wrapper over its field with
			// no validation, so any string, including null, is stored as given.
			get{
				return CollapseImageFile;
			}
			set{
				CollapseImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the expand image file."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_EXPAND)]
		public string ExpandImage{
			get{
				return ExpandImageFile;
			}
			set{
				ExpandImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the filter image file."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_FILTER)]
		public string FilterImage{
			get{
				return FilterImageFile;
			}
			set{
				FilterImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the image to represent new row."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_NEWROW)]
		public string NewRowImage{
			get{
				return NewRowImageFile;
			}
			set{
				NewRowImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the sort ascending image."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_ASC)]
		public string SortAscImage{
			get{
				return SortAscImageFile;
			}
			set{
				SortAscImageFile=value;
			}
		}

		//--------------------------------------------------------------
		[Description("Specifies the sort descending image."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_DESC)]
		public string SortDescImage{
			get{
				return SortDescImageFile;
			}
			set{
				SortDescImageFile=value;
			}
		}

		//--------------------------------------------------------------
		[Description("Specifies the image that will be displayed when WebGrid is in progress processing request."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_INPROGRESS)]
		public string InProgressImage{
			get{
				return InProgressImageFile;
			}
			set{
				InProgressImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the image that represent the current row being edited."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_EDIT)]
		public string EditImage{
			get{
				return EditImageFile;
			}
			set{
				EditImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the image for jump-to-record function."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_GOTO)]
		public string GotoImage{
			get{
				return GotoImageFile;
			}
			set{
				GotoImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the image that represent the current selected/active row."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_CURROW)]
		public string CurrentRowImage{
			get{
				return CurrentRowImageFile;
			}
			set{
				CurrentRowImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the pointer image used to identify column's position when dragged from column headers or group columns."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_COLPOINTER)]
		public string ColumnPointerImage{
			get{
				return ColumnPointerImageFile;
			}
			set{
				ColumnPointerImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the image that represent the Load more data functionality."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_MOREDATA)]
		public string MoreDataImage{
			get{
				return MoreDataImageFile;
			}
			set{
				MoreDataImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the refresh image."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_REFRESH)]
		public string RefreshImage{
			get{
				return RefreshImageFile;
			}
			set{
				RefreshImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description("Specifies the export image filename."),NotifyParentProperty(true),DefaultValue(C_DEFAULT_EXPORT)]
		public string ExportImage{
			get{
				return ExportImageFile;
			}
			set{
				ExportImageFile=value;
			}
		}

		//--------------------------------------------------------------
		[Description(""),NotifyParentProperty(true),DefaultValue(C_DEFAULT_PRCOLLAPSE)]
		public string PreviewRowCollapseImage{
			get{
				return PreviewRowCollapseImageFile;
			}
			set{
				PreviewRowCollapseImageFile=value;
			}
		}
		//--------------------------------------------------------------
		[Description(""),NotifyParentProperty(true),DefaultValue(C_DEFAULT_PREXPAND)]
		public string PreviewRowExpandImage{
			get{
				return PreviewRowExpandImageFile;
			}
			set{
				PreviewRowExpandImageFile=value;
			}
		}

		//--------------------------------------------------------------
		public override string ToString() {
			return "";
		}//ToString

		//--------------------------------------------------------------
		public void Reset(){
			// Restores all seventeen fields to their constants, so Folder resolves through the app
			// setting again; _webGrid is left untouched.
			ImagesFolder		=	C_DEFAULT_IMAGESDIR;
			CollapseImageFile		=	C_DEFAULT_COLLAPSE;
			ExpandImageFile		=	C_DEFAULT_EXPAND;
			FilterImageFile		=	C_DEFAULT_FILTER;
			NewRowImageFile		=	C_DEFAULT_NEWROW;
			SortAscImageFile			=	C_DEFAULT_ASC;
			SortDescImageFile			=	C_DEFAULT_DESC;
			InProgressImageFile	=	C_DEFAULT_INPROGRESS;
			EditImageFile			=	C_DEFAULT_EDIT;
			GotoImageFile			=	C_DEFAULT_GOTO;
			ExportImageFile		=	C_DEFAULT_EXPORT;
			PreviewRowCollapseImageFile	=	C_DEFAULT_PRCOLLAPSE;
			PreviewRowExpandImageFile		=	C_DEFAULT_PREXPAND;
			CurrentRowImageFile		=	C_DEFAULT_CURROW;
			ColumnPointerImageFile	=	C_DEFAULT_COLPOINTER;
			RefreshImageFile		=	C_DEFAULT_REFRESH;
			MoreDataImageFile		=	C_DEFAULT_MOREDATA;
		}//Reset

		//---------------------------------------------------------------------------
		public void Clone(){
			ImageSettings loImg	=	new ImageSettings();
			loImg.CopyFrom(this);
		}//Clone

		//---------------------------------------------------------------------------
		public void CopyFrom(ImageSettings objSource)
		{
			// Reads through the source's public properties, so the folder copied is the source's
			// resolved Folder. When the source folder is at its default, this can bring in the app
			// setting value, which then counts as an explicit folder here; it also needs the
			// source's _webGrid to be assigned. Every field is overwritten, whether or not the
			// source value is a default.
			ImagesFolder		=	objSource.Folder;
			CollapseImageFile		=	objSource.CollapseImage;
			ExpandImageFile		=	objSource.ExpandImage;
			FilterImageFile		=	objSource.FilterImage;
			NewRowImageFile		=	objSource.NewRowImage;
			SortAscImageFile			=	objSource.SortAscImage;
			SortDescImageFile			=	objSource.SortDescImage;
			InProgressImageFile	=	objSource.InProgressImage;
			EditImageFile			=	objSource.EditImage;
			GotoImageFile			=	objSource.GotoImage;
			ExportImageFile		=	objSource.ExportImage;
			PreviewRowCollapseImageFile	=	objSource.PreviewRowCollapseImage;
			PreviewRowExpandImageFile		=	objSource.PreviewRowExpandImage;
			CurrentRowImageFile		=	objSource.CurrentRowImage;
			ColumnPointerImageFile	=	objSource.ColumnPointerImage;
			RefreshImageFile		=	objSource.RefreshImage;
			MoreDataImageFile		=	objSource.MoreDataImage;
		}//End Method : CopyFrom

		//--------------------------------------------------------------
		/// <summary>
		/// CopyFromSerializable
		/// </summary>
		public void CopyFromSerializable(ImageSettings objSource)
		{
			// Each value is taken only when it differs from its default, so a source left at
			// defaults never overwrites customised values here. Example: if the source
			// CollapseImage is at its default and this instance holds a custom collapse file, the
			// custom file stays, while a source ExpandImage of my_plus.gif replaces this
			// instance's value.
			if(objSource.Folder != C_DEFAULT_IMAGESDIR)
				ImagesFolder		=	objSource.Folder;
			if(objSource.CollapseImage != C_DEFAULT_COLLAPSE)
				CollapseImageFile		=	objSource.CollapseImage;
			if(objSource.ExpandImage !=	C_DEFAULT_EXPAND)
				ExpandImageFile		=	objSource.ExpandImage;
			if(objSource.FilterImage !=	C_DEFAULT_FILTER)
				FilterImageFile		=	objSource.FilterImage;
			if(objSource.NewRowImage !=	C_DEFAULT_NEWROW)
				NewRowImageFile		=	objSource.NewRowImage;
			if(objSource.SortAscImage !=C_DEFAULT_ASC)
				SortAscImageFile			=	objSource.SortAscImage;
			if(objSource.SortDescImage != C_DEFAULT_DESC)
				SortDescImageFile			=	objSource.SortDescImage;
			if(objSource.InProgressImage != C_DEFAULT_INPROGRESS)
				InProgressImageFile	=	objSource.InProgressImage;
			if(objSource.EditImage != C_DEFAULT_EDIT)
				EditImageFile			=	objSource.EditImage;
			if(objSource.GotoImage != C_DEFAULT_GOTO)
				GotoImageFile			=	objSource.GotoImage;
			if(objSource.ExportImage != C_DEFAULT_EXPORT)
				ExportImageFile		=	objSource.ExportImage;
			if(objSource.PreviewRowCollapseImage != C_DEFAULT_PRCOLLAPSE)
				PreviewRowCollapseImageFile	=	objSource.PreviewRowCollapseImage;
			if(objSource.PreviewRowExpandImage != C_DEFAULT_PREXPAND)
				PreviewRowExpandImageFile		=	objSource.PreviewRowExpandImage;
			if(objSource.CurrentRowImage != C_DEFAULT_CURROW)
				CurrentRowImageFile		=	objSource.CurrentRowImage;
			if(objSource.ColumnPointerImage != C_DEFAULT_COLPOINTER)
				ColumnPointerImageFile	=	objSource.ColumnPointerImage;
			if(objSource.RefreshImage != C_DEFAULT_REFRESH)
				RefreshImageFile		=	objSource.RefreshImage;
			if(objSource.MoreDataImage != C_DEFAULT_MOREDATA)
				MoreDataImageFile		=	objSource.MoreDataImage;
		}//End Method : CopyFromSerializable

		//----------------------------------------------------------------
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Sets the assembly name stored with the serialized type, which deserialization uses
			// to locate the type.
			info.AssemblyName   = "NorroRa.WebUI.WebGrid";
		    // Only properties that differ from their defaults are written, under keys that must
		    // match the names in the constructor's lookup table; keys left out deserialize as
		    // defaults. The folder written is the resolved Folder, so a folder that came from the
		    // app setting is stored as if it had been set explicitly.
		    if (IsFolderSet())
				info.AddValue("Folder", Folder);
			if (IsCollapseImageSet())
				info.AddValue("CollapseImage", CollapseImage);
			if(IsExpandImageSet())
				info.AddValue("ExpandImage", ExpandImage);
			if(IsFilterImageSet())
				info.AddValue("FilterImage", FilterImage);
			if(IsNewRowImageSet())
				info.AddValue("NewRowImage", NewRowImage);
			if(IsSortAscImageSet())
				info.AddValue("SortAscImage", SortAscImage);
			if(IsSortDescImageSet())
				info.AddValue("SortDescImage", SortDescImage);
			if(IsInProgressImageSet())
				info.AddValue("InProgressImage", InProgressImage);
			if(IsEditImageSet())
				info.AddValue("EditImage", EditImage);
			if(IsGotoImageSet())
				info.AddValue("GotoImage", GotoImage);
			if(IsExportImageSet())
				info.AddValue("ExportImage", ExportImage);
			if(IsPreviewRowCollapseImageSet())
				info.AddValue("PreviewRowCollapseImage", PreviewRowCollapseImage);
			if(IsPreviewRowExpandImageSet())
				info.AddValue("PreviewRowExpandImage", PreviewRowExpandImage);
			if(IsCurrentRowImageSet())
				info.AddValue("CurrentRowImage", CurrentRowImage);
			if(IsColumnPointerImageSet())
				info.AddValue("ColumnPointerImage", ColumnPointerImage);
			if(IsRefreshImageSet())
				info.AddValue("RefreshImage", RefreshImage);
			if(IsMoreDataImageSet())
				info.AddValue("MoreDataImage", MoreDataImage);
		}

		//----------------------------------------------------------------
		protected ImageSettings(SerializationInfo info, StreamingContext context) {
			// Builds the name-to-index table once and keeps it in ObjectTables.Table05, so later
			// deserializations skip this block. The switch below depends on these numbers, so a
			// new setting needs a key here, a case below and a matching AddValue in GetObjectData.
			if (ObjectTables.Table05==null) { 
				System.Collections.Hashtable loHash=new System.Collections.Hashtable(34,0.5f);
				loHash.Add("Folder",0);
				loHash.Add("CollapseImage",1);
				loHash.Add("ExpandImage",2);
				loHash.Add("FilterImage",3);
				loHash.Add("NewRowImage",4);
				loHash.Add("SortAscImage",5);
				loHash.Add("SortDescImage",6);
				loHash.Add("InProgressImage",7);
				loHash.Add("EditImage",8);
				loHash.Add("GotoImage",9);
				loHash.Add("ExportImage",10);
				loHash.Add("PreviewRowCollapseImage",11);
				loHash.Add("PreviewRowExpandImage",12);
				loHash.Add("CurrentRowImage",13);
				loHash.Add("ColumnPointerImage",14);
				loHash.Add("RefreshImage",15);
				loHash.Add("MoreDataImage",16);

				ObjectTables.Table05=loHash;
			}
			// Starts from the defaults because GetObjectData leaves out unchanged values, so any
			// setting that has no entry must end up at its default.
			ImagesFolder		=	C_DEFAULT_IMAGESDIR;
			CollapseImageFile		=	C_DEFAULT_COLLAPSE;
			ExpandImageFile		=	C_DEFAULT_EXPAND;
			FilterImageFile		=	C_DEFAULT_FILTER;
			NewRowImageFile		=	C_DEFAULT_NEWROW;
			SortAscImageFile			=	C_DEFAULT_ASC;
			SortDescImageFile			=	C_DEFAULT_DESC;
			InProgressImageFile	=	C_DEFAULT_INPROGRESS;
			EditImageFile			=	C_DEFAULT_EDIT;
			GotoImageFile			=	C_DEFAULT_GOTO;
			ExportImageFile		=	C_DEFAULT_EXPORT;
			PreviewRowCollapseImageFile	=	C_DEFAULT_PRCOLLAPSE;
			PreviewRowExpandImageFile		=	C_DEFAULT_PREXPAND;
			CurrentRowImageFile		=	C_DEFAULT_CURROW;
			ColumnPointerImageFile	=	C_DEFAULT_COLPOINTER;
			RefreshImageFile		=	C_DEFAULT_REFRESH;
			MoreDataImageFile		=	C_DEFAULT_MOREDATA;

			//webgrid member
			_webGrid		=	null;

			// Walks every stored entry; an entry with no name, or with a name missing from the
			// table, is skipped, so unknown keys cause no error.
			SerializationInfoEnumerator enumInfo=info.GetEnumerator();
			SerializationEntry enumEntry;
			while (enumInfo.MoveNext()){
				enumEntry		=	enumInfo.Current;
				string sKeyName	=	enumEntry.Name;
				if(sKeyName == null)
					continue;
				object oIndex	=	ObjectTables.Table05[sKeyName];
				if(oIndex == null)
					continue;

				// The index picks the property to assign. Each value is cast to string, and each
				// setter only stores its field, so a Folder read here is kept as given without
				// consulting a grid.
				switch((int)oIndex) {
					case 0:
						this.Folder					=	(string)enumEntry.Value;
						break;
					case 1:
						this.CollapseImage			=	(string)enumEntry.Value;
						break;
					case 2:
						this.ExpandImage			=	(string)enumEntry.Value;
						break;
					case 3:
						this.FilterImage			=	(string)enumEntry.Value;
						break;
					case 4:
						this.NewRowImage			=	(string)enumEntry.Value;
						break;
					case 5:
						this.SortAscImage			=	(string)enumEntry.Value;
						break;
					case 6:
						this.SortDescImage			=	(string)enumEntry.Value;
						break;
					case 7:
						this.InProgressImage		=	(string)enumEntry.Value;
						break;
					case 8:
						this.EditImage				=	(string)enumEntry.Value;
						break;
					case 9:
						this.GotoImage				=	(string)enumEntry.Value;
						break;
					case 10:
						this.ExportImage			=	(string)enumEntry.Value;
						break;
					case 11:
						this.PreviewRowCollapseImage	=	(string)enumEntry.Value;
						break;
					case 12:
						this.PreviewRowExpandImage		=	(string)enumEntry.Value;
						break;
					case 13:
						this.CurrentRowImage		=	(string)enumEntry.Value;
						break;
					case 14:
						this.ColumnPointerImage		=	(string)enumEntry.Value;
						break;
					case 15:
						this.RefreshImage			=	(string)enumEntry.Value;
						break;
					case 16:
						this.MoreDataImage			=	(string)enumEntry.Value;
						break;
				}
			}
		}//End Method : Constructor

		//------------------------------------------------------------------
		internal bool isEmpty(){
			// Returns true as soon as any setting differs from its default, and false only when
			// all seventeen match their defaults. The folder check goes through the resolved
			// Folder, so this reads _webGrid as well.
			if(IsFolderSet()) return true;
			if(IsCollapseImageSet()) return true;
			if(IsExpandImageSet()) return true;
			if(IsFilterImageSet()) return true;
			if(IsNewRowImageSet()) return true;
			if(IsSortAscImageSet()) return true;
			if(IsSortDescImageSet()) return true;
			if(IsInProgressImageSet()) return true;
			if(IsEditImageSet()) return true;
			if(IsGotoImageSet()) return true;
			if(IsExportImageSet()) return true;
			if(IsPreviewRowCollapseImageSet()) return true;
			if(IsPreviewRowExpandImageSet()) return true;
			if(IsCurrentRowImageSet()) return true;
			if(IsColumnPointerImageSet()) return true;
			if(IsRefreshImageSet()) return true;
			if(IsMoreDataImageSet()) return true;
			return false;
		}
		#region "Protected Methods"
		/// <summary>
		/// Unlike the other checks, this compares the resolved Folder rather than the field, so a
		/// folder taken from the ImagesDirectory app setting counts as set even while ImagesFolder
		/// holds the default.
		/// </summary>
		protected bool IsFolderSet(){
			if(Folder != C_DEFAULT_IMAGESDIR) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsCollapseImageSet(){
			// This and the checks below compare a field with its default using string value
			// equality, so assigning the default name back makes the setting unset again.
			if(CollapseImageFile != C_DEFAULT_COLLAPSE) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsExpandImageSet(){
			if(ExpandImageFile != C_DEFAULT_EXPAND) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsFilterImageSet(){
			if(FilterImageFile != C_DEFAULT_FILTER) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsNewRowImageSet(){
			if(NewRowImageFile != C_DEFAULT_NEWROW) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsSortAscImageSet(){
			if(SortAscImageFile != C_DEFAULT_ASC) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsSortDescImageSet(){
			if(SortDescImageFile != C_DEFAULT_DESC) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsInProgressImageSet(){
			if(InProgressImageFile != C_DEFAULT_INPROGRESS) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsEditImageSet(){
			if(EditImageFile != C_DEFAULT_EDIT) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsGotoImageSet(){
			if(GotoImageFile != C_DEFAULT_GOTO) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsExportImageSet(){
			if(ExportImageFile != C_DEFAULT_EXPORT) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsPreviewRowCollapseImageSet(){
			if(PreviewRowCollapseImageFile != C_DEFAULT_PRCOLLAPSE) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsPreviewRowExpandImageSet(){
			if(PreviewRowExpandImageFile != C_DEFAULT_PREXPAND) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsCurrentRowImageSet(){
			if(CurrentRowImageFile != C_DEFAULT_CURROW) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsColumnPointerImageSet(){
			if(ColumnPointerImageFile != C_DEFAULT_COLPOINTER) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsRefreshImageSet(){
			if(RefreshImageFile != C_DEFAULT_REFRESH) 
				return true;
			return false;
		}
		//--------------------------------------------------------------
		protected bool IsMoreDataImageSet(){
			if(MoreDataImageFile != C_DEFAULT_MOREDATA) 
				return true;
			return false;
		}
		
		#endregion //"Protected Methods"

	}//End Class:
	#endregion
}//End Namespace
