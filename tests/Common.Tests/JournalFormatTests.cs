/*
 * Checks that a journal entry, built the way a driver builds one and then sent, is stored with the
 * text that its message format makes from the entry's names and items. Each case gives the log
 * type, the tag and code passed to SetMessageCode, the format id, the primary and secondary object
 * names, an optional Node item and the expected text. The test sets the fields, adds the item,
 * sets the code and sends. It then looks for a matching entry in Journaling.Entries.
 */
using System;
using System.Linq;
using SoftwareHouse.CrossFire.Common.LogMessageFormats;
using Xunit;

namespace Common.Tests
{
    /// <summary>Journal entries rendered with the shared folders' own message formats, set up as the drivers' Journal classes do.</summary>
    public class JournalFormatTests
    {
        /// <summary>
        /// In the first case, the primary name and the secondary name (which carries its own
        /// leading space) fill the text. In the second case, both names are null and the text takes
        /// the computer name from the Node item.
        /// </summary>
        [Theory]
        // 009: an admitted elevator request (TelmerioAuditAdmitDeviceActivityFormat, id 1).
        [InlineData(typeof(CalmeLio.Common.PelnoLix.Common.PelnoLixDeviceActivity), CalmeLio.Common.PelnoLix.Common.DeviceActivityJournalTags.DeviceStateCode,
            CalmeLio.Common.PelnoLix.Common.JournalLogDeviceStateCodes.Admit, (int)CalmeLio.Common.PelnoLix.Common.DeviceActivityMessageFormats.TelmerioAuditAdmit, "Ann Lee", " to floor 4", null,
            "Admitted 'Ann Lee' to floor 4.")]
        // 007: the HDVR driver started (SystemActivityFormat5530), computer name from item Node.
        [InlineData(typeof(SystemActivity), CalmeLio.Common.HDVR.Common.SystemActivityJournalTags.ActivityCode,
            CalmeLio.Common.HDVR.Common.JournalLogSystemActivityCodes.Started, (int)CalmeLio.Common.HDVR.Common.SystemActivityMessageFormats.DriverActivity, null, null, "HOST7",
            "System Activity: HDVR Integration driver Started on computer 'HOST7'.")]
        public void Entry_is_rendered_with_the_formats_tagged_items(Type logType, object tag, object code, int formatId,
            string primaryName, string secondaryName, string node, string expected)
        {
            var journaling = new Journaling(logType);
            journaling.MessageUTC = DateTime.UtcNow;
            journaling.PrimaryObjectName = primaryName;
            journaling.SecondaryObjectName = secondaryName;
            // The Node item is added only when a case supplies one.
            if (node != null)
                journaling.AddMessageItem("Node", node);
            // The tag and code are passed by their ToString names, and the format id selects the
            // format that renders the text.
            journaling.SetMessageCode(tag.ToString(), code.ToString(), formatId);

            var result = journaling.Send();

            Assert.Null(result.Fault);
            // Entries is read through the type and is not cleared here, so the test looks for any
            // entry that matches both the format id and the whole text.
            Assert.Contains(Journaling.Entries, e => e.MessageId == formatId && e.Text == expected);
        }
    }
}
