/*
 * Simulates a pendulum using the full sine-of-angle equation, not the small-angle one. It advances
 * the angle with semi-implicit Euler steps and converts it to bob coordinates. The constructor
 * fixes omega and the small-angle period T. Init must run before TimeStep to set the starting
 * angle and zero the angular velocity.
 */
using System;
 
namespace unharmonic
{    
    class Pendulum_m
    { 
        public double alpha_max;
        
        private double X0;
        private double Y0;
        public double T;
        public double Tunharm;
        public double X;
        public double Y;
        
        // additional parameters
        private double omega;
        public double l=1;
        public double g=9.81;
        public double alpha;
        private double alpha_v;
        
        
        // constructor
        public Pendulum_m(double l, double X0, double Y0)
        {
            this.X0 = X0;
            this.Y0 = Y0;
            this.l = l;
            // Uses the field default g = 9.81; for l = 1, omega ≈ 3.13 and T ≈ 2.006 s.
            omega = Math.Sqrt(g / l);
            T = 2 * Math.PI / omega;
        }
        
 
        public void Init(double fi)
        {
            
            X = X0;
            Y = Y0;
            
            // Converts degrees to radians: 50 gives about 0.8727.
            alpha_max = Math.PI * fi / 180;
            alpha = alpha_max;
 
            alpha_v = 0;
        }
                        
        public void TimeStep(double dt)
        {
           double acc = -omega * omega * Math.Sin(alpha);
           // Velocity is updated before the angle, so the angle step uses the new velocity.
           alpha_v += acc * dt;
           alpha += alpha_v * dt;
           
           // Angle 0 hangs straight down from the pivot; Y decreases downward.
           X = X0 + l * Math.Sin(alpha); 
           Y = Y0 - l * Math.Cos(alpha);
        }
    }
}
