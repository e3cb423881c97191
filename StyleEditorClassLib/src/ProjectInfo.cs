/*
 * Holds project-level settings: an application name, a web path, a physical path on disk, and two
 * flags for applying behaviors and partitioning output. The default constructor sets every string
 * to empty and every flag to false. The properties are plain get/set pairs with no validation.
 */
using System;


namespace StyleEditorClassLib
{
    [Serializable]
    public class ProjectInfo
    {
        private string _appName;
        private string _webPath;
        private string _physicalPath;
        private bool _applyBehaviors;
        private bool _enableOutputPartition = false;

        public ProjectInfo()
        {
            this._appName = "";
            this._webPath = "";
            this._physicalPath = "";
            this._applyBehaviors = false;
            this._enableOutputPartition = false;
        }

        /// <summary>
        /// Values are stored as given, with no check for null or empty paths.
        /// </summary>
        public ProjectInfo(string appName, string webPath, string physicalPath, bool applyBehaviors,
            bool enableOutputPartition)
        {
            this._appName = appName;
            this._webPath = webPath;
            this._physicalPath = physicalPath;
            this._applyBehaviors = applyBehaviors;
            this._enableOutputPartition = enableOutputPartition;
        }

        public string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }

        public string WebPath
        {
            get { return _webPath; }
            set { _webPath = value; }
        }

        public string PhysicalPath
        {
            get { return _physicalPath; }
            set { _physicalPath = value; }
        }

        public bool ApplyBehaviors
        {
            get { return _applyBehaviors; }
            set { _applyBehaviors = value; }
        }

        public bool EnableOutputPartition
        {
            get { return _enableOutputPartition; }
            set { _enableOutputPartition = value; }
        }
    }
}
