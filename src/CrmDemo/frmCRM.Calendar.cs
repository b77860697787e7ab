using System;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Only tasks and events can be renamed in the calendar; invoices and sales orders keep their text.
        /// </summary>
        private void calendar1_ItemTextEditing(object sender, CalendarItemCancelEventArgs e)
        {
            CalendarItemType calendarItemType = e.Item.Tag as CalendarItemType;
            e.Cancel = calendarItemType == null
                || !(calendarItemType.getModule() == "Task" || calendarItemType.getModule() == "Event");
        }

        /// <summary>
        /// The new text is saved as the subject of the task or event; the edit is undone when the save fails.
        /// </summary>
        private void calendar1_ItemTextEdited(object sender, CalendarItemCancelEventArgs e)
        {
            CalendarItemType calendarItemType = (CalendarItemType)e.Item.Tag;
            string dataType = DataTypes.Alphanumeric.ToString();
            bool saved = calendarItemType.getModule() == "Task"
                ? EditTableUtils.editSingleField_Task(calendarItemType.getModuleId(), "Subject", e.Item.Text, dataType)
                : EditTableUtils.editSingleField_Event(calendarItemType.getModuleId(), "Subject", e.Item.Text, dataType);
            e.Cancel = !saved;
        }

        private void calendar1_Enter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(calendar1, "Double-click an item to open it; F2 renames a task or event");
        }
    }
}
