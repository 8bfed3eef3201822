using System;

namespace petard
{
    class Petard
    {
        // Основные параметры
        public double Vx, Vy, m, X, Y, t, Ymax; // Горизонтальная, вертикальная скорости, масса, координаты, время, максимальная высота
        public double dt = 0.001; // Шаг по времени
        public double dt_acum = 0.1;
        public double Kangle = 3.0; // Коэффициент влияния изменения углов

        private double mMinimal; // Минимальная масса
        private double mFuel_0; // Начальная масса топлива
        private double Fengine; // Тяга двигателя
        private double Kengine; // Коэффициент скорости сгорания топлива
        private double airResistance; // Коэффициент сопротивления воздуха

        private double g = 9.81; // Ускорение свободного падения
        private double angle; // Угол наклона начальный
        public double current_angle; // Текущий угол
        private double time_of_engine_stop; // Время окончания работы двигателя
        private double t_acum_current;

        public Petard(double mMinimal, double mFuel_0, double Fengine, double Kengine, double airResistance, double angle)
        {
            this.mMinimal = mMinimal;
            this.mFuel_0 = mFuel_0;
            this.Fengine = Fengine;
            // The constructor takes degrees, but Math.Cos, Math.Sin and Math.Atan work in radians.
            this.angle = (angle * Math.PI) / 180; // Перевод из градусов в радианы
            this.airResistance = airResistance;
            this.Kengine = Kengine;
            Init(); // Инициализация параметров
        }

        private void Init()
        {
            Vx = Vy = Y = X = t = t_acum_current = time_of_engine_stop = Ymax = 0; // Обнуляем начальные значения

            m = mMinimal + mFuel_0; // Массa + массa топлива
            t_acum_current = 0;
            current_angle = angle;
        }

        private void TimeStep()
        {
            // Сила тяги
            double F = Fengine;
            // Fuel burned per step is proportional to thrust. With 0.05, 10 and 0.001 this is
            // 0.0005 per step, so 0.3 of fuel lasts 600 steps, or 0.6 s.
            double dm = Kengine * F * dt;

            // The mass never drops below mMinimal. Once the fuel runs out, thrust stays at zero
            // for every later step.
            if (m >= (mMinimal + dm))
                m -= dm;
            else
            {
                m = mMinimal;
                F = 0;
                // Only the first burnout time is stored.
                if (time_of_engine_stop == 0) time_of_engine_stop = t;
            }

            // Горизонтальная и вертикальная состовляющие
            double Fx = (F - airResistance * Vx) * Math.Cos(current_angle);
            // Gravity acts on the vertical component only.
            double Fy = (F - airResistance * Vy) * Math.Sin(current_angle) - g * m;

            // Ускорение
            double ax = Fx / m;
            double ay = Fy / m;

            // Текущие параметры
            Vx += ax * dt;
            Vy += ay * dt;

            // Weighted average of the current angle and the direction of velocity, with weight
            // Kangle/dt = 3000. Each step moves the angle 1/3001 of the way toward Atan(Vy/Vx).
            current_angle = (current_angle * Kangle / dt + Math.Atan(Vy / Vx)) / (Kangle / dt + 1);
            X += Vx * dt;
            Y += Vy * dt;

            // Получение макимума высоты
            if (Ymax < Y) Ymax = Y;

            t += dt;
        }

        public void Flight()
        {
            // Y starts at 0, so at least one step always runs. The loop ends on the first negative
            // Y.
            while (Y >= 0)
                TimeStep();
        }

    }
}
