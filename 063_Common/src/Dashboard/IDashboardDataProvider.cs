namespace Common.Dashboard
{
    /// <summary>
    /// Gives the console's dashboard its data: a serialized <see cref="DashboardData"/>.
    /// </summary>
    public interface IDashboardDataProvider
    {
        string ProvideData();
    }
}
