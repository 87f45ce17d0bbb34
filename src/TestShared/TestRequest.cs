namespace TestShared
{
    /// <summary>
    /// A request to the realtime data server: "&lt;project&gt;\&lt;run&gt;|NNNNNNNN", the record block to
    /// start from.
    /// </summary>
    public class TestRequest
    {
        public string RequestString { get; set; }

        public TestRequest()
        {
            RequestString = "";
        }
    }
}
