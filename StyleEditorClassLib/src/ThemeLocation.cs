/*
 * Pairs a name with a path string for one theme location. Both start empty, and every value is
 * stored as given with no check or normalization.
 */
using System;

namespace StyleEditorClassLib
{
    [Serializable]
    public class ThemeLocation
    {
        private string _name;
        private string _path;

        public ThemeLocation()
        {
            _name = "";
            _path = "";
        }

        public ThemeLocation(string name, string path)
        {
            _name = name;
            _path = path;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
    }
}
