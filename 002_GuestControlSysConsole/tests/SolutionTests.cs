/*
 * Tests Solution's case-insensitive card search, its grouped name report and its CSV loading
 * against the shipped entries.json in the working directory. FileWrite writes entries_groups.txt
 * into that same directory. One test swaps the non-public static Guests list through reflection
 * and restores it in a finally block, so later tests see the shipped guests again.
 */
using System.Reflection;

namespace GuestControlSys_Console.Tests
{
    // Solution loads the shipped entries.json, copied beside the tests, from the working directory.
    public class SolutionTests
    {
        [Fact]
        public void SearchByIdFindsTheCardNumberInAnyLetterCase()
        {
            // The stored card is 234567CD, so this lowercase query passing shows the match ignores
            // letter case.
            var guest = Solution.SearchById("234567cd");

            Assert.Equal("Nagy Péter", guest.Name);
            Assert.Equal("234567CD", guest.CardNum);
            Assert.Equal(new DateTime(2024, 3, 4, 9, 40, 0), guest.EnterDate);
            Assert.Null(Solution.SearchById("000000XX"));
        }

        [Fact]
        public void FileWriteGroupsNamesByFirstLetterInCharacterOrder()
        {
            Assert.Equal("Fájl létrehozva!", Solution.FileWrite());

            // Groups appear in K, N, S order with each count in the header. Kovács Anna comes
            // before Kiss Gábor, so names within a group are not sorted alphabetically.
            Assert.Equal(new[]
            {
                "K betűvel kezdődő nevek (2):", "\tKovács Anna", "\tKiss Gábor",
                "N betűvel kezdődő nevek (1):", "\tNagy Péter",
                "S betűvel kezdődő nevek (1):", "\tSzabó Éva",
            }, File.ReadAllLines("entries_groups.txt"));
        }

        [Fact]
        public void FileWriteReportsFailureForAGuestWithAnEmptyName()
        {
            // Guests is a static property, so null is the target for both GetValue and SetValue.
            var guests = typeof(Solution).GetProperty("Guests", BindingFlags.NonPublic | BindingFlags.Static);
            var shipped = guests.GetValue(null);
            // An empty name has no first letter to group by, and FileWrite is expected to return
            // its failure message.
            guests.SetValue(null, new List<Guest> { new Guest(1, "", "123456AB", DateTime.Now) });
            try
            {
                Assert.Equal("Hiba! Fájl írása sikertelen!", Solution.FileWrite());
            }
            finally
            {
                guests.SetValue(null, shipped);
            }
        }

        [Fact]
        public void LoadFromCsvReadsTheSemicolonRowsAfterTheHeader()
        {
            // GetTempFileName creates an empty file and returns its path; the finally block
            // deletes it.
            var csvFile = Path.GetTempFileName();
            File.WriteAllText(csvFile, "id;name;cardNum;enterDate\n1;Nagy Péter;234567CD;2024-03-04 09:40\n2;Szabó Éva;345678EF;2024-03-05 10:05\n");
            try
            {
                var guests = Guest.LoadFromCSV(csvFile);

                Assert.Equal(new[] { 1, 2 }, guests.Select(g => g.Id));
                Assert.Equal("Szabó Éva", guests[1].Name);
                Assert.Equal("345678EF", guests[1].CardNum);
                Assert.Equal(new DateTime(2024, 3, 5, 10, 5, 0), guests[1].EnterDate);
            }
            finally
            {
                File.Delete(csvFile);
            }
        }
    }
}
