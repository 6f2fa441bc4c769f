using System.Windows;
using System.Windows.Controls;
using GarneTix.Types;

namespace TimeSpanEditor
{
    public partial class MainWindow : Window
    {
        #region >> Constructors
        public MainWindow()
        {
            GarneTix.Types.CourseScheduleInfo DT = new GarneTix.Types.CourseScheduleInfo();

            this.DataContext = DT;
            InitializeComponent(); 
        }
       #endregion

    }
}
