/*
 * Extends NameValueItem with an image URI, so gallery entries carry a picture alongside their name
 * and value.
 */
using NorroRa.WebUI.Editor.Metro;
using System;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    public class ImageValueItem : NameValueItem
    {

        #region Image

        private Uri _image;
        public Uri Image
        {
            get { return _image; }
            set
            {
                // Uri's == operator compares values, so assigning an equal URI raises no change
                // notification.
                if (_image != value)
                {
                    _image = value;
                    OnPropertyChanged("Image");
                }
            }
        }

        #endregion

    }

}
