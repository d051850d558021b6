namespace BririDor.CMS
{
    /// <summary>
    /// What both kinds of feedback question share: a free-text question is stored in FeedbackQues,
    /// a multiple-choice one in MultiChoiceQues with its answers.
    /// </summary>
    public static class CommonQuestion
    {
        public enum FeedbackQuestionType
        {
            FreeText = 0,
            MultiChoice = 1
        }
    }
}
