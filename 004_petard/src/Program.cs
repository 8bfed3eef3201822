/*
 * Runs one simulated flight with fixed launch parameters, then prints peak height, horizontal
 * distance and flight time and waits for a key press before exiting.
 */
using System;

namespace petard
{
    class Program
    {
        static Petard petard;
        static void Main(string[] args)
        {
            // Создаем экземпляр класса с начальными параметрами
            petard = new Petard(0.1, 0.3, 10.0, 0.05, 0.07, 80.0);
            // Вызываем метод моделирования полета
            petard.Flight();
            // Выводим результаты
            final();
        }


        private static void final()
        {
            Console.WriteLine("Max Y =" + petard.Ymax);
            // X is not a tracked maximum; it is the position after the step in which Y first fell
            // below zero, so it is the landing distance.
            Console.WriteLine("Max X =" + petard.X);
            Console.WriteLine("time of flight =" + petard.t);
            Console.WriteLine("___________________________________");
            Console.Beep();
            Console.WriteLine("Press any key");
            Console.ReadKey();

        }
    }
}
