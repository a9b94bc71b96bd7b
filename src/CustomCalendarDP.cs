/*
 * Serves every per-day lookup from month-sized CustomMonthlyData objects held in one shared,
 * process-wide instance. Each getter turns a year and month into a cache key, loads that month
 * through getMonthlyData on first use, then asks the month object for the single day. Loaded
 * months are never evicted, so changes made by setNotes stay on the same object that later reads
 * see.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace CustomCalendar
{
    //This class has two functions.
    //1. Acts as a common gatwway for CustomCalendar project to access culture day's data
    //2. Acts as a cache for the month's data
    internal class CustomCalendarDP
    {
        /// <summary>
        /// Created when the type is first used, so getInstance never returns null.
        /// </summary>
        private static CustomCalendarDP instance = new CustomCalendarDP();
        /// <summary>
        /// One entry per month that has been read; no code here removes entries.
        /// </summary>
        private ConcurrentDictionary<string, CustomMonthlyData> dataCache = new ConcurrentDictionary<string, CustomMonthlyData>();
        private CustomCalendarDP() { }
        internal static CustomCalendarDP getInstance()
        {
            return instance;
        }//getInstance
        internal HinduDayData getHinduData(int year, int month, int day)
        {
            CustomMonthlyData data = getMonthlyData(year, month);
            return data.getHinduData(day);
        }//getHinduData
        internal CustomMonthlyData getMonthData(int year, int month)
        {
            return getMonthlyData(year, month);
        }//getMonthData
        internal string getImageUri(int year, int month, int day)
        {
            CustomMonthlyData data = getMonthlyData(year, month);
            return data.getImageUri(day);
        }//getImageUri
        internal string getImageStretch(int year, int month, int day)
        {
            CustomMonthlyData data = getMonthlyData(year, month);
            return data.getImageStretch(day);
        }//getImageStretch
        internal List<Festival> getFestival(int year, int month, int day)
        {
            CustomMonthlyData data = getMonthlyData(year, month);
            return data.getFestival(day);
        }//getFestival
        internal NotesList getNotes(int year, int month, int day)
        {
            CustomMonthlyData data = getMonthlyData(year, month);
            return data.getNotes(day);
        }//getNotes
        internal void setNotes(int year, int month, int day, NotesList notes)
        {
            CustomMonthlyData data = getMonthlyData(year, month);
            // The cached month object is changed in place before saving, so getNotes returns the
            // new notes without rereading anything.
            data.setNotes(day, notes);
            data.saveDayData(year, month, day);//save all the notes data...
        }//setNotes
        private CustomMonthlyData getMonthlyData(int year, int month)
        {
            CustomMonthlyData data;
            // The dot keeps keys apart: year 202 month 11 gives "202.11" while year 2021 month 1
            // gives "2021.1".
            string key = year.ToString() + "." + month.ToString();
            // Fast path without locking once a month is in the cache.
            if (dataCache.ContainsKey(key))
            {
                data = dataCache[key];
            }
            else
            {
                // Only one thread loads a month at a time; the key is checked again inside the
                // lock because another thread may have stored it while this one waited.
                lock (dataCache)
                {
                    if (dataCache.ContainsKey(key))//recheck the condition
                    {
                        data = dataCache[key];
                    }
                    else
                    {
                        data = new CustomMonthlyData();
                        // readData runs before the object is stored, so the lock-free path never
                        // hands out a month still being read; if readData throws, nothing is
                        // cached and the next call tries again.
                        data.readData(year, month);
                        dataCache[key] = data;
                    }
                }//lock
            }//else
            return data;
        }//getMonthlyData
    }//class
}//namespace
