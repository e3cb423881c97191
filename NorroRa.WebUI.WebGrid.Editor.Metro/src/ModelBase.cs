/*
 * Base for models that raise change notifications and report per-property validation errors to WPF
 * bindings through IDataErrorInfo. Errors are kept in a dictionary keyed by property name. Setting
 * or clearing all errors raises PropertyChanged for each affected name, so bound controls query
 * the indexer again.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    /// <summary>
    /// Represents the base class of models.
    /// </summary>
    public abstract class ModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Declarations

        Dictionary<string, string> _errors = new Dictionary<string, string>();

        #endregion

        #region Properties

        // IDataErrorInfo members

        public string Error
        {
            get { return null; }
        }

        public virtual bool HasErrors
        {
            get { return _errors.Count > 0; }
        }

        /// <summary>
        /// Returns an empty string rather than null for a property without an error, which binding
        /// treats as valid.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (_errors.ContainsKey(columnName))
                    return _errors[columnName];
                else
                    return string.Empty;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises no notification, so a bound control keeps showing the old error until that
        /// property changes again.
        /// </summary>
        public void ClearError(string propertyName)
        {
            _errors.Remove(propertyName);
        }

        public void ClearAllErrors()
        {
            // The keys are copied first so that notifications go out only after the dictionary is
            // empty; a handler that re-reads the indexer then sees no error.
            List<string> properties = new List<string>();

            foreach (KeyValuePair<string, string> pair in _errors)
            {
                properties.Add(pair.Key);
            }

            _errors.Clear();

            foreach (string property in properties)
            {
                OnPropertyChanged(property);
            }
        }

        public void SetError(string propertyName, string errorMessage)
        {
            _errors[propertyName] = errorMessage;
            OnPropertyChanged(propertyName);
        }

        #endregion
    }
}
