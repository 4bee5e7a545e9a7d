/*
 * Asks for a card number, prints that guest's name, card and entry time or a not-found message,
 * then writes the grouped names file and prints its status.
 */
using GuestControlSys_Console;

internal class Program
{
    private static void Main(string[] args)
    {
        Console.Write("5.feladat: Adjon meg egy személyi igazolvány számot: ");

        var input = Console.ReadLine();
        var result = Solution.SearchById(input);

        if (result != null)
            Console.WriteLine($"\tNév: {result.Name}\n\tSzig. szám: {result.CardNum}\n\tBelépett: {result.EnterDate:yyyy.MM.dd HH:mm}");
        else
            Console.WriteLine($"\tNem található vendég belépő a(z) {input} személyi számmal.");

        Console.WriteLine("\n6.feladat: " + Solution.FileWrite());

    }
}
