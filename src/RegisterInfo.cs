/*
 * Carries the sign-up form: user name, password with confirmation, contact details, a security
 * question id and answer, a captcha and random value, the account type and a payout account.
 */
using System;

namespace memberClient
{
    public class RegisterInfo
    {
        private string userName;
        private string userPassword;
        /// <summary>
        /// As in the other forms here, no check that it matches UserPassword is made in this class.
        /// </summary>
        private string confirmPassword;
        private string qq;
        private string email;
        /// <summary>
        /// QuestionId is kept as text, unlike the int ids in Question and SafeQuestion, so filling
        /// it from those needs a conversion.
        /// </summary>
        private string questionId;
        private string answer;
        private string captcha;
        private string random;
        //1手机，2邮箱
        private int userType;
        //支付宝账号,只有商务会员注册时才填写支付宝账号和支付宝姓名
        private string alipayAccount;
        //支付宝姓名
        private string alipayName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string UserPassword
        {
            get { return userPassword; }
            set { userPassword = value; }
        }

        public string ConfirmPassword
        {
            get { return confirmPassword; }
            set { confirmPassword = value; }
        }

        public string Qq
        {
            get { return qq; }
            set { qq = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string QuestionId
        {
            get { return questionId; }
            set { questionId = value; }
        }

        public string Answer
        {
            get { return answer; }
            set { answer = value; }
        }

        public string Captcha
        {
            get { return captcha; }
            set { captcha = value; }
        }

        public string Random
        {
            get { return random; }
            set { random = value; }
        }

        public int UserType
        {
            get { return userType; }
            set { userType = value; }
        }

        public string AlipayAccount
        {
            get { return alipayAccount; }
            set { alipayAccount = value; }
        }

        public string AlipayName
        {
            get { return alipayName; }
            set { alipayName = value; }
        }
    }
}
