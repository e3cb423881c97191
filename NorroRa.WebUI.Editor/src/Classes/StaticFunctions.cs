/*
 * Reflection helpers that read and write object members named by dot-separated paths, and that
 * give names and positions to collection items. GetPropertyValue and SetPropertyValue take the
 * path from an XML element's PairTo attribute and expand leading-dot paths using the ancestors'
 * PairTo values. Both start from the shared static actualObject when no start object is given, and
 * both report failures in a message box instead of throwing. GetNestedPropertyValue walks a plain
 * path string and lets failures propagate to the caller.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

namespace NorroRa.WebUI.Editor.Classes
{
    class StaticFunctions
    {
        /// <summary>
        /// Root object for absolute PairTo paths; it is a different field from
        /// ISTreeGenerator.actualObject.
        /// </summary>
        public static System.Web.UI.Control actualObject = null;

        /// <summary>
        /// Numbers the items 0, 1, 2… in enumeration order, but only when the type of the
        /// collection's Item property has a writable Position; otherwise nothing changes.
        /// </summary>
        public static void manualISCollectionIndexing(ISCollectionBase coll)
        {
            PropertyInfo itemProp = coll.GetType().GetProperty("Item");
            Type iType = itemProp.PropertyType;
            PropertyInfo posProp = iType.GetProperty("Position");

            if (posProp != null)
            {
                if (posProp.CanWrite)
                {
                    int i = 0;
                    foreach (var item in coll)
                    {
                        // Position is looked up again on each item's runtime type, which may be a
                        // subclass of the declared item type.
                        PropertyInfo pInfo = item.GetType().GetProperty("Position");
                        pInfo.SetValue(item, i, null);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first name of the form short type name plus number that no item's Text
        /// already uses.
        /// </summary>
        public static string GetNewInstanceName(Type type, ICollection collection)
        {
            // Group 1 is greedy and takes everything up to the last dot, which leaves the short
            // name in group 2; for example, A.B.Label yields Label.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(.*\\.)*(.*)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match match = regex.Match(type.ToString());
            System.Text.RegularExpressions.GroupCollection gc = match.Groups;
            string prefix = gc[2].Captures[0].Value;
            int i = 0;
            string newInstanceName = prefix + i.ToString();
            bool isUniqueName = false;
            // Each clash bumps the number and restarts the scan. With items Label0 and Label1, the
            // first pass moves to Label1 and the second to Label2; the third pass finds no match
            // and returns Label2. An empty collection returns Label0.
            while (!isUniqueName)
            {
                isUniqueName = true;
                foreach (var item in collection)
                {
                    PropertyInfo pInfo = item.GetType().GetProperty("Text");
                    // Every item must have a Text property with a non-null value.
                    string pValue = pInfo.GetValue(item, null).ToString();
                    if (pValue == newInstanceName)
                    {
                        isUniqueName = false;
                        i++;
                        newInstanceName = prefix + i.ToString();
                        break;
                    }
                }
            }
            return newInstanceName;
        }

        public static object GetPropertyValue(XmlNode node, object startObj)
        {
            // Without a PairTo attribute the result is null.
            XmlAttribute pAtt = node.Attributes["PairTo"];
            if (pAtt != null)
            {
                string pName = pAtt.Value;
                object returnValue = startObj;
                // The ancestor expansion happens only when there is no start object. With a start
                // object the path is resolved relative to it, and a leading dot just produces an
                // empty first segment, which is skipped.
                if (returnValue == null)
                {
                    while (pName.Substring(0, 1) == ".")
                    {
                        node = node.ParentNode;
                        // Example: a parent with PairTo Product and a child with .Layout give
                        // Product.Layout. Every ancestor reached this way must have a PairTo
                        // attribute.
                        pName = node.Attributes["PairTo"].Value + pName;
                    }
                    returnValue = actualObject;
                }
                char pointDel = char.Parse(".");
                string[] names = pName.Split(pointDel);
                try
                {
                    foreach (string n in names)
                    {
                        // Empty segments, from leading or doubled dots, are skipped.
                        if (n != "")
                        {
                            PropertyInfo pInfo = returnValue.GetType().GetProperty(n);
                            returnValue = pInfo.GetValue(returnValue, null);
                        }
                    }
                }
                catch (Exception)
                {
                    // A missing property gives a null PropertyInfo, and the exception that follows
                    // lands here; the caller then receives null.
                    MessageBox.Show("Property " + pName + " not found");
                    returnValue = null;
                }
                return returnValue;
            }
            else
                return null;
        }

        /// <summary>
        /// Always starts from actualObject and expands leading-dot paths the same way as
        /// GetPropertyValue.
        /// </summary>
        public static void SetPropertyValue(XmlNode node,  object PropertyValue)
        {
            XmlAttribute pAtt = node.Attributes["PairTo"];
            if (pAtt != null)
            {
                string pName = pAtt.Value;
                while (pName.Substring(0, 1) == ".")
                {
                    node = node.ParentNode;
                    pName = node.Attributes["PairTo"].Value + pName;
                }
                object returnValue = actualObject;
                char pointDel = char.Parse(".");
                string[] names = pName.Split(pointDel);
                int cnt = names.Length;
                try
                {
                    PropertyInfo pInfo = null;
                    // Walks every segment except the last to reach the owner object, then assigns
                    // the last one; a single-segment path such as Layout sets actualObject.Layout
                    // directly.
                    for(int i=0; i<cnt-1;i++)
                    {
                        string n = names[i];
                        if (n != "")
                        {
                            pInfo = returnValue.GetType().GetProperty(n);
                            returnValue = pInfo.GetValue(returnValue, null);
                        }
                    }
                    // The last segment is used as-is, so the path must end in a property name and
                    // not in a dot.
                    pInfo = returnValue.GetType().GetProperty(names[cnt - 1]);
                    pInfo.SetValue(returnValue, PropertyValue, null);
                }
                catch (Exception)
                {
                    // Failures are reported only in a message box; nothing is rethrown to the
                    // caller.
                    MessageBox.Show("Property " + pName + " not found");
                    returnValue = null;
                }
            }
        }

        /// <summary>
        /// Walks a literal path from startObj with no catch, so a missing member or a null
        /// intermediate value throws to the caller.
        /// </summary>
        public static object GetNestedPropertyValue(string propertyPath, object startObj)
        {
            foreach (var prop in propertyPath.Split('.'))
            {
                // Properties are found whether public or not, but fields only when public, because
                // GetField is called without binding flags.
                PropertyInfo propInfo = startObj.GetType().GetProperty(prop, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (propInfo == null)
                {
                    FieldInfo fInfo = startObj.GetType().GetField(prop);
                    startObj = fInfo.GetValue(startObj);
                }
                else
                {
                    startObj = propInfo.GetValue(startObj, null);
                }
            }
            return startObj;
        }

    }
}
