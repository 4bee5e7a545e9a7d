/*
 * Represents one guest entry (id, name, card number, entry time) whose values are set once through
 * the constructor, and loads lists of them from a JSON array or a semicolon-separated CSV file.
 */
using System.Text.Json;

namespace GuestControlSys_Console
{
    public class Guest
    {
        public int Id
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public string CardNum
        {
            get;
            private set;
        }

        public DateTime EnterDate
        {
            get;
            private set;
        }

        public Guest(int id, string name, string cardNum, DateTime enterDate)
        {
            Id = id;
            Name = name;
            CardNum = cardNum;
            EnterDate = enterDate;
        }

        /// <summary>
        /// Reads the whole file and deserializes it as an array; a file holding just null yields
        /// null, which callers guard against with ?. checks.
        /// </summary>
        public static List<Guest> LoadFromJson(string FileName)
        {
            var Reader = new StreamReader(FileName);
            var Data = Reader.ReadToEnd();
            Reader.Close();
            return JsonSerializer.Deserialize<List<Guest>>(Data);
        }

        public static List<Guest> LoadFromCSV(string FileName)
        {
            var Result = new List<Guest>();
            // A row that fails to parse throws, and using still closes the file.
            using var Reader = new StreamReader(FileName);

            Reader.ReadLine(); //skip header

            while (!Reader.EndOfStream)
            {
                // A row needs at least four fields in the order id;name;card number;entry time, or
                // the indexing throws; the time is parsed with the current culture.
                var Data = Reader.ReadLine()?.Split(";");
                if (Data != null)
                    Result.Add(new Guest(int.Parse(Data[0]), Data[1], Data[2], DateTime.Parse(Data[3])));
            }

            return Result;
        }
    }
}
