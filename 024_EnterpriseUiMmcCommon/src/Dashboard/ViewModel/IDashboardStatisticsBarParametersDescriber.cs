namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    /// <summary>
    /// Gives the display settings of the bar of each TEnum value.
    /// </summary>
    public interface IDashboardStatisticsBarParametersDescriber<TEnum> where TEnum : struct
    {
        DashboardStatisticsBarParameters this[TEnum key] { get; }
    }
}
