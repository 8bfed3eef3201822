/*
 * Runs two equal pendulums whose pivots are offset by (0.6, 0.4), starting at −50 and +50 degrees.
 * It steps both together for 10 s in 1000 steps and tracks the distance between the bobs and its
 * minimum. Every tenth step is written as a tab-separated row, and the minimum is printed. Main
 * fixes the order: setup, simulation, then Final closes the writer.
 */
using System;
using System.IO;
 
namespace unharmonic
{    
    class Program
    {
        static Pendulum_m p1;
        static Pendulum_m p2;
 
        static double l1, l2;
        static double W, H;
        static int a1, a2, n;
        static double T, Lmin, t, L;
 
        static StreamWriter SW;
 
        static void Main(string[] args)
        {
            InitExperiment();
            Calculate();
            Final();
        }
 
        static void InitExperiment()
        {
            l1 = 1;
            l2 = 1;
            W = 0.6;
            H = 0.4;
            a1 = -50;
            a2 = 50;
            n = 1000;
            T = 10;
 
            p1 = new Pendulum_m(l1, 0, 0);
            p2 = new Pendulum_m(l2, W,H);
 
            string filename="data.xls";
 
            // The writer opens in append mode, so deleting first keeps rows from an earlier run
            // out of the file.
            if (File.Exists(filename)) File.Delete(filename);
 
            SW = new StreamWriter(filename,true);
        }
 
        static void Calculate()
        {
            int z=0;
 
            p1.Init(a1);
            p2.Init(a2);
            double dt = T / n;
            t = 0;
 
            // Starting value only needs to exceed any reachable distance; both rods are 1 long.
            Lmin=1000;
 
            // Both pendulums step before distance and output, so the row with t = 0 already shows
            // one step of motion.
            do
            {
                p1.TimeStep(dt);
                p2.TimeStep(dt);
                double dx = p1.X - p2.X;
                double dy = p1.Y - p2.Y;
                L = Math.Sqrt(dx * dx + dy * dy);
                
                if (L < Lmin) Lmin = L;
 
                // Post-increment makes z = 0 the first logged step, then 10, 20, and so on.
                if (z++%10==0) OuttoDataFile();
 
            } while ((t+=dt)<T);
            
            OutData();
        }
 
        static void OuttoDataFile()
        {
            // Each row holds time, both angles in radians, and the distance, each with up to four
            // decimals.
            string line = t.ToString("0.####") + "\t";
            line += p1.alpha.ToString("0.####") + "\t";
            line += p2.alpha.ToString("0.####") + "\t";
            line += L.ToString("0.####");
            line += "\n";
            SW.Write(line);
        }
 
        static void OutData()
        {
            Console.WriteLine(Lmin);
        }
 
        static void Final()
        {
            SW.Close();
            Console.Beep();
            Console.WriteLine("\nPress any key");
            Console.ReadKey();
        }
 
    }
}
