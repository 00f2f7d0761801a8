/*
 * Contract for sources that supply template data and data for optional arguments.
 */
namespace AlarmCenter.Report
{
    public interface IDataSource
    {
        object GetTemplateData();
        object GetData(string args = null);
    }
}
