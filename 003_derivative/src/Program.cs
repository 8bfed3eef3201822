/*
 * Tabulates a forward-difference estimate of the derivative of X³−36 across [0, 100], printing one
 * sample per unit of X, then waits for a keypress.
 */
using System;

namespace derivative
{
    class Program
    {
        static void Main(string[] args)
        {
            double a = 0, b = 100, h = 0.002;
            // With h = 0.002, k = 500, so one line prints every 500 steps.
            int j = 0, k = Convert.ToInt32(1 / h);
            for (double i = a; i <= b - h; i += h)
            {
                // Forward difference overshoots slightly: at X = 1 it gives about 3.006, against
                // the exact 3.
                double dF = (F(i + h) - F(i)) / h;
                if (j++ % k == 0) Console.WriteLine(i.ToString("X= 0.####     ") + dF.ToString("dF/dX= 0.####"));
            }
            Console.WriteLine("Press any key");
            Console.ReadKey();
        }
        static double F(double X) { return X * X * X - 36; }
    }
}
