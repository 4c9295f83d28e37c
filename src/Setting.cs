/*
 * User preferences for automatic code fetching, copying mobiles and messages, and keyword
 * matching. Serializable, so an instance can be stored and restored whole.
 */
using System;
using System.Collections.Generic;

namespace memberClient
{
    [Serializable]
    public class Setting
    {
        private bool isAutoGetVerifyCode;
        private bool isAutoCopyMobile;
        private bool isAutoCopySms;
        private int maxGetCodeMinute;
        private int getCodeInterval;
        private bool isAutoSmsKey;
        private List<SmsKeyInfo> smsKeyList;
        /// <summary>
        /// The defaults are a 10-minute limit, an interval of 5, every automatic option on, and an
        /// empty key list. The list is never null after construction unless replaced through its
        /// setter.
        /// </summary>
        public Setting()
        {
            maxGetCodeMinute = 10;
            getCodeInterval = 5;
            isAutoGetVerifyCode = true;
            isAutoCopyMobile = true;
            isAutoCopySms = true;
            isAutoSmsKey = true;
            smsKeyList = new List<SmsKeyInfo>();
        }

        public bool IsAutoSmsKey
        {
            get { return isAutoSmsKey; }
            set { isAutoSmsKey = value; }
        }

        public List<SmsKeyInfo> SmsKeyList
        {
            get { return smsKeyList; }
            set { smsKeyList = value; }
        }

        public bool IsAutoGetVerifyCode
        {
            get { return isAutoGetVerifyCode; }
            set { isAutoGetVerifyCode = value; }
        }

        public bool IsAutoCopyMobile
        {
            get { return isAutoCopyMobile; }
            set { isAutoCopyMobile = value; }
        }
        /// <summary>
        /// 自动复制短信
        /// </summary>
        public bool IsAutoCopySms
        {
            get { return isAutoCopySms; }
            set { isAutoCopySms = value; }
        }

        public int MaxGetCodeMinute
        {
            get { return maxGetCodeMinute; }
            set { maxGetCodeMinute = value; }
        }

        public int GetCodeInterval
        {
            get { return getCodeInterval; }
            set { getCodeInterval = value; }
        }
    }
}
