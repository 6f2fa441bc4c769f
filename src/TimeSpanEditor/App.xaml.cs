using System.Windows;

namespace TimeSpanEditor
{
    public partial class App : Application
    {
    }
}
