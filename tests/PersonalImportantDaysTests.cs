/*
 * Replaces the personal important days with five known entries, checks the view of one month,
 * saves them and reloads them as at start. At the end it puts the user's list back, both in memory
 * and on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CustomCalendar
{
    public class PersonalImportantDaysTests
    {
        [Fact]
        public void ListIsFilteredSortedByMonthAndLoadedBackAtStart()
        {
            PersonalImportantDays days = PersonalImportantDays.getInstance();
            // The user's own days are put back after the test.
            List<ImportantDay> userDays = new List<ImportantDay>(days.getList());
            try
            {
                days.setList(new List<ImportantDay> {
                    new ImportantDay { eventDate = new DateTime(2026, 12, 25), eventName = "Anniversary" },
                    new ImportantDay { eventDate = new DateTime(2026, 12, 9), eventName = " " },
                    new ImportantDay { eventDate = new DateTime(2027, 12, 5), eventName = "Next year" },
                    new ImportantDay { eventDate = new DateTime(2026, 12, 3), eventName = "Birthday" },
                    new ImportantDay { eventDate = new DateTime(2026, 11, 5), eventName = "Last month" } });
                // Of the five, only December 2026 days with a non-blank name remain, sorted by
                // date and given as day, tab, name; the year filter drops 5 December 2027.
                Assert.Equal(new[] { "3\tBirthday", "25\tAnniversary" }, days.getPersonalImpDays(2026, 12));
                days.EncryptAndSerialize();
                // Rerunning the static initializer makes getInstance return a new instance, loaded
                // from the file just written, as after a restart.
                typeof(PersonalImportantDays).TypeInitializer.Invoke(null, null);
                List<ImportantDay> loaded = PersonalImportantDays.getInstance().getList();
                // The reloaded list is in date order across years, and the day whose name is blank
                // is gone.
                Assert.Equal(new[] { "Last month", "Birthday", "Anniversary", "Next year" }, loaded.Select(day => day.eventName));
                Assert.Equal(new DateTime(2026, 12, 3), loaded[1].eventDate);
            }
            finally
            {
                PersonalImportantDays.getInstance().setList(userDays);
                // Saving again replaces the stored file that the test's own save overwrote, even
                // when an assert has failed.
                PersonalImportantDays.getInstance().EncryptAndSerialize();
            }
        }//ListIsFilteredSortedByMonthAndLoadedBackAtStart
    }//class
}//namespace
