namespace StyleEditorClassLib
{
    /// <summary>
    /// Valid apply behavior values.
    /// </summary>
    public enum ApplyBehaviors
    {
        /// <summary>
        /// Denotes that a value is not yet set.
        /// </summary>
        NotSet,
        /// <summary>
        /// Denotes true.
        /// </summary>
        True,
        /// <summary>
        /// Denotes false.
        /// </summary>
        False        
    }
}
