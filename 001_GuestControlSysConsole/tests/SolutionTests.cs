/*
 * Tests Solution's search by id, guest-count update and CSV loading against files it writes
 * itself. The constructor builds a temporary tree holding a one-guest guests.json and an empty
 * Reporting folder, then makes bin/Debug/net10.0 inside that tree the working directory. Dispose
 * puts the old working directory back and deletes the tree.
 */
namespace GuestControlSys_Console.Tests
{
    // Solution reads ../../../data from the working directory, so each test works in a
    // temporary folder three levels below the data it writes.
    public class SolutionTests : IDisposable
    {
        private readonly string root = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the directory in
        /// use before the constructor changes it.
        /// </summary>
        private readonly string previousDirectory = Directory.GetCurrentDirectory();

        public SolutionTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "data", "Reporting"));
            File.WriteAllText(Path.Combine(root, "data", "guests.json"),
                "[{\"Id\":7,\"Name\":\"Kovács Anna\",\"CardNum\":\"123456AB\",\"EnterDate\":\"2024-03-04T08:15:00\"}]");
            // Only the depth of these three folders matters: from here ../../../data resolves to
            // the data folder written above.
            var workingDirectory = Directory.CreateDirectory(Path.Combine(root, "bin", "Debug", "net10.0"));
            Directory.SetCurrentDirectory(workingDirectory.FullName);
        }

        public void Dispose()
        {
            // Switching back first means the tree is no longer the process's working directory
            // when it is deleted, which Windows would refuse.
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(root, true);
        }

        [Fact]
        public void SearchByIdFindsTheGuestWithThatIdOnly()
        {
            var guest = Solution.SearchById("7");

            Assert.Equal("Kovács Anna", guest.Name);
            Assert.Equal("123456AB", guest.CardNum);
            Assert.Equal(new DateTime(2024, 3, 4, 8, 15, 0), guest.EnterDate);
            // Neither an absent id nor the guest's card number finds anything, so the lookup
            // matches the Id field only.
            Assert.Null(Solution.SearchById("8"));
            Assert.Null(Solution.SearchById("123456AB"));
        }

        [Fact]
        public void FileWriteAddsElevenToTheStoredGuestNumber()
        {
            var countFile = Path.Combine(root, "data", "Reporting", "numOfGuests.txt");
            File.WriteAllText(countFile, "30\n");

            Assert.Equal("Guest number updated", Solution.FileWrite());
            // The stored 30 is read despite its trailing newline, and 30 + 11 = 41 is written back
            // with no newline.
            Assert.Equal("41", File.ReadAllText(countFile));
        }

        [Fact]
        public void LoadFromCsvFillsEveryRowThroughTheConstructor()
        {
            var csvFile = Path.Combine(root, "guests.csv");
            File.WriteAllText(csvFile, "id,name,cardNum,enterDate\n1,Nagy Péter,234567CD,2024-03-04 09:40\n2,Szabó Éva,345678EF,2024-03-05 10:05\n");

            var guests = Guest.LoadFromCSV(csvFile);

            // The header row yields no guest, and the two data rows come back in file order.
            Assert.Equal(new[] { 1, 2 }, guests.Select(g => g.Id));
            Assert.Equal("Szabó Éva", guests[1].Name);
            Assert.Equal("345678EF", guests[1].CardNum);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 5, 0), guests[1].EnterDate);
        }
    }
}
