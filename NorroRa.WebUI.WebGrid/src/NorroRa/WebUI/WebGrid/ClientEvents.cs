using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Contains events that are invoked from the client run time (browser) and implemented by a client script code (JavaScript).
	/// </summary>
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[Description("")]
	public class ClientEvents: ISerializable
	{
		#region Fields

		/// <summary>
		/// Each handler name defaults to "", and "" means no handler throughout the class.
		/// Serialization, merging and the Has checks all test against "", not null.
		/// </summary>
		internal string OnBeforeRequestValue = ""; 
		internal string OnResponseValue = ""; 
		internal string OnColumnMoveValue = ""; 
		internal string OnColumnResizeValue = ""; 
		internal string OnColumnChangedValue = ""; 
		internal string OnRowSelectValue = ""; 
		internal string OnCellSelectValue = ""; 
		internal string OnCellClickValue = ""; 
		internal string OnCellDblClickValue = ""; 
		internal string OnGroupExpandValue = ""; 
		internal string OnGroupCollapseValue = ""; 
		internal string OnChildRowExpandValue = ""; 
		internal string OnChildRowCollapseValue = ""; 
		internal string OnKeyDownValue = ""; 
		internal string OnKeyUpValue = ""; 
		internal string OnRowSelectorClickValue = ""; 
		internal string OnEnterEditModeValue = ""; 
		internal string OnExitEditModeValue = ""; 
		internal string OnBeforeAddValue = ""; 
		internal string OnAfterAddValue = ""; 
		internal string OnBeforeUpdateValue = ""; 
		internal string OnAfterUpdateValue = ""; 
		internal string OnBeforeDeleteValue = ""; 
		internal string OnAfterDeleteValue = ""; 
		internal string OnAfterResponseProcessValue = ""; 
		internal string OnUnhandledErrorValue = ""; 
		internal string OnRowValidateValue = ""; 
		internal string OnCalendarSelectValue = ""; 
		internal string OnInitializeValue = ""; 
		internal string OnRowContextMenuValue = ""; 
		internal string OnEditKeyDownValue = ""; 
		internal string OnFocusValue = ""; 
		internal string OnLostFocusValue = ""; 
		internal string OnButtonClickValue = ""; 
		internal string OnCheckBoxClickValue = ""; 

		#endregion Fields 

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <strong>ClientEvents</strong> class.
		/// </summary>
		///<remarks>
		///<para>Use this constructor to create <strong>ClientEvents</strong> object initialized to the default values.</para>
		///</remarks>
		public ClientEvents()
		{
		}
		
		#endregion Constructors 

		#region Properties

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when request action to server is about to be made.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when request action to server is about to be made.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnBeforeRequest
		{
			// Plain pass-through to the backing field, with no validation. Null and whitespace are
			// stored as given.
			get
			{
				return OnBeforeRequestValue;					
			}
			// No change notification is raised here. NotifyParentProperty only informs the
			// designer that the parent property changed.
			set
			{
				OnBeforeRequestValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a response from server is returned.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a response from server is returned.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnResponse
		{
			get
			{
				return OnResponseValue;					
			}
			set
			{
				OnResponseValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a column is being moved.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a column is being moved.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnColumnMove
		{
			get
			{
				return OnColumnMoveValue;					
			}
			set
			{
				OnColumnMoveValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a column is being resized.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a column is being resized.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnColumnResize
		{
			get
			{
				return OnColumnResizeValue;					
			}
			set
			{
				OnColumnResizeValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a column is changed. Columns changed means that it is being removed or added directly from WebGrid client UI.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a column is changed. Columns changed means that it is being removed or added directly from WebGrid client UI.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnColumnChanged
		{
			get
			{
				return OnColumnChangedValue;					
			}
			set
			{
				OnColumnChangedValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a row is selected.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a row is selected.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnRowSelect
		{
			get
			{
				return OnRowSelectValue;					
			}
			set
			{
				OnRowSelectValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a cell is selected.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a cell is selected.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnCellSelect
		{
			get
			{
				return OnCellSelectValue;					
			}
			set
			{
				OnCellSelectValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a cell is clicked.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a cell is clicked.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnCellClick
		{
			get
			{
				return OnCellClickValue;					
			}
			set
			{
				OnCellClickValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a cell is double clicked.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a cell is double clicked.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnCellDblClick
		{
			get
			{
				return OnCellDblClickValue;					
			}
			set
			{
				OnCellDblClickValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a group is being expanded.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a group is being expanded.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnGroupExpand
		{
			get
			{
				return OnGroupExpandValue;					
			}
			set
			{
				OnGroupExpandValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a group is being collapsed.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a group is being collapsed.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnGroupCollapse
		{
			get
			{
				return OnGroupCollapseValue;					
			}
			set
			{
				OnGroupCollapseValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a childRow is being expanded.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a childRow is being expanded.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnChildRowExpand
		{
			get
			{
				return OnChildRowExpandValue;					
			}
			set
			{
				OnChildRowExpandValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when a childRow is being collapsed.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when a childRow is being collapsed.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnChildRowCollapse
		{
			get
			{
				return OnChildRowCollapseValue;					
			}
			set
			{
				OnChildRowCollapseValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when keystroke is being made.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when keystroke is being made.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnKeyDown
		{
			get
			{
				return OnKeyDownValue;					
			}
			set
			{
				OnKeyDownValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked after keystroke is made.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked after keystroke is made.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnKeyUp
		{
			get
			{
				return OnKeyUpValue;					
			}
			set
			{
				OnKeyUpValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when rowSelector is clicked.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when rowSelector is clicked.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnRowSelectorClick
		{
			get
			{
				return OnRowSelectorClickValue;					
			}
			set
			{
				OnRowSelectorClickValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when edit mode is about to be activated.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when edit mode is about to be activated.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnEnterEditMode
		{
			get
			{
				return OnEnterEditModeValue;					
			}
			set
			{
				OnEnterEditModeValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when edit mode is being ended.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when edit mode is being ended.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnExitEditMode
		{
			get
			{
				return OnExitEditModeValue;					
			}
			set
			{
				OnExitEditModeValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked before new row request is invoked.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked before new row request is invoked.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnBeforeAdd
		{
			get
			{
				return OnBeforeAddValue;					
			}
			set
			{
				OnBeforeAddValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked after the new row has been added.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked after the new row has been added.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnAfterAdd
		{
			get
			{
				return OnAfterAddValue;					
			}
			set
			{
				OnAfterAddValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked before the update request is invoked.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked before the update request is invoked.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnBeforeUpdate
		{
			get
			{
				return OnBeforeUpdateValue;					
			}
			set
			{
				OnBeforeUpdateValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked after the update process is done.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked after the update process is done.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnAfterUpdate
		{
			get
			{
				return OnAfterUpdateValue;					
			}
			set
			{
				OnAfterUpdateValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked before delete request is performed.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked before delete request is performed.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnBeforeDelete
		{
			get
			{
				return OnBeforeDeleteValue;					
			}
			set
			{
				OnBeforeDeleteValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked after the delete process is done.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked after the delete process is done.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnAfterDelete
		{
			get
			{
				return OnAfterDeleteValue;					
			}
			set
			{
				OnAfterDeleteValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked after the response action of a request has been performed.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked after the response action of a request has been performed.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnAfterResponseProcess
		{
			get
			{
				return OnAfterResponseProcessValue;					
			}
			set
			{
				OnAfterResponseProcessValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when unhandled error occured.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when unhandled error occured.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnUnhandledError
		{
			get
			{
				return OnUnhandledErrorValue;					
			}
			set
			{
				OnUnhandledErrorValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when the row is being validated.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when the row is being validated.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnRowValidate
		{
			get
			{
				return OnRowValidateValue;					
			}
			set
			{
				OnRowValidateValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when selection is made from Calendar popup.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when selection is made from Calendar popup.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnCalendarSelect
		{
			get
			{
				return OnCalendarSelectValue;					
			}
			set
			{
				OnCalendarSelectValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when the grid is in initialization process.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when the grid is in initialization process.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnInitialize
		{
			get
			{
				return OnInitializeValue;					
			}
			set
			{
				OnInitializeValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when row context menu is about to be displayed.
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when row context menu is about to be displayed.")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnRowContextMenu
		{
			get
			{
				return OnRowContextMenuValue;					
			}
			set
			{
				OnRowContextMenuValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when keypress is detected during editing mode (edit control is in focus).
		/// </summary>
		[Description("Specifies the client side (JavaScript) function that will be invoked when keypress is detected during editing mode (edit control is in focus).")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnEditKeyDown
		{
			get
			{
				return OnEditKeyDownValue;					
			}
			set
			{
				OnEditKeyDownValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when the grid gets focused.
		/// </summary>
		[Description("")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnFocus
		{
			get
			{
				return OnFocusValue;					
			}
			set
			{
				OnFocusValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when the grid loses focus.
		/// </summary>
		[Description("")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnLostFocus
		{
			get
			{
				return OnLostFocusValue;					
			}
			set
			{
				OnLostFocusValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when the user clicks the button in a button column.
		/// </summary>
		[Description("")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnButtonClick
		{
			get
			{
				return OnButtonClickValue;					
			}
			set
			{
				OnButtonClickValue = value;
			}
		}

		/// <summary>
		/// Specifies the client side (JavaScript) function that will be invoked when the user clicks the checkbox in a checkbox column.
		/// </summary>
		[Description("")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]		
		public string OnCheckBoxClick
		{
			get
			{
				return OnCheckBoxClickValue;					
			}
			set
			{
				OnCheckBoxClickValue = value;
			}
		}
		#endregion Properties 

		#region Methods

		/// <summary>
		/// Returns a string that represents that object type.
		/// </summary>
		/// <returns>A string that represents that object type.</returns>
		public override string ToString()
		{
			// Returning an empty string keeps the design-time property grid from showing the type
			// name for this inner property.
			return "";
		}
		
		/// <summary>
		/// Resets all client events to their defaults.
		/// </summary>
		public void Reset()
		{
			// Restores the same "" defaults that the field initializers set. Any new handler field
			// needs a line here, in CopyFrom, CopyFromSerializable, GetObjectData, the
			// deserialization constructor and HasAnyEvent.
			OnBeforeRequestValue = "";
			OnResponseValue = "";
			OnColumnMoveValue = "";
			OnColumnResizeValue = "";
			OnColumnChangedValue = "";
			OnRowSelectValue = "";
			OnCellSelectValue = "";
			OnCellClickValue = "";
			OnCellDblClickValue = "";
			OnGroupExpandValue = "";
			OnGroupCollapseValue = "";
			OnChildRowExpandValue = "";
			OnChildRowCollapseValue = "";
			OnKeyDownValue = "";
			OnKeyUpValue = "";
			OnRowSelectorClickValue = "";
			OnEnterEditModeValue = "";
			OnExitEditModeValue = "";
			OnBeforeAddValue = "";
			OnAfterAddValue = "";
			OnBeforeUpdateValue = "";
			OnAfterUpdateValue = "";
			OnBeforeDeleteValue = "";
			OnAfterDeleteValue = "";
			OnAfterResponseProcessValue = "";
			OnUnhandledErrorValue = "";
			OnRowValidateValue = "";
			OnCalendarSelectValue = "";
			OnInitializeValue = "";
			OnRowContextMenuValue = "";
			OnEditKeyDownValue = "";
			OnFocusValue = "";
			OnLostFocusValue = "";
			OnButtonClickValue = "";
			OnCheckBoxClickValue = "";
		}
		/// <summary>
		/// Creates a copy of <strong>ClientEvents</strong>.
		/// </summary>
		public void Clone()
		{
			// The copy is built here but neither returned nor stored, so calling Clone leaves no
			// copy reachable to the caller.
			ClientEvents clone = new ClientEvents();
			clone.CopyFrom(this);
		}
		
		/// <summary>
		/// Copies the parameters values from <paramref name="objSource" /> object
		/// </summary>
		/// <param name="objSource">The source <strong>ClientEvents</strong></param>
		public void CopyFrom(ClientEvents objSource)
		{
			// Unlike CopyFromSerializable, this copies every handler unconditionally, so empty or
			// null values in objSource overwrite existing ones. objSource must not be null.
			this.OnBeforeRequest = objSource.OnBeforeRequest;
			this.OnResponse = objSource.OnResponse;
			this.OnColumnMove = objSource.OnColumnMove;
			this.OnColumnResize = objSource.OnColumnResize;
			this.OnColumnChanged = objSource.OnColumnChanged;
			this.OnRowSelect = objSource.OnRowSelect;
			this.OnCellSelect = objSource.OnCellSelect;
			this.OnCellClick = objSource.OnCellClick;
			this.OnCellDblClick = objSource.OnCellDblClick;
			this.OnGroupExpand = objSource.OnGroupExpand;
			this.OnGroupCollapse = objSource.OnGroupCollapse;
			this.OnChildRowExpand = objSource.OnChildRowExpand;
			this.OnChildRowCollapse = objSource.OnChildRowCollapse;
			this.OnKeyDown = objSource.OnKeyDown;
			this.OnKeyUp = objSource.OnKeyUp;
			this.OnRowSelectorClick = objSource.OnRowSelectorClick;
			this.OnEnterEditMode = objSource.OnEnterEditMode;
			this.OnExitEditMode = objSource.OnExitEditMode;
			this.OnBeforeAdd = objSource.OnBeforeAdd;
			this.OnAfterAdd = objSource.OnAfterAdd;
			this.OnBeforeUpdate = objSource.OnBeforeUpdate;
			this.OnAfterUpdate = objSource.OnAfterUpdate;
			this.OnBeforeDelete = objSource.OnBeforeDelete;
			this.OnAfterDelete = objSource.OnAfterDelete;
			this.OnAfterResponseProcess = objSource.OnAfterResponseProcess;
			this.OnUnhandledError = objSource.OnUnhandledError;
			this.OnRowValidate = objSource.OnRowValidate;
			this.OnCalendarSelect = objSource.OnCalendarSelect;
			this.OnInitialize = objSource.OnInitialize;
			this.OnRowContextMenu = objSource.OnRowContextMenu;
			this.OnEditKeyDown = objSource.OnEditKeyDown;
			this.OnFocus = objSource.OnFocus;
			this.OnLostFocus = objSource.OnLostFocus;
			this.OnButtonClick = objSource.OnButtonClick;
			this.OnCheckBoxClick = objSource.OnCheckBoxClick;
		}

		/// <summary>
		/// Merge rather than overwrite: a handler is taken from objSource only when it is
		/// non-empty. For example, if this has OnRowSelect "a" and objSource has OnRowSelect "" and
		/// OnCellClick "b", the result keeps "a" and gains "b". objSource must not be null.
		/// </summary>
		public void CopyFromSerializable(ClientEvents objSource)
		{
			// A null handler in objSource is not equal to "", so it passes this test and replaces
			// the current value with null.
			if (objSource.OnBeforeRequest != "")
				this.OnBeforeRequest = objSource.OnBeforeRequest;

			if (objSource.OnResponse != "")
				this.OnResponse = objSource.OnResponse;

			if (objSource.OnColumnMove != "")
				this.OnColumnMove = objSource.OnColumnMove;

			if (objSource.OnColumnResize != "")
				this.OnColumnResize = objSource.OnColumnResize;

			if (objSource.OnColumnChanged != "")
				this.OnColumnChanged = objSource.OnColumnChanged;

			if (objSource.OnRowSelect != "")
				this.OnRowSelect = objSource.OnRowSelect;

			if (objSource.OnCellSelect != "")
				this.OnCellSelect = objSource.OnCellSelect;

			if (objSource.OnCellClick != "")
				this.OnCellClick = objSource.OnCellClick;

			if (objSource.OnCellDblClick != "")
				this.OnCellDblClick = objSource.OnCellDblClick;

			if (objSource.OnGroupExpand != "")
				this.OnGroupExpand = objSource.OnGroupExpand;

			if (objSource.OnGroupCollapse != "")
				this.OnGroupCollapse = objSource.OnGroupCollapse;

			if (objSource.OnChildRowExpand != "")
				this.OnChildRowExpand = objSource.OnChildRowExpand;

			if (objSource.OnChildRowCollapse != "")
				this.OnChildRowCollapse = objSource.OnChildRowCollapse;

			if (objSource.OnKeyDown != "")
				this.OnKeyDown = objSource.OnKeyDown;

			if (objSource.OnKeyUp != "")
				this.OnKeyUp = objSource.OnKeyUp;

			if (objSource.OnRowSelectorClick != "")
				this.OnRowSelectorClick = objSource.OnRowSelectorClick;

			if (objSource.OnEnterEditMode != "")
				this.OnEnterEditMode = objSource.OnEnterEditMode;

			if (objSource.OnExitEditMode != "")
				this.OnExitEditMode = objSource.OnExitEditMode;

			if (objSource.OnBeforeAdd != "")
				this.OnBeforeAdd = objSource.OnBeforeAdd;

			if (objSource.OnAfterAdd != "")
				this.OnAfterAdd = objSource.OnAfterAdd;

			if (objSource.OnBeforeUpdate != "")
				this.OnBeforeUpdate = objSource.OnBeforeUpdate;

			if (objSource.OnAfterUpdate != "")
				this.OnAfterUpdate = objSource.OnAfterUpdate;

			if (objSource.OnBeforeDelete != "")
				this.OnBeforeDelete = objSource.OnBeforeDelete;

			if (objSource.OnAfterDelete != "")
				this.OnAfterDelete = objSource.OnAfterDelete;

			if (objSource.OnAfterResponseProcess != "")
				this.OnAfterResponseProcess = objSource.OnAfterResponseProcess;

			if (objSource.OnUnhandledError != "")
				this.OnUnhandledError = objSource.OnUnhandledError;

			if (objSource.OnRowValidate != "")
				this.OnRowValidate = objSource.OnRowValidate;

			if (objSource.OnCalendarSelect != "")
				this.OnCalendarSelect = objSource.OnCalendarSelect;

			if (objSource.OnInitialize != "")
				this.OnInitialize = objSource.OnInitialize;

			if (objSource.OnRowContextMenu != "")
				this.OnRowContextMenu = objSource.OnRowContextMenu;

			if (objSource.OnEditKeyDown != "")
				this.OnEditKeyDown = objSource.OnEditKeyDown;

			if (objSource.OnFocus != "")
				this.OnFocus = objSource.OnFocus;

			if (objSource.OnLostFocus != "")
				this.OnLostFocus = objSource.OnLostFocus;

			if (objSource.OnButtonClick != "")
				this.OnButtonClick = objSource.OnButtonClick;

			if (objSource.OnCheckBoxClick != "")
				this.OnCheckBoxClick = objSource.OnCheckBoxClick;
		}

		/// <summary>
		/// <para>Populates a SerializationInfo with the data needed to serialize the target object.</para>
		/// </summary>
		/// <param name="info">The <strong>SerializationInfo</strong> to populate with data.</param>
		/// <param name="context">The destination (see <strong>StreamingContext</strong>) for this serialization.</param>
		/// <remarks>
		/// <para>Not intended to be used directly from your code.</para>
		/// </remarks>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Stamps the assembly name into the stream so the data resolves against that assembly
			// when read back.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";


			// Only non-empty handlers are written, which keeps the stream small. The
			// deserialization constructor relies on fields defaulting to "" when their entry is
			// missing. A property set to null is not equal to "", so it would be written as a null
			// value.
			if(OnBeforeRequest != "") info.AddValue("OnBeforeRequest", OnBeforeRequest );
			if(OnResponse != "") info.AddValue("OnResponse", OnResponse );
			if (OnColumnMove != "") info.AddValue("OnColumnMove", OnColumnMove );
			if (OnColumnResize != "") info.AddValue("OnColumnResize", OnColumnResize );
			if (OnColumnChanged != "") info.AddValue("OnColumnChanged", OnColumnChanged);
			if (OnRowSelect != "") info.AddValue("OnRowSelect", OnRowSelect);
			if (OnCellSelect != "") info.AddValue("OnCellSelect", OnCellSelect);
			if (OnCellClick != "") info.AddValue("OnCellClick", OnCellClick);
			if (OnCellDblClick != "") info.AddValue("OnCellDblClick", OnCellDblClick);
			if (OnGroupExpand != "") info.AddValue("OnGroupExpand", OnGroupExpand);
			if (OnGroupCollapse != "") info.AddValue("OnGroupCollapse", OnGroupCollapse);
			if (OnChildRowExpand != "") info.AddValue("OnChildRowExpand", OnChildRowExpand);
			if (OnChildRowCollapse != "") info.AddValue("OnChildRowCollapse", OnChildRowCollapse);
			if (OnKeyDown != "") info.AddValue("OnKeyDown", OnKeyDown);
			if (OnKeyUp != "") info.AddValue("OnKeyUp", OnKeyUp);
			if (OnRowSelectorClick != "") info.AddValue("OnRowSelectorClick", OnRowSelectorClick);
			if (OnEnterEditMode != "") info.AddValue("OnEnterEditMode", OnEnterEditMode);
			if (OnExitEditMode != "") info.AddValue("OnExitEditMode", OnExitEditMode);
			if (OnBeforeAdd != "") info.AddValue("OnBeforeAdd", OnBeforeAdd);
			if (OnAfterAdd != "") info.AddValue("OnAfterAdd", OnAfterAdd);
			if (OnBeforeUpdate != "") info.AddValue("OnBeforeUpdate", OnBeforeUpdate);
			if (OnAfterUpdate != "") info.AddValue("OnAfterUpdate", OnAfterUpdate);
			if (OnBeforeDelete != "") info.AddValue("OnBeforeDelete", OnBeforeDelete);
			if (OnAfterDelete != "") info.AddValue("OnAfterDelete",OnAfterDelete);
			if (OnAfterResponseProcess != "") info.AddValue("OnAfterResponseProcess", OnAfterResponseProcess);
			if (OnUnhandledError != "") info.AddValue("OnUnhandledError", OnUnhandledError);
			if (OnRowValidate != "") info.AddValue("OnRowValidate", OnRowValidate);
			if (OnCalendarSelect != "") info.AddValue("OnCalendarSelect", OnCalendarSelect);
			if (OnInitialize != "") info.AddValue("OnInitialize", OnInitialize);
			if (OnRowContextMenu != "") info.AddValue("OnRowContextMenu", OnRowContextMenu);
			if (OnEditKeyDown != "") info.AddValue("OnEditKeyDown", OnEditKeyDown);
			if (OnFocus != "") info.AddValue("OnFocus", OnFocus);
			if (OnLostFocus != "") info.AddValue("OnLostFocus", OnLostFocus);
			if (OnButtonClick != "") info.AddValue("OnButtonClick", OnButtonClick);
			if (OnCheckBoxClick != "") info.AddValue("OnCheckBoxClick", OnCheckBoxClick);


		}

		/// <summary>
		/// Deserialization constructor. It starts every field at "" and then applies only the
		/// entries present in info. An entry that GetObjectData skipped for being empty therefore
		/// comes back as "", so an empty string round-trips to an empty string.
		/// </summary>
		protected ClientEvents (SerializationInfo info, StreamingContext context)
		{
			// The name-to-index table is built only once and kept in the shared
			// ObjectTables.Table01 slot, so later deserializations reuse it. The check and the
			// assignment are not locked. Two threads arriving at once could both build a table,
			// and the later assignment would win, but both tables hold the same contents.
			if (ObjectTables.Table01 == null)
			{
				// Capacity 70 with load factor 0.5 leaves room for the 35 names added below
				// without any rehash.
				Hashtable cht = new Hashtable(70, 0.5f);

				// Each index here must match a case label in the switch below. Renaming a property
				// means changing the name here, in GetObjectData and in the switch together.
				// Otherwise the entry stops matching and is silently dropped.
				cht.Add("OnBeforeRequest", 0);
				cht.Add("OnResponse", 1);
				cht.Add("OnColumnMove", 2);
				cht.Add("OnColumnResize", 3);
				cht.Add("OnColumnChanged", 4);
				cht.Add("OnRowSelect", 5);
				cht.Add("OnCellSelect", 6);
				cht.Add("OnCellClick", 7);
				cht.Add("OnCellDblClick", 8);
				cht.Add("OnGroupExpand", 9);
				cht.Add("OnGroupCollapse", 10);
				cht.Add("OnChildRowExpand", 11);
				cht.Add("OnChildRowCollapse", 12);
				cht.Add("OnKeyDown", 13);
				cht.Add("OnKeyUp", 14);
				cht.Add("OnRowSelectorClick", 15);
				cht.Add("OnEnterEditMode", 16);
				cht.Add("OnExitEditMode", 17);
				cht.Add("OnBeforeAdd", 18);
				cht.Add("OnAfterAdd", 19);
				cht.Add("OnBeforeUpdate", 20);
				cht.Add("OnAfterUpdate", 21);
				cht.Add("OnBeforeDelete", 22);
				cht.Add("OnAfterDelete", 23);
				cht.Add("OnAfterResponseProcess", 24);
				cht.Add("OnUnhandledError", 25);
				cht.Add("OnRowValidate", 26);
				cht.Add("OnCalendarSelect", 27);
				cht.Add("OnInitialize", 28);
				cht.Add("OnRowContextMenu", 29);
				cht.Add("OnEditKeyDown", 30);
				cht.Add("OnFocus", 31);
				cht.Add("OnLostFocus", 32);
				cht.Add("OnButtonClick", 33);
				cht.Add("OnCheckBoxClick", 34);

				ObjectTables.Table01 = cht;
			}

			// Every field is reset here because this constructor does not run the field
			// initializers' path through the public constructor. Any field without a matching
			// entry in info must still end up as "" and not null.
			OnBeforeRequestValue = "";
			OnResponseValue = "";
			OnColumnMoveValue = "";
			OnColumnResizeValue = "";
			OnColumnChangedValue = "";
			OnRowSelectValue = "";
			OnCellSelectValue = "";
			OnCellClickValue = "";
			OnCellDblClickValue = "";
			OnGroupExpandValue = "";
			OnGroupCollapseValue = "";
			OnChildRowExpandValue = "";
			OnChildRowCollapseValue = "";
			OnKeyDownValue = "";
			OnKeyUpValue = "";
			OnRowSelectorClickValue = "";
			OnEnterEditModeValue = "";
			OnExitEditModeValue = "";
			OnBeforeAddValue = "";
			OnAfterAddValue = "";
			OnBeforeUpdateValue = "";
			OnAfterUpdateValue = "";
			OnBeforeDeleteValue = "";
			OnAfterDeleteValue = "";
			OnAfterResponseProcessValue = "";
			OnUnhandledErrorValue = "";
			OnRowValidateValue = "";
			OnCalendarSelectValue = "";
			OnInitializeValue = "";
			OnRowContextMenuValue = "";
			OnEditKeyDownValue = "";
			OnFocusValue = "";
			OnLostFocusValue = "";
			OnButtonClickValue = "";
			OnCheckBoxClickValue = "";

			// Entries whose name is null or not in the table map to -1. No case handles -1, so
			// unknown or foreign entries are ignored and do not throw.
			foreach(SerializationEntry entry in info)
			{				
				string name = entry.Name;
				// The Hashtable indexer returns null for a missing key. That null is tested before
				// the (int) unboxing cast, which would throw on null.
				switch(name == null || ObjectTables.Table01[name] == null ? -1 : (int) ObjectTables.Table01[name])
				{
					case 0:
						// The cast throws InvalidCastException if the stored value is not a
						// string. GetObjectData only ever writes strings under these names.
						this.OnBeforeRequest = (string) entry.Value;
						break;
					case 1:
						this.OnResponse = (string) entry.Value;
						break;
					case 2:
						this.OnColumnMove = (string) entry.Value;
						break;
					case 3:
						this.OnColumnResize = (string) entry.Value;
						break;
					case 4:
						this.OnColumnChanged = (string) entry.Value;
						break;
					case 5:
						this.OnRowSelect = (string) entry.Value;
						break;
					case 6:
						this.OnCellSelect = (string) entry.Value;
						break;
					case 7:
						this.OnCellClick = (string) entry.Value;
						break;
					case 8:
						this.OnCellDblClick = (string) entry.Value;
						break;
					case 9:
						this.OnGroupExpand = (string) entry.Value;
						break;
					case 10:
						this.OnGroupCollapse = (string) entry.Value;
						break;
					case 11:
						this.OnChildRowExpand = (string) entry.Value;
						break;
					case 12:
						this.OnChildRowCollapse = (string) entry.Value;
						break;
					case 13:
						this.OnKeyDown = (string) entry.Value;
						break;
					case 14:
						this.OnKeyUp = (string) entry.Value;
						break;
					case 15:
						this.OnRowSelectorClick = (string) entry.Value;
						break;
					case 16:
						this.OnEnterEditMode = (string) entry.Value;
						break;
					case 17:
						this.OnExitEditMode = (string) entry.Value;
						break;
					case 18:
						this.OnBeforeAdd = (string) entry.Value;
						break;
					case 19:
						this.OnAfterAdd = (string) entry.Value;
						break;
					case 20:
						this.OnBeforeUpdate = (string) entry.Value;
						break;
					case 21:
						this.OnAfterUpdate = (string) entry.Value;
						break;
					case 22:
						this.OnBeforeDelete = (string) entry.Value;
						break;
					case 23:
						this.OnAfterDelete = (string) entry.Value;
						break;
					case 24:
						this.OnAfterResponseProcess = (string) entry.Value;
						break;
					case 25:
						this.OnUnhandledError = (string) entry.Value;
						break;
					case 26:
						this.OnRowValidate = (string) entry.Value;
						break;
					case 27:
						this.OnCalendarSelect = (string) entry.Value;
						break;
					case 28:
						this.OnInitialize = (string) entry.Value;
						break;
					case 29:
						this.OnRowContextMenu = (string) entry.Value;
						break;
					case 30:
						this.OnEditKeyDown = (string) entry.Value;
						break;
					case 31:
						this.OnFocus = (string) entry.Value;
						break;
					case 32:
						this.OnLostFocus = (string) entry.Value;
						break;
					case 33:
						this.OnButtonClick = (string) entry.Value;
						break;
					case 34:
						this.OnCheckBoxClick = (string) entry.Value;
						break;


				}
			}
			
		}
		#endregion Methods 

		#region Private Methods

		/// <summary>
		/// True as soon as one handler is set, checked in declaration order with early exit. False
		/// only when all 35 are "". A null value counts as set, because null != "" is true.
		/// </summary>
		internal bool HasAnyEvent()
		{
			if (HasOnBeforeRequest()) return true;
			if (HasOnResponse()) return true;
			if (HasOnColumnMove()) return true;
			if (HasOnColumnResize()) return true;
			if (HasOnColumnChanged()) return true;
			if (HasOnRowSelect()) return true;
			if (HasOnCellSelect()) return true;
			if (HasOnCellClick()) return true;
			if (HasOnCellDblClick()) return true;
			if (HasOnGroupExpand()) return true;
			if (HasOnGroupCollapse()) return true;
			if (HasOnChildRowExpand()) return true;
			if (HasOnChildRowCollapse()) return true;
			if (HasOnKeyDown()) return true;
			if (HasOnKeyUp()) return true;
			if (HasOnRowSelectorClick()) return true;
			if (HasOnEnterEditMode()) return true;
			if (HasOnExitEditMode()) return true;
			if (HasOnBeforeAdd()) return true;
			if (HasOnAfterAdd()) return true;
			if (HasOnBeforeUpdate()) return true;
			if (HasOnAfterUpdate()) return true;
			if (HasOnBeforeDelete()) return true;
			if (HasOnAfterDelete()) return true;
			if (HasOnAfterResponseProcess()) return true;
			if (HasOnUnhandledError()) return true;
			if (HasOnRowValidate()) return true;
			if (HasOnCalendarSelect()) return true;
			if (HasOnInitialize()) return true;
			if (HasOnRowContextMenu()) return true;
			if (HasOnEditKeyDown()) return true;
			if (HasOnFocus()) return true;
			if (HasOnLostFocus()) return true;
			if (HasOnButtonClick()) return true;
			if (HasOnCheckBoxClick()) return true;
			return false;
		}
		protected bool HasOnBeforeRequest()
		{
			// A handler counts as present when its name differs from "". There is no trimming, so
			// a name made only of whitespace also counts.
			return OnBeforeRequest != "";
		}
		
		protected bool HasOnResponse()
		{
			return OnResponse != "";
		}
		
		protected bool HasOnColumnMove()			
		{
			return OnColumnMove != "";
		}
		
		protected bool HasOnColumnResize()
		{
			return OnColumnResize != "";
		}
		
		protected bool HasOnColumnChanged()
		{
			return OnColumnChanged != "";
		}
		
		protected bool HasOnRowSelect()
		{
			return OnRowSelect != "";
		}
		
		protected bool HasOnCellSelect()
		{
			return OnCellSelect != "";
		}
		
		protected bool HasOnCellClick()
		{
			return OnCellClick != "";
		}
		
		protected bool HasOnCellDblClick()
		{
			return OnCellDblClick != "";
		}
		
		protected bool HasOnGroupExpand()
		{
			return OnGroupExpand != "";
		}
		
		protected bool HasOnGroupCollapse()
		{
			return OnGroupCollapse != "";
		}
		
		protected bool HasOnChildRowExpand()
		{
			return OnChildRowExpand != "";
		}
		
		protected bool HasOnChildRowCollapse()
		{
			return OnChildRowCollapse != "";
		}
		
		protected bool HasOnKeyDown()
		{
			return OnKeyDown != "";
		}
		
		protected bool HasOnKeyUp()
		{
			return OnKeyUp != "";
		}
		
		protected bool HasOnRowSelectorClick()
		{
			return OnRowSelectorClick != "";
		}
		
		protected bool HasOnEnterEditMode()
		{
			return OnEnterEditMode != "";
		}
		
		protected bool HasOnExitEditMode()
		{
			return OnExitEditMode != "";
		}

		protected bool HasOnBeforeAdd()
		{
			return OnBeforeAdd != "";
		}
		
		protected bool HasOnAfterAdd()
		{
			return OnAfterAdd != "";
		}
		
		protected bool HasOnBeforeUpdate()
		{
			return OnBeforeUpdate != "";
		}
		
		protected bool HasOnAfterUpdate()
		{
			return OnAfterUpdate != "";
		}
		
		protected bool HasOnBeforeDelete()
		{
			return OnBeforeDelete != "";
		}
		
		protected bool HasOnAfterDelete()
		{
			return OnAfterDelete != "";
		}
		
		protected bool HasOnAfterResponseProcess()
		{
			return OnAfterResponseProcess != "";
		}
		
		protected bool HasOnUnhandledError()
		{
			return OnUnhandledError != "";
		}
		
		protected bool HasOnRowValidate()
		{
			return OnRowValidate != "";
		}
		
		protected bool HasOnCalendarSelect()
		{
			return OnCalendarSelect != "";
		}
		
		protected bool HasOnInitialize()
		{
			return OnInitialize != "";
		}
		
		protected bool HasOnRowContextMenu()
		{
			return OnRowContextMenu != "";
		}
		
		protected bool HasOnEditKeyDown()
		{
			return OnEditKeyDown != "";
		}
		
		protected bool HasOnFocus()
		{
			return OnFocus != "";
		}
		
		protected bool HasOnLostFocus()
		{
			return OnLostFocus != "";
		}
		
		protected bool HasOnButtonClick()
		{
			return OnButtonClick != "";
		}
		
		protected bool HasOnCheckBoxClick()
		{
			return OnCheckBoxClick != "";
		}
		#endregion Private Methods 
	}
}
