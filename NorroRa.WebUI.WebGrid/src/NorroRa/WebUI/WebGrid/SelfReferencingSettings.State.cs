namespace NorroRa.WebUI.WebGrid
{
	public partial class SelfReferencingSettings
	{
		protected bool ShouldSerializeEnabled()
		{
			// True when enabled differs from cModified, the value it is compared against here.
			return this.enabled != cModified;
		}

		protected bool ShouldSerializeFitColumnOnExpand()
		{
			// Returns false while the value equals cFitColumnOnExpand, which leaves it out of the
			// persisted markup.
			return this.fitColumnOnExpand != cFitColumnOnExpand;
		}

		protected bool ShouldSerializeLoadOnDemand()
		{
			return this.loadOnDemand != cLoadOnDemand;
		}
	}
}
