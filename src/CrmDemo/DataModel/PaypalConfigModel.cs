/*
 * Holds PayPal client settings (mode, connection timeout, request retry count, client id and
 * client secret) as private fields behind get/set method pairs. The setters store values as given,
 * with no checks or defaults. Fields never set read back as 0 for the ints and null for the
 * strings.
 */
namespace CrmDemo.DataModel
{
    class PaypalConfigModel
    {
        private string mode;
        /// <summary>
        /// The class fixes no unit or range for this value; whatever the caller stores is returned
        /// unchanged.
        /// </summary>
        private int connectionTimeout;
        private int requestRetries;
        private string clientId;
        private string clientSecret;

        public string getMode()
        {
            return this.mode;
        }

        public void setMode(string mode)
        {
            this.mode = mode;
        }

        public int getConnectionTimeout()
        {
            return this.connectionTimeout;
        }

        public void setConnectionTimeout(int connectionTimeout)
        {
            this.connectionTimeout = connectionTimeout;
        }

        public int getRequestRetries()
        {
            return this.requestRetries;
        }

        public void setRequestRetries(int requestRetries)
        {
            this.requestRetries = requestRetries;
        }

        public string getClientId()
        {
            return this.clientId;
        }

        public void setClientId(string clientId)
        {
            this.clientId = clientId;
        }   

        public string getClientSecret()
        {
            return this.clientSecret;
        }

        public void setClientSecret(string clientSecret)
        {
            this.clientSecret = clientSecret;
        }
    }
}
