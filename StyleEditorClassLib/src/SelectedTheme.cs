/*
 * Holds the project's chosen theme name, its location name and an on/off flag; Project reads and
 * writes it as the SelectedTheme element.
 */
using System;

namespace StyleEditorClassLib
{
    [Serializable]
    public class SelectedTheme
    {
        private string _name;
        private string _location;
        private bool _enabled;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public SelectedTheme()
        {
            _name = "";
            _location = "";
            // New instances start enabled, but Project.Load sets Enabled to false when the file
            // has no Enabled attribute.
            _enabled = true;
        }

        public SelectedTheme(string name, string location, bool enabled)
        {
            _name = name;
            _location = location;
            _enabled = enabled;
        }
    }
}
