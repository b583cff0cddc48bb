/*
 * Shows a ProjectInfo's name, customer and creator in text boxes. The date box shows the current
 * date at load time, not a date from the project. Restoring saved data changes nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using YellowLib;

namespace YellowUI.objects
{
    /// <summary>
    /// Interaction logic for ucProjectInformation.xaml
    /// </summary>
    public partial class ucProjectInformation : UserControl
    {
        SpeedCanvas cv;
        public ucProjectInformation()
        {
            InitializeComponent();
        }

        internal void SetCanvas(SpeedCanvas cv)
        {
            this.cv = cv;
        }

        internal void restoreSavedData(SpeedObjSaveData e)
        {
        }

        internal void loadProjectInfo(ProjectInfo selectedProjectInfo)
        {
            this.txtProjectName.Text = selectedProjectInfo.ProjectName;
            this.txtCustomerName.Text= selectedProjectInfo.CustomerName;
            this.txtcreatedBy.Text= selectedProjectInfo.CreatedBy;
            // Formatted with the current culture's long date pattern.
            this.txtcreatedDATE.Text = DateTime.Now.ToLongDateString();
        }

        internal void SetProjectInfo(ProjectInfo info) => loadProjectInfo(info);
    }
}
