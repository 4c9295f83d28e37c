/*
 * Holds a project id with a list of integer numbers and a list of mobile strings; both lists start
 * empty, so callers can add to them without a null check.
 */
using System.Collections.Generic;

namespace memberClient
{
    class AddBlackMobile
    {
        private int projectId;
        private List<int> numbers;
        private List<string> mobiles;

        public AddBlackMobile()
        {
            numbers = new List<int>();
            mobiles = new List<string>();
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public List<int> Numbers
        {
            get { return numbers; }
            set { numbers = value; }
        }

        public List<string> Mobiles
        {
            get { return mobiles; }
            set { mobiles = value; }
        }
	
    }
}
