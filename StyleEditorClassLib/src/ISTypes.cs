using System;


namespace StyleEditorClassLib
{
    /// <summary>
    /// A property-grid editor that opens a modal file dialog and returns the chosen path. The
    /// dialog is created once and reused, so it remembers its folder between edits.
    /// </summary>
    public class FileNameEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// A reference to an OpenFileDialog that we'll use to get browse for our file path.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog fileDialog;

        /// <summary>
        /// Returns the Edit style of the value we're editing as Modal.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <returns>A modal UITypeEditorEditStyle.</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// A string used as the filter string for the fileDialog used in the FileNameEditor.
        /// </summary>
        private string fileDialogFilter;

        /// <summary>
        /// A string used as the filter string for the fileDialog used in the FileNameEditor.
        /// </summary>
        public string FileDialogFilter
        {
            get { return fileDialogFilter; }
            set { fileDialogFilter = value; }
        }

        /// <summary>
        /// Performs any initialization on the dialog that should occur before the dialog is diplayed.
        /// </summary>
        /// <param name="openFileDialog">An OpenFileDialog we'll use to browse for our file path.</param>
        protected virtual void InitializeDialog(System.Windows.Forms.OpenFileDialog openFileDialog)
        {
            // The filter is applied only once, when the dialog is created, so changing
            // FileDialogFilter later has no effect. The method sets the field, not the parameter;
            // both refer to the same dialog here.
            fileDialog.Filter = FileDialogFilter;
        }

        /// <summary>
        /// Edits the given object value using the editor style provided by GetEditStyle.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <param name="provider">A service provider object through which editing services may be obtained.</param>
        /// <param name="value">An instance of the value being edited.</param>
        /// <returns>The new value of the object.  If the value of the object has not changed, this should return the same object it was passed.</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
                                         IServiceProvider provider,
                                         object value)
        {
            // Return the value if the provider is null
            if (provider != null)
            {
                // Get the IWindowsFormsEditorService from the provider.
                System.Windows.Forms.Design.IWindowsFormsEditorService editorService = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

                // Just return the value if we do not have an editor service
                if (editorService != null)
                {
                    // Make a new fileDialog if one does not exist
                    if (fileDialog == null)
                    {
                        fileDialog = new System.Windows.Forms.OpenFileDialog();
                        // Use our reusable initialize method to initialize our file dialog
                        InitializeDialog(fileDialog);
                    }

                    // Non-string values leave the previous file name in the dialog.
                    if (value is string)
                    {
                        // Initialize the file name on the file dialog to our current value if it is possible
                        fileDialog.FileName = (string)value;
                    }

                    // Show the file dialog.  If we get back an OK we know we got
                    // a new value and can set value to our fileDialog.FileName
                    if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        value = fileDialog.FileName;
                }
            }
            // Cancel, no provider or no editor service all return the value unchanged.
            return value;
        }
    }


    /// <summary>
    /// Restricts the picker to .isl layout files; used by Component.DataFile.
    /// </summary>
    public class ISLFileNameEditor : FileNameEditor
    {
        public ISLFileNameEditor()
        {
            FileDialogFilter = "ISL files|*.isl";
        }

    }

}
