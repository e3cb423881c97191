/*
 * Holds the settings of one section of a FeaturePane: the header text, the content height the pane
 * reserves for it, its items and a two-column flag. When the pane loads, it builds a FeatureGroup
 * from these values and stores that group in _group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class Feature
    {
        private String _headerText;
        private int _contentHeight = 0;
        private List<FeatureItem> _items = null;
        private bool _useTwoColumnsLayout = false;
        /// <summary>
        /// Null until the owning pane has loaded.
        /// </summary>
        internal FeatureGroup _group;

        public String HeaderText
        {
            get { return this._headerText; }
            set { this._headerText = value; }
        }

        public int ContentHeight
        {
            get { return this._contentHeight; }
            set { this._contentHeight = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FeatureItem> Items
        {
            get
            {
                // Built on first read, so Items is never null and the designer can fill it in
                // place.
                if (this._items == null)
                {
                    this._items = new List<FeatureItem>();
                }
                return this._items;
            }
        }

        public bool UseTwoColumnsLayout
        {
            get { return this._useTwoColumnsLayout; }
            set { this._useTwoColumnsLayout = value; }
        }

        public override String ToString()
        {
            return HeaderText;
        }
    }
}
