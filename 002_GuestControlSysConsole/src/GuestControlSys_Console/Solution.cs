/*
 * Loads the guests from entries.json when the class is first used, then answers card-number
 * lookups and writes a file listing guest names grouped under their first character.
 */
using System.Collections.Generic;

namespace GuestControlSys_Console
{
    public static class Solution
    {
        private static List<Guest> Guests
        {
            get;
            set;
        } = Guest.LoadFromJson("entries.json");

        public static Guest SearchById(string input)
        {
            // Both sides are lowercased, so the lookup ignores case; gives the first match, or
            // null when nothing matches or the list is null.
            return Guests?.Where(x => x.CardNum?.ToLower() == input.ToLower()).FirstOrDefault();
        }

        public static string FileWrite()
        {
            try
            {
                Dictionary<char, EntryHelper> FileGroups = new Dictionary<char, EntryHelper>();

                if (Guests != null)
                {
                    foreach (var guest in Guests)
                    {
                        // Keys are the exact first character, so 'a' and 'A' form separate groups;
                        // an empty name throws and ends in the failure message.
                        if (FileGroups.Keys.Contains(guest.Name[0]))
                            FileGroups[guest.Name[0]]?.Guests?.Add(guest);
                        else
                            FileGroups.Add(guest.Name[0], new EntryHelper(guest));
                    }
                }

                var Writer = new StreamWriter("entries_groups.txt");

                // Orders groups by key character; e.g. names Béla, Anna, Adam give A (Anna, Adam)
                // then B (Béla), members kept in load order.
                FileGroups = FileGroups.OrderBy(x => x.Key).ToDictionary();

                foreach (var Group in FileGroups)
                {
                    Writer.WriteLine($"{Group.Key} betűvel kezdődő nevek ({Group.Value.NumberOfGuests}):");

                    foreach (var guest in Group.Value?.Guests)
                    {
                        Writer.WriteLine("\t" + guest.Name);
                    }
                }

                Writer.Close();

                return "Fájl létrehozva!";
            }
            catch (Exception)
            {
                return "Hiba! Fájl írása sikertelen!";
            }
        }
    }
}
