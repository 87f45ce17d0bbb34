namespace TestShared
{
    /// <summary>
    /// The realtime data server's answer: the records as text, as SaveBytesToDB and
    /// SaveBytesToSurveyDB parse them.
    /// </summary>
    public class TestResponse
    {
        public string ResponseString { get; set; }

        public TestResponse()
        {
            ResponseString = "";
        }
    }
}
