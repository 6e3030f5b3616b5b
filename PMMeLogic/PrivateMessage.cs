namespace PMMeLogic
{
    /// <summary>
    /// One private message; the grid generates its columns in this order.
    /// </summary>
    public class PrivateMessage
    {
        public string Date { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
