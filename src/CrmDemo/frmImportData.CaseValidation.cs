/*
 * Checks that a spreadsheet fits the Case import layout. It opens the file in a hidden Excel
 * instance, requires the first sheet's used range to span exactly 15 columns, and requires row 1
 * to hold the 15 expected headers in order. A message box is shown for each check that fails, and
 * Excel is quit in the finally block whatever the outcome.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace CrmDemo
{
	public partial class frmImportData : Form
	{
		private bool isValidCaseExcelSheet(string fileLocation)
		{
			Workbook workbook = null;
			Microsoft.Office.Interop.Excel.Application application = null;
			Worksheet worksheet = null;
			bool result = false;
			bool result2 = false;
			try
			{
				application = new Microsoft.Office.Interop.Excel.Application();
				application.Visible = false;
				workbook = application.Workbooks.Open(fileLocation, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				worksheet = (Worksheet)workbook.Sheets[1];
				Range usedRange = worksheet.UsedRange;
				int count = usedRange.Columns.Count;
				// Both checks always run, so a sheet with a wrong column count and wrong headers
				// shows two messages.
				if (count == 15)
				{
					result = true;
				}
				else
				{
					result = false;
					MessageBox.Show("The number of columns should be " + 15.ToString() + " for the Case spreadsheet. Please refer to the Case Import Template. Import Failed");
				}
				// Headers are compared upper-cased, so "ProductId" matches "PRODUCTID". Text is
				// the cell's displayed text, and the chain stops at the first mismatch.
				if (((dynamic)worksheet.Cells[1, 1]).Text.ToString().ToUpper().Equals("PRODUCTID")
					&& ((dynamic)worksheet.Cells[1, 2]).Text.ToString().ToUpper().Equals("CASETYPEID")
					&& ((dynamic)worksheet.Cells[1, 3]).Text.ToString().ToUpper().Equals("CASESTATUSID")
					&& ((dynamic)worksheet.Cells[1, 4]).Text.ToString().ToUpper().Equals("CASEORIGINID")
					&& ((dynamic)worksheet.Cells[1, 5]).Text.ToString().ToUpper().Equals("CASEPRIORITYID")
					&& ((dynamic)worksheet.Cells[1, 6]).Text.ToString().ToUpper().Equals("CASEREASONID")
					&& ((dynamic)worksheet.Cells[1, 7]).Text.ToString().ToUpper().Equals("SUBJECT")
					&& ((dynamic)worksheet.Cells[1, 8]).Text.ToString().ToUpper().Equals("RELATEDTOCONTACTID")
					&& ((dynamic)worksheet.Cells[1, 9]).Text.ToString().ToUpper().Equals("ACCOUNTID")
					&& ((dynamic)worksheet.Cells[1, 10]).Text.ToString().ToUpper().Equals("OPPORTUNITYID")
					&& ((dynamic)worksheet.Cells[1, 11]).Text.ToString().ToUpper().Equals("REPORTEDBY")
					&& ((dynamic)worksheet.Cells[1, 12]).Text.ToString().ToUpper().Equals("PHONE")
					&& ((dynamic)worksheet.Cells[1, 13]).Text.ToString().ToUpper().Equals("EMAIL")
					&& ((dynamic)worksheet.Cells[1, 14]).Text.ToString().ToUpper().Equals("DESCRIPTION")
					&& ((dynamic)worksheet.Cells[1, 15]).Text.ToString().ToUpper().Equals("INTERNALCOMMENTS"))
				{
					result2 = true;
				}
				else
				{
					result2 = false;
					MessageBox.Show("The order of columns should be according to the Case Import Template. Import Failed");
				}
			}
			finally
			{
				if (application != null)
				{
					application.Quit();
					NAR(application);
				}
				// Collecting twice with a finalizer wait in between lets the COM wrappers for
				// workbook, worksheet and ranges, which are never released explicitly, be
				// finalized.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
			// True only when both the column count and the header order passed; an exception from
			// opening the file propagates after cleanup.
			return result && result2;
		}
	}
}
