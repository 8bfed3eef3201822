using System;

namespace equetion_root
{
    class Program
    {
        static void Main(string[] args)
        {
            // Задаємо необхідні змінні:
            double a = 0, b = 100, h = 10, X;
            double Y1, Y2;
            // Перебір та виведення значень коренів рівняння:
            X = a;
            do
            {
                Y1 = F(X);
                Y2 = F(X + h);
                // Y1*Y2 <= 0 catches a sign change or an exact zero at either end; a root at a
                // step boundary prints twice, e.g. X=6 with h=2.
                if (Y1 * Y2 <= 0)
                    Console.WriteLine(X.ToString("Корiнь: X= 0.#### "));
                X += h;
            } while (X <= b - h);
            Console.WriteLine("Press any key");
            Console.ReadKey();
        }
        static double F(double X)
        {
            return X*X-36; // В цю функцію вставте формулу, для розрахунку ф-ції
        }
    }
}
