/*
 * Feeds the styles panel a gallery of default styles, each paired with a preview image, and a
 * command that switches the designer to the layout manager tab. DefaultStyles rebuilds its list on
 * each read from the DefaultStyleKind values. It maps each value to a display name and to an image
 * URI under the assembly's Assets/Images folder.
 */
using NorroRa.WebUI.Editor.Metro;
using Intersoft.Client.Framework.Input;
using NorroRa.WebUI.WebGrid.Editor.Metro.Views;
using Intersoft.Client.UI.Navigation;
using System;
using System.Windows;
using System.Collections;
using System.Windows.Controls;
using NorroRa.WebUI.WebGrid.Editor.Metro;
using System.Collections.Generic;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
    public class StylesSettingsViewModel : ControlViewModelBase
    {
        public StylesSettingsViewModel(DesignerWindow designer) : base(designer)
        {
            GoToLayoutManagerCommand = new DelegateCommand(ExecuteGoToLayoutManager);
        }

        #region Default Styles

        public IEnumerable DefaultStyles
        {
            get
            {
                IEnumerable values = new EnumDataProvider<DefaultStyleKind>().Data;
                List<ImageValueItem> items = new List<ImageValueItem>();
                // Component-style pack path to images embedded in this assembly; an image file
                // name is appended to it for each item.
                string path = "/NorroRa.WebUI.WebGrid.Editor.Metro;component/Assets/Images/";
                ImageValueItem item;

                foreach (var value in values)
                {
                    item = new ImageValueItem()
                    {
                        Value = value
                    };
                    // Two kinds get hand-picked names and files. Any other kind falls back to its
                    // enum name, so a member named N shows as N and loads NStyle.png.
                    switch ((DefaultStyleKind)value)
                    {
                        case DefaultStyleKind.Classic:
                            item.Name = "Classic";
                            item.Image = new Uri(path + "DefaultStyle.png", UriKind.RelativeOrAbsolute);
                            break;
                        case DefaultStyleKind.Windows7:
                            item.Name = "Windows 7";
                            item.Image = new Uri(path + "Win7Style.png", UriKind.RelativeOrAbsolute);
                            break;
                        default:
                            item.Name = value.ToString();
                            item.Image = new Uri(path + item.Name + "Style.png", UriKind.RelativeOrAbsolute);
                            break;
                    }
                    items.Add(item);
                }
                // A new list with new items is returned on every read, so two reads never share
                // item instances.
                return items;
            }
        }

        #endregion

        #region GoToLayoutManagerCommand

        public DelegateCommand GoToLayoutManagerCommand { get; set; }
        private void ExecuteGoToLayoutManager(object parameter)
        {
            DesignerView.SetActiveTab("LayoutManager");
        }

        #endregion

        

    }


}
