/*
 * Carries one user's mail settings between callers as plain get/set pairs, with no validation.
 */
using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// A user's mail account: login, encrypted password and SMTP server.
    /// </summary>
    class EmailUser
    {
        private String username;
        /// <summary>
        /// Stored and returned exactly as given; nothing in this class encrypts or decrypts it.
        /// </summary>
        private String encryptedPassword;
        /// <summary>
        /// Free text kept beside the SMTP address; nothing here derives one from the other.
        /// </summary>
        private String carrier;
        private String smtpAddress;
        /// <summary>
        /// Zero until setPort is called, and no range check is made.
        /// </summary>
        private int port;

        public String getUsername()
        {
            return username;
        }

        public void setUsername(String username)
        {
            this.username = username;
        }

        public String getEncryptedPassword()
        {
            return encryptedPassword;
        }

        public void setEncryptedPassword(String encryptedPassword)
        {
            this.encryptedPassword = encryptedPassword;
        }

        public String getCarrier()
        {
            return carrier;
        }

        public void setCarrier(String carrier)
        {
            this.carrier = carrier;
        }

        public String getSmtpAddress()
        {
            return smtpAddress;
        }

        public void setSmtpAddress(String smtpAddress)
        {
            this.smtpAddress = smtpAddress;
        }

        public int getPort()
        {
            return port;
        }

        public void setPort(int port)
        {
            this.port = port;
        }
    }
}
