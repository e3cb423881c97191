/*
 * Three string converters that give property-grid fields a drop-down list of standard values,
 * rebuilt each time the grid asks for them. Two of them read installed components through
 * Utilities: one lists assembly names without extension, and the other lists the full names of
 * designable control types. The third offers only "Partial". None of them overrides
 * GetStandardValuesExclusive, so the lists are suggestions and other text can still be typed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace StyleEditorClassLib
{
    public class AssemblyNameTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        { 
            return true; 
        }
        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> list = Utilities.GetInstalledComponentNames(Utilities.InstalledAssemblyNameOptions.NameOnly);
            return new StandardValuesCollection(list);
        }
    }

    public class AssemblyTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> types = new List<string>();
            List<Type> tps = Utilities.GetInstalledComponentTypes();
            foreach (Type i in tps)
            {
                // ToString yields the namespace-qualified name, which is the form that
                // Control.Type holds.
                types.Add(i.ToString());
            }
            return new StandardValuesCollection(types);
        }
    }

    public class ThemedControlConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] types = new string[] { "Partial" };   
            return new StandardValuesCollection(types);
        }
    }
}
