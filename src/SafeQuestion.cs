/*
 * Pairs a question id with its title; the constructor takes both, as in Question.
 */
namespace memberClient
{
    public class SafeQuestion
    {
        private int questionId;
        private string questionTitle;
        public SafeQuestion(int qid, string qtitle)
        {
            questionId = qid;
            questionTitle = qtitle;
        }
        public int QuestionId
        {
            get { return questionId; }
            set { questionId = value; }
        }
        public string QuestionTitle
        {
            get { return questionTitle; }
            set { questionTitle = value; }
        }
	
    }
}
