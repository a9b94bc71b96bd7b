/*
 * Checks CustomCalendarDP's lookups against the December 2026 month file that ships with the
 * program, where November 2026 gives no data for the days asked. Also checks that saved notes
 * reach a new CustomMonthlyData.
 */
using System.Collections.Generic;
using Xunit;

namespace CustomCalendar
{
    //The day and month data as the converters and the main window ask CustomCalendarDP for it
    public class CustomCalendarDPTests
    {
        private CustomCalendarDP dp = CustomCalendarDP.getInstance();
        [Fact]
        public void DayThithisComeFromTheMonthFile()
        {
            HinduDayData first = dp.getHinduData(2026, 12, 1);
            Assert.Equal("Ashtami till 23:14", first.primaryThithi);
            Assert.Equal("Navami", first.secondaryThithi);
            Assert.Equal(1, first.showSecondaryThithi);
            Assert.Equal("Amavasai", dp.getHinduData(2026, 12, 8).primaryThithi);
            // Only a value of 1 shows the secondary thithi, so any other value passes.
            Assert.NotEqual(1, dp.getHinduData(2026, 12, 8).showSecondaryThithi);
            Assert.Null(dp.getHinduData(2026, 11, 1));
        }//DayThithisComeFromTheMonthFile
        [Fact]
        public void MonthFestivalsByDayAndType()
        {
            CustomMonthlyData month = dp.getMonthData(2026, 12);
            List<string> festivals = new List<string>();
            for (int day = 1; day <= 31; day++)
            {
                foreach (Festival festival in month.getFestival(day))
                {
                    festivals.Add(day + " " + festival.name + " " + festival.type);
                }
            }
            // The names come out by day, then in file order within a day, because the loop runs
            // from day 1 to 31.
            Assert.Equal(new[] { "4 Ekadasi Festival", "8 Amavasai Festival", "20 Vaikunta Ekadasi Festival", "23 Pournami Festival", "25 Christmas Holiday" }, festivals);
            // Empty rather than null, because readData makes a list for every day from 1 to 31,
            // even day 31 of a 30-day month, before it looks for the month file.
            Assert.Empty(dp.getMonthData(2026, 11).getFestival(31));
        }//MonthFestivalsByDayAndType
        [Fact]
        public void DayPictureAndStretch()
        {
            Assert.Equal("Images/Pournami.png", dp.getImageUri(2026, 12, 23));
            Assert.Equal("Uniform", dp.getImageStretch(2026, 12, 23));
            // A Day element without the attribute yields null through the string cast in readData.
            Assert.Null(dp.getImageUri(2026, 12, 22));
            Assert.Null(dp.getImageStretch(2026, 11, 23));
        }//DayPictureAndStretch
        [Fact]
        public void SavedNotesAreReadBackAfterARestart()
        {
            NotesList notes = new NotesList { "Call home", "Temple at six" };
            dp.setNotes(1900, 1, 2, notes);
            // A new instance reads the notes file from disk, so this passes only if dp.setNotes
            // wrote day 2 there.
            CustomMonthlyData fresh = new CustomMonthlyData();
            fresh.readData(1900, 1);
            Assert.Equal(notes, fresh.getNotes(2));
            // Days without a notes file still get an empty NotesList.
            Assert.Empty(fresh.getNotes(3));
        }//SavedNotesAreReadBackAfterARestart
    }//class
}//namespace
