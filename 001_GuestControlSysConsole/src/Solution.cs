using System.IO;
using System.Linq;

namespace GuestControlSys_Console
{
    public static class Solution
    {
        public static Guest SearchById(string input)
        {
            // The path is relative to the working directory, and the file is reloaded on every
            // search.
            var guests = Guest.LoadFromJson("../../../data/guests.json");

            // Non-numeric input matches no guest, and Find returns null when no guest matches.
            bool isNumber = int.TryParse(input, out int id);
            return guests.Find(g => isNumber && g.Id == id);

        }

        // Retrieves the total number of guests from the file, adds to it,
        // then writes the updated number to the file
        public static string FileWrite()
        {
            // The file is read before the writer opens, because opening a StreamWriter truncates
            // the file.
            var StoredNumber = File.ReadAllText("../../../data/Reporting/numOfGuests.txt");

            // int.Parse throws unless the file holds a single integer, surrounding whitespace
            // allowed, so it runs before the writer truncates the file.
            int numOfGuests = int.Parse(StoredNumber) + 11;
            var Writer = new StreamWriter("../../../data/Reporting/numOfGuests.txt");

            Writer.Write(numOfGuests);
            Writer.Close();

            return "Guest number updated";
        }
    }
}
