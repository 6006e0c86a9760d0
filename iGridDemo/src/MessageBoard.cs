using System.ComponentModel;
using System.Drawing.Text;

using EvteRio.Windows.iGridLib;


namespace iGridDemo
{
    /// <summary>
    /// Kinds for MailBox MessageType column.
    /// </summary>
    public enum MessageType
    {
        /// <summary> Mail has been received, but unread. </summary>
        Unread,
        /// <summary> Mail has already been read. </summary>
        Read,
        /// <summary> Replied Mail. </summary>
        Replied,
        /// <summary> Forwarded to another recipient. </summary>
        Forwarded
    };

    /// <summary>
    /// Categories for ReceivedTime.
    /// </summary>
    public enum ReceivedCategory
    {
        /// <summary>Category for all mails older than a month.</summary>
        Older,
        /// <summary>Category for mails which were sent last month.</summary>
        LastMonth,
        /// <summary>Category for mails which were sent earlier this month.</summary>
        EarlierThisMonth,
        /// <summary>Category for mails which were sent in the fourth week.</summary>
        ThreeWeeksAgo,
        /// <summary>Category for mails which were sent in the third week.</summary>
        TwoWeeksAgo,
        /// <summary>Category for mails which were sent in the second week.</summary>
        LastWeek,
        /// <summary>Category for mails which were sent Monday in the first week.</summary>
        Monday,
        /// <summary>Category for mails which were sent Tuesday in the first week.</summary>
        Tuesday,
        /// <summary>Category for mails which were sent Wednesday in the first week.</summary>
        Wednesday,
        /// <summary>Category for mails which were sent Thursday in the first week.</summary>
        Thursday,
        /// <summary>Category for mails which were sent Friday in the first week.</summary>
        Friday,
        /// <summary>Category for mails which were sent Saturday in the first week.</summary>
        Saturday,
        /// <summary>Category for mails which were sent Sunday in the first week.</summary>
        Sunday,
        /// <summary>Category for mails which were sent the previous day in the first week.</summary>
        Yesterday,
        /// <summary>Category for all mails from today.</summary>
        Today
    };
}
