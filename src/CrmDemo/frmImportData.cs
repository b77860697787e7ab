/*
 * Checks whether the first worksheet of an Excel workbook follows the lead import layout, by
 * opening the file in a hidden Excel instance through COM automation. The sheet passes only if its
 * used range spans exactly 24 columns and its header row names the 24 expected fields in a fixed
 * order, compared without regard to case. Each failed check shows its own message box. A finally
 * block hands every COM object it obtained to NAR, closes the workbook and quits Excel, and it
 * does this even when opening or reading the file throws.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;

namespace CrmDemo
{
	public partial class frmImportData:Form
	{
		/// <summary>
		/// Exceptions from opening or reading the file are not caught here. They reach the caller
		/// after the cleanup in finally has run.
		/// </summary>
		private bool isValidLeadExcelSheet(string fileLocation)
		{
			// These are declared outside the try so the finally block can see which objects were
			// created. Any that are still null were never reached and are skipped.
			Excel.Workbook xlWorkBook = null;
			Excel.Application xlApp = null;
			Excel.Worksheet xlWorkSheet = null;
			Excel.Range range = null;
			// boolOk holds the result of the column-count check and boolOk2 holds the header
			// check. Both must be true for the method to return true.
			bool boolOk = false;
			bool boolOk2 = false;
			try {
				xlApp = new Excel.Application();
				xlApp.Visible = false;
				// Type.Missing fills each optional parameter of Workbooks.Open so Excel uses its
				// defaults.
				xlWorkBook = xlApp.Workbooks.Open(fileLocation, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				// Excel's Sheets collection is 1-based, so index 1 is the first sheet.
				xlWorkSheet = (Excel.Worksheet) xlWorkBook.Sheets[1];
				range = xlWorkSheet.UsedRange;
				// UsedRange counts every occupied column. A sheet whose 24 headers all match but
				// which has stray data in a 25th column still fails here.
				int numberOfColumns = range.Columns.Count;
				if (numberOfColumns == 24) {
					boolOk = true;
				} else {
					boolOk = false;
					MessageBox.Show("The number of columns should be " + System.Convert.ToString(24) + " for a Lead spreadsheet. Please refer to the Lead Import Template. Import Failed");
				}
				// Cells are 1-based and row 1 holds the headers. Each cell's displayed Text is
				// upper-cased before the compare, so "Company" matches but " Company" does not.
				// The header check runs even if the column count already failed, so one file can
				// produce two messages.
				if ((xlWorkSheet.Cells[1,1].Text.ToString().ToUpper().Equals("COMPANY"))) {
					if ((xlWorkSheet.Cells[1,2].Text.ToString().ToUpper().Equals("FIRSTNAME"))) {
						if ((xlWorkSheet.Cells[1,3].Text.ToString().ToUpper().Equals("LASTNAME"))) {
							if ((xlWorkSheet.Cells[1,4].Text.ToString().ToUpper().Equals("TITLE"))) {
								if ((xlWorkSheet.Cells[1,5].Text.ToString().ToUpper().Equals("EMAIL"))) {
									if ((xlWorkSheet.Cells[1,6].Text.ToString().ToUpper().Equals("PHONE"))) {
										if ((xlWorkSheet.Cells[1,7].Text.ToString().ToUpper().Equals("FAX"))) {
											if ((xlWorkSheet.Cells[1,8].Text.ToString().ToUpper().Equals("CELL"))) {
												if ((xlWorkSheet.Cells[1,9].Text.ToString().ToUpper().Equals("WEBSITE"))) {
													if ((xlWorkSheet.Cells[1,10].Text.ToString().ToUpper().Equals("LEADSOURCEID"))) {
														if ((xlWorkSheet.Cells[1,11].Text.ToString().ToUpper().Equals("LEADSTATUSID"))) {
															if ((xlWorkSheet.Cells[1,12].Text.ToString().ToUpper().Equals("INDUSTRYID"))) {
																if ((xlWorkSheet.Cells[1,13].Text.ToString().ToUpper().Equals("NOOFEMPLOYEES"))) {
																	if ((xlWorkSheet.Cells[1,14].Text.ToString().ToUpper().Equals("ANNUALREVENUE"))) {
																		if ((xlWorkSheet.Cells[1,15].Text.ToString().ToUpper().Equals("RATINGID"))) {
																			if ((xlWorkSheet.Cells[1,16].Text.ToString().ToUpper().Equals("EMAILOPTOUT"))) {
																				if ((xlWorkSheet.Cells[1,17].Text.ToString().ToUpper().Equals("SKYPEID"))) {
																					if ((xlWorkSheet.Cells[1,18].Text.ToString().ToUpper().Equals("SECONDARYEMAIL"))) {
																						if ((xlWorkSheet.Cells[1,19].Text.ToString().ToUpper().Equals("STREET"))) {
																							if ((xlWorkSheet.Cells[1,20].Text.ToString().ToUpper().Equals("CITY"))) {
																								if ((xlWorkSheet.Cells[1,21].Text.ToString().ToUpper().Equals("STATE"))) {
																									if ((xlWorkSheet.Cells[1,22].Text.ToString().ToUpper().Equals("ZIP"))) {
																										if ((xlWorkSheet.Cells[1,23].Text.ToString().ToUpper().Equals("COUNTRY"))) {
																											if ((xlWorkSheet.Cells[1,24].Text.ToString().ToUpper().Equals("DESCRIPTION"))) {
																												boolOk2 = true;
																											} else {
																												boolOk2 = false;
																											}
																										} else {
																											boolOk2 = false;
																										}
																									} else {
																										boolOk2 = false;
																									}
																								} else {
																									boolOk2 = false;
																								}
																							} else {
																								boolOk2 = false;
																							}
																						} else {
																							boolOk2 = false;
																						}
																					} else {
																						boolOk2 = false;
																					}
																				} else {
																					boolOk2 = false;
																				}
																			} else {
																				boolOk2 = false;
																			}
																		} else {
																			boolOk2 = false;
																		}
																	} else {
																		boolOk2 = false;
																	}
																} else {
																	boolOk2 = false;
																}
															} else {
																boolOk2 = false;
															}
														} else {
															boolOk2 = false;
														}
													} else {
														boolOk2 = false;
													}
												} else {
													boolOk2 = false;
												}
											} else {
												boolOk2 = false;
											}
										} else {
											boolOk2 = false;
										}
									} else {
										boolOk2 = false;
									}
								} else {
									boolOk2 = false;
								}
							} else {
								boolOk2 = false;
							}
						} else {
							boolOk2 = false;
						}
					} else {
						boolOk2 = false;
					}
				} else {
					boolOk2 = false;
				}
				// Only the failure branch acts. A matching header row shows nothing.
				if (boolOk2 == true) {
				} else {
					MessageBox.Show("The order of columns should be according to the Lead Import Template. Import Failed");
				}
			} finally {
				//release com objects to fully kill excel process from running in the background
				if (range != null) {
					NAR(range);
				}
				if (xlWorkSheet != null) {
					NAR(xlWorkSheet);
				}
				if (xlWorkBook != null) {
					// Passing false discards any changes instead of prompting to save them.
					xlWorkBook.Close(false, Type.Missing, Type.Missing);
					NAR(xlWorkBook);
				}
				if (xlApp != null) {
					// Quit ends the hidden Excel instance before its reference is handed to NAR.
					xlApp.Quit();
					NAR(xlApp);
				}

				// The first collect and wait let pending finalizers run. The second pass then
				// collects objects that were freed only by those finalizers.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
			// This is reached only when no exception was thrown. For example, 24 columns with a
			// mismatched header yields true && false, which is false.
			return ((boolOk == true) && (boolOk2 == true));
		}
	}
}
