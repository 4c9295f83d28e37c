/*
 * Holds a numbered pair of BeforeKey and AfterKey strings; it is Serializable so it can live in
 * Setting's key list.
 */
using System;

namespace memberClient
{
    [Serializable]
    public class SmsKeyInfo
    {
        private int number;
        private string beforeKey;
        private string afterKey;
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public string BeforeKey
        {
            get { return beforeKey; }
            set { beforeKey = value; }
        }

        public string AfterKey
        {
            get { return afterKey; }
            set { afterKey = value; }
        }
	
    }
}
