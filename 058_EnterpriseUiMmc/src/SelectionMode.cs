namespace Enterprise.Ui.Mmc
{
	/// <summary>
	/// Whether one item or several are selected.
	/// </summary>
	public enum SelectionMode
	{
		Single,
		Multi
	}
}
