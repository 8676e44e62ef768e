/*
 * Reads a deposit and a term from the console, writes the rate from proc to rez.txt and echoes the
 * deposit; a parse or write failure is caught and logged through Debug to debug.txt.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Zadanie
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("Введите вклад");
                double vklad = double.Parse(Console.ReadLine());
                Console.WriteLine("Введите время вклада");
                int vrema = int.Parse(Console.ReadLine());
                metodi c = new metodi();
                File.WriteAllText(@"rez.txt", Convert.ToString(c.proc(vklad, vrema)));
                Console.WriteLine(vklad);
            }
            catch (Exception)
            {
                Debug.Listeners.Add(new TextWriterTraceListener("debug.txt"));
                Debug.WriteLine("");
                Debug.Flush();
            }

            // Runs after both the normal path and the catch, holding the console open until a key
            // is pressed.
            Console.ReadKey();

        }
    }
}
