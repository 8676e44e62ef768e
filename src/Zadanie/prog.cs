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
                double a = double.Parse(Console.ReadLine());
                Console.WriteLine("Введите время вклада");
                int b = int.Parse(Console.ReadLine());
                metodi c = new metodi();
                c.proc(a, b);
                File.WriteAllText(@"rez.txt", Convert.ToString(c.proc(a, b)));
                Console.WriteLine(a);
            }
            catch (Exception)
            {
                TextWriterTraceListener[] listeners = new TextWriterTraceListener[] { new TextWriterTraceListener("debug.txt") };
                Debug.Listeners.AddRange(listeners);
                Debug.WriteLine("");
                Debug.Flush();
            }

            Console.ReadKey();

        }
    }
}
