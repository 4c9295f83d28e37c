/*
 * Carries the inputs of the password-recovery flow: captcha, user name, email, a transaction id, a
 * verify string, and the new password with its confirmation. All are plain strings that start as
 * null.
 */
namespace memberClient
{
    class FindPasswordInfo
    {
        private string _captcha;
        private string _userName;
        private string _email;
        private string _transactionId;
        private string _verifyString;
        private string _userPassword;
        private string _confirmPassword;
        public string Captcha
        {
            get { return _captcha; }
            set { _captcha = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string TransactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }

        public string VerifyString
        {
            get { return _verifyString; }
            set { _verifyString = value; }
        }

        public string UserPassword
        {
            get { return _userPassword; }
            set { _userPassword = value; }
        }

        /// <summary>
        /// Nothing here compares it with UserPassword; any match check is left to whoever fills
        /// this object.
        /// </summary>
        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set { _confirmPassword = value; }
        }


    }
}
