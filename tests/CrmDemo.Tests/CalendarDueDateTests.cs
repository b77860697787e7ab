using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>An invoice and a sales order due on a day show in the calendar on that day, whatever the time they were saved at.</summary>
    [Collection("client")]
    public class CalendarDueDateTests
    {
        readonly ClientFixture client;
        readonly frmCRM crm;
        public CalendarDueDateTests(ClientFixture client) { this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes; }

        [Fact]
        public void InvoiceAndSalesOrderShowOnTheirDueDate()
        {
            string subject = "Due" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DateTime due = DateTime.Today.AddDays(2);
            // The due date picked in the evening: the picker keeps the time of day.
            Action<Form> save = f =>
            {
                Ui.Text(f, "txtSubject", subject);
                DateTimePicker d = Ui.Get<DateTimePicker>(f, "dtpDueDate");
                d.Value = due.AddHours(18).AddMinutes(42);
                d.Checked = true;
                Ui.Click(f, "btnSave_Click");
                if (f.Visible) f.Close();
            };
            Dialogs.On<frmInvoice>(f => save(f));
            Ui.Click(crm, "btnInvoices_Click");
            Ui.Click(crm, "btnNew_Click");
            Dialogs.On<frmSalesOrder>(f => save(f));
            Ui.Click(crm, "btnSalesOrder_Click");
            Ui.Click(crm, "btnNew_Click");

            Ui.Click(crm, "btnCalendar_Click");
            Calendar cal = Ui.Get<Calendar>(crm, "calendar1");
            cal.SetViewRange(due, due);
            Assert.Equal(new[] { due, due }, cal.Items.Where(i => i.Text == subject).Select(i => i.StartDate.Date));
            Assert.Empty(Dialogs.Take());
        }
    }
}
