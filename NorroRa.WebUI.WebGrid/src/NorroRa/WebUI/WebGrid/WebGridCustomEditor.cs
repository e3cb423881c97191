using System;
using System.ComponentModel;
using System.Web.UI;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;



namespace NorroRa.WebUI.WebGrid
{
    /// <summary>
    /// Represents a customized editor object.
    /// </summary>
    [Serializable]
    [Description("")]
    [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
    public partial class WebGridCustomEditor : NamedObjectBase, ISerializable
    {
        //-- Values' constants --//
        #region Constants

        private const string DEFAULT_NAME = "";
        private const int DEFAULT_INDEX = 0;
        private const ControlType DEFAULT_CONTROLTYPE = NorroRa.WebUI.WebGrid.ControlType.ServerControl;
        private const PersistenceType DEFAULT_PERSISTENCE = PersistenceType.GridLevel;
        private const string DEFAULT_JAVASCRIPT_FILES = "";
        private const bool DEFAULT_JAVASCRIPT_ENCODED = false;
        private const string DEFAULT_SCRIPT_FOLDER = "";
        private const string DEFAULT_SERVER_CONTROL_FULL_NAME = "";
        //-- Support --//
        internal WebGrid _Grid = null;

        #endregion
        //-- Variables declaration --//
        #region Variables

        internal PersistenceType PersistenceSetting = PersistenceType.GridLevel;
        // This property identifies the customized editor.
        internal string NameValue = DEFAULT_NAME;
        internal int _Index = DEFAULT_INDEX;
        internal ControlType ControlTypeValue = DEFAULT_CONTROLTYPE;
        // This property specifies if the customized editor (the script or the server control) is persistent (PersistenceType.GridLevel) 
        // or not (PersistenceType.ClientLevel) in the Web pages returned to the client
        internal PersistenceType PersistenceValue = DEFAULT_PERSISTENCE;
        // This property specifies the client side scripts accompanying the customized editor. 
        // This property is meaningful only for the scripts.
        internal string JavascriptFilesValue = DEFAULT_JAVASCRIPT_FILES;
        // This property is meaningful only for the script editors; it specifies if the client side scripts 
        // accompanying the editor are encoded or not.
        internal bool JavascriptEncodedValue = DEFAULT_JAVASCRIPT_ENCODED;
        // Specifies the folder committed to store external js created by the server control inside.
        internal string ScriptFolderValue = DEFAULT_SCRIPT_FOLDER;
        //-- Properties variables --//
        internal WebGridCustomEditorBehavior BehaviorValue = null;
        // Identifies a server control.
        internal string ServerControlFullNameValue = DEFAULT_SERVER_CONTROL_FULL_NAME;
        internal string ExtraValue = DEFAULT_SERVER_CONTROL_FULL_NAME;
        #endregion Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WebGridCustomEditor"/> class. 
        /// </summary>
        public WebGridCustomEditor()
        {
        }
        #endregion

        #region Properties (12)

        /// <summary>
        /// Identifies the customized editor. 
        /// </summary>
        #region string Name { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(DEFAULT_NAME)]
        [NotifyParentProperty(true)]
        [Description("")]
        public override string Name
        {
            get
            {
                return NameValue;
            }
            set
            {
                NameValue = value;
            }
        }
        #endregion

        #region int Index { get; set; }
        [DefaultValue(DEFAULT_INDEX)]
        [NotifyParentProperty(true)]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }
        #endregion

		#region ControlType { get; set; }
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_CONTROLTYPE)]
        [Description("")]
        public ControlType ControlType
        {
            get
            {
                return ControlTypeValue;
            }
            set
            {
                ControlTypeValue = value;
            }
        }
        #endregion
        
		// Customized editor's persistence.
		#region PersistenceType Persistence { get; set; }
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_PERSISTENCE)]
        [Description("")]
        public PersistenceType Persistence
        {
            get
            {
                return PersistenceValue;
            }
            set
            {
                PersistenceValue=value;
            }
        }
        #endregion
        
		#region string JavascriptFiles { get; set; }

        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_JAVASCRIPT_FILES)]
        [Description("")]
        public string JavascriptFiles
        {
            get
            {
                return JavascriptFilesValue;
            }
            set
            {
                JavascriptFilesValue = value;
            }
        }

        #endregion
        
        #region bool JavascriptEncoded { get; set; }   

        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_JAVASCRIPT_ENCODED)]
        [Description("")]
        public bool JavascriptEncoded
        {
            get
            {
                return JavascriptEncodedValue;
            }
            set
            {
                JavascriptEncodedValue = value;
            }
        }
        #endregion

		#region string ScriptFolder { get; set; }

        // The folder name (virtual or absolute path) committed to store external scripts created by the server control inside.

        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_SCRIPT_FOLDER)]
        [Description("")]
        public string ScriptFolder
        {
            get
            {
                return ScriptFolderValue;
            }
            set
            {
                ScriptFolderValue = value;
            }
        }

        #endregion

		#region WebGridCustomEditorBehavior Behavior
        [NotifyParentProperty(true)]
        [DefaultValue(null)]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [Description("")]
        [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
        public WebGridCustomEditorBehavior Behavior
        {
            get
            {
				if(BehaviorValue == null)
					BehaviorValue = new WebGridCustomEditorBehavior();
                return BehaviorValue;
            }
            set
            {
                BehaviorValue = value;
            }
        }
        #endregion

		#region string ServerControlFullName
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_SERVER_CONTROL_FULL_NAME)]
        [Description("")]
        public string ServerControlFullName
        {
            get
            {
                return ServerControlFullNameValue;
            }
            set
            {
                ServerControlFullNameValue = value;
            }
        }
        #endregion

        #endregion Properties

		#region public void LoadFromControlFile (string fileName)

		/// <summary>
		/// Loads the control file with the specified path and file name.
		/// </summary>
		/// <param name="fileName">The control file path and file name.</param>		
		public void LoadFromControlFile(string fileName)
		{

			Stream stream=null;
			StreamReader streamReader;

			try
			{
				streamReader  = new StreamReader(fileName);
				stream = streamReader.BaseStream;
			}
			catch(Exception e)
			{
				throw e;
			}

			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new ControlFileBinder();
			WebGridCustomEditor passIn = (WebGridCustomEditor) bf.Deserialize(stream);
			stream.Close();
			this.Reset() ;
			this.CopyFrom(passIn) ;
		}

		// Resolves control file types only within this component's assembly.
		private sealed class ControlFileBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = typeof(WebGridCustomEditor).Assembly.GetType(typeName, false);
				if (type == null)
					throw new SerializationException("Unexpected type in control file: " + typeName);
				return type;
			}
		}

		#endregion

		#region public void SaveControlFile (string fileName)

		/// <summary>
		/// Saves the control file.
		/// </summary>
		/// <param name="fileName">The control file path and file name.</param>		
		public void SaveControlFile(string fileName)
		{
			Stream stream = File.Open(fileName, FileMode.Create) ;
			BinaryFormatter bf = new BinaryFormatter() ;
			bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple ;
			bf.Serialize(stream, this);
			stream.Close() ;
		}

		#endregion

		#region public override string ToString()
		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <returns>An empty string.</returns>
        public override string ToString()
        {
            return DEFAULT_NAME;
        }
		#endregion

		#region public void Reset()
		/// <summary>
		/// Resets the main properties to their default values.
		/// </summary>
		public void Reset()
		{
			NameValue = DEFAULT_NAME;
			_Index = DEFAULT_INDEX;
			ControlTypeValue = DEFAULT_CONTROLTYPE;
			PersistenceValue = DEFAULT_PERSISTENCE;
			JavascriptFilesValue = DEFAULT_JAVASCRIPT_FILES;
			JavascriptEncodedValue = DEFAULT_JAVASCRIPT_ENCODED;
			ScriptFolderValue = DEFAULT_SCRIPT_FOLDER;
			if( BehaviorValue != null )
				Behavior.Reset();
			ServerControlFullNameValue = DEFAULT_SERVER_CONTROL_FULL_NAME;
		}
		#endregion

		#region public void Clone()

		public void Clone()
		{
			WebGridCustomEditor passOut  = new WebGridCustomEditor() ;
			passOut.CopyFrom(this);
		}

		#endregion
		
		#region public void CopyFrom(WebGridCustomEditor objSource)

        /// <summary>
        /// Assign the property values from the specified control editor. 
        /// </summary>
        /// <param name="objSource"> The source control editor. </param>
        public void CopyFrom(WebGridCustomEditor objSource)
        {
            this.NameValue = objSource.Name;
            this.Index = objSource.Index;
            this.ControlType = objSource.ControlType;
            // This property specifies if the customized editor (the script or the server control) is persistent (PersistenceType.GridLevel) 
            // or not (PersistenceType.ClientLevel) in the Web pages returned to the client
            this.Persistence = objSource.Persistence;

            // This property specifies the JavaScript code accompanying the customized editor. 
            // This property is meaningful only for the JavaScript editors.
            this.JavascriptFilesValue = objSource.JavascriptFiles;

            // This property is meaningful only for the JavaScript editors; it specifies if the JavaScript code accompanying
            // the editor is encoded or not.
            this.JavascriptEncodedValue = objSource.JavascriptEncoded;

            this.ScriptFolderValue = objSource.ScriptFolder;

            WebGridCustomEditorBehavior behavior = objSource.BehaviorValue;
            if(behavior != null)
                this.Behavior.CopyFrom(objSource.Behavior);
            this.ServerControlFullNameValue = objSource.ServerControlFullName;
            this.PersistenceSetting = objSource.PersistenceSetting;
            this.ExtraValue = objSource.ExtraValue;
        }

		#endregion
		
		#region public void CopyFromSerializable(WebGridCustomEditor objSource)

		/// <summary>
		/// Update some property values of this customized editor with the corresponding property values of the customized
		/// editors supplied in the list of deserialized customized editors.
		/// </summary>
		/// <param name="objSource"> The source customized editor. </param>
	    public void CopyFromSerializable(WebGridCustomEditor objSource)
	    {
		    // Name - Overwrite
		    if(objSource.Name != DEFAULT_NAME)
                this.NameValue = objSource.Name;
		    // Index - Overwrite
		    if(objSource.Index != DEFAULT_INDEX)
                this.Index = objSource.Index;
		    // ControlType - Overwrite
            if (objSource.ControlType != DEFAULT_CONTROLTYPE)
                this.ControlType = objSource.ControlType;
		    // Persistence - Overwrite
            if (objSource.Persistence != DEFAULT_PERSISTENCE)
                this.Persistence = objSource.Persistence;

		    // This property specifies the JavaScript code accompanying the customized editor. 
		    // This property is meaningful only for the JavaScript editors.  - Overwrite
		    if(objSource.JavascriptFiles != DEFAULT_JAVASCRIPT_FILES)
                this.JavascriptFilesValue = objSource.JavascriptFiles;

            // This property is meaningful only for the JavaScript editors; it specifies if the JavaScript code accompanying
		    // the editor is encoded or not.
		    if( objSource.JavascriptEncoded != DEFAULT_JAVASCRIPT_ENCODED ) 
                this.JavascriptEncodedValue = objSource.JavascriptEncoded;

            if (objSource.ScriptFolder != DEFAULT_SCRIPT_FOLDER)
    		    this.ScriptFolderValue = objSource.ScriptFolder;

            if (objSource.ServerControlFullName != DEFAULT_SERVER_CONTROL_FULL_NAME)
            {
                this.ServerControlFullNameValue = objSource.ServerControlFullName;
            }
	    }
		#endregion

		#region ISerializable Member

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if( HasName() )
				info.AddValue("Name", Name);
			if( HasIndex() )
				info.AddValue("Index", Index);
			if( HasControlType() )
				info.AddValue("ControlType", this.ControlType);
			if( HasPersistence())
				info.AddValue("Persistence", Persistence);
			if( HasJavascriptFiles() )
				info.AddValue("JavascriptFiles", JavascriptFiles);
			if( HasJavascriptEncoded() )
				info.AddValue("JavascriptEncoded", JavascriptEncoded );
			if( HasScriptFolder() )
				info.AddValue("ScriptFolder", ScriptFolder);
			if( HasBehavior() )
				info.AddValue("Behavior", Behavior);
			if( HasServerControlFullName() )
				info.AddValue("ServerControlFullName", ServerControlFullName );
		}

		protected WebGridCustomEditor( SerializationInfo info, StreamingContext context)
		{
            #region Initialize
            // Support
            this._Grid = null;
			this.PersistenceSetting = PersistenceType.GridLevel;
			this.NameValue = DEFAULT_NAME;
			this._Index = DEFAULT_INDEX;
			this.ControlTypeValue = DEFAULT_CONTROLTYPE;
			this.PersistenceValue = PersistenceType.GridLevel;
			this.JavascriptFilesValue = DEFAULT_JAVASCRIPT_FILES;
			this.JavascriptEncodedValue = DEFAULT_JAVASCRIPT_ENCODED;
			this.ScriptFolderValue = DEFAULT_SCRIPT_FOLDER;
			this.BehaviorValue = null;
			this.ServerControlFullNameValue = DEFAULT_SERVER_CONTROL_FULL_NAME;
			#endregion
			this.ExtraValue = DEFAULT_SERVER_CONTROL_FULL_NAME;

			SerializationInfoEnumerator info_enum = info.GetEnumerator();
			// Using an iterator we can read the serialized entries.
			while (info_enum.MoveNext()) 
			{
				SerializationEntry entry = info_enum.Current;
				switch (entry.Name)
				{
					case "Name" :
						this.Name = (string) (entry.Value);
						break;
					case "Index" :
						this.Index = (int) (entry.Value);
						break;
					case "ControlType" :
						this.ControlType = (ControlType) (entry.Value);
						break;
					case "Persistence" :
						this.Persistence = (PersistenceType) (entry.Value);
						break;
					case "JavascriptFiles" :
						this.JavascriptFiles = (string) (entry.Value);
						break;
					case "JavascriptEncoded" :
						this.JavascriptEncoded = (bool) (entry.Value);
						break;
					case "ScriptFolder" :
						this.ScriptFolder = (string) (entry.Value);
						break;
					case "Behavior" :
						this.Behavior = (WebGridCustomEditorBehavior) (entry.Value);
						break;
					case "ServerControlFullName" :
						this.ServerControlFullName = (string) (entry.Value);
						break;
				}
			}
		}

		#endregion
		
		#region Other function

		internal bool DoSerializationProperty()
		{
			// if the default value will be assigned to all these properties don't serialize them.
			if( HasName() || HasIndex() || HasControlType() || HasPersistence() )
				return true;
			if( HasJavascriptFiles() || HasJavascriptEncoded() || HasScriptFolder() || HasBehavior() || HasServerControlFullName() )
        		return true;
			return false;
		}

		protected bool HasName()
		{
			return Name != DEFAULT_NAME;
		}

		protected bool HasIndex()
		{
			return Index != DEFAULT_INDEX;
		}

		protected bool HasJavascriptEncoded()
		{
			return JavascriptEncodedValue != DEFAULT_JAVASCRIPT_ENCODED;
		}

		protected bool HasControlType()
		{
			return ControlType != DEFAULT_CONTROLTYPE;
		}

		protected bool HasPersistence()
		{
			return Persistence != DEFAULT_PERSISTENCE;
		}

		protected bool HasJavascriptFiles()
		{
			return JavascriptFiles != DEFAULT_JAVASCRIPT_FILES;
		}

		protected bool HasScriptFolder()
		{
			return ScriptFolder != DEFAULT_SCRIPT_FOLDER;
		}

		protected bool HasBehavior()
		{
			return (Behavior != null) && (Behavior.IsAnyValueNonDefault());
		}

		protected bool HasServerControlFullName()
		{
			return ServerControlFullName != DEFAULT_SERVER_CONTROL_FULL_NAME;
		}
		#endregion
	}
}
