using NorroRa.WebUI.Editor.Metro;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    /// <summary>
    /// Represents an item which contains a name and a value.
    /// </summary>
    public class NameValueItem : ModelBase
    {
        #region Private members

        string _name;
        object _value;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                // Value is compared by reference, so boxed value types with equal contents still
                // raise a change.
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        #endregion
    }
}
