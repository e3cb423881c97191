/*
 * Holds a project's CSS optimization switches: a master Enabled flag, shortened style names and
 * grouping of similar styles. The class only stores these flags and has no logic of its own.
 */
using System;
using System.ComponentModel;


namespace StyleEditorClassLib
{
    [Serializable]
    public class CssOptimization
    {
        private bool _enabled;
        private bool _optimizeName;
        private bool _groupStyles;

        /// <summary>
        /// Defaults are Enabled and OptimizeName on, with GroupStyles off.
        /// </summary>
        public CssOptimization()
        {
            this._enabled = true;
            this._optimizeName = true;
            this._groupStyles = false;
        }

        public CssOptimization(bool enabled, bool optimizeName, bool groupStyles, bool optimizeOutput)
        {
            // Each flag is stored exactly as passed, and no combination is rejected.
            this._enabled = enabled;
            this._optimizeName = optimizeName;
            this._groupStyles = groupStyles;
        }

        [Description("Specifies whether the optimization should be enabled. If set to false, all other optimization modes will be disabled regardless of their values.")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        [Description("Specifies whether to use shortened names for the styles.")]
        [DefaultValue(true)]
        public bool OptimizeName
        {
            get { return _optimizeName; }
            set { _optimizeName = value; }
        }

        [DefaultValue(true)]
        [Description("Specifies whether to group similar styles.")]
        public bool GroupStyles
        {
            get { return _groupStyles; }
            set { _groupStyles = value; }
        }
    }
}
