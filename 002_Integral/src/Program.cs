/*
 * Approximates the integral of x squared from 3 to 10 with the trapezoidal rule and prints the
 * result.
 */
using System;

namespace Integral
{
    class Program
    {
        static void Main(string[] args)
        {
            double a = 3;
            double b = 10;
            double h = 0.0001;
            double S = 0;

            double x = a;

            do
            {
                // Each strip adds the mean of F at its two edges times h; at x = 3 this is ((9 +
                // 9.00060001) / 2) * 0.0001.
                S += ((F(x) + F(x + h)) / 2) * h;

                x += h;
            } while (x <= b - h);

            Console.WriteLine(S.ToString("Iнтеграл = 0.####     "));
            Console.WriteLine("Press any key");
            Console.ReadKey();
        }

        static double F(double X)
        {
            return X * X;
        }
    }
}
