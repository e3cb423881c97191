/*
 * Holds the visual and behavioral settings of one combo control as a property bag that designer
 * tools, page markup and .NET runtime serialization all read. Nested styles, client events and
 * text settings are created by their getters on first read, while plain values sit in internal
 * fields that other code in the assembly may read or write directly. The script and images
 * directory getters can fall back to a global setting from the owning combo until that combo is
 * initialized. CopyFrom moves one layout onto another. GetObjectData and the is...Set helpers
 * write only values that differ from their defaults, and isLayoutSetSet reports whether anything
 * would be written at all.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.Serialization;


namespace NorroRa.WebUI.WebCombo
{
    /// <summary>
    /// Because the class also implements ISerializable, the runtime formatter calls GetObjectData
    /// to collect the data instead of walking the fields itself, so only the keys written there are
    /// stored.
    /// </summary>
    [Serializable]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class LayoutSet : ISerializable
    {
        /// <summary>
        /// The DEF_ constants feed both the DefaultValue attributes and the is...Set checks.
        /// Changing one changes what is persisted and what is serialized.
        /// </summary>
        private const System.Int32 DEF_ADJUSTRESULTBOXTOP = 0;
        /// <summary>
        /// AlwaysShowResultBox defaults to false and the other three flags default to true. Only
        /// the opposite value is serialized. For example, AlwaysShowHelpButton = false writes the
        /// key, and true writes nothing.
        /// </summary>
        private const System.Boolean DEF_ALWAYSSHOWRESULTBOX = false;
        private const System.Boolean DEF_ALWAYSSHOWHELPBUTTON = true;
        private const System.Boolean DEF_ALWAYSSHOWSEARCHBUTTON = true;
        private const System.Boolean DEF_ALWAYSSHOWCOLUMNHEADERS = true;
        
        /// <summary>
        /// isComboModeSet compares against this, so any Mode other than SingleColumn is serialized
        /// under the key ComboMode.
        /// </summary>
        private const Mode DEF_COMBOMODE = Mode.SingleColumn;

        /// <summary>
        /// File name only. It is joined with ImagesDirectory elsewhere.
        /// </summary>
        private const System.String DEF_HELPIMAGE = "wc_help16.gif";
        /// <summary>
        /// Both the ImagesDirectory getter and isImagesDirectorySet compare against this constant
        /// by string value, so the global override rule depends on it matching the DefaultValue
        /// attribute.
        /// </summary>
        private const System.String DEF_IMAGESDIRECTORY = "/CommonLibrary/Images/";
        /// <summary>
        /// Used by isResultBoxHeightSet. With ResultBoxHeight = 250 the key ResultBoxHeight is
        /// written with 250, and with 200 nothing is written.
        /// </summary>
        private const System.Int32 DEF_RESULTBOXHEIGHT = 200;
        /// <summary>
        /// Zero means the result box width is calculated automatically.
        /// </summary>
        private const System.Int32 DEF_RESULTBOXWIDTH = 0;
        /// <summary>
        /// The ScriptDirectory getter treats a stored value equal to this constant as "not
        /// assigned" and may substitute the global setting for it.
        /// </summary>
        private const System.String DEF_SCRIPTDIRECTORY = "/CommonLibrary/WebCombo2/";
        /// <summary>
        /// The SearchIconMode default, so SearchIconMode is serialized only for a value other than
        /// Text.
        /// </summary>
        private const SearchMode DEF_SEARCHICONMODE = SearchMode.Text;
        /// <summary>
        /// An empty image name is the default, so any non-empty value counts as set.
        /// </summary>
        private const System.String DEF_SEARCHIMAGE = "";
        /// <summary>
        /// The status box default position. isStatusBoxPositionSet writes StatusBoxPosition only
        /// when it is not Top.
        /// </summary>
        private const BoxPosition DEF_STATUSBOXPOSITION = BoxPosition.Top;
        private const System.Boolean DEF_STATUSBOXVISIBLE = true;



        /// <summary>
        /// These behavioral defaults feed the DefaultValue attributes below. Their is...Set helpers
        /// sometimes repeat the value as a literal instead of reading the constant, so a change
        /// here has to be made in those helpers too.
        /// </summary>
        private const System.Boolean DEF_ALLOWADDITEM = false;
        private const System.Boolean DEF_ALLOWTEXTWRAPPING= false;
        private const TextboxMode DEF_TEXTBOXMODE = TextboxMode.Editable;
        private const System.Boolean DEF_ALWAYSSHOWALLROWSONDROPDOWN = false;
        private const BoundMode DEF_BOUNDMODE = BoundMode.AutoDetect;
        private const System.Boolean DEF_ALWAYSUSECACHEDDATAONFIRSTLOAD = false;
        private const EntryMode DEF_ENTRYMODE = EntryMode.Default;
        /// <summary>
        /// The default for SearchButtonPosition. Any other ButtonPosition is serialized under the
        /// key SearchButtonPosition.
        /// </summary>
        private const ButtonPosition DEF_SEARCHBUTTONPOSITION = ButtonPosition.Right;

        /// <summary>
        /// The fields are internal, so other code in the assembly can bypass the properties. Direct
        /// access skips the lazy creation of nested objects and the global-setting rule of the
        /// directory getters.
        /// </summary>
        internal WebCombo _Combo;
        /// <summary>
        /// A null style field means no style object has been created yet. CopyFrom tests these
        /// fields directly so that it does not allocate on the source, while the getters create a
        /// WebStyle on first read.
        /// </summary>
        internal WebStyle _FrameStyle;
        internal WebStyle _FrameOverStyle;
        internal WebStyle _TextboxStyle;
        internal WebStyle _TextboxOverStyle;
        internal WebStyle _MoreButtonStyle;
        internal WebStyle _MoreButtonOverStyle;
        internal WebStyle _SearchButtonStyle;
        internal WebStyle _SearchButtonOverStyle;
        internal WebStyle _ResultBoxStyle;
        internal WebStyle _StatusBoxStyle;
        internal WebStyle _ResultFrameStyle;
        internal WebStyle _HeaderStyle;
        internal WebStyle _ColumnStyle;
        internal WebStyle _RowStyle;
        internal WebStyle _SelectedRowStyle;
        /// <summary>
        /// Value-type settings. CopyFrom and the is...Set helpers read them through their plain
        /// pass-through properties.
        /// </summary>
        internal System.Boolean _AlwaysShowResultBox;
        internal System.Boolean _AlwaysShowHelpButton;
        internal System.Boolean _AlwaysShowSearchButton;
        internal System.Boolean _AlwaysShowColumnHeaders;
        internal Mode _ComboMode;
        internal SearchMode _SearchIconMode;
        internal BoxPosition _StatusBoxPosition;
        internal System.String _SearchImage;
        internal System.String _HelpImage;
        /// <summary>
        /// Unit is a struct, so copying this field copies the whole measurement. isItemHeightSet
        /// compares its text form rather than the struct.
        /// </summary>
        internal System.Web.UI.WebControls.Unit _ItemHeight;
        /// <summary>
        /// Stays null until ClientSideEvents is read or assigned. isClientSideEventsSet reads the
        /// property and so always leaves it non-null unless null was assigned.
        /// </summary>
        internal ClientEvents _ClientSideEvents;
        internal System.Boolean _AllowNavigationOnMouseWheel;
        internal System.Web.UI.WebControls.Unit _ColumnWidthDefault;
        internal TextSet _TextSettings;
        /// <summary>
        /// The raw stored directory. The ScriptDirectory getter can return the global setting
        /// instead while this still equals DEF_SCRIPTDIRECTORY.
        /// </summary>
        internal System.String _ScriptDirectory;
        /// <summary>
        /// The raw stored images directory, subject to the same substitution rule in the
        /// ImagesDirectory getter.
        /// </summary>
        internal System.String _ImagesDirectory;
        /// <summary>
        /// Both adjustments are plain integers with no range check. Any non-zero value, negative
        /// included, counts as set and is serialized.
        /// </summary>
        internal System.Int32 _AdjustResultBoxTop;
        internal System.Int32 _AdjustResultBoxLeft;
        internal System.Boolean _AllowTextWrapping;
        internal System.Int32 _ResultBoxWidth;
        internal System.Int32 _ResultBoxHeight;
        internal System.Boolean _StatusBoxVisible;
        internal System.Boolean _AllowAddItem;
        internal TextboxMode _TextBoxMode;
        internal System.Boolean _AlwaysShowAllRowsOnDropdown;
        internal BoundMode _BoundMode;
        internal System.Boolean _AlwaysUseCachedDataOnFirstLoad;
        internal EntryMode _EntryMode;
        internal ButtonPosition _SearchButtonPosition;

        /// <summary>
        /// Back-reference to the owning combo. It is hidden from the designer and the property
        /// grid, and the directory getters need it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebCombo Combo
        {
            // Returns the stored owner without creating anything, so it is null for a layout that
            // was never attached. The directory getters check for that case.
            get
            {
                return _Combo;
            }
            // Assigning null detaches the layout. From then on ScriptDirectory and ImagesDirectory
            // return their stored values only. CopyFrom never clears this reference.
            set
            {
                _Combo = value;
            }
        }
                
        /// <summary>
        /// Returns an empty string instead of the type name, so the property grid shows no text for
        /// the expandable layout entry.
        /// </summary>
        public override System.String ToString()
        {
            return "";
        }

        /// <summary>
        /// NotifyParentProperty makes a designer change to a nested style count as a change of the
        /// owning layout. Content serialization and ExpandableObjectConverter let the style's own
        /// members be persisted and edited in place. Every style property below follows this
        /// pattern.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to the frame of the control.")]
        public WebStyle FrameStyle
        {
            // Created on first read, so callers never get null unless null was assigned through
            // the setter.
            get 
            {
                if (_FrameStyle == null)
                {
                    _FrameStyle = new WebStyle();
                }
                return _FrameStyle;
            }
            // Storing null here only resets the style. The next read of FrameStyle replaces it
            // with a new empty WebStyle, and CopyFrom and serialization then treat it as unset.
            set
            {
                _FrameStyle = value;
            }
        }

        /// <summary>
        /// Serialized under the key FrameOverStyle only when isFrameOverStyleSet finds content.
        /// CopyFrom copies into this layout's own instance rather than taking the source's object.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to the frame when the mouse is over the control.")]
        public WebStyle FrameOverStyle
        {
            get 
            {
                if (_FrameOverStyle == null)
                {
                    _FrameOverStyle = new WebStyle();
                }
                return _FrameOverStyle;
            }
            set
            {
                _FrameOverStyle = value;
            }
        }

        /// <summary>
        /// The property is spelled TextboxStyle, but GetObjectData writes it under the key
        /// TextBoxStyle with a capital B.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to the textbox control.")]
        public WebStyle TextboxStyle
        {
            get 
            {
                if (_TextboxStyle == null)
                {
                    _TextboxStyle = new WebStyle();
                }
                return _TextboxStyle;
            }
            set
            {
                _TextboxStyle = value;
            }
        }
        
        /// <summary>
        /// Hover counterpart of TextboxStyle, serialized under TextBoxOverStyle. Like every style
        /// here, it is created empty on first read.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to the textbox when the mouse is over the control.")]
        public WebStyle TextboxOverStyle
        {
            get 
            {
                if (_TextboxOverStyle == null)
                {
                    _TextboxOverStyle = new WebStyle();
                }
                return _TextboxOverStyle;
            }
            set
            {
                _TextboxOverStyle = value;
            }
        }
        
        /// <summary>
        /// Serialized under the key MoreButtonStyle when isMoreButtonStyleSet finds any set member.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to more button.")]
        public WebStyle MoreButtonStyle
        {
            get 
            {
                if (_MoreButtonStyle == null)
                {
                    _MoreButtonStyle = new WebStyle();
                }
                return _MoreButtonStyle;
            }
            set
            {
                _MoreButtonStyle = value;
            }
        }

        /// <summary>
        /// Hover counterpart of MoreButtonStyle, with the same lazy creation and copy rules.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied when the mouse is over the more button.")]
        public WebStyle MoreButtonOverStyle
        {
            get 
            {
                if (_MoreButtonOverStyle == null)
                {
                    _MoreButtonOverStyle = new WebStyle();
                }
                return _MoreButtonOverStyle;
            }
            set
            {
                _MoreButtonOverStyle = value;
            }
        }

        /// <summary>
        /// Serialized under SearchButtonStyle. SearchButtonOverStyle holds the hover look
        /// separately, and each is copied and checked on its own.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to search button.")]
        public WebStyle SearchButtonStyle
        {
            get 
            {
                if (_SearchButtonStyle == null)
                {
                    _SearchButtonStyle = new WebStyle();
                }
                return _SearchButtonStyle;
            }
            set
            {
                _SearchButtonStyle = value;
            }
        }

        /// <summary>
        /// Hover counterpart of SearchButtonStyle. Reading it during serialization creates it if it
        /// was still null.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The style applied to search button when the mouse is over the control.")]
        public WebStyle SearchButtonOverStyle
        {
            get 
            {
                if (_SearchButtonOverStyle == null)
                {
                    _SearchButtonOverStyle = new WebStyle();
                }
                return _SearchButtonOverStyle;
            }
            set
            {
                _SearchButtonOverStyle = value;
            }
        }

        /// <summary>
        /// Applies to the inner box that holds data. ResultFrameStyle covers the outer frame, and
        /// the two are serialized under separate keys.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The sytle applied to result box (only the box that contain data)")]
        public WebStyle ResultBoxStyle
        {
            get 
            {
                if (_ResultBoxStyle == null)
                {
                    _ResultBoxStyle = new WebStyle();
                }
                return _ResultBoxStyle;
            }
            set
            {
                _ResultBoxStyle = value;
            }
        }

        /// <summary>
        /// Serialized under StatusBoxStyle. Visibility and position are separate settings,
        /// StatusBoxVisible and StatusBoxPosition.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The styles applied to status box.")]
        public WebStyle StatusBoxStyle
        {
            get 
            {
                if (_StatusBoxStyle == null)
                {
                    _StatusBoxStyle = new WebStyle();
                }
                return _StatusBoxStyle;
            }
            set
            {
                _StatusBoxStyle = value;
            }
        }
        
        /// <summary>
        /// The outer result frame style. Serialized under ResultFrameStyle only when its WebStyle
        /// reports content.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The styles applied to result frame (the outer result box).")]
        public WebStyle ResultFrameStyle
        {
            get 
            {
                if (_ResultFrameStyle == null)
                {
                    _ResultFrameStyle = new WebStyle();
                }
                return _ResultFrameStyle;
            }
            set
            {
                _ResultFrameStyle = value;
            }
        }

        /// <summary>
        /// Column header style. It is serialized under HeaderStyle whenever it has content,
        /// whatever AlwaysShowColumnHeaders says.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The styles applied to columns header.")]
        public WebStyle HeaderStyle
        {
            get 
            {
                if (_HeaderStyle == null)
                {
                    _HeaderStyle = new WebStyle();
                }
                return _HeaderStyle;
            }
            set
            {
                _HeaderStyle = value;
            }
        }

        /// <summary>
        /// Serialized under ColumnStyle. isColumnStyleSet reads this getter, so even a check
        /// creates the object.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The styles applied to column.")]
        public WebStyle ColumnStyle
        {
            get 
            {
                if (_ColumnStyle == null)
                {
                    _ColumnStyle = new WebStyle();
                }
                return _ColumnStyle;
            }
            set
            {
                _ColumnStyle = value;
            }
        }

        /// <summary>
        /// The style of ordinary rows, serialized under RowStyle. SelectedRowStyle is kept and
        /// serialized separately.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The styles applied to row.")]
        public WebStyle RowStyle
        {
            get 
            {
                if (_RowStyle == null)
                {
                    _RowStyle = new WebStyle();
                }
                return _RowStyle;
            }
            set
            {
                _RowStyle = value;
            }
        }
        
        /// <summary>
        /// Selected-row style, with the same lazy creation, copy and serialization rules as
        /// RowStyle.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("The styles applied to selected row.")]
        public WebStyle SelectedRowStyle
        {
            get 
            {
                if (_SelectedRowStyle == null)
                {
                    _SelectedRowStyle = new WebStyle();
                }
                return _SelectedRowStyle;
            }
            set
            {
                _SelectedRowStyle = value;
            }
        }


        /// <summary>
        /// Defaults to false through DEF_ALWAYSSHOWRESULTBOX, so only true is serialized under the
        /// key AlwaysShowResultBox.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_ALWAYSSHOWRESULTBOX )]
        [Description(" Specifies whether result box is still displayed after item selection made by mouse click.")]
        public System.Boolean AlwaysShowResultBox
        {
            get
            {
                return _AlwaysShowResultBox;
            }
            set
            {
                _AlwaysShowResultBox = value;
            }
        }

        /// <summary>
        /// Defaults to true. Only false is written, under AlwaysShowHelpButton.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_ALWAYSSHOWHELPBUTTON )]
        [Description("Specifies whether the help button is displayed.")]
        public System.Boolean AlwaysShowHelpButton
        {
            get
            {
                return _AlwaysShowHelpButton;
            }
            set
            {
                _AlwaysShowHelpButton = value;
            }
        }

        /// <summary>
        /// Defaults to true. isAlwaysShowSearchButtonSet compares against a literal true rather
        /// than the constant, and only false is serialized.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_ALWAYSSHOWSEARCHBUTTON )]
        [Description("Specifies whether the dropdown arrow button is displayed.")]
        public System.Boolean AlwaysShowSearchButton
        {
            get
            {
                return _AlwaysShowSearchButton;
            }
            set
            {
                _AlwaysShowSearchButton = value;
            }
        }

        /// <summary>
        /// Defaults to true. Only false is serialized, under AlwaysShowColumnHeaders.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_ALWAYSSHOWCOLUMNHEADERS )]
        [Description("Specifies whether the column headers is displayed when ComboMode is set to MultipleColumns.")]
        public System.Boolean AlwaysShowColumnHeaders
        {
            get
            {
                return _AlwaysShowColumnHeaders;
            }
            set
            {
                _AlwaysShowColumnHeaders = value;
            }
        }

        /// <summary>
        /// The setter has a side effect, but CopyFrom writes the field directly and so bypasses it.
        /// Serialized only when the value is not SingleColumn.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_COMBOMODE )]
        [Description("Specifies the mode of the WebCombo control.")]
        public Mode ComboMode
        {
            get
            {
                return _ComboMode;
            }
            // The preset call runs on every assignment, including one that stores the value
            // already held, so reassigning the same mode can still reset styles.
            set
            {
                _ComboMode = value;
                // Setting the mode also applies the preset multicolumn styles to this layout. Any
                // style changes made before this assignment may be overwritten.
                Presets.ApplyDefaultMulticolumnsStyle(this);
            }
        }

        /// <summary>
        /// Serialized under SearchIconMode when it differs from DEF_SEARCHICONMODE, Text.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_SEARCHICONMODE )]
        [Description("Specifies the mode of search icon.")]
        public SearchMode SearchIconMode
        {
            get
            {
                return _SearchIconMode;
            }
            set
            {
                _SearchIconMode = value;
            }
        }

        /// <summary>
        /// Serialized under StatusBoxPosition when it is not Top.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_STATUSBOXPOSITION)]
        [Description("Specifies the status box position.")]
        public BoxPosition StatusBoxPosition
        {
            get
            {
                return _StatusBoxPosition;
            }
            set
            {
                _StatusBoxPosition = value;
            }
        }

        /// <summary>
        /// No validation. Any string other than DEF_SEARCHIMAGE, null included, counts as set under
        /// the string-value comparison in isSearchImageSet.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_SEARCHIMAGE )]
        [Description("Specifies the image for search icon.")]
        public System.String SearchImage
        {
            get
            {
                return _SearchImage;
            }
            set
            {
                _SearchImage = value;
            }
        }

        /// <summary>
        /// Compared by string value against DEF_HELPIMAGE. A null HelpImage also differs from it
        /// and would be serialized.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_HELPIMAGE )]
        [Description("Specifies the image for Help.")]
        public System.String HelpImage
        {
            get
            {
                return _HelpImage;
            }
            set
            {
                _HelpImage = value;
            }
        }



        /// <summary>
        /// The DefaultValue is given as text and converted to a Unit, and isItemHeightSet compares
        /// text as well. Unit.Pixel(20) prints as "20px" and is unset, while Unit.Pixel(24) prints
        /// as "24px" and is written.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Unit), "20px")]
        [Description("Specifies the default item row height.")]
        public System.Web.UI.WebControls.Unit ItemHeight
        {
            get
            {
                return _ItemHeight;
            }
            set
            {
                _ItemHeight = value;
            }
        }

        /// <summary>
        /// Serialized as an object under ClientSideEvents when its own isClientSideEventsSet
        /// reports content. CopyFrom copies into this instance's ClientEvents.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("Represents ClientEvents object that hold list of client events.")]
        public ClientEvents ClientSideEvents
        {
            // Created on first read, like the style properties.
            get 
            {
                if (_ClientSideEvents == null)
                {
                    _ClientSideEvents = new ClientEvents();
                }
                return _ClientSideEvents;
            }
            set
            {
                _ClientSideEvents = value;
            }
        }

        /// <summary>
        /// There is no DEF_ constant for this setting. The attribute says true and
        /// isAllowNavigationOnMouseWheelSet repeats true, so only false is serialized.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Description("Specifies whether navigation of records is allowed when moving the mouse wheel.")]
        public System.Boolean AllowNavigationOnMouseWheel
        {
            get
            {
                return _AllowNavigationOnMouseWheel;
            }
            set
            {
                _AllowNavigationOnMouseWheel = value;
            }
        }

        /// <summary>
        /// Compared as text against "100px". Unit.Pixel(100) is unset, and Unit.Pixel(120) is
        /// written as the string "120px".
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Unit), "100px")]
        [Description("Specifies the column width default.")]
        public System.Web.UI.WebControls.Unit ColumnWidthDefault
        {
            get
            {
                return _ColumnWidthDefault;
            }
            set
            {
                _ColumnWidthDefault = value;
            }
        }

        /// <summary>
        /// Serialized under TextSettings when TextSet.isTextSetSet reports content. Reading the
        /// property creates an empty TextSet on demand.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]        
        [Description("Represents a TextSet object")]
        public TextSet TextSettings
        {
            // Created on first read, like the style properties.
            get 
            {
                if (_TextSettings == null)
                {
                    _TextSettings = new TextSet();
                }
                return _TextSettings;
            }
            set
            {
                _TextSettings = value;
            }
        }

        /// <summary>
        /// Example: stored value is the default, combo attached but not initialized, and the global
        /// setting is non-empty, so that setting is returned. After initialization the same read
        /// returns the stored default.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_SCRIPTDIRECTORY)]
        [Description("Specifies the WebCombo script files directory.")]
        public System.String ScriptDirectory
        {
            get
            {
                // The global setting is consulted only while the stored value is still the
                // default. An explicitly assigned directory always wins.
                if (_ScriptDirectory == DEF_SCRIPTDIRECTORY)
                {
                    // A detached layout (Combo null) returns the stored value. Once the combo is
                    // initialized, the stored value is returned as is.
                    if (Combo != null && Combo._IsInitialized == false)
                    {
                        // Nothing here caches the lookup, so each read under these conditions
                        // queries the combo's global setting again.
                        String sTmpV = Combo.GetGlobalSetting("ScriptDirectory");
                        // An empty global setting means no override, so the stored default is
                        // used.
                        if (sTmpV != "")
                        {
                            return sTmpV;
                        }
                    }
                }
                return _ScriptDirectory;
            }
            // Assigning exactly the default string cannot be told apart from never assigning, so
            // the global override can still take effect afterwards. Any other value is returned
            // unchanged.
            set 
            {
                _ScriptDirectory = value;
            }
        }

        [NotifyParentProperty(true)]
        [Description("Specifies the WebCombo image files directory.")]
        [DefaultValue(DEF_IMAGESDIRECTORY)]
        public System.String ImagesDirectory
        {    
            get
            {
                // Same rule as ScriptDirectory: the default may be replaced by the global
                // ImagesDirectory setting, but only before the combo is initialized.
                if (_ImagesDirectory == DEF_IMAGESDIRECTORY)
                {
                    // A detached layout (Combo null) returns the stored default.
                    if (Combo != null && Combo._IsInitialized == false)
                    {
                        // Queried on every read while the stored value is the default and the
                        // combo is not yet initialized.
                        String sTmpV = Combo.GetGlobalSetting("ImagesDirectory");
                        // An empty global setting leaves the stored default in place.
                        if (sTmpV != "")
                        {
                            return sTmpV;
                        }
                    }
                }
                return _ImagesDirectory; 
            }
            // Assigning the default path keeps the global-override behavior. Any other path is
            // always returned as stored.
            set 
            {
                _ImagesDirectory = value;
            }

        }

        /// <summary>
        /// Serialized under AdjustResultBoxTop for any value but 0, for example -3 or 5.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_ADJUSTRESULTBOXTOP)]
        [Description("Specifies the top position adjustment for ResultBox object.")]
        public System.Int32 AdjustResultBoxTop
        {
            get
            {
                return _AdjustResultBoxTop;
            }
            set
            {
                _AdjustResultBoxTop = value;
            }
        }

        /// <summary>
        /// There is no constant for this default. The attribute and isAdjustResultBoxLeftSet both
        /// use a literal 0, so any non-zero offset is serialized.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( 0 )]
        [Description("Specifies the left position adjustment for ResultBox object.")]
        public System.Int32 AdjustResultBoxLeft
        {
            get
            {
                return _AdjustResultBoxLeft;
            }
            set
            {
                _AdjustResultBoxLeft = value;
            }
        }

        /// <summary>
        /// Defaults to false. Only true is serialized, under AllowTextWrapping.
        /// </summary>
        [NotifyParentProperty(true)]
        [Description("Returns or sets whether overflow text will be wrapped to next line. If set to false, the overflow text will be truncated with ellipsis.")]
        [DefaultValue( false )]
        public System.Boolean AllowTextWrapping
        {
            get
            {
                return _AllowTextWrapping;
            }
            set
            {
                _AllowTextWrapping = value;
            }
        }

        /// <summary>
        /// 0 requests automatic width. Any other value is serialized.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_RESULTBOXWIDTH )]
        [Description("Returns or sets the width of the result box. Set this property to 0 for automatic width calculation.")]
        public System.Int32 ResultBoxWidth
        {
            get
            {
                return _ResultBoxWidth;
            }
            set
            {
                _ResultBoxWidth= value;
            }
        }


        /// <summary>
        /// No bounds are checked. Any value other than 200, including 0 or a negative number, is
        /// serialized under ResultBoxHeight.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_RESULTBOXHEIGHT )]
        [Description("Returns or sets the height of the result box.")]
        public System.Int32 ResultBoxHeight
        {
            get
            {
                return _ResultBoxHeight;
            }
            set
            {
                _ResultBoxHeight = value;
            }
        }

        /// <summary>
        /// Defaults to true. Only false is written, under StatusBoxVisible.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue( DEF_STATUSBOXVISIBLE )]
        [Description("Specifies whether the status box is visible.")]
        public System.Boolean StatusBoxVisible
        {
            get
            {
                return _StatusBoxVisible;
            }
            set
            {
                _StatusBoxVisible = value;
            }
        }

        /// <summary>
        /// Defaults to false. Only true is written, under AllowAddItem.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_ALLOWADDITEM)]
        [Description("Specifies whether item addition is allowed when input text doesn't match any list items.")]
        public System.Boolean AllowAddItem
        {
            get
            {
                return _AllowAddItem;
            }
            set
            {
                _AllowAddItem = value;
            }
        }

        /// <summary>
        /// The property is TextBoxMode but its serialization key is TextboxMode. Only values other
        /// than Editable are written.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_TEXTBOXMODE)]
        [Description("Returns or sets the textbox mode of the control.")]
        public TextboxMode TextBoxMode
        {
            get
            {
                return _TextBoxMode;
            }
            set
            {
                _TextBoxMode = value;
            }
        }

        /// <summary>
        /// Defaults to false. When true it is serialized under the short key AlwaysSARODD.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_ALWAYSSHOWALLROWSONDROPDOWN)]
        [Description("Determines whether or not to display all rows when dropdown arrow is clicked.")]
        public System.Boolean AlwaysShowAllRowsOnDropdown
        {
            get
            {
                return _AlwaysShowAllRowsOnDropdown;
            }
            set
            {
                _AlwaysShowAllRowsOnDropdown = value;
            }
        }


        /// <summary>
        /// Serialized under BoundMode when not AutoDetect.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_BOUNDMODE)]
        [Description("Gets or sets the bound mode of WebCombo.")]
        public BoundMode BoundMode
        {
            get
            {
               return _BoundMode;
            }
            set
            {
                _BoundMode = value;
            }
        }

        /// <summary>
        /// Defaults to false. Only true is serialized, under AlwaysUseCachedDataOnFirstLoad.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_ALWAYSUSECACHEDDATAONFIRSTLOAD)]
        [Description("Specifies whether the cached data source will always be used on first page load.")]
        public System.Boolean AlwaysUseCachedDataOnFirstLoad
        {
            get
            {
               return _AlwaysUseCachedDataOnFirstLoad;
            }
            set
            {
                _AlwaysUseCachedDataOnFirstLoad = value;
            }
        }

        /// <summary>
        /// Serialized under EntryMode when it is not EntryMode.Default.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_ENTRYMODE)]
        [Description("Gets or sets the entry behavior of WebCombo.")]
        public EntryMode EntryMode
        {
            get
            {
                return _EntryMode;
            }
            set
            {
                _EntryMode = value;
            }
        }

        /// <summary>
        /// Serialized under SearchButtonPosition when it is not Right.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEF_SEARCHBUTTONPOSITION)]
        [Description("Gets or sets the search button (dropdown button) position of the WebCombo.")]
        public ButtonPosition SearchButtonPosition
        {
            get
            {
                return _SearchButtonPosition;
            }
            set
            {
                _SearchButtonPosition = value;
            }
        }

        /// <summary>
        /// Copies all settings from objSource into this instance. objSource must not be null.
        /// Nested styles, events and text settings are copied into this instance's own objects
        /// instead of sharing the source's objects.
        /// </summary>
        public void CopyFrom(LayoutSet objSource)
        {
            // The combo reference is taken over only when the source has one, so a detached source
            // does not clear this layout's owner.
            if (objSource._Combo != null)
            {
                // Two layouts then share the same owning combo. The combo itself is not copied.
                this._Combo = objSource._Combo;
            }

            // Each style is copied only when the source has actually created it. This keeps the
            // source's getters from allocating empty styles and leaves this instance's style
            // untouched otherwise.
            if (objSource._FrameStyle != null) FrameStyle.CopyFrom(objSource.FrameStyle);
            if (objSource._FrameOverStyle != null) FrameOverStyle.CopyFrom(objSource.FrameOverStyle);
            if (objSource._TextboxStyle != null) TextboxStyle.CopyFrom(objSource.TextboxStyle);
            if (objSource._TextboxOverStyle != null) TextboxOverStyle.CopyFrom(objSource.TextboxOverStyle);
            if (objSource._MoreButtonStyle != null) MoreButtonStyle.CopyFrom(objSource.MoreButtonStyle);
            if (objSource._MoreButtonOverStyle != null) MoreButtonOverStyle.CopyFrom(objSource.MoreButtonOverStyle);
            if (objSource._SearchButtonStyle != null) SearchButtonStyle.CopyFrom(objSource.SearchButtonStyle);
            if (objSource._SearchButtonOverStyle != null) SearchButtonOverStyle.CopyFrom(objSource.SearchButtonOverStyle);
            if (objSource._ResultBoxStyle != null) ResultBoxStyle.CopyFrom(objSource.ResultBoxStyle);
            if (objSource._StatusBoxStyle != null) StatusBoxStyle.CopyFrom(objSource.StatusBoxStyle);
            if (objSource._ResultFrameStyle != null) ResultFrameStyle.CopyFrom(objSource.ResultFrameStyle);
            if (objSource._HeaderStyle != null) HeaderStyle.CopyFrom(objSource.HeaderStyle);
            if (objSource._ColumnStyle != null) ColumnStyle.CopyFrom(objSource.ColumnStyle);
            if (objSource._RowStyle != null) RowStyle.CopyFrom(objSource.RowStyle);
            if (objSource._SelectedRowStyle != null) SelectedRowStyle.CopyFrom(objSource.SelectedRowStyle);

            // These plain getters return the raw fields, so the values arrive exactly as stored in
            // the source.
            this._AlwaysShowResultBox = objSource.AlwaysShowResultBox;
            this._AlwaysShowHelpButton = objSource.AlwaysShowHelpButton;
            this._AlwaysShowSearchButton = objSource.AlwaysShowSearchButton;
            this._AlwaysShowColumnHeaders = objSource.AlwaysShowColumnHeaders;
            // Written to the field directly, so the ComboMode setter's preset styles are not
            // re-applied over the styles just copied.
            this._ComboMode = objSource.ComboMode;
            this._SearchIconMode = objSource.SearchIconMode; 
            this._StatusBoxPosition = objSource.StatusBoxPosition;
            this._SearchImage = objSource.SearchImage;
            this._HelpImage = objSource.HelpImage;
            // ItemHeight and ColumnWidthDefault are Unit structs, so the assignment copies the
            // value and the two layouts do not share it.
            this._ItemHeight = objSource.ItemHeight;
            //ClientSideEvents
            if (objSource._ClientSideEvents != null)
            {
                // Reading this.ClientSideEvents creates the target object if needed, so the copy
                // always has somewhere to go. A source that never created its events leaves this
                // layout's events untouched.
                this.ClientSideEvents.CopyFrom(objSource.ClientSideEvents);
            }
            this._AllowNavigationOnMouseWheel = objSource.AllowNavigationOnMouseWheel;
            this._ColumnWidthDefault = objSource.ColumnWidthDefault;
            
            //TextSettings
            if (objSource._TextSettings != null)
            {
                // Same pattern as ClientSideEvents: the target TextSet is created on demand, and
                // an absent source TextSet leaves the target's settings as they were.
                this.TextSettings.CopyFrom(objSource.TextSettings);
            }
            // Reads through the getter. If the source still holds the default and its combo is not
            // initialized, the global directory setting is stored here as a fixed value. A
            // detached source's stored value is copied as is.
            this._ScriptDirectory = objSource.ScriptDirectory;
            // Reads through the getter with the same global-setting rule as ScriptDirectory.
            this._ImagesDirectory = objSource.ImagesDirectory;
            // These getters return their fields unchanged, so the source's values are copied
            // exactly.
            this._AdjustResultBoxTop = objSource.AdjustResultBoxTop;
            this._AdjustResultBoxLeft = objSource.AdjustResultBoxLeft;
            this._AllowTextWrapping = objSource.AllowTextWrapping;
            this._ResultBoxWidth = objSource.ResultBoxWidth;
            this._ResultBoxHeight = objSource.ResultBoxHeight;
            this._StatusBoxVisible = objSource.StatusBoxVisible;
            // From here on, values go through the setters. None of these setters does more than
            // store the value.
            this.AllowAddItem = objSource.AllowAddItem;
            this.TextBoxMode = objSource.TextBoxMode;
            this.AlwaysShowAllRowsOnDropdown = objSource.AlwaysShowAllRowsOnDropdown;
            this.BoundMode = objSource.BoundMode;
            this.AlwaysUseCachedDataOnFirstLoad = objSource.AlwaysUseCachedDataOnFirstLoad;
            this.EntryMode = objSource.EntryMode;
            // Together with the steps above, this copies every setting that GetObjectData can
            // write, plus the combo reference.
            this.SearchButtonPosition = objSource.SearchButtonPosition;
        }

        #region ISerializable Members

        /// <summary>
        /// To support serialization
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Records this assembly name in the serialization data instead of the calling
            // assembly's name.
            info.AssemblyName = "NorroRa.WebUI.WebCombo";
            // The helpers read the style, event and text properties, so serializing creates empty
            // objects for any of these still null on this instance.
            if (isAdjustResultBoxTopSet())
            {
                info.AddValue("AdjustResultBoxTop",AdjustResultBoxTop);
            }
            if (isAllowNavigationOnMouseWheelSet())
            {
                info.AddValue("AllowNavigationOnMouseWheel", AllowNavigationOnMouseWheel);
            }
            if (isAllowTextWrappingSet())
            {
                info.AddValue("AllowTextWrapping", AllowTextWrapping);
            }
            if (isAlwaysShowColumnHeadersSet())
            {
                info.AddValue("AlwaysShowColumnHeaders", AlwaysShowColumnHeaders);
            }
            if (isAlwaysShowHelpButtonSet())
            {
                info.AddValue("AlwaysShowHelpButton", AlwaysShowHelpButton);
            }
            if (isAlwaysShowResultBoxSet())
            {
                info.AddValue("AlwaysShowResultBox", AlwaysShowResultBox);
            }
            if (isAlwaysShowSearchButtonSet())
            {
                info.AddValue("AlwaysShowSearchButton", AlwaysShowSearchButton);
            }
            // Each value is written only when it differs from its default, so a layout left at
            // defaults yields no entries at all. A reader has to fall back to the defaults for
            // every missing key.
            if (isClientSideEventsSet())
            {
                // Added as an object, so ClientEvents' own serialization decides how its content
                // is stored.
                info.AddValue("ClientSideEvents", ClientSideEvents);
            }
            if (isColumnStyleSet())
            {
                info.AddValue("ColumnStyle", ColumnStyle);
            }
            if (isColumnWidthDefaultSet())
            {
                // Unit is written as its text form, e.g. Unit.Pixel(100) becomes "100px", rather
                // than as the struct.
                info.AddValue("ColumnWidthDefault", ColumnWidthDefault.ToString());
            }
            if (isComboModeSet())
            {
                // Stored as the enum value, not as text.
                info.AddValue("ComboMode", ComboMode);
            }
            if (isFrameOverStyleSet())
            {
                // Style objects are added whole, and WebStyle's own serialization writes their
                // members.
                info.AddValue("FrameOverStyle", FrameOverStyle);
            }
            if (isFrameStyleSet())
            {
                info.AddValue("FrameStyle", FrameStyle);
            }
            if (isHeaderStyleSet())
            {
                info.AddValue("HeaderStyle", HeaderStyle);
            }
            if (isHelpImageSet())
            {
                // Written only when the name differs from DEF_HELPIMAGE.
                info.AddValue("HelpImage", HelpImage);
            }
            if (isImagesDirectorySet())
            {
                // Goes through the getter, which may return the global ImagesDirectory setting
                // instead of the stored default.
                info.AddValue("ImagesDirectory", ImagesDirectory);
            }
            if (isItemHeightSet())
            {
                // Written as text, the same way as ColumnWidthDefault, e.g. "20px".
                info.AddValue("ItemHeight", ItemHeight.ToString());
            }
            if (isMoreButtonOverStyleSet())
            {
                info.AddValue("MoreButtonOverStyle", MoreButtonOverStyle);
            }
            if (isMoreButtonStyleSet())
            {
                info.AddValue("MoreButtonStyle", MoreButtonStyle);
            }
            if (isResultBoxHeightSet())
            {
                // Written as an integer only when it is not 200.
                info.AddValue("ResultBoxHeight", ResultBoxHeight);
            }
            if (isResultBoxStyleSet())
            {
                info.AddValue("ResultBoxStyle", ResultBoxStyle);
            }
            if (isResultBoxWidthSet())
            {
                // Written as an integer. The automatic-width value 0 is never written.
                info.AddValue("ResultBoxWidth", ResultBoxWidth);
            }
            if (isResultFrameStyleSet())
            {
                info.AddValue("ResultFrameStyle", ResultFrameStyle);
            }
            if (isRowStyleSet())
            {
                info.AddValue("RowStyle", RowStyle);
            }
            if (isScriptDirectorySet())
            {
                // Goes through the getter. While the stored value is the default and the combo is
                // not initialized, this may write the global ScriptDirectory setting.
                info.AddValue("ScriptDirectory", ScriptDirectory);
            }
            if (isSearchButtonOverStyleSet())
            {
                info.AddValue("SearchButtonOverStyle", SearchButtonOverStyle);
            }
            if (isSearchButtonStyleSet())
            {
                info.AddValue("SearchButtonStyle", SearchButtonStyle);
            }
            if (isSearchIconModeSet())
            {
                // Stored as the SearchMode enum value.
                info.AddValue("SearchIconMode", SearchIconMode);
            }
            if (isSearchImageSet())
            {
                // Written only when the name differs from DEF_SEARCHIMAGE.
                info.AddValue("SearchImage", SearchImage);
            }
            if (isSelectedRowStyleSet())
            {
                info.AddValue("SelectedRowStyle", SelectedRowStyle);
            }
            if (isStatusBoxPositionSet())
            {
                // Stored as the BoxPosition enum value, written only when it is not Top.
                info.AddValue("StatusBoxPosition", StatusBoxPosition);
            }
            if (isStatusBoxStyleSet())
            {
                info.AddValue("StatusBoxStyle", StatusBoxStyle);
            }
            if (isStatusBoxVisibleSet())
            {
                // Written only when false, the non-default value.
                info.AddValue("StatusBoxVisible", StatusBoxVisible);
            }
            if (isTextSettingsSet())
            {
                // The TextSet object is added whole when isTextSetSet reports content.
                info.AddValue("TextSettings", TextSettings);
            }
            if (isTextboxOverStyleSet())
            {
                // The key spells "TextBox" with a capital B while the property is
                // TextboxOverStyle. Keys are matched case-sensitively, so readers must use this
                // spelling.
                info.AddValue("TextBoxOverStyle", TextboxOverStyle);
            }
            if (isTextboxStyleSet())
            {
                // Uses the key TextBoxStyle with a capital B, the same spelling as
                // TextBoxOverStyle above.
                info.AddValue("TextBoxStyle", TextboxStyle);
            }
            if (isAllowAddItemSet())
            {
                // Written only when true.
                info.AddValue("AllowAddItem", AllowAddItem);
            }
            if (isTextBoxModeSet())
            {
                // The key is "TextboxMode" while the property is TextBoxMode. The casing is
                // reversed compared with the style keys above.
                info.AddValue("TextboxMode", TextBoxMode);
            }
            if (isAlwaysShowAllRowsOnDropdownSet())
            {
                // This key is shortened and does not match the property name. Whatever reads this
                // data must look it up under exactly this key.
                info.AddValue("AlwaysSARODD", AlwaysShowAllRowsOnDropdown);
            }
            if (isBoundModeSet())
            {
                // Stored as the enum value when it is not AutoDetect.
                info.AddValue("BoundMode", this.BoundMode);
            }
            
            if (isEntryModeSet())
            {
                // Stored as the enum value when it is not EntryMode.Default.
                info.AddValue("EntryMode", this.EntryMode);
            }
            
            if (isSearchButtonPositionSet())
            {
                // Stored as the enum value when it is not Right.
                info.AddValue("SearchButtonPosition", this.SearchButtonPosition);
            }
            if (isAdjustResultBoxLeftSet())
            {
                // Written for any non-zero offset.
                info.AddValue("AdjustResultBoxLeft", AdjustResultBoxLeft);
            }
            if (isAlwaysUseCachedDataOnFirstLoadSet())
            {
                // Written only when true. It is the last key. Order does not matter to readers,
                // who look values up by key.
                info.AddValue("AlwaysUseCachedDataOnFirstLoad", AlwaysUseCachedDataOnFirstLoad);
            }
        }

        #endregion


        // Helpers for serialization
        internal Boolean isLayoutSetSet()
        {
            // True as soon as any single value differs from its default. The checks must cover the
            // same values GetObjectData writes, or a layout could be reported unchanged while
            // still holding data to serialize.
            if (isAdjustResultBoxTopSet())
            {
                // Returns on the first changed value, so later helpers, and the lazy object
                // creation some of them cause, are skipped once one differs.
                return true;
            }
            if (isAllowNavigationOnMouseWheelSet())
            {
                return true;
            }
            if (isAllowTextWrappingSet())
            {
                return true;
            }
            if (isAlwaysShowColumnHeadersSet())
            {
                return true;
            }
            if (isAlwaysShowHelpButtonSet())
            {
                return true;
            }
            if (isAlwaysShowResultBoxSet())
            {
                return true;
            }
            if (isAlwaysShowSearchButtonSet())
            {
                return true;
            }
            // From here on, several helpers read lazily created properties. Reaching them creates
            // empty events, styles or text settings on this instance.
            if (isClientSideEventsSet())
            {
                return true;
            }
            if (isColumnStyleSet())
            {
                return true;
            }
            if (isColumnWidthDefaultSet())
            {
                return true;
            }
            if (isComboModeSet())
            {
                return true;
            }
            if (isFrameOverStyleSet())
            {
                return true;
            }
            if (isFrameStyleSet())
            {
                return true;
            }
            if (isHeaderStyleSet())
            {
                return true;
            }
            if (isHelpImageSet())
            {
                return true;
            }
            // Can be true from the global ImagesDirectory setting alone, so a layout with no local
            // changes can still report itself as set.
            if (isImagesDirectorySet())
            {
                return true;
            }
            if (isItemHeightSet())
            {
                return true;
            }
            if (isMoreButtonOverStyleSet())
            {
                return true;
            }
            if (isMoreButtonStyleSet())
            {
                return true;
            }
            if (isResultBoxHeightSet())
            {
                return true;
            }
            if (isResultBoxStyleSet())
            {
                return true;
            }
            if (isResultBoxWidthSet())
            {
                return true;
            }
            if (isResultFrameStyleSet())
            {
                return true;
            }
            if (isRowStyleSet())
            {
                return true;
            }
            // Like ImagesDirectory, a global ScriptDirectory setting read through the getter can
            // make this true without any local assignment.
            if (isScriptDirectorySet())
            {
                return true;
            }
            if (isSearchButtonOverStyleSet())
            {
                return true;
            }
            if (isSearchButtonStyleSet())
            {
                return true;
            }
            if (isSearchIconModeSet())
            {
                return true;
            }
            if (isSearchImageSet())
            {
                return true;
            }
            if (isSelectedRowStyleSet())
            {
                return true;
            }
            if (isStatusBoxPositionSet())
            {
                return true;
            }
            if (isStatusBoxStyleSet())
            {
                return true;
            }
            if (isStatusBoxVisibleSet())
            {
                return true;
            }
            if (isTextSettingsSet())
            {
                return true;
            }
            if (isTextboxOverStyleSet())
            {
                return true;
            }
            if (isTextboxStyleSet())
            {
                return true;
            }
            if (isAllowAddItemSet())
            {
                return true;
            }
            if (isTextBoxModeSet())
            {
                return true;
            }
            if (isAlwaysShowAllRowsOnDropdownSet())
            {
                return true;
            }
            if (isBoundModeSet())
            {
                return true;
            }
            if (isEntryModeSet())
            {
                return true;
            }
            if (isSearchButtonPositionSet())
            {
                return true;
            }
            if (isAdjustResultBoxLeftSet())
            {
                return true;
            }
            if (isAlwaysUseCachedDataOnFirstLoadSet())
            {
                return true;
            }
            // Reached only when every helper above reports its default, which matches
            // GetObjectData adding no keys.
            return false;
        }
        
        /// <summary>
        /// Each helper below returns true when the current value differs from its default. These
        /// are the checks that decide what is serialized.
        /// </summary>
        protected Boolean isAdjustResultBoxTopSet()
        {
            // DEF_ADJUSTRESULTBOXTOP is 0, so any non-zero top adjustment counts as set.
            return (AdjustResultBoxTop != DEF_ADJUSTRESULTBOXTOP); 
        }

        protected Boolean isAllowNavigationOnMouseWheelSet()
        {
            // The default is given literally here. It matches the [DefaultValue(true)] on
            // AllowNavigationOnMouseWheel, and both must change together.
            Boolean DEF_VALUE = true;
            return (AllowNavigationOnMouseWheel != DEF_VALUE);
        }

        protected Boolean isAlwaysShowColumnHeadersSet()
        {
            // Copying the constant into a local first gives the same result as comparing with the
            // constant directly.
            Boolean DEF_VALUE = DEF_ALWAYSSHOWCOLUMNHEADERS;
            return (AlwaysShowColumnHeaders != DEF_VALUE);
        }

        protected Boolean isAlwaysShowHelpButtonSet()
        {
            // True only when the help button flag is false, since the default is true.
            Boolean DEF_VALUE = DEF_ALWAYSSHOWHELPBUTTON;
            return (AlwaysShowHelpButton != DEF_VALUE);
        }

        protected Boolean isAlwaysShowResultBoxSet()
        {
            // True only when AlwaysShowResultBox is true.
            Boolean DEF_VALUE = DEF_ALWAYSSHOWRESULTBOX;
            return (AlwaysShowResultBox != DEF_VALUE);
        }

        protected Boolean isAlwaysShowSearchButtonSet()
        {
            // Given literally instead of using DEF_ALWAYSSHOWSEARCHBUTTON. Keep it equal to that
            // constant.
            Boolean DEF_VALUE = true; 
            return (AlwaysShowSearchButton != DEF_VALUE);
        }
        
        protected Boolean isClientSideEventsSet()
        {
            // Reading the property creates an empty ClientEvents if none exists. After this check
            // the field is therefore never null.
            return (ClientSideEvents != null && ClientSideEvents.isClientSideEventsSet());
        }

        protected Boolean isColumnStyleSet()
        {
            // Reading ColumnStyle creates an empty WebStyle when the field is null. The null test
            // then only guards against a null assigned through the setter.
            return (ColumnStyle != null && ColumnStyle.isWebStyleSet());
        }

        protected Boolean isColumnWidthDefaultSet()
        {
            // Compares the text form against the DefaultValue attribute's "100px". A width such as
            // Unit.Point(75) gives a different string and counts as set, even if it renders the
            // same.
            return (ColumnWidthDefault.ToString() != "100px");
        }

        /// <summary>
        /// Reads the property, which has no side effect on read. The preset logic runs only in the
        /// setter.
        /// </summary>
        protected Boolean isComboModeSet()
        {
            return (ComboMode != DEF_COMBOMODE);
        }

        /// <summary>
        /// Both the null test and the content test rest on the getter, which creates an empty
        /// WebStyle first, so an untouched style reports false.
        /// </summary>
        protected Boolean isFrameOverStyleSet()
        {
            return (FrameOverStyle != null && FrameOverStyle.isWebStyleSet());
        }

        protected Boolean isFrameStyleSet()
        {
            return (FrameStyle != null && FrameStyle.isWebStyleSet());
        }

        protected Boolean isHeaderStyleSet()
        {
            return (HeaderStyle != null && HeaderStyle.isWebStyleSet());
        }

        /// <summary>
        /// String comparison is by value, so a copied or re-entered "wc_help16.gif" still counts as
        /// unset.
        /// </summary>
        protected Boolean isHelpImageSet()
        {
            return (HelpImage != DEF_HELPIMAGE);
        }

        protected Boolean isImagesDirectorySet()
        {
            // Uses the getter, so a global ImagesDirectory override makes this true even when
            // nothing was assigned locally.
            return (ImagesDirectory != DEF_IMAGESDIRECTORY);
        }

        protected Boolean isItemHeightSet()
        {
            // Compares against the text "20px" from the DefaultValue attribute. Any other unit or
            // size counts as set.
            return (ItemHeight.ToString() != "20px");
        }

        protected Boolean isMoreButtonOverStyleSet()
        {
            return (MoreButtonOverStyle != null && MoreButtonOverStyle.isWebStyleSet());
        }

        protected Boolean isMoreButtonStyleSet()
        {
            return (MoreButtonStyle != null && MoreButtonStyle.isWebStyleSet());
        }

        /// <summary>
        /// Compares against DEF_RESULTBOXHEIGHT, 200.
        /// </summary>
        protected Boolean isResultBoxHeightSet()
        {
            return (ResultBoxHeight != DEF_RESULTBOXHEIGHT);
        }

        protected Boolean isResultBoxStyleSet()
        {
            return (ResultBoxStyle != null && ResultBoxStyle.isWebStyleSet());
        }

        /// <summary>
        /// Any width other than 0 counts as set. 0 means automatic width.
        /// </summary>
        protected Boolean isResultBoxWidthSet()
        {
            return (ResultBoxWidth != DEF_RESULTBOXWIDTH);
        }

        protected Boolean isResultFrameStyleSet()
        {
            return (ResultFrameStyle !=  null && ResultFrameStyle.isWebStyleSet());
        }

        protected Boolean isRowStyleSet()
        {
            return (RowStyle != null && RowStyle.isWebStyleSet());
        }

        protected Boolean isScriptDirectorySet()
        {
            // Uses the getter, so a global ScriptDirectory override makes this true even when
            // nothing was assigned locally.
            return (ScriptDirectory != DEF_SCRIPTDIRECTORY);
        }

        protected Boolean isSearchButtonOverStyleSet()
        {
            return (SearchButtonOverStyle != null && SearchButtonOverStyle.isWebStyleSet());
        }

        protected Boolean isSearchButtonStyleSet()
        {
            return (SearchButtonStyle != null && SearchButtonStyle.isWebStyleSet());
        }

        /// <summary>
        /// True for any SearchMode other than Text.
        /// </summary>
        protected Boolean isSearchIconModeSet()
        {
            return (SearchIconMode != DEF_SEARCHICONMODE);
        }

        protected Boolean isSearchImageSet()
        {
            return (SearchImage != DEF_SEARCHIMAGE);
        }

        protected Boolean isSelectedRowStyleSet()
        {
            return (SelectedRowStyle != null && SelectedRowStyle.isWebStyleSet());
        }

        /// <summary>
        /// True for any BoxPosition other than Top.
        /// </summary>
        protected Boolean isStatusBoxPositionSet()
        {
            return (StatusBoxPosition != DEF_STATUSBOXPOSITION);
        }

        protected Boolean isStatusBoxStyleSet()
        {
            return (StatusBoxStyle != null && StatusBoxStyle.isWebStyleSet());
        }

        protected Boolean isStatusBoxVisibleSet()
        {
            // True only when the status box is hidden, since the default is visible.
            Boolean DEF_VALUE = DEF_STATUSBOXVISIBLE;
            return (StatusBoxVisible != DEF_VALUE);
        }

        protected Boolean isTextSettingsSet()
        {
            // Reading TextSettings creates an empty TextSet if needed, so the null test only
            // guards against an assigned null.
            return (TextSettings != null && TextSettings.isTextSetSet());
        }

        protected Boolean isTextboxOverStyleSet()
        {
            return (TextboxOverStyle != null && TextboxOverStyle.isWebStyleSet());
        }

        protected Boolean isTextboxStyleSet()
        {
            return (TextboxStyle != null && TextboxStyle.isWebStyleSet());
        }
        
        protected Boolean isAllowAddItemSet()
        {
            // True only when AllowAddItem is true.
            Boolean DEF_VALUE = DEF_ALLOWADDITEM;
            return (AllowAddItem != DEF_VALUE);
        }
        
        protected Boolean isTextBoxModeSet()
        {
            // This local shadows the class constant of the same name. It must hold the same value
            // as the constant.
            TextboxMode DEF_TEXTBOXMODE = TextboxMode.Editable;
            return (TextBoxMode != DEF_TEXTBOXMODE);
        }
        
        protected Boolean isAlwaysShowAllRowsOnDropdownSet()
        {
            // Given literally. It must equal DEF_ALWAYSSHOWALLROWSONDROPDOWN.
            Boolean DEF_VALUE = false;
            return (AlwaysShowAllRowsOnDropdown != DEF_VALUE);
        }
        
        /// <summary>
        /// Compares against DEF_BOUNDMODE, AutoDetect.
        /// </summary>
        protected Boolean isBoundModeSet()
        {
            return (this.BoundMode != DEF_BOUNDMODE);
        }
        
        /// <summary>
        /// Compares against DEF_ENTRYMODE, EntryMode.Default.
        /// </summary>
        protected Boolean isEntryModeSet()
        {
            return (this.EntryMode != DEF_ENTRYMODE);
        }
        
        protected Boolean isAllowTextWrappingSet()
        {
            // The default false is written inline. It matches the [DefaultValue(false)] on
            // AllowTextWrapping.
            return (AllowTextWrapping != false);
        }
        
        /// <summary>
        /// Compares against DEF_SEARCHBUTTONPOSITION, Right.
        /// </summary>
        protected Boolean isSearchButtonPositionSet()
        {
            return (SearchButtonPosition != DEF_SEARCHBUTTONPOSITION);
        }

        protected Boolean isAdjustResultBoxLeftSet()
        {
            // The literal 0 matches the [DefaultValue(0)] on AdjustResultBoxLeft, and the two must
            // change together.
            return (AdjustResultBoxLeft != 0);
        }

        protected Boolean isAlwaysUseCachedDataOnFirstLoadSet()
        {
            // Uses the class constant, which is false, so only true counts as set.
            return (AlwaysUseCachedDataOnFirstLoad != DEF_ALWAYSUSECACHEDDATAONFIRSTLOAD);
        }
    }
}
