/*
 * Ties the calendar's selected date to a notes box, and its displayed month to a list of personal
 * important days, with a grid for editing those days. Selecting a date records it in notesDay and
 * loads its notes from dp, and saving the notes writes the box back to that recorded day. The grid
 * edits a copy of the personal list, which is handed back, saved and shown again only when its
 * save button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CustomCalendar
{
    //Joins the calendar, its converters, the day's notes and the personal important days
    public partial class MainWindow : Window
    {
        private CustomCalendarDP dp = CustomCalendarDP.getInstance();
        private PersonalImportantDays personalImpDays = PersonalImportantDays.getInstance();
        // The day whose notes the text box shows.
        private DateTime notesDay;
        private List<ImportantDay> impDaysCopy;
        public MainWindow()
        {
            InitializeComponent();
            calendar.SelectedDate = DateTime.Today;
            // A copy: setList empties the list that getList returns before it reads the new one.
            impDaysCopy = new List<ImportantDay>(personalImpDays.getList());
            impDaysGrid.ItemsSource = impDaysCopy;
            showPersonalImpDays();
        }//MainWindow
        private void showPersonalImpDays()
        {
            // Follows DisplayDate, the month the calendar shows, not the selected date.
            personalImpDaysList.ItemsSource = personalImpDays.getPersonalImpDays(calendar.DisplayDate.Year, calendar.DisplayDate.Month);
        }//showPersonalImpDays
        private void calendar_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
        {
            showPersonalImpDays();
        }//calendar_DisplayDateChanged
        private void calendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            if (calendar.SelectedDate.HasValue)
            {
                // Kept apart from SelectedDate, which can become empty while the box still shows a
                // day's notes.
                notesDay = calendar.SelectedDate.Value;
                notesBox.Text = string.Join(Environment.NewLine, dp.getNotes(notesDay.Year, notesDay.Month, notesDay.Day));
            }
        }//calendar_SelectedDatesChanged
        private void saveNotes_Click(object sender, RoutedEventArgs e)
        {
            NotesList notes = new NotesList();
            // Splitting on both characters with empty entries removed turns "a\r\n\r\nb" into two
            // notes, so blank lines are dropped.
            notes.AddRange(notesBox.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            dp.setNotes(notesDay.Year, notesDay.Month, notesDay.Day, notes);
        }//saveNotes_Click
        private void saveImpDays_Click(object sender, RoutedEventArgs e)
        {
            // Commits a cell still being edited, so its value reaches impDaysCopy before the list
            // is passed on.
            impDaysGrid.CommitEdit(DataGridEditingUnit.Row, true);
            personalImpDays.setList(impDaysCopy);
            personalImpDays.EncryptAndSerialize();
            showPersonalImpDays();
        }//saveImpDays_Click
    }//class
}//namespace
