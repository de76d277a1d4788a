namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Represents a credentials used in the authentication.
    /// </summary>
    public class BitsCredentials
    {

        #region Field(s)
        /// <summary>
        /// Plain holder with no validation. Until set, the scheme and target are their enum's zero
        /// value and both names are null.
        /// </summary>
        AuthenticationScheme authenticationScheme;
        AuthenticationTarget authenticationTarget;
        string userName;
        string password;
        #endregion

        /// <summary>
        /// Gets or sets the authentication scheme.
        /// </summary>
        public AuthenticationScheme AuthenticationScheme
        {
            get { return authenticationScheme; }
            set { authenticationScheme = value; }
        }

        /// <summary>
        /// Gets or sets the authentication target.
        /// </summary>
        public AuthenticationTarget AuthenticationTarget
        {
            get { return authenticationTarget; }
            set { authenticationTarget = value; }
        }

        /// <summary>
        /// Gets or sets the User name.
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
    }
}
