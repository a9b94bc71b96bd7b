using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CustomCalendar
{
    //Holds one month: the culture data of its days, read from the month's file that ships with the
    //program, and the notes that the user saved for them. Each array is indexed by the day of the month.
    internal class CustomMonthlyData
    {
        /// <summary>
        /// Sized 32 so that each day of the month is its own index; index 0 is never filled.
        /// </summary>
        private HinduDayData[] hinduData = new HinduDayData[32];
        private string[] imageUri = new string[32];
        private string[] imageStretch = new string[32];
        private List<Festival>[] festivals = new List<Festival>[32];
        private NotesList[] notes = new NotesList[32];
        internal void readData(int year, int month)
        {
            // Festival and notes lists are made for all 31 days even when the month is shorter or
            // has no file, so their getters never return null for days 1 to 31.
            for (int day = 1; day <= 31; day++)
            {
                festivals[day] = new List<Festival>();
                notes[day] = new NotesList();
                string notesFile = getNotesFile(year, month, day);
                if (File.Exists(notesFile))
                {
                    // An empty notes file gives an empty list.
                    notes[day].AddRange(File.ReadAllLines(notesFile));
                }
            }//for
            // A month with no file keeps no thithis, pictures or festivals.
            string monthFile = Path.Combine(AppContext.BaseDirectory, "Data", year + "." + month + ".xml");
            if (!File.Exists(monthFile))
            {
                return;
            }
            // Casting a missing string attribute gives null, which is why a day without a picture
            // has a null image.
            foreach (XElement dayData in XDocument.Load(monthFile).Root.Elements("Day"))
            {
                // A missing number attribute makes the int cast throw, and a number outside 1 to
                // 31 is out of range for the arrays.
                int day = (int)dayData.Attribute("number");
                HinduDayData thithi = new HinduDayData();
                thithi.primaryThithi = (string)dayData.Attribute("primaryThithi");
                thithi.secondaryThithi = (string)dayData.Attribute("secondaryThithi");
                // Unlike the string attributes, this one must be present or the int cast throws.
                thithi.showSecondaryThithi = (int)dayData.Attribute("showSecondaryThithi");
                hinduData[day] = thithi;
                imageUri[day] = (string)dayData.Attribute("imageUri");
                imageStretch[day] = (string)dayData.Attribute("imageStretch");
                // Festivals keep the order in which they appear in the file.
                foreach (XElement festivalData in dayData.Elements("Festival"))
                {
                    Festival festival = new Festival();
                    festival.name = (string)festivalData.Attribute("name");
                    festival.type = (string)festivalData.Attribute("type");
                    festivals[day].Add(festival);
                }//for each
            }//for each
        }//readData
        internal HinduDayData getHinduData(int day)
        {
            return hinduData[day];
        }//getHinduData
        internal string getImageUri(int day)
        {
            return imageUri[day];
        }//getImageUri
        internal string getImageStretch(int day)
        {
            return imageStretch[day];
        }//getImageStretch
        internal List<Festival> getFestival(int day)
        {
            return festivals[day];
        }//getFestival
        internal NotesList getNotes(int day)
        {
            return notes[day];
        }//getNotes
        internal void setNotes(int day, NotesList dayNotes)
        {
            // The given list itself is stored, so later changes to it show here.
            notes[day] = dayNotes;
        }//setNotes
        /// <summary>
        /// Writes one day's notes, one a line, so that they are read back after a restart.
        /// </summary>
        internal void saveDayData(int year, int month, int day)
        {
            string notesFile = getNotesFile(year, month, day);
            Directory.CreateDirectory(Path.GetDirectoryName(notesFile));
            // Overwrites the day's file; an empty list leaves an empty file, which reads back as
            // no notes.
            File.WriteAllLines(notesFile, notes[day]);
        }//saveDayData
        private string getNotesFile(int year, int month, int day)
        {
            string appBasePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // For example year 2026, month 1, day 12 gives "2026.1.12.txt"; the dots keep it apart
            // from "2026.11.2.txt".
            return Path.Combine(appBasePath, "HinduCalendar", "Data", "Notes", year + "." + month + "." + day + ".txt");
        }//getNotesFile
    }//class
}//namespace
