/*
 * Builds a Petard from six numbers, runs Flight, and checks the fields it leaves behind: m, Y and
 * Ymax.
 */
using petard;
using Xunit;

namespace tests
{
    public class PetardTests
    {
        [Fact]
        public void Flight_WithTheProgramsParameters_BurnsAllFuelAndLandsBelowZero()
        {
            var petard = new Petard(0.1, 0.3, 10.0, 0.05, 0.07, 80.0);
            petard.Flight();
            // After Flight, m must equal the first constructor argument, 0.1, exactly.
            Assert.Equal(0.1, petard.m);
            Assert.True(petard.Y < 0);
            Assert.True(petard.Ymax > 0);
        }

        [Fact]
        public void Flight_WithoutFuel_NeverClimbs()
        {
            // Only the second argument differs from the first test, and with it at zero Ymax must
            // stay exactly 0.
            var petard = new Petard(0.1, 0, 10.0, 0.05, 0.07, 80.0);
            petard.Flight();
            Assert.Equal(0, petard.Ymax);
        }
    }
}
