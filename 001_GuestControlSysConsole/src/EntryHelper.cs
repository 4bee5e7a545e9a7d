/*
 * Wraps a guest list and reports how many guests it holds.
 */
using System.Collections.Generic;

namespace GuestControlSys_Console
{
    public class EntryHelper
    {
        public List<Guest> Guests { get; set; }

        public int? NumberOfGuests 
        { 
            // Null, not zero, while Guests is unset; an empty list gives 0.
            get { return Guests?.Count; } 
        }
    }
}
