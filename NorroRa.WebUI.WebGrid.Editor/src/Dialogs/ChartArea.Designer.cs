namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
    partial class ChartArea {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components=null;

        private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.Panel _contentPanel;
		private NorroRa.WebUI.WebGrid.Editor.Dialogs.FeaturePane _featurePane;
		private System.Windows.Forms.LinkLabel _seeAllLink;
	}
}
