/*
 * Finds installed component products through a vendor key under HKEY_LOCAL_MACHINE and builds
 * lookups on top of it: assembly names, install folders and the designable control types in those
 * assemblies. GetInstalledComponentRegKeys chooses one version subkey per product, and each
 * component lookup starts from that list. When the vendor key is missing, the name and folder
 * lookups return null and the type lookup returns an empty list. Other helpers resolve an IIS
 * virtual directory to a disk path, list .aspx and .ascx files under a folder as "~/" paths, and
 * scan a page's markup for registered tag prefixes to build a Controls list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using NorroRa.WebUI;
using System.Text.RegularExpressions;

namespace StyleEditorClassLib
{
    public class Utilities
    {
        /// <summary>
        /// Chooses what GetInstalledComponentNames returns for each product: the file name without
        /// ".dll", the file name with its extension, or the full registry value.
        /// </summary>
        public enum InstalledAssemblyNameOptions
        {
            NameOnly = 0,
            NameWithExtension = 1,
            FullPath = 2
        }

        /// <summary>
        /// For each product key under the vendor key whose name ends in ".NET" (in any letter case: Mono gives key names in lower case), picks the subkey
        /// with WebUI.NETFrameworkFamily equal to 1 and the greatest name by ordinal string
        /// compare. For example, "3.0" beats "2.5". Returns null when the vendor key is absent.
        /// int.Parse throws if the value is not numeric.
        /// </summary>
        private static List<RegistryKey> GetInstalledComponentRegKeys()
        {
            List<RegistryKey> ar = new List<RegistryKey>();
            RegistryKey regkey;
            RegistryKey regkey1;
            // OpenSubKey opens the key read-only and gives null when it is absent. The version
            // keys chosen below are returned still open, and callers read values from them.
            regkey = Registry.LocalMachine.OpenSubKey(@"Software\Intersoft Solutions");
            if (regkey == null) return null;
            string[] ss;
            ss = regkey.GetSubKeyNames();
            foreach (string i in ss)
            {
                if (i.EndsWith(".NET", StringComparison.OrdinalIgnoreCase))
                {
                    regkey1 = regkey.OpenSubKey(i);
                    string[] subkeyname = regkey1.GetSubKeyNames();
                    string keyname = "";
                    bool found = false;
                    foreach (string j in subkeyname)
                    {
                        RegistryKey regkey2 = regkey1.OpenSubKey(j);
                        if (regkey2.GetValue("WebUI.NETFrameworkFamily") != null)
                        {
                            // The value's string form is parsed. A product with no subkey whose
                            // value is 1 adds nothing to the result.
                            if (int.Parse(regkey2.GetValue("WebUI.NETFrameworkFamily").ToString()) == 1)
                            {
                                found = true;
                                // String.CompareTo compares characters under the current culture,
                                // not numbers, so "9.0" wins over "10.0" because '9' sorts after
                                // '1'.
                                if (keyname == "") keyname = j;
                                else if (keyname.CompareTo(j) == -1) keyname = j;
                            }
                        }
                    }
                    if (found)
                    {
                        found = false;
                        // The winning subkey is opened again by name; the handles opened inside
                        // the loop are not kept.
                        RegistryKey regkey2 = regkey1.OpenSubKey(keyname);
                        ar.Add(regkey2);
                    }
                }
            }
            return ar;
        }

        public static List<string> GetInstalledComponentNames(InstalledAssemblyNameOptions nameOptions)
        {
            List<RegistryKey> ar = GetInstalledComponentRegKeys();
            if (ar == null) return null;
            List<string> res = new List<string>();
            foreach (RegistryKey i in ar)
            {
                // PrimaryAssembly2005 is preferred when both values exist. Products with neither
                // value are skipped, so the result can be shorter than the key list.
                object pa = i.GetValue("PrimaryAssembly2005");
                if (pa == null) pa = i.GetValue("PrimaryAssembly");
                if (pa != null)
                {
                    string p = pa.ToString();
                    // Assumes the path contains "NorroRa.WebUI."; if it does not, IndexOf returns -1
                    // and Substring throws.
                    string fileName = p.Substring(p.IndexOf("NorroRa.WebUI."));
                    switch (nameOptions)
                    {
                        case InstalledAssemblyNameOptions.NameWithExtension:
                            res.Add(fileName);
                            break;
                        case InstalledAssemblyNameOptions.NameOnly:
                            // Cuts from the first ".dll", so "NorroRa.WebUI.Grid.dll" gives
                            // "NorroRa.WebUI.Grid". This is case-sensitive, so a name ending in
                            // ".DLL" throws.
                            res.Add(fileName.Remove(fileName.IndexOf(".dll")));
                            break;
                        case InstalledAssemblyNameOptions.FullPath:
                            res.Add(p);
                            break;
                    }
                }
            }
            return res;
        }

        public static List<string> GetInstalledComponentFolders()
        {
            List<RegistryKey> ar = GetInstalledComponentRegKeys();
            if (ar == null) return null;
            List<string> res = new List<string>();
            foreach (RegistryKey i in ar)
            {
                // A missing InstallFolder value makes GetValue return null, and ToString then
                // throws. Folders that no longer exist on disk are dropped.
                string p = i.GetValue("InstallFolder").ToString();
                if (Directory.Exists(p)) res.Add(p);
            }
            return res;
        }

        public static List<Type> GetInstalledComponentTypes()
        {
            List<Type> types = new List<Type>();
            List<string> names = GetInstalledComponentNames(InstalledAssemblyNameOptions.FullPath);
            // An empty list, not null, is returned here, so the converters and GetControlsInFile
            // can iterate the result without a check.
            if (names == null) return types;
            foreach (string i in names)
            {
                try
                {
                    Assembly assembly = null;
                    // The empty catch drops an assembly that fails to load, or whose GetTypes
                    // throws, together with all of its types.
                    assembly = Assembly.LoadFrom(i);
                    Type[] tps = assembly.GetTypes();
                    foreach (Type j in tps)
                    {
                        // A type is kept only if it is public, its full name has at least six
                        // characters, and it carries both a designer attribute and a toolbox item
                        // attribute with a non-null type.
                        if (j.IsPublic && j.ToString().Length >= 6)
                        {
                            bool toolBoxItemsOk = false;
                            bool designerAttributeOk = false;
                            // Passing true includes inherited attributes, so a class deriving from
                            // a designable base also qualifies.
                            object[] atrs = j.GetCustomAttributes(true);
                            foreach (Attribute k in atrs)
                            {
                                // The test matches on the attribute's ToString text, so any
                                // attribute whose type name contains "DesignerAttribute" counts.
                                if (k.ToString().IndexOf("DesignerAttribute") > -1)
                                {
                                    designerAttributeOk = true;
                                }
                                ToolboxItemAttribute bai = k as ToolboxItemAttribute;
                                if (bai != null)
                                {
                                    // Each ToolboxItemAttribute overwrites the flag, so the last
                                    // one seen decides the result.
                                    toolBoxItemsOk = (bai.ToolboxItemType == null) ? false : true;
                                }
                            }
                            if ((designerAttributeOk) && (toolBoxItemsOk))
                            {
                                types.Add(j);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return types;
        }

        public static string GetAssemblyNameByTypeName(string typeName)
        {
            List<Type> tps = Utilities.GetInstalledComponentTypes();
            foreach (Type i in tps)
            {
                // This is a case-sensitive substring test, and the first hit in installed order
                // wins, so "Grid" matches "A.WebGrid" as readily as "A.Grid". Returns an empty
                // string when nothing matches.
                if (i.ToString().IndexOf(typeName) > -1)
                {
                    string name = i.Assembly.ManifestModule.Name;
                    // The lower-cased copy is used only to find the position, so "A.Grid.DLL"
                    // gives "A.Grid" with its original casing kept.
                    name = name.Remove(name.ToLower().IndexOf(".dll"));
                    return name;
                }
            }
            return string.Empty;
        }

        public static string GetVirDirPhysicalPath(string virDir)
        {
            IISManager manager = new IISManager();
            string result = "";
            // Any exception here yields an empty string, and Disconnect is skipped when Connect or
            // the lookup throws.
            try
            {
                manager.Connect();
                manager.CekVirtualDirectory(virDir, ref result);
                manager.Disconnect();
                return result;
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                manager = null;
            }
        }

        public static string GetCommonLibraryPath()
        {
            return GetVirDirPhysicalPath("CommonLibrary");
        }
        
        public static List<string> GetAllProjectPages(string physicalPath)
        {
            List<string> res = new List<string>();
            
            // This collects every descendant folder recursively. The root is put first so its own
            // files come first; a missing or unreadable folder throws.
            string[] array = Directory.GetDirectories(physicalPath, "*", SearchOption.AllDirectories);
            List<string> directories;
            directories = new List<string>(array);
            directories.Insert(0, physicalPath);
            foreach (string i in directories)
            {
                List<string> files = GetFilesInDirectory(i);
                foreach (string j in files)
                {
                    string tj = j;
                    // Paths come back prefixed by physicalPath, so cutting its length turns
                    // "C:\site\admin\a.aspx" under "C:\site" into "~/admin/a.aspx".
                    tj = tj.Remove(0, physicalPath.Length);
                    tj = "~" + tj;
                    tj = tj.Replace('\\','/');
                    res.Add(tj);
                }
            }

            return res;
        }

        private static List<string> GetFilesInDirectory(string directory)
        {
            List<string> files = new List<string>();
            string[] array = Directory.GetFiles(directory);
            foreach (string i in array)
            {
                // The test compares the last five characters case-sensitively, so "A.ASPX" is
                // skipped and "a.aspx.cs" does not match.
                string extension = i.Substring(i.Length - 5);
                if ((extension == ".aspx") || (extension == ".ascx"))
                {
                    files.Add(i);
                }
            }
            return files;
        }

        public static Controls GetControlsInFile(string fullFileName)
        {
            string text;
            using (StreamReader reader = new StreamReader(fullFileName))
            {
                text = reader.ReadToEnd();
            }
            // Finds a directive fragment where Assembly="..." and TagPrefix="..." appear in either
            // order with no '<' between them. Both branches share the group names, so Tag="isx"
            // and Assembly="A.B" are read the same way whichever order matched.
            Regex pat = new Regex(@"((Assembly=(""|')(?<Assembly>(\w+\.)*\w+)(""|'))|(Tagprefix=(""|')(?<Tag>\w+)(""|')))[^<]+((Tagprefix=(""|')(?<Tag>\w+)(""|'))|(Assembly=(""|')(?<Assembly>(\w+\.)*\w+)(""|')))", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            List<string> tags = new List<string>();
            Match m = pat.Match(text);
            while (m.Success)
            {
                string tag = m.Groups["Tag"].Value;
                string assembly = m.Groups["Assembly"].Value;
                // A missing vendor key counts as no installed names, so no prefix is kept.
                List<string> assemblies = GetInstalledComponentNames(InstalledAssemblyNameOptions.NameOnly) ?? new List<string>();
                foreach (string i in assemblies)
                {
                    // The comparison ignores case. A prefix registered twice is added twice, and
                    // each of its controls is then listed twice.
                    if (i.ToLower().Equals(assembly.ToLower()))
                    {
                        tags.Add(tag);
                    }
                }
                m = m.NextMatch();
            }
            Controls res = new Controls();
            // Loaded once and reused for every control match below.
            List<Type> types = GetInstalledComponentTypes();
            foreach (string i in tags)
            {
                // The prefix is inserted unescaped into the pattern. [^/] skips closing tags, and
                // "[^>]*" keeps each match within a single tag, so every tag on a line is
                // captured with its own id.
                Regex pat2 = new Regex("[^/]" + i + ":(?<ControlType>\\w+)[^>]*\\sid=(\"|')?(?<ControlId>\\w+)(\"|')?\\s", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                Match m2 = pat2.Match(text);
                while (m2.Success)
                {
                    string controlId = m2.Groups["ControlId"].Value;
                    string controlType = m2.Groups["ControlType"].Value;
                    string controlFullType = "";
                    foreach (Type j in types)
                    {
                        // The first installed type whose full name contains the tag's type name,
                        // ignoring case, is used. With no hit, the type stays an empty string.
                        if (j.ToString().ToLower().IndexOf(controlType.ToLower()) > -1)
                        {
                            controlFullType = j.ToString();
                            break;
                        }
                    }
                    // Layout name and data file stay empty.
                    res.Add(new Control(controlId, controlFullType, "", ""));
                    m2 = m2.NextMatch();
                }
            }

            return res;
        }
    }
}
