using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;
 
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;


namespace CrmDemo
{
    public partial class frmCRM : System.Windows.Forms.Form
    {
        private bool isValid(string fieldValue, string dataType, bool isRequired)
        {
            bool valid = true;
            if(!isRequired && StringUtils.isEmptyOrNull(fieldValue)) {
                valid = true;
            }
            else {
                switch (dataType)
                {
                    case "Alphanumeric":
                        valid = StringUtils.isAlphaNumericWithSpecialChars(fieldValue);
                        break;
                    case "Numeric":
                        valid = StringUtils.IsNumber(fieldValue, true);
                        break;
                    case "WholeNumber":
                        valid = StringUtils.IsNumber(fieldValue, false);
                        break;
                    case "Email":
                        valid = StringUtils.IsValidEmailAddress(fieldValue);
                        break;
                    case "Url":
                        valid = StringUtils.IsValidUrl(fieldValue);
                        break;
                    case "Date":
                        valid = StringUtils.IsValidDate(fieldValue);
                        break;
                }
            }

            return valid;
        }


    }
}
