/*
 * Builds calendar items from the Event, Task, Invoice and SalesOrder tables, each limited to a
 * window of days around the current server time. Each of the four list methods opens a connection
 * from CrmDatabase into the shared static field and runs one parameterised query. It turns every
 * row into a CalendarItem whose Tag is a CalendarItemType naming the source module and row id,
 * colours it, and closes the reader and connection in finally. Invoice and sales order colours
 * come from the two status lookup methods. Errors are shown in a message box, and the caller still
 * gets the list built so far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms.Calendar;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Drawing;

namespace CrmDemo
{
    static class CalendarDAO
    {
        /// <summary>
        /// Shared by every list method: each call overwrites it with a fresh connection and closes
        /// it in its own finally, so the field only ever refers to the latest call's connection.
        /// </summary>
        private static SqlConnection conn;

        /// <summary>
        /// Returns one blue item per Event row whose StartDateTime falls inside the day window,
        /// spanning the row's own start and end times. The list is empty when no row matches or
        /// when the query fails before any row is read.
        /// </summary>
        public static List<CalendarItem> getAllEventsList(Calendar calendar, int daysBefore, int daysAfter)
        {
            List<CalendarItem> cItemList = new List<CalendarItem>();

            // In SQL Server, adding or subtracting an integer from the datetime returned by
            // GETDATE() moves it by whole days. With daysBefore = 7 and daysAfter = 30, only
            // events starting after this clock time seven days ago and before it thirty days ahead
            // are kept, and both bounds are exclusive.
            String query = "select EventId, Subject, StartDateTime, EndDateTime, Venue from Event where StartDateTime > GETDATE() - @daysBefore and StartDateTime < GETDATE() + @daysAfter";
            SqlDataReader dr = null;

            CalendarItem calItem = null;
            Int64 eventId = 0;

            String eventSubject = "";
            DateTime startDateTime;
            DateTime finishDateTime;
            String venue = "";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = (new SqlCommand(query, conn));
                cmd.CommandType = CommandType.Text;
                // The day counts travel as command parameters, so the SQL text itself never
                // changes between calls.
                cmd.Parameters.AddWithValue("@daysBefore", daysBefore);
                cmd.Parameters.AddWithValue("@daysAfter", daysAfter);
                dr = cmd.ExecuteReader();

                // HasRows only decides between reading and writing a console note; in both
                // branches the method goes on to return cItemList.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        eventId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        eventSubject = DataReaderUtils.GetStringOrNull(dr, 1);
                        // GetDateTime throws on a NULL column; that lands in the generic catch and
                        // ends the loop, but items added for earlier rows are still returned.
                        startDateTime = dr.GetDateTime(2);
                        finishDateTime = dr.GetDateTime(3);
                        venue = DataReaderUtils.GetStringOrNull(dr, 4);
                        calItem = new CalendarItem(calendar, startDateTime, finishDateTime, eventSubject);
                        // The tag pairs the module name with the row id and is the item's link
                        // back to the Event row it came from.
                        CrmDemo.DataModel.CalendarItemType calItType = new CrmDemo.DataModel.CalendarItemType();
                        calItType.setModule("Event");
                        calItType.setModuleId(eventId);
                        calItem.Tag = calItType;
                        calItem.ApplyColor(Color.Blue);
                        cItemList.Add(calItem);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Event");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Failures are shown to the user rather than rethrown, so the caller receives the
                // partly filled or empty list either way.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // dr stays null if Open or ExecuteReader failed, so the check keeps finally from
                // throwing; the reader is closed before its connection.
                if (dr != null) dr.Close();
                if (conn != null) conn.Close();
            }

            return cItemList;
        }

        /// <summary>
        /// Task rows have only a due date, so each task becomes a yellow one-hour item placed 10 to
        /// 11 hours after that value. DueDate is filtered with the same exclusive day window as
        /// getAllEventsList.
        /// </summary>
        public static List<CalendarItem> getAllTasksList(Calendar calendar, int daysBefore, int daysAfter)
        {
            List<CalendarItem> cItemList = new List<CalendarItem>();

            String query = "select TaskId, Subject,DueDate from Task where DueDate > GETDATE() - @daysBefore and DueDate < GETDATE() + @daysAfter";
            SqlDataReader dr = null;

            CalendarItem calItem = null;
            Int64 taskId = 0;

            String taskSubject = "";
            DateTime startDateTime;
            TimeSpan SchedFrom = new TimeSpan(10, 00, 0);

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = (new SqlCommand(query, conn));
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@daysBefore", daysBefore);
                cmd.Parameters.AddWithValue("@daysAfter", daysAfter);
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        taskId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        taskSubject = DataReaderUtils.GetStringOrNull(dr, 1);
                        startDateTime = dr.GetDateTime(2);
                        startDateTime.AddHours(10);
                        // The hours are added to the full stored value. A due date at midnight
                        // gives a slot from 10:00 to 11:00 that day, while a due date of 15:30
                        // gives 01:30 to 02:30 the next day.
                        DateTime startSchedDate = startDateTime.AddHours(10);
                        DateTime endSchedDate = startDateTime.AddHours(11);

                        calItem = new CalendarItem(calendar, startSchedDate, endSchedDate, taskSubject);
                        CrmDemo.DataModel.CalendarItemType calItType = new CrmDemo.DataModel.CalendarItemType();
                        calItType.setModule("Task");
                        calItType.setModuleId(taskId);
                        calItem.Tag = calItType;
                        calItem.ApplyColor(Color.Yellow);
                        cItemList.Add(calItem);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Task");
                }
            }
            catch (InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dr != null) dr.Close();
                if (conn != null) conn.Close();
            }

            return cItemList;
        }

        /// <summary>
        /// Invoices are joined to InvoiceStatus through StatusId. The left outer join keeps
        /// invoices with no matching status, whose Status column is then NULL. Each row becomes a
        /// one-hour item placed like a task and coloured by getInvoiceColorByStatus.
        /// </summary>
        public static List<CalendarItem> getAllInvoicesList(Calendar calendar, int daysBefore, int daysAfter)
        {
            List<CalendarItem> cItemList = new List<CalendarItem>();

            String query = "select inv.InvoiceNumber, inv.Subject,inv.DueDate, invs.Status from Invoice inv left outer join InvoiceStatus invs on inv.StatusId = invs.Id where inv.DueDate > GETDATE() - @daysBefore and inv.DueDate < GETDATE() + @daysAfter";
            SqlDataReader dr = null;

            CalendarItem calItem = null;
            Int64 invoiceId = 0;

            String invoiceSubject = "";
            DateTime dueDate;
            String status = "";
            TimeSpan SchedFrom = new TimeSpan(10, 00, 0);

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = (new SqlCommand(query, conn));
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@daysBefore", daysBefore);
                cmd.Parameters.AddWithValue("@daysAfter", daysAfter);
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Column 0 is InvoiceNumber, so the tag's module id holds the invoice
                        // number.
                        invoiceId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        invoiceSubject = DataReaderUtils.GetStringOrNull(dr, 1);
                        dueDate = dr.GetDateTime(2);
                        status = DataReaderUtils.GetStringOrNull(dr, 3);

                        // this hardcoding is hurting me but just as a workaround for timebeing.
                        dueDate.AddHours(10);
                        DateTime invoiceSchedDate = dueDate.AddHours(10);
                        DateTime endInvoiceSchedDate = dueDate.AddHours(11);

                        calItem = new CalendarItem(calendar, invoiceSchedDate, endInvoiceSchedDate, invoiceSubject);
                        CrmDemo.DataModel.CalendarItemType calItType = new CrmDemo.DataModel.CalendarItemType();
                        calItType.setModule("Invoice");
                        calItType.setModuleId(invoiceId);
                        calItem.Tag = calItType;
                        // A NULL or unrecognised status falls through to the default colour inside
                        // getInvoiceColorByStatus.
                        calItem.ApplyColor(getInvoiceColorByStatus(status));
                        cItemList.Add(calItem);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Invoice");
                }
            }
            catch (InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dr != null) dr.Close();
                if (conn != null) conn.Close();
            }

            return cItemList;
        }

        /// <summary>
        /// Maps an invoice status name to a colour by exact, case-sensitive match. Any other value,
        /// including null, keeps the Blue default. Created and Sent also give Blue, so on the
        /// calendar they look the same as an unknown status.
        /// </summary>
        public static Color getInvoiceColorByStatus(String status)
        {
            Color c = Color.Blue;

            switch (status)
            {
                case "Created":
                    c = Color.Blue;
                    break;
                case "Approved":
                    c = Color.Yellow;
                    break;
                case "Paid":
                    c = Color.Green;
                    break;
                case "Overdue":
                    c = Color.Orange;
                    break;
                case "Draft":
                    c = Color.Gray;
                    break;
                case "Sent":
                    c = Color.Blue;
                    break;
                case "Cancelled":
                    c = Color.Red;
                    break;
                case "Overpaid":
                    c = Color.DarkGreen;
                    break;
                case "Partially Paid":
                    c = Color.LightGreen;
                    break;
            }

            return c;
        }

        /// <summary>
        /// Uses the same scheme for sales order statuses, with four known names. Created and
        /// anything unmatched give Blue.
        /// </summary>
        public static Color getSalesOrderColorByStatus(String status)
        {
            Color c = Color.Blue;

            switch (status)
            {
                case "Created":
                    c = Color.Blue;
                    break;
                case "Approved":
                    c = Color.Yellow;
                    break;
                case "Delivered":
                    c = Color.Green;
                    break;
                case "Cancelled":
                    c = Color.Red;
                    break;
            }

            return c;
        }

        /// <summary>
        /// Works like getAllInvoicesList but reads SalesOrder joined to SalesOrderStatus. The tag's
        /// id holds SONumber, and the colour comes from getSalesOrderColorByStatus.
        /// </summary>
        public static List<CalendarItem> getAllSalesOrdersList(Calendar calendar, int daysBefore, int daysAfter)
        {
            List<CalendarItem> cItemList = new List<CalendarItem>();

            String query = "select so.SONumber, so.Subject,so.DueDate, sos.Status from SalesOrder so left outer join SalesOrderStatus sos on so.StatusId = sos.Id where so.DueDate > GETDATE() - @daysBefore and so.DueDate < GETDATE() + @daysAfter";
            SqlDataReader dr = null;

            CalendarItem calItem = null;
            Int64 salesOrderId = 0;

            String salesOrderSubject = "";
            DateTime dueDate;
            String status = "";
            TimeSpan SchedFrom = new TimeSpan(10, 00, 0);

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = (new SqlCommand(query, conn));
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@daysBefore", daysBefore);
                cmd.Parameters.AddWithValue("@daysAfter", daysAfter);
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        salesOrderId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        salesOrderSubject = DataReaderUtils.GetStringOrNull(dr, 1);
                        dueDate = dr.GetDateTime(2);
                        status = DataReaderUtils.GetStringOrNull(dr, 3);

                        // this hardcoding is hurting me but just as a workaround for timebeing.
                        dueDate.AddHours(10);
                        DateTime salesOrderSchedDate = dueDate.AddHours(10);
                        DateTime endInvoiceSchedDate = dueDate.AddHours(11);

                        calItem = new CalendarItem(calendar, salesOrderSchedDate, endInvoiceSchedDate, salesOrderSubject);
                        CrmDemo.DataModel.CalendarItemType calItType = new CrmDemo.DataModel.CalendarItemType();
                        calItType.setModule("SalesOrder");
                        calItType.setModuleId(salesOrderId);
                        calItem.Tag = calItType;
                        calItem.ApplyColor(getSalesOrderColorByStatus(status));
                        cItemList.Add(calItem);
                    }
                }
                else
                {
                    Console.WriteLine("No rows found for Sales Order");
                }
            }
            catch (InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (dr != null) dr.Close();
                if (conn != null) conn.Close();
            }

            return cItemList;
        }

    }
}
