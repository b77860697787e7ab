/*
 * Writes each column name of an open data reader into row one of an Excel worksheet as a bold
 * header cell.
 */
using System.Drawing;
using System.Security.Cryptography;
using System.Data.SqlClient;
namespace CrmDemo
{
    internal static partial class ImportExportDAO
    {
        
        private static void populateSpreadsheet_TemplateHeader(SqlDataReader dr, Microsoft.Office.Interop.Excel._Worksheet worksheet)
        {
            string tempA;
            for ( int i = 0; (i < dr.FieldCount); i++)
            {
                tempA = dr.GetName(i);
                // Excel cell indexes are 1-based, so field i goes to column i + 1; for example,
                // field 0 lands in column 1.
                worksheet.Cells[(object)(1), (object)(i + 1)].Font.Bold = true;
                worksheet.Cells[(object)(1), (object)(i + 1)] = tempA;
            }
        }
    }
}
