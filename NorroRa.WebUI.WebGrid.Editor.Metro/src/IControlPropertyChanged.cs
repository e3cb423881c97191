/*
 * Contract for being told a control property's name and its new value.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    public interface IControlPropertyChanged
    {
        void OnControlPropertyChanged(string propertyName, object newValue);
    }
}
