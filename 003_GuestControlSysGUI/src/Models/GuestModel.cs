/*
 * Holds one guest entry, with a name, card number and entry time, keyed by Id.
 */
using System;

namespace GuestControlSys_GUI.Models
{
    public class GuestModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CardNum { get; set; }
        public DateTime EnterDate {  get; set; }
    }
}
