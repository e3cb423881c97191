namespace NorroRa.WebUI.Editor.Metro
{
	/// <summary>A designer form that an editor initializer sets up.</summary>
	public interface IDesignerForm
	{
	}

	/// <summary>A page of the designer window, registered by name in its container.</summary>
	public interface IEditorContent
	{
		void Initialize();
	}

	/// <summary>Receives the designer window's OK (Apply) and Cancel.</summary>
	public interface ISupportEditorTransaction
	{
		void Apply(System.Web.UI.WebControls.WebControl original, System.Web.UI.WebControls.WebControl design);
		void Cancel();
	}
}
