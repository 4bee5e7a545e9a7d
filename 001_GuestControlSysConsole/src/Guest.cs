using CsvHelper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GuestControlSys_Console
{
    public class Guest
    {
        private int id;
        private string name;
        private string cardNum;
        private DateTime enterDate;

        public int Id 
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }

        public string CardNum
        {
            get { return cardNum; }
        }

        public DateTime EnterDate
        {
            get { return enterDate; }
        }

        // System.Text.Json and CsvHelper both fill a guest through these parameters, by name.
        public Guest(int id, string name, string cardNum, DateTime enterDate)
        {
            this.id = id;
            this.name = name;
            this.cardNum = cardNum;
            this.enterDate = enterDate;
        }

        public static List<Guest> LoadFromJson(string FileName)
        {

            // Reads the whole file at once and throws if the file does not exist.
            string jsonString = File.ReadAllText(FileName);

            // Parse the array of objects
            // Null if the JSON text is the literal null.
            return JsonSerializer.Deserialize<List<Guest>>(jsonString);

        }

        /// <param name="FileName"> the file name, including its extension </param>
        public static List<Guest> LoadFromCSV(string FileName)
        {

            using var reader = new StreamReader(FileName);
            // InvariantCulture makes numbers and dates parse the same way whatever the machine's
            // locale.
            using var csv = new CsvReader(reader, CultureInfo.InvariantCulture);
            // GetRecords reads lazily, so ToList must run before the reader is disposed when the
            // method returns.
            var Records = csv.GetRecords<Guest>();

            return Records.ToList();

        }


    }
}
