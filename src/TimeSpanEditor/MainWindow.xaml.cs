/*
 * Window whose data context is a new, empty CourseScheduleInfo, assigned before
 * InitializeComponent builds the XAML.
 */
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
            this.DataContext = new CourseScheduleInfo();
            InitializeComponent(); 
        }
       #endregion

    }
}
