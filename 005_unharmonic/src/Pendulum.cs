/*
 * Steps a pendulum under the full sine force from rest at its amplitude until it swings back, so
 * Tunharm can be compared with the small-angle period T.
 */
using System;

namespace unharmonic
{
	class Pendulum
	{
		double omega, dt;
		int n;
		double alpha, alpha_v;
		double t = 0.0;

		public double l = 1.0;
		public double g = 9.81;
		public double alpha_max;

		public double T;
		public double Tunharm;
		public bool finished = false;


		public Pendulum (double l)
		{
			this.l = l;
			this.omega = Math.Sqrt (g / this.l);
			this.T = 2 * Math.PI / this.omega;
		}

		public void Init(int n, double a) {
			this.n = n;
			alpha_max = Math.PI * a / 180;
			this.dt = this.T / n;
			this.alpha = alpha_max;
			alpha_v = 0;
			t = 0;
			finished = false;
		}

		public void TimeStep () {
			// assuming finished was not yet set to true
			this.alpha_v += -this.omega * this.omega * Math.Sin (this.alpha) * dt;
			this.alpha += this.alpha_v * dt;
			t += dt;
			TestStop ();
		}
		                
		void TestStop () {
			// Alpha first falls below alpha_max, so this only trips when it climbs back, about one
			// period later.
			if (this.alpha >= this.alpha_max) {
				this.finished = true;
				this.Tunharm = t;
			}
		}

	}
}
