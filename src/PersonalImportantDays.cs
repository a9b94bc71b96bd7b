/*
 * Keeps the user's personal important days in one shared list, loaded from an encrypted XML file
 * under the local application data folder and written back to it on request. The static
 * constructor builds the single instance and reads the file before any caller can reach it, so
 * getInstance returns already loaded data. getList, setList and getPersonalImpDays sort the list
 * in place with ImportantDayComparer, and changes last beyond the process only after
 * EncryptAndSerialize is called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CustomCalendar
{
    public class PersonalImportantDays
    {
        private static PersonalImportantDays instance;
        /// <summary>
        /// An exception while reading the file escapes the static constructor, which makes every
        /// later use of the type throw TypeInitializationException.
        /// </summary>
        static PersonalImportantDays()
        {
            instance = new PersonalImportantDays();
            instance.DecryptAndDeserialize();
        }
        /// <summary>
        /// Holds only the relative part until the constructor prefixes the base folder; field
        /// initializers run before the constructor body.
        /// </summary>
        private string personalImpDataFile = @"\HinduCalendar\Data\PersonalImportantDays.xml";
        [XmlAttribute("ImportantDay")]
        private List<ImportantDay> impDaysLst = new List<ImportantDay>();
        private ImportantDayComparer comparer = new ImportantDayComparer();
        private PersonalImportantDays()
        {
            string appBasePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if(!Directory.Exists(appBasePath+ @"\HinduCalendar\Data\"))
            {
                // Creating the folder up front lets EncryptAndSerialize open the file with
                // FileMode.Create without failing on a missing directory.
                Directory.CreateDirectory(appBasePath+ @"\HinduCalendar\Data\");
            }
            personalImpDataFile = appBasePath + personalImpDataFile;
        }
        public static PersonalImportantDays getInstance()
        {
            return instance;
        }
        internal List<ImportantDay> getList()
        {
            impDaysLst.Sort(comparer);
            // The list itself is returned, not a copy, so edits by the caller change the stored
            // data.
            return impDaysLst;
        }
        internal void setList(System.Collections.IEnumerable newList)
        {
            // Removes entries from the end so the indexes still to be visited stay valid.
            for (int loop=impDaysLst.Count-1;loop>=0;loop--)
            {
                impDaysLst.RemoveAt(loop);
            }//clears the list
            foreach (ImportantDay day in newList)
            {
                // Entries whose name is null, empty or whitespace are dropped.
                if (!string.IsNullOrWhiteSpace(day.eventName))
                {
                    impDaysLst.Add(day);
                }
            }//for each
            impDaysLst.Sort(comparer);
        }
        internal List<string> getPersonalImpDays(int year, int month)
        {
            impDaysLst.Sort(comparer);
            List<string> personalImpDaysOfTheMonth = new List<string>();
            foreach(ImportantDay impDay in impDaysLst)
            {
                if(impDay.eventDate.Year == year)
                {
                    if (impDay.eventDate.Month == month)
                    {
                        // Entries from other years or months are skipped; output order follows the
                        // comparer because the list is sorted first.
                        personalImpDaysOfTheMonth.Add(impDay.eventDate.Day.ToString() + "\t" + impDay.eventName);
                    }//month
                }//year
            }//for
            return personalImpDaysOfTheMonth;
        }
        internal void EncryptAndSerialize()
        {
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            byte[] bytesValue = ByteConverter.GetBytes("password");

            RijndaelManaged myRijndael = new RijndaelManaged();

            using (FileStream fileStream = File.Open(personalImpDataFile, FileMode.Create))
            {
                // The same bytes serve as key and IV; UTF-16 turns the 8-character string into 16
                // bytes, matching a 128-bit key and the default 128-bit block, and
                // DecryptAndDeserialize must build identical bytes or reading fails.
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, myRijndael.CreateEncryptor(bytesValue, bytesValue), CryptoStreamMode.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(impDaysLst.GetType());
                    // The inner using disposes the CryptoStream first, which writes the final
                    // padded block before the file is closed.
                    serializer.Serialize(cryptoStream, impDaysLst);
                }
                fileStream.Close();
            }
        }
        private void DecryptAndDeserialize()
        {
            // With no file yet, the list stays empty from its field initializer.
            if(File.Exists(personalImpDataFile)==false)
            {
                return;
            }
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            byte[] bytesValue = ByteConverter.GetBytes("password");

            RijndaelManaged myRijndael = new RijndaelManaged();

            using (FileStream fileStream = File.Open(personalImpDataFile, FileMode.Open))
            {
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, myRijndael.CreateDecryptor(bytesValue, bytesValue), CryptoStreamMode.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(impDaysLst.GetType());
                    // The deserialized list replaces the empty one created by the field
                    // initializer.
                    impDaysLst  = (List<ImportantDay>)serializer.Deserialize(cryptoStream);
                }
                fileStream.Close();
            }
        }
    }
}
