/*
 * Collects one group of guests starting from the constructor's guest; NumberOfGuests is the list
 * count, or null if Guests is set to null.
 */
namespace GuestControlSys_Console
{
    public class EntryHelper
    {
        public int? NumberOfGuests
        {
            get
            {
                return Guests?.Count;
            }
        }

        public List<Guest> Guests
        {
            get;
            set;
        } = new List<Guest>();

        public EntryHelper(Guest firstEntry)
        {
            Guests.Add(firstEntry);
        }
    }
}
