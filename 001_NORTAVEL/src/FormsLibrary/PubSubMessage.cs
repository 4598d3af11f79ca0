/*
 * Collects MessagingCenter message names as constants whose values equal their own names, so a
 * sender and a subscriber that both use these constants always match by string.
 */
namespace NORTAVEL.FormsLibrary
{
    /// <summary>
    /// MessagingCenter 消息名，平台项目订阅或发送同名消息
    /// </summary>
    public static class PubSubMessage
    {
        public const string Register = "Register";
        public const string ShareToFriend = "ShareToFriend";
        public const string ShareToTimeline = "ShareToTimeline";
        public const string ShareToTimelineOK = "ShareToTimelineOK";
        public const string ShareToTimeline2 = "ShareToTimeline2";
        public const string ShareToTimeline2OK = "ShareToTimeline2OK";
    }
}
