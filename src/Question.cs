/*
 * Pairs an id with a title. The only constructor takes both values, so no instance can be made
 * without them.
 */
namespace memberClient
{
    public class Question
    {
        private int questionId;
        private string questionTitle;

        public Question(int id, string title)
        {
            questionId = id;
            questionTitle = title;
        }
        /// <summary>
        /// 问题编号
        /// </summary>
        public int QuestionId
        {
            get { return questionId; }
            set { questionId = value; }
        }
        /// <summary>
        /// 问题内容
        /// </summary>
        public string QuestionTitle
        {
            get { return questionTitle; }
            set { questionTitle = value; }
        }

    }
}
