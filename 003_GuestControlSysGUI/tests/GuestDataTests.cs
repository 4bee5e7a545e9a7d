/*
 * Runs MainWindow's save and delete steps against the live database through EF Core. The shared
 * context that GetContext returns does the work, and a separately built AppContext reads the
 * database back. That fresh context checks the stored rows rather than what the shared context
 * tracks. The GUID in each guest's name keeps these rows apart from other data.
 */
using GuestControlSys_GUI.Models;
using Microsoft.EntityFrameworkCore;

namespace GuestControlSys_GUI.Tests
{
    // Follows MainWindow's data path on the MariaDB server that App.config names; each guest
    // written here has a name of its own, and Dispose deletes any such row that is left.
    public class GuestDataTests : IDisposable
    {
        private readonly string name = "Teszt " + Guid.NewGuid();

        public void Dispose()
        {
            // A new context sees only what is in the database, so the cleanup ignores whatever the
            // shared context still tracks.
            using var fresh = new AppContext();
            fresh.Guests.RemoveRange(fresh.Guests.Where(g => g.Name == name));
            fresh.SaveChanges();
        }

        [Fact]
        public void SavedGuestIsStoredWithItsEntryTime()
        {
            var context = AppContext.GetContext();
            context.Guests.Load();
            // The collection from Local stays in sync with the change tracker. Adding to it marks
            // the entity Added, and removing marks it Deleted, which SaveChanges then writes.
            var guestsList = context.Guests.Local.ToObservableCollection();

            var enterDate = new DateTime(2024, 3, 4, 8, 15, 0);
            guestsList.Add(new GuestModel { Name = name, CardNum = "123456AB", EnterDate = enterDate });
            context.SaveChanges();

            using var fresh = new AppContext();
            // Single throws on zero or several matches, so it also proves exactly one row was
            // saved.
            var stored = fresh.Guests.Single(g => g.Name == name);
            Assert.Equal("123456AB", stored.CardNum);
            Assert.Equal(enterDate, stored.EnterDate);
        }

        [Fact]
        public void ExitedGuestIsListedThenDeleted()
        {
            var context = AppContext.GetContext();
            // Seeding through its own context means the shared context learns of the row only
            // through the Load below.
            using (var seed = new AppContext())
            {
                seed.Guests.Add(new GuestModel { Name = name, CardNum = "234567CD", EnterDate = DateTime.Now });
                seed.SaveChanges();
            }

            context.Guests.Load();
            var guestsList = context.Guests.Local.ToObservableCollection();
            var selectedGuest = guestsList.Single(g => g.Name == name);

            guestsList.Remove(selectedGuest);
            context.SaveChanges();

            using var fresh = new AppContext();
            Assert.False(fresh.Guests.Any(g => g.Name == name));
        }
    }
}
