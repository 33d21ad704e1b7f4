namespace Enterprise.Ui.Mmc
{
	/// <summary>
	/// Whether one item or several are selected.
	/// </summary>
	public enum SelectionMode
	{
		Single,
		Multi,
		// The selection is a node of the result pane (060 RootPaneViewModel): a single one.
		Node = Single,
		// Another name of Multi (039).
		Multiple = Multi
	}
}
