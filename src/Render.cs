/*
 * Generic reply envelope: a text Code, a text Msg and a payload of type T, marked Serializable.
 */
using System;

namespace memberClient
{
    [Serializable]
    public class Render<T>
    {
        private string code;
        private string msg;
        private T data;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public T Data
        {
            get { return data; }
            set { data = value; }
        }
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }
	
    }
}
