/*
 * Holds one user's id, username, first and last name and six on/off flags as private fields, each
 * read and changed only through its own getter and setter pair. Setters store what they are given
 * with no checks, and no setter touches another field.
 */
using System;

namespace CrmDemo
{
    /// <summary>
    /// A CRM user as the login and the user pickers see it.
    /// </summary>
    class UserAccount
    {
        /// <summary>
        /// userId stays 0 until setUserId is called, so this class cannot tell an unset id apart
        /// from a real id of 0.
        /// </summary>
        private int userId;
        /// <summary>
        /// The three strings start as null and the setters accept null or empty values as they are,
        /// so code that reads a name must allow for null.
        /// </summary>
        private String username;
        private String firstName;
        private String lastName;
        /// <summary>
        /// Every flag starts false, and each is changed only by its own setter, so any mix of flags
        /// is possible, for example active with loginSuccess still false.
        /// </summary>
        private bool admin;
        private bool active;
        private bool loginSuccess;
        private bool primaryUser;
        private bool rememberMe;
        private bool systemDefaultEmail;

        public int getUserId()
        {
            return userId;
        }

        public void setUserId(int userId)
        {
            this.userId = userId;
        }

        public String getUsername()
        {
            return username;
        }

        public void setUsername(String username)
        {
            this.username = username;
        }

        public String getFirstName()
        {
            return firstName;
        }

        public void setFirstName(String firstName)
        {
            this.firstName = firstName;
        }

        public String getLastName()
        {
            return lastName;
        }

        public void setLastName(String lastName)
        {
            this.lastName = lastName;
        }

        public bool isAdmin()
        {
            return admin;
        }

        public void setIsAdmin(bool admin)
        {
            this.admin = admin;
        }

        public bool isActive()
        {
            return active;
        }

        public void setActive(bool active)
        {
            this.active = active;
        }

        public bool isLoginSuccess()
        {
            return loginSuccess;
        }

        public void setLoginSuccess(bool loginSuccess)
        {
            this.loginSuccess = loginSuccess;
        }

        public bool isPrimaryUser()
        {
            return primaryUser;
        }

        public void setPrimaryUser(bool primaryUser)
        {
            this.primaryUser = primaryUser;
        }

        public bool isRememberMe()
        {
            return rememberMe;
        }

        public void setRememberMe(bool rememberMe)
        {
            this.rememberMe = rememberMe;
        }

        public bool isSystemDefaultEmail()
        {
            return systemDefaultEmail;
        }

        public void setSystemDefaultEmail(bool systemDefaultEmail)
        {
            this.systemDefaultEmail = systemDefaultEmail;
        }
    }
}
