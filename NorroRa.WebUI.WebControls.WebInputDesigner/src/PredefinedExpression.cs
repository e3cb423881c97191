/*
 * Holds one named set of display format, edit format and edit mask expressions, together with its
 * highlight type, mask type, format type and description. The fields other than the name are
 * internal, so code in the same assembly reads and may change them directly; the name is set only
 * by a constructor.
 */
namespace NorroRa.WebUI.WebControls.WebInputDesigner 
{
    internal class PredefinedExpression 
    {
        private string name;
        internal string displayFormatExpression;
        internal string editFormatExpression;
        internal string editMaskExpression;
        internal MaskType maskType;
        internal FormatType formatType;
        internal string desc;
        internal HighLightType highLightType;

        /// <summary>
        /// Leaves maskType and formatType at their enum default values, because neither is passed
        /// in.
        /// </summary>
        public PredefinedExpression(string name, string displayFormatExpression, string editFormatExpression, 
            string editMaskExpression, HighLightType highLightType, string desc) 
        {
            this.name = name;
            this.displayFormatExpression = displayFormatExpression;
            this.editFormatExpression = editFormatExpression;
            this.editMaskExpression = editMaskExpression;
            this.highLightType = highLightType;
            this.desc = desc;
        }

        public PredefinedExpression(string name, string displayFormatExpression, string editFormatExpression, 
            string editMaskExpression, HighLightType highLightType, MaskType mt, FormatType ft, string desc) 
        {
            this.name = name;
            this.displayFormatExpression = displayFormatExpression;
            this.editFormatExpression = editFormatExpression;
            this.editMaskExpression = editMaskExpression;
            this.maskType = mt;
            this.formatType = ft;
            this.highLightType = highLightType;
            this.desc = desc;
        }
        public string Name 
        {
            get 
            {
                return name;
            }
        }

        /// <summary>
        /// Returns only the name, so controls that show objects by their string form list each
        /// expression by its name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
