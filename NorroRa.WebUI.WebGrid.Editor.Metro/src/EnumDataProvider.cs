using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    /// <summary>
    /// Provides a data collection of enum values.
    /// </summary>
    public class EnumDataProvider<T>
    {
        #region Private members

        private IEnumerable _data;

        #endregion

        #region Properties

        /// <summary>
        /// Retrieves the data collection that represents the enum values.
        /// </summary>
        public IEnumerable Data
        {
            get
            {
                if (_data == null)
                {
                    // The list is built once per provider instance and cached; callers that create
                    // a new provider each time rebuild it on every read.
                    Type type = typeof(T);
                    List<object> paramList = new List<object>();

                    int index = 0;
                    // Enum.GetValues returns values in ascending order of their underlying
                    // numbers, so the list follows that order rather than declaration order. A
                    // value that has a second name is listed once.
                    foreach (object flagsValue in Enum.GetValues(type))
                    {
                        if (paramList.Contains(flagsValue))
                            continue;
                        paramList.Add(flagsValue);

                        index++;
                    }

                    _data = paramList;
                }

                return _data;
            }
        } 

        #endregion
    }
}
